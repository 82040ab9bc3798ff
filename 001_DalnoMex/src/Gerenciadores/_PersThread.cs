/*
 * A static SQL Server helper with its own single connection, used by the _PDVESC polling thread.
 * The static constructor builds the connection from DAL.StringConnection and ignores errors. Each
 * Execulte method opens the connection through Conectar if it is closed, then runs the text as a
 * new SqlCommand. Close closes it. All callers share one connection and the Cmd field.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Soldaren.Comp.Classes.AcessoDados;

namespace DalnoMex.Gerenciadores
{
    public static class _PersThread
    {
        static SqlConnection cnn = new SqlConnection();
        static IDataReader DatR;
        static IDbCommand Cmd;

        /// <summary>
        /// On any error this waits 1 s, reconnects and tries once more. A second failure is
        /// rethrown as a new Exception that carries only the message.
        /// </summary>
        public static object ExeculteScalar(string Sql)
        {
            try
            {
                Conectar();
                Cmd = new SqlCommand(Sql, cnn);
                return Cmd.ExecuteScalar();
            }
            catch
            {
                try
                {
                    System.Threading.Thread.Sleep(1000);
                    Conectar();
                    Cmd = new SqlCommand(Sql, cnn);
                    return Cmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }

            }
            finally
            {
            }
        }
        /// <summary>
        /// Runs before first use, so DAL.StringConnection must already be set, which
        /// _Persistencia.Conectar does.
        /// </summary>
        static _PersThread()
        {
            try
            {
                string conexao = DAL.StringConnection;
                cnn = new SqlConnection(conexao);
            }
            catch
            {

            }


        }
        private static void Conectar()
        {
            // Only the Closed state triggers Open; any other state is used as it is.
            if (cnn.State == ConnectionState.Closed)
            {
                cnn.Open();
            }
        }
        public static void Close()
        {
            try
            {
                cnn.Close();
            }
            catch
            {

            }
        }
        /// <summary>
        /// The reader is returned open on the shared connection; the caller must close it before
        /// the next command can run.
        /// </summary>
        public static IDataReader ExeculteReader(string Sql)
        {
            try
            {
                Conectar();
                Cmd = new SqlCommand(Sql, cnn);
                return Cmd.ExecuteReader();
            }
            finally
            {
            }

        }
        public static DataTable  ExeculteTable(string Sql)
        {
            try
            {
                Conectar();
                DataTable dt = new DataTable();
                Cmd = new SqlCommand(Sql, cnn);
                dt.Load(Cmd.ExecuteReader());
                return dt;
            }
            finally
            {
            }

        }
        public static void ExeculteNoQuery(string Sql, bool ExecServ = true)
        {

            Conectar();
            Cmd = new SqlCommand(Sql, cnn);
            Cmd.ExecuteNonQuery();
        }
    }
}
