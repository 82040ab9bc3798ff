/*
 * Reads and writes key/value rows in ConfigGeral and checks HISTORICO..Atualizacoes for a newer
 * build of software 5. When one exists, it writes the stored Base64 file next to the running
 * assembly, records the new version under VersaoAtual and starts that file.
 */
using Soldaren.Comp.Classes;
using MaximusHelper.Db;
using SelroVia._ClassesUtil;
using System;
using System.Data;
using System.Linq;

namespace DalnoMex.Gerenciadores
{
    public static class _Atualizacoes
    {
        public static string BuscaConfigGeral(string chave)
        {
            DataBaseHelper db = new DataBaseHelper();

            db.LimparParametros();
            // COALESCE turns a NULL value into an empty string; if the scalar itself comes back
            // null, Convert.ToString also yields an empty string.
            return Convert.ToString(db.ExecuteScalar("SELECT COALESCE(Valor_Cfg, '') FROM soldarenNEW..ConfigGeral WHERE Chave_Cfg = '" + (chave ?? string.Empty).TrataStringSql() + "'", false, CommandType.Text));
        }

        public static void GravarConfigGeral(string chave, string valor)
        {
            DbHelper dbHelper = new DbHelper();
            // Delete followed by insert leaves exactly one row per key, always tagged with
            // Local_cfg 'CAIXA'; repeating the pair leaves the same single row.
            dbHelper.ExecuteNonQuery(DbHelper.CriarComando("DELETE FROM soldarenNEW..ConfigGeral WHERE Chave_Cfg =  '" + chave.TrataStringSql() + "'"), eTipoReplicacao.Nenhum);
            dbHelper.ExecuteNonQuery(DbHelper.CriarComando("INSERT INTO soldarenNEW..ConfigGeral (Local_cfg, Chave_cfg, Valor_Cfg) VALUES ('CAIXA', '" + chave.TrataStringSql() + "', '" + valor.TrataStringSql() + "')"), eTipoReplicacao.Nenhum);
        }

        public static void VerificaAlteracao()
        {
            GravarConfigGeral("W_VERSAOCAIXA", "2");
        }

        public static void VerificaVersao()
        {
            // Every failure, from the queries to writing or starting the file, is swallowed, and
            // the terminal stays on its current version.
            try
            {
                int CodSoftMod = 5;
                int VersaoAtual = _Terminal.VersaoAtual;

                DataBaseHelper db = new DataBaseHelper();
                db.LimparParametros();

                string sql = "SELECT COUNT(*) ";
                sql += "FROM HISTORICO..Atualizacoes ";
                sql += string.Format("WHERE SOFTWARE = {0}", CodSoftMod);
                sql += string.Format(" AND VERSAO > {0}", VersaoAtual);

                // Prefixing "0" makes a null result parse as 0 and leaves digits intact: "2"
                // becomes "02", which is 2.
                if (Convert.ToInt32("0" + db.ExecuteScalar(sql)?.ToString()) > 0)
                {
                    Mbox.Show("Foi localizada uma atualização, o sistema será reiniciado para aplicação da mesma.");

                    sql = "SELECT COALESCE(MAX(Versao), 0) ";
                    sql += "FROM HISTORICO..Atualizacoes ";
                    sql += string.Format("WHERE SOFTWARE = {0}", CodSoftMod);
                    sql += string.Format(" AND VERSAO > {0}", VersaoAtual);

                    // Jumps straight to the highest pending version and skips any in between:
                    // current 3 with rows 4 and 6 gives 6.
                    VersaoAtual = Convert.ToInt32("0" + db.ExecuteScalar(sql)?.ToString());

                    sql = "SELECT ARQUIVO ";
                    sql += "FROM HISTORICO..Atualizacoes ";
                    sql += string.Format("WHERE SOFTWARE = {0}", CodSoftMod);
                    sql += string.Format(" AND VERSAO = {0}", VersaoAtual);

                    string base64 = Convert.ToString(db.ExecuteScalar(sql));
                    // Returns after the message is shown but before the version key changes, so
                    // the next check finds the same update again.
                    if (string.IsNullOrEmpty(base64))
                        return;

                    var caminhoCaixa = typeof(_Atualizacoes).Assembly.GetAssemblyPath();

                    var diretoriosCaixa = caminhoCaixa.Split(System.IO.Path.DirectorySeparatorChar);
                    // Dropping the last segment keeps the containing folder: C:\App\Caixa.exe
                    // gives C:\App, so the file is written to C:\App\AtualizacaoMod5.exe.
                    diretoriosCaixa = diretoriosCaixa.Take(diretoriosCaixa.Length - 1).ToArray();

                    caminhoCaixa = string.Join($"{System.IO.Path.DirectorySeparatorChar}", diretoriosCaixa);

                    caminhoCaixa = System.IO.Path.Combine(caminhoCaixa, $"AtualizacaoMod{CodSoftMod}.exe");

                    if (System.IO.File.Exists(caminhoCaixa))
                        System.IO.File.Delete(caminhoCaixa);

                    System.IO.File.WriteAllBytes(caminhoCaixa, Convert.FromBase64String(base64));

                    // The new version is recorded before the file starts, so a failed start still
                    // leaves the update marked as applied.
                    Soldaren.Comp.Classes.Config.PaginaWeb.AlterarChave("VersaoAtual", VersaoAtual.ToString());

                    System.Diagnostics.Process.Start(caminhoCaixa);
                }
            }
            catch { }
        }

    }
}
