using System.Data;
using System.Data.SqlClient;
using MaximusHelper.Db;

namespace Soldaren.Comp.Classes.AcessoDados
{
    /// <summary>
    /// The program's data access: its connection string is the one every data helper uses, and the
    /// commands and readers come from MaximusHelper.Db.
    /// </summary>
    public static class DAL
    {
        /// <summary>The connection string of the program (the same one DbHelper uses).</summary>
        public static string StringConnection
        {
            get { return DbHelper.StringConexao; }
            set { DbHelper.StringConexao = value; }
        }

        /// <summary>The replication web service of the stores.</summary>
        public static ServicoWeb Replic { get; } = new ServicoWeb();

        /// <summary>The integration web service of the central server.</summary>
        public static ServicoWeb WsIntegra { get; } = new ServicoWeb();

        public static IDbCommand ObjectCommand()
        {
            return DbHelper.CriarComando();
        }

        public static IDbCommand ObjectCommand(string sql)
        {
            return DbHelper.CriarComando(sql);
        }

        public static IDbDataParameter ObjectParameter(string nome, object valor)
        {
            return nome.Parametro(valor);
        }

        public static DataTable GetDataTable(IDbCommand cmd)
        {
            return new DbHelper().GetDataTable(cmd);
        }

        public static IDataReader GetDataReader(IDbCommand cmd)
        {
            return new DbHelper().GetDataReader(cmd);
        }
    }

    /// <summary>The address of one of the maker's web services.</summary>
    public class ServicoWeb
    {
        public string Url { get; set; }
    }
}
