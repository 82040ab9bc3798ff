using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace MaximusHelper.Db
{
    /// <summary>
    /// Builds SQL commands from a model's mapping (see Mapeamento), and reads and writes the settings kept
    /// in DETNEW..ConfigGeral (Local_cfg, Chave_cfg, Valor_Cfg).
    /// </summary>
    public static class DbExtensao
    {
        private const string TabelaConfig = "DETNEW..ConfigGeral";

        /// <summary>Adds a parameter; a null value is NULL and blanks around the name are dropped.</summary>
        public static IDbCommand AddParametro(this IDbCommand cmd, string nome, object valor)
        {
            cmd.Parameters.Add(nome.Parametro(valor));
            return cmd;
        }

        public static IDbCommand AddParametros(this IDbCommand cmd, string nome, object valor)
        {
            return cmd.AddParametro(nome, valor);
        }

        public static SqlParameter Parametro(this string nome, object valor)
        {
            return new SqlParameter(nome.Trim(), valor ?? DBNull.Value);
        }

        public static IDbCommand CriarComando(this string sql)
        {
            return DbHelper.CriarComando(sql);
        }

        /// <summary>
        /// INSERT of every mapped column, UPDATE of the non-key columns by the key, or DELETE by the key.
        /// With ptcStoredProcedure, a call of the procedure named after the table with every mapped column
        /// as a parameter.
        /// </summary>
        public static IDbCommand GerarComando(this object obj, eTipoPersistencia persistencia = eTipoPersistencia.Inserir)
        {
            var map = Mapeamento.Get(obj.GetType());
            var cmd = (SqlCommand)DbHelper.CriarComando();
            var colunas = map.Colunas;
            switch (persistencia)
            {
                case eTipoPersistencia.Alterar:
                    var valores = colunas.Except(map.Chaves).ToList();
                    cmd.CommandText = "UPDATE " + map.Tabela + " SET " + string.Join(",", valores.Select(c => c.Name + "=@" + c.Name))
                                      + Where(map);
                    break;
                case eTipoPersistencia.Deletar:
                    colunas = map.Chaves;
                    cmd.CommandText = "DELETE FROM " + map.Tabela + Where(map);
                    break;
                case eTipoPersistencia.ptcStoredProcedure:
                    cmd.CommandText = map.Tabela;
                    cmd.CommandType = CommandType.StoredProcedure;
                    break;
                default:
                    cmd.CommandText = "INSERT INTO " + map.Tabela + " (" + string.Join(",", colunas.Select(c => c.Name)) + ") VALUES ("
                                      + string.Join(",", colunas.Select(c => "@" + c.Name)) + ")";
                    break;
            }
            foreach (var c in colunas)
                cmd.Parameters.AddWithValue("@" + c.Name, Mapeamento.Valor(c, obj));
            return cmd;
        }

        private static string Where(Mapeamento map)
        {
            if (map.Chaves.Count == 0)
                throw new InvalidOperationException("A tabela " + map.Tabela + " não tem chave primária mapeada.");
            return " WHERE " + string.Join(" AND ", map.Chaves.Select(c => c.Name + "=@" + c.Name));
        }

        public static List<IDbCommand> GerarListaComandos<T>(this List<T> lista, eTipoPersistencia persistencia = eTipoPersistencia.Inserir)
        {
            return lista.Select(o => o.GerarComando(persistencia)).ToList();
        }

        /// <summary>SELECT of every mapped column of the model's table.</summary>
        public static StringBuilder GerarSelect(this object obj)
        {
            return new StringBuilder(Mapeamento.Get(obj.GetType()).Select());
        }

        /// <summary>
        /// Runs the SELECT with a WHERE of the comma-separated fields, each equal to the value at the same
        /// position of valores.
        /// </summary>
        public static List<T> GetListaObjetoWhere<T>(this StringBuilder select, StringBuilder campos, List<object> valores) where T : new()
        {
            var nomes = campos.ToString().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(n => n.Trim()).ToList();
            var cmd = DbHelper.CriarComando(select + " WHERE " + string.Join(" AND ", nomes.Select((n, i) => n + "=@w" + i)));
            for (int i = 0; i < nomes.Count; i++)
                cmd.AddParametro("@w" + i, valores[i]);
            return new DbHelper().GetListaObjetos<T>(cmd);
        }

        /// <summary>True when a row with the object's key already exists.</summary>
        public static bool ExistsForeignKey(this object obj)
        {
            var map = Mapeamento.Get(obj.GetType());
            var cmd = DbHelper.CriarComando("SELECT COUNT(*) FROM " + map.Tabela + Where(map));
            foreach (var c in map.Chaves)
                cmd.AddParametro("@" + c.Name, Mapeamento.Valor(c, obj));
            return Convert.ToInt32(new DbHelper().ExecuteScalar(cmd)) > 0;
        }

        /// <summary>The highest value of the column in the model's table, or 0 when the table is empty.</summary>
        public static object GetMaxId(this object obj, string coluna)
        {
            var map = Mapeamento.Get(obj.GetType());
            return new DbHelper().ExecuteScalar(DbHelper.CriarComando("SELECT COALESCE(MAX(" + coluna + "),0) FROM " + map.Tabela));
        }

        public static string GetConfiguracaoGeral(string chave)
        {
            var cmd = DbHelper.CriarComando("SELECT Valor_Cfg FROM " + TabelaConfig + " WHERE Chave_Cfg = @chave");
            cmd.AddParametro("@chave", chave);
            return Convert.ToString(new DbHelper().ExecuteScalar(cmd));
        }

        /// <summary>Replaces the setting: the old rows of the key are deleted and one row inserted.</summary>
        public static void GravarConfigGeral(string chave, string valor)
        {
            var cmds = new List<IDbCommand>
            {
                DbHelper.CriarComando("DELETE FROM " + TabelaConfig + " WHERE Chave_Cfg = @chave").AddParametro("@chave", chave),
                DbHelper.CriarComando("INSERT INTO " + TabelaConfig + " (Local_cfg, Chave_cfg, Valor_Cfg) VALUES ('CAIXA', @chave, @valor)")
                        .AddParametro("@chave", chave).AddParametro("@valor", valor)
            };
            new DbHelper().ExecuteNonQueryListaComandos(cmds, eTipoReplicacao.Nenhum);
        }

        /// <summary>Writes the setting for every store; with one server that is this server's row.</summary>
        public static void GravarConfigGeralALL(string chave, string valor)
        {
            GravarConfigGeral(chave, valor);
        }

        /// <summary>Reads the setting on the central (integration) server, which is this same server here.</summary>
        public static string BuscaConfigGeralSERV(string chave)
        {
            return GetConfiguracaoGeral(chave);
        }

        public static void GravarConfigGeralSERV(string chave, string valor)
        {
            GravarConfigGeral(chave, valor);
        }
    }

    /// <summary>Helpers of the older SQL-text style.</summary>
    public static class DataBaseExtensoes
    {
        /// <summary>Doubles single quotes so the text can sit inside a quoted SQL literal; null becomes "".</summary>
        public static string TrataStringSql(this string texto)
        {
            return (texto ?? string.Empty).Replace("'", "''");
        }

        public static void GravarConfigGeral(string chave, string valor)
        {
            DbExtensao.GravarConfigGeral(chave, valor);
        }
    }
}
