/*
 * Wraps DbHelper for callers that send SQL text. Named values are collected in a list through
 * AddParametros. Each Execute or Get method then builds a new command with DbHelper.CriarComando,
 * passing 120 and the command type, copies every collected value into it and hands it to the
 * matching DbHelper method. Because the list persists between calls, a caller must call
 * LimparParametros before the next statement; otherwise the earlier values are sent with it too.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace MaximusHelper.Db
{
    /// <summary>
    /// The SQL-text style over DbHelper: the parameters added with AddParametros go with every command
    /// run until LimparParametros.
    /// </summary>
    public class DataBaseHelper
    {
        private readonly List<KeyValuePair<string, object>> parametros = new List<KeyValuePair<string, object>>();
        /// <summary>
        /// Each instance owns its own list and DbHelper, so two instances never share parameters.
        /// </summary>
        private readonly DbHelper db = new DbHelper();

        public void LimparParametros()
        {
            parametros.Clear();
        }

        /// <summary>
        /// Adding the same name twice keeps both entries, and Comando passes both to the command.
        /// </summary>
        public void AddParametros(string nome, object valor)
        {
            parametros.Add(new KeyValuePair<string, object>(nome, valor));
        }

        private IDbCommand Comando(string sql, CommandType tipo)
        {
            var cmd = DbHelper.CriarComando(sql, 120, tipo);
            foreach (var p in parametros)
                cmd.AddParametro(p.Key, p.Value);
            return cmd;
        }

        public object ExecuteScalar(string sql, bool integracao = false, CommandType tipo = CommandType.Text)
        {
            return db.ExecuteScalar(Comando(sql, tipo), integracao);
        }

        /// <summary>
        /// replicacao, lojas and throwException are passed unchanged to DbHelper.ExecuteNonQuery.
        /// </summary>
        public int ExecuteNonQuery(string sql, eTipoReplicacao replicacao = eTipoReplicacao.Normal, int[] lojas = null,
            bool throwException = true, CommandType tipo = CommandType.Text)
        {
            return db.ExecuteNonQuery(Comando(sql, tipo), replicacao, lojas, throwException);
        }

        public IDataReader GetDataReader(string sql, bool integracao = false, CommandType tipo = CommandType.Text)
        {
            return db.GetDataReader(Comando(sql, tipo), integracao);
        }

        public DataTable GetDataTable(string sql, bool integracao = false, CommandType tipo = CommandType.Text)
        {
            return db.GetDataTable(Comando(sql, tipo), integracao);
        }
    }
}
