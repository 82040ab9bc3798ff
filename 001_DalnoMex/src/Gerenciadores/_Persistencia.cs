/*
 * Holds database helpers for configuration, returns and permissions. Conectar builds the
 * connection string once from the PBM web service and points it at another catalog. It publishes
 * the string to DAL.StringConnection and caches it in stringdeconexao1. The other methods query
 * through DataBaseHelper.
 */
using System.Data.SqlClient;
using DalnoMex.ApiWsPbmCaixa;
using MaximusHelper.Db;
using MaximusHelper.Util;
using SelroVia._ClassesUtil;
using DalnoMex.Base;
using System.Windows.Forms;

namespace DalnoMex.Gerenciadores
{


    public static class _Persistencia
    {
        public static string stringdeconexao1;
        static SqlConnection cnn;


        public static string BuscaConfigGeral(string Chave)
        {
            DataBaseHelper db = new DataBaseHelper();
            db.LimparParametros();
            // Single quotes are doubled so the key stays inside the literal; a missing key yields
            // an empty string.
            return System.Convert.ToString(db.ExecuteScalar("SELECT COALESCE(Valor_Cfg ,'')FROM DETNEW..ConfigGeral WHERE Chave_Cfg ='" + (Chave ?? "").Replace("'", "''") + "'"));
        }
        public static void Conectar()
        {
            // Once the string is cached, later calls return at once; if an earlier step throws,
            // the string stays empty and the next call retries.
            if (!string.IsNullOrEmpty(stringdeconexao1))
                return;
            string conn = _PreVenda.apiWsPbm.ConnectionString().Replace("Provider=SQLOLEDB.1;", string.Empty);
            int pos = conn.IndexOf("Initial Catalog=");
            if (pos >= 0)
            {
                // 16 is the length of "Initial Catalog=". "Data Source=srv;Initial Catalog=ABC"
                // takes "ABC" and replaces it with "soldarenNEW".
                pos = pos + 16;
                string bd = string.Empty;
                while (pos < conn.Length && conn[pos] != ';')
                    bd += conn[pos++].ToString();
                conn = conn.Replace(bd, "soldarenNEW");
            }
            cnn = new SqlConnection
            {
                ConnectionString = conn + (!conn.Contains("Initial Cata") ? ";Initial Catalog=DETNEW" : "")
            };
            Soldaren.Comp.Classes.AcessoDados.DAL.StringConnection = conn + (!conn.Contains("Initial Cata") ? ";Initial Catalog=DETNEW" : "");
            cnn.Open();
            stringdeconexao1 = conn + (!conn.Contains("Initial Cata") ? ";Initial Catalog=DETNEW" : "");

        }

        /// <summary>
        /// Returns true only when the pre-sale exists with status 'D' for this company and no
        /// payment row carries NSU "D" plus its number; number 555 is checked as "D555". Valor is
        /// then the sum of its PLiquido. A connection failure returns false.
        /// </summary>
        public static bool DevolucaoValida(long Numero, out decimal Valor)
        {
            Valor = 0.00M;
            try
            {
                Conectar();
            }
            catch
            {
                return false;
            }
            DataBaseHelper cnn = new DataBaseHelper();
            cnn.LimparParametros();
            string stSql = "SELECT COUNT(*) FROM DETNEW..PREVENDA WHERE NumPreVenda =" + System.Convert.ToString(Numero) + " AND CodEmpresa =" + _Terminal.Dados.CodEmpresa + " AND Status='D'";
            int i = System.Convert.ToInt32(cnn.ExecuteScalar(stSql));
            if (i <= 0)
                return false;
            int j = System.Convert.ToInt32(cnn.ExecuteScalar("SELECT COUNT(*) FROM CAIXA..CupomFormaPagto WHERE NSU_cfp ='D" + System.Convert.ToString(Numero) + "' AND CodEmpresa_cfp =" + _Terminal.Dados.CodEmpresa));
            if (j > 0)
            {
                Mbox.Show("Devolucao ja registrada, não pode ser mais utilizada", MboxBtn.Ok, MboxImg.Warning);
                return false;
            }
            else
            {
                stSql = "select SUM(PLiquido) from DETNEW..PreVendaProd where NumPrevenda =" + System.Convert.ToString(Numero) + "  and CodEmpresa =" + _Terminal.Dados.CodEmpresa;
                Valor = System.Convert.ToDecimal(cnn.ExecuteScalar(stSql));
                return true;
            }
        }
        /// <summary>
        /// Access is granted when no level is configured or the level is "T". Otherwise the levels
        /// are a comma list: the login dialog must succeed and its Tipo must be in that list. Login
        /// is filled only on that success.
        /// </summary>
        public static bool ValidarPermissao(string Tela, string Funcao, out string Login)
        {
            Login = "";
            DataBaseHelper db = new DataBaseHelper();
            db.LimparParametros();
            string Result = System.Convert.ToString(
                              db.ExecuteScalar("SELECT Nivel FROM DETNEW..ConfigPermissao WHere Tela ='" + (Tela ?? "").Replace("'", "''") +
                               "' AND Funcao='" + (Funcao ?? "").Replace("'", "''") + "'"));
            if (string.IsNullOrEmpty(Result))
                return true;
            if (Result == "T")
                return true;
            string[] Niveis = Result.Split(',');
            FrmLoginWS frm = new FrmLoginWS();
            frm.ShowDialog();
            if (!frm.Valido)
                return false;
            if (!frm.Tipo.IN(Niveis))
            {
                Mbox.Show("Usuario sem permissão");
                return false;
            }
            Login = frm.Login;
            return true;
        }
    }
}
