using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace MaximusHelper.Db
{
    /// <summary>
    /// Runs commands on SQL Server. Commands are made without a connection (CriarComando) and may be run
    /// again; each call opens its own connection from StringConexao and closes it before returning, so
    /// readers come back disconnected. The replication arguments name how a write is passed on to the other
    /// stores; with one server they are accepted and the write is local.
    /// </summary>
    public class DbHelper
    {
        private static string _stringConexao;

        /// <summary>
        /// The connection string. Until a caller sets it (DAL.StringConnection), it is the "DETNEW" entry of
        /// the program's .config.
        /// </summary>
        public static string StringConexao
        {
            get
            {
                if (string.IsNullOrEmpty(_stringConexao))
                    _stringConexao = ConfigurationManager.ConnectionStrings["DETNEW"]?.ConnectionString;
                return _stringConexao;
            }
            set { _stringConexao = value; }
        }

        internal static SqlConnection AbrirConexao()
        {
            if (string.IsNullOrEmpty(StringConexao))
                throw new InvalidOperationException("Conexão com o banco de dados não configurada.");
            var cnn = new SqlConnection(StringConexao);
            cnn.Open();
            return cnn;
        }

        public static IDbCommand CriarComando()
        {
            return new SqlCommand();
        }

        public static IDbCommand CriarComando(string sql)
        {
            return new SqlCommand(sql);
        }

        public static IDbCommand CriarComando(string sql, int timeout)
        {
            return new SqlCommand(sql) { CommandTimeout = timeout };
        }

        public static IDbCommand CriarComando(string sql, int timeout, CommandType tipo)
        {
            return new SqlCommand(sql) { CommandTimeout = timeout, CommandType = tipo };
        }

        /// <summary>Every row of the model's table.</summary>
        public static List<T> SelectTable<T>() where T : new()
        {
            return new DbHelper().GetListaObjetos<T>(CriarComando(Mapeamento.Get(typeof(T)).Select()));
        }

        private static T Executar<T>(IDbCommand cmd, Func<SqlCommand, T> acao)
        {
            var sqlCmd = (SqlCommand)cmd;
            using (var cnn = AbrirConexao())
            {
                sqlCmd.Connection = cnn;
                try
                {
                    return acao(sqlCmd);
                }
                finally
                {
                    sqlCmd.Connection = null;
                    sqlCmd.Transaction = null;
                }
            }
        }

        /// <summary>The first column of the first row; DBNull and null come back as they are.</summary>
        public object ExecuteScalar(IDbCommand cmd, bool integracao = false)
        {
            return Executar(cmd, c => c.ExecuteScalar());
        }

        /// <summary>Runs on the central (integration) server, which is this same server here.</summary>
        public object ExecuteScalarDiretoIntegracao(IDbCommand cmd)
        {
            return ExecuteScalar(cmd, true);
        }

        public int ExecuteNonQuery(IDbCommand cmd, eTipoReplicacao replicacao = eTipoReplicacao.Normal, int[] lojas = null, bool throwException = true)
        {
            try
            {
                return Executar(cmd, c => c.ExecuteNonQuery());
            }
            catch
            {
                if (throwException)
                    throw;
                return 0;
            }
        }

        public DataTable GetDataTable(IDbCommand cmd, bool integracao = false)
        {
            return Executar(cmd, c =>
            {
                var dt = new DataTable();
                using (var da = new SqlDataAdapter(c))
                    da.Fill(dt);
                return dt;
            });
        }

        /// <summary>A DataTableReader over the rows read: it needs no open connection and no closing.</summary>
        public IDataReader GetDataReader(IDbCommand cmd, bool integracao = false)
        {
            return GetDataTable(cmd, integracao).CreateDataReader();
        }

        public List<T> GetListaObjetos<T>(IDbCommand cmd) where T : new()
        {
            return Mapeamento.Converter<T>(GetDataTable(cmd));
        }

        /// <summary>The first row as an object, or null (default) when there is none.</summary>
        public T GetObjeto<T>(IDbCommand cmd) where T : new()
        {
            return GetListaObjetos<T>(cmd).FirstOrDefault();
        }

        public int ExecuteNonQueryObjeto<T>(T obj, eTipoPersistencia persistencia = eTipoPersistencia.Inserir,
            eTipoReplicacao replicacao = eTipoReplicacao.Normal, int[] lojas = null, bool throwException = true)
        {
            return ExecuteNonQuery(obj.GerarComando(persistencia), replicacao, lojas, throwException);
        }

        public int ExecuteNonQueryLista<T>(List<T> lista, eTipoPersistencia persistencia = eTipoPersistencia.Inserir,
            eTipoReplicacao replicacao = eTipoReplicacao.Normal, int[] lojas = null, bool throwException = true)
        {
            return ExecuteNonQueryListaComandos(lista.GerarListaComandos(persistencia), replicacao, lojas, throwException);
        }

        /// <summary>
        /// Runs the commands in one transaction: all of them or none. Returns the rows affected; with
        /// throwException false a failure is rolled back and 0 returned.
        /// </summary>
        public int ExecuteNonQueryListaComandos(List<IDbCommand> comandos, eTipoReplicacao replicacao = eTipoReplicacao.Normal,
            int[] lojas = null, bool throwException = true)
        {
            using (var cnn = AbrirConexao())
            using (var trans = cnn.BeginTransaction())
            {
                int total = 0;
                try
                {
                    foreach (SqlCommand cmd in comandos)
                    {
                        cmd.Connection = cnn;
                        cmd.Transaction = trans;
                        try
                        {
                            total += cmd.ExecuteNonQuery();
                        }
                        finally
                        {
                            cmd.Connection = null;
                            cmd.Transaction = null;
                        }
                    }
                    trans.Commit();
                    return total;
                }
                catch
                {
                    trans.Rollback();
                    if (throwException)
                        throw;
                    return 0;
                }
            }
        }
    }
}
