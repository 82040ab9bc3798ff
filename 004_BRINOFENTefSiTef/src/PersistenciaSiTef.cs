/*
 * Static data access for the CAIXA FormaPagamentoSitef table through DataBaseHelper with named
 * parameters. Each method creates its own helper and clears its parameters before adding new ones.
 * A payment row is created with empty SiTef columns, filled one column at a time as field
 * callbacks arrive, then read for its receipts, marked as printed, or deleted. Rows are addressed
 * by Id with CodEmpresa, except the terminal-wide reads and deletes.
 */
using Soldaren.Comp.Classes.Config;
using MaximusHelper.Db;
using System.Data;

namespace BRINOFEN.Tef.SiTef
{
    public class PersistenciaSiTef
    {
        private static void GravarFormaPagSiTef(string tipo, string valor, KeysFormaPagamentoSiTef keys, int codEmpresa)
        {
            var tipo2 = "@" + tipo;
            var dataHelper = new DataBaseHelper();
            dataHelper.LimparParametros();
            dataHelper.AddParametros(tipo2, valor);
            dataHelper.AddParametros("@Id", keys.Id);
            dataHelper.AddParametros("@CodEmpresa", codEmpresa);
            dataHelper.ExecuteNonQuery($"UPDATE CAIXA..FormaPagamentoSitef SET " + tipo + " = " + tipo2 + " WHERE [Id] = @Id and CodEmpresa = @CodEmpresa;", eTipoReplicacao.Todos);
        }

        /// <summary>
        /// Writes only when the name appears as a NomeColunaBanco in CampoTipo.CampoTipos(). The
        /// company comes from keys.CodEmpresa. A name that appears in more than one entry is
        /// written once per match.
        /// </summary>
        public static void TratarGravacaoSiTef(string tipo, string valor, KeysFormaPagamentoSiTef keys)
        {
            foreach (var item in CampoTipo.CampoTipos())
            {
                if (item.NomeColunaBanco == tipo)
                {
                    GravarFormaPagSiTef(tipo, valor, keys, keys.CodEmpresa);
                }
            }
        }

        /// <summary>
        /// Returns true when a row was read. If none was read, fp is left exactly as passed in.
        /// </summary>
        public static bool RetornarInfoUltVenda(int numTerminal, int codEmpresa, ref FormaPagamentoSitef fp)
        {
            var dataHelper = new DataBaseHelper();
            dataHelper.LimparParametros();
            dataHelper.AddParametros("@NumTerminal", numTerminal);
            dataHelper.AddParametros("@CodEmpresa", codEmpresa);
            // The subquery takes the Id with the highest NumSequencial across the whole table, and
            // only then filters by terminal and company. So a row comes back only when that newest
            // row belongs to this terminal and company. TOP (1) limits the result to at most one
            // row.
            var dr = dataHelper.GetDataReader(
            $@"SELECT TOP (1) [ModPagamento_Tipo_100],[DataHora_Tipo_105],[PriViaComprovante_Tipo_121],[SegViaComprovante_Tipo_122],[Troco_Tipo_130],[InstituicaoProcessadora_Tipo_131],[BandeiraCartao_Tipo_132],[NsuSitef_Tipo_133],[NsuHostAutorizador_Tipo_134],[CodigoAutorizacaoTransCredito_Tipo_135],[BinCartao_Tipo_136],[NsuHostAutorizadorCancelamento_Tipo_1321],[CartaoLido_Tipo_2090],[ValorDesconto_Tipo_4029],[NumPrevenda],[CodEmpresa],[Sequencia],[ChaveNfe],[NumNfce],[Impressa],[NumeroParcelas_Tipo_505],[Id],[NumTerminal],[NumSequencial]  FROM [CAIXA].[dbo].[FormaPagamentoSitef] WHERE Id = (select top 1 Id from CAIXA..FormaPagamentoSitef order by NumSequencial desc) and [NumTerminal] = @NumTerminal and CodEmpresa = @CodEmpresa");
            var resultado = false;
            // Column indexes here must follow the SELECT list order.
            while (dr.Read())
            {
                resultado = true;
                fp.ModPagamento_Tipo_100 = dr.GetValue(0);
                fp.DataHora_Tipo_105 = dr.GetValue(1);
                fp.PriViaComprovante_Tipo_121 = dr.GetValue(2);
                fp.SegViaComprovante_Tipo_122 = dr.GetValue(3);
                fp.Troco_Tipo_130 = dr.GetValue(4);
                fp.InstituicaoProcessadora_Tipo_131 = dr.GetValue(5);
                fp.BandeiraCartao_Tipo_132 = dr.GetValue(6);
                fp.NsuSitef_Tipo_133 = dr.GetValue(7);
                fp.NsuHostAutorizador_Tipo_134 = dr.GetValue(8);
                fp.CodigoAutorizacaoTransCredito_Tipo_135 = dr.GetValue(9);
                fp.BinCartao_Tipo_136 = dr.GetValue(10);
                fp.NsuHostAutorizadorCancelamento_Tipo_1321 = dr.GetValue(11);
                fp.CartaoLido_Tipo_2090 = dr.GetValue(12);
                fp.ValorDesconto_Tipo_4029 = dr.GetValue(13);
                fp.NumPrevenda = dr.GetValue(14);
                fp.CodEmpresa = dr.GetValue(15);
                fp.Sequencia = dr.GetValue(16);
                fp.ChaveNfe = dr.GetValue(17);
                fp.NumNfce = dr.GetValue(18);
                fp.Impressa = dr.GetValue(19);
                fp.NumeroParcelas_Tipo_505 = dr.GetValue(20);
                fp.Id = dr.GetValue(21);
                fp.NumTerminal = dr.GetValue(22);
                fp.NumSequecial = dr.GetValue(23);
            }
            return resultado;
        }

        /// <summary>
        /// Returns "" when no row matches Id and company.
        /// </summary>
        public static string RetonaComprovante1(string id, int codEmpresa)
        {
            var dataHelper = new DataBaseHelper();
            dataHelper.LimparParametros();
            dataHelper.AddParametros("@Id", id);
            dataHelper.AddParametros("@CodEmpresa", codEmpresa);
            var dr = dataHelper.GetDataReader("SELECT TOP (1) [PriViaComprovante_Tipo_121] FROM [CAIXA].[dbo].[FormaPagamentoSitef] WHERE Id = @Id and CodEmpresa = @CodEmpresa;");
            var resultado = "";
            while (dr.Read())
            {
                resultado = dr.GetString(0);
            }
            return resultado;
        }

        /// <summary>
        /// Same lookup for the second receipt column.
        /// </summary>
        public static string RetonaComprovante2(string id, int codEmpresa)
        {
            var dataHelper = new DataBaseHelper();
            dataHelper.LimparParametros();
            dataHelper.AddParametros("@Id", id);
            dataHelper.AddParametros("@CodEmpresa", codEmpresa);
            var dr = dataHelper.GetDataReader("SELECT TOP (1) [SegViaComprovante_Tipo_122] FROM [CAIXA].[dbo].[FormaPagamentoSitef] WHERE Id = @Id and CodEmpresa = @CodEmpresa;");
            var resultado = "";
            while (dr.Read())
            {
                resultado = dr.GetString(0);
            }
            return resultado;
        }

        /// <summary>
        /// Runs the same update as ConfirmaAvisoImpresso, but without passing eTipoReplicacao.
        /// </summary>
        public static void ConfirmarImpressao(string id, int codEmpresa)
        {
            var dataHelper = new DataBaseHelper();
            dataHelper.LimparParametros();
            dataHelper.AddParametros("@Id", id);
            dataHelper.AddParametros("@CodEmpresa", codEmpresa);

            dataHelper.ExecuteNonQuery($@"UPDATE [caixa]..[FormaPagamentoSitef] SET [Impressa] = 1 WHERE Id = @Id and CodEmpresa = @CodEmpresa;");
        }

        /// <summary>
        /// Deletes the terminal's rows whose receipt columns and date-time column are all empty.
        /// LEN ignores trailing spaces, so a value of only spaces counts as empty. A NULL gives a
        /// NULL length, which fails the test, so rows with NULL in those columns are kept.
        /// </summary>
        public static void DeletarTransacoesIncompletas(int numTerminal, int codEmpresa)
        {
            var dataHelper = new DataBaseHelper();
            dataHelper.LimparParametros();
            dataHelper.AddParametros("@NumTerminal", numTerminal);
            dataHelper.AddParametros("@CodEmpresa", codEmpresa);
            dataHelper.ExecuteNonQuery($@"DELETE FROM
            [caixa]..[FormaPagamentoSitef] 
            WHERE LEN(cast(PriViaComprovante_Tipo_121 as nvarchar(max))) = 0 and LEN(cast(SegViaComprovante_Tipo_122 as nvarchar(max))) = 0 and LEN(cast(DataHora_Tipo_105 as nvarchar(max))) = 0 and [NumTerminal] = @NumTerminal and CodEmpresa = @CodEmpresa;");
        }

        /// <summary>
        /// Deletes the row for this Id and company whatever its contents.
        /// </summary>
        public static void DeletarUltimaEntradaNaoConfirmada(string id, int codEmpresa)
        {
            var dataHelper = new DataBaseHelper();
            dataHelper.LimparParametros();
            dataHelper.AddParametros("@Id", id);
            dataHelper.AddParametros("@CodEmpresa", codEmpresa);
            dataHelper.ExecuteNonQuery($@"DELETE FROM
            [caixa]..[FormaPagamentoSitef] 
            WHERE Id = @Id and CodEmpresa = @CodEmpresa;", eTipoReplicacao.Todos);
        }

        public static void ConfirmaAvisoImpresso(string id, int codEmpresa)
        {
            var dataHelper = new DataBaseHelper();
            dataHelper.LimparParametros();
            dataHelper.AddParametros("@Id", id);
            dataHelper.AddParametros("@CodEmpresa", codEmpresa);

            dataHelper.ExecuteNonQuery($@"UPDATE [caixa]..[FormaPagamentoSitef] SET [Impressa] = 1 WHERE Id = @Id and CodEmpresa = @CodEmpresa;", eTipoReplicacao.Todos);
        }

        /// <summary>
        /// Null text keys are stored as "", Impressa starts at 0, and every SiTef and CD_ column
        /// starts as ''. NumeroParcelas_Tipo_505, NumSequencial and ValorOperacao are not in the
        /// column list.
        /// </summary>
        public static void InserirNovaFormaPagamentSiTef(KeysFormaPagamentoSiTef keys, int numTerminal)
        {
            var dataHelper = new DataBaseHelper();
            dataHelper.LimparParametros();
            dataHelper.AddParametros("@NumPrevenda", keys.NumPrevenda ?? "");
            dataHelper.AddParametros("@CodEmpresa", keys.CodEmpresa);
            dataHelper.AddParametros("@Sequencia", keys.Sequencia);
            dataHelper.AddParametros("@ChaveNfe", keys.ChaveNfe ?? "");
            dataHelper.AddParametros("@NumNfce", keys.NumNfce ?? "");
            dataHelper.AddParametros("@NumTerminal", numTerminal);
            dataHelper.AddParametros("@Id", keys.Id ?? "");
            dataHelper.ExecuteNonQuery($@"INSERT INTO [caixa]..[FormaPagamentoSitef]([ModPagamento_Tipo_100],[DataHora_Tipo_105],[PriViaComprovante_Tipo_121],[SegViaComprovante_Tipo_122],[Troco_Tipo_130],[InstituicaoProcessadora_Tipo_131],[BandeiraCartao_Tipo_132],[NsuSitef_Tipo_133],[NsuHostAutorizador_Tipo_134],[CodigoAutorizacaoTransCredito_Tipo_135],[BinCartao_Tipo_136],[NsuHostAutorizadorCancelamento_Tipo_1321],[CartaoLido_Tipo_2090],[ValorDesconto_Tipo_4029],[NumPrevenda],[CodEmpresa],[Sequencia],[ChaveNfe],[NumNfce],[Impressa],[NumTerminal],[Id],[CD_Id_106] ,[CD_Nome_107],[CD_BandeiraCartao_108],[CD_CPFCliente_502],[CD_CNPJCliente_503],[CD_TelefoneCliente_522],[CD_TipoProduto_545],[CD_TipoProdutoVoucher_546],[CD_QRCodeEstabelecimento_584],[CD_TokenAplicacaoCliente_585],[CD_CodigoBarraAplicacaoCliente_624],[CD_PSP_4153]) VALUES ('','','','','','','','','','','','','','',@NumPrevenda, @CodEmpresa, @Sequencia, @ChaveNfe, @NumNfce,0, @NumTerminal,@Id,'','','','','','','','','','','','')", eTipoReplicacao.Todos);
        }

        /// <summary>
        /// Counts rows that match all five keys exactly, using the same null-to-"" rule as the
        /// insert, so a row inserted with null keys is found by the same keys. Sequencia and
        /// NumTerminal are not compared.
        /// </summary>
        public static int ExisteFormaPagamento(KeysFormaPagamentoSiTef keys)
        {
            var dataHelper = new DataBaseHelper();
            dataHelper.LimparParametros();
            dataHelper.AddParametros("@NumPrevenda", keys.NumPrevenda ?? "");
            dataHelper.AddParametros("@CodEmpresa", keys.CodEmpresa);
            dataHelper.AddParametros("@ChaveNfe", keys.ChaveNfe ?? "");
            dataHelper.AddParametros("@NumNfce", keys.NumNfce ?? "");
            dataHelper.AddParametros("@Id", keys.Id ?? "");
            return Extension.ToInt32(dataHelper.ExecuteScalar($@"SELECT COUNT (*) FROM CAIXA..FormaPagamentoSitef WHERE [NumPrevenda] = @NumPrevenda  and [CodEmpresa] = @CodEmpresa and [ChaveNfe] = @ChaveNfe and [NumNfce] = @NumNfce and [Id] = @Id"));
        }

        /// <summary>
        /// ValorOperacao is written here but is not among the columns RetornarInfoUltVenda reads.
        /// </summary>
        public static void GravarValorOperacao(decimal valor, string id, int codEmpresa)
        {
            var dataHelper = new DataBaseHelper();
            dataHelper.LimparParametros();
            dataHelper.AddParametros("@ValorOperacao", valor);
            dataHelper.AddParametros("@Id", id);
            dataHelper.AddParametros("@CodEmpresa", codEmpresa);

            dataHelper.ExecuteNonQuery($@"UPDATE [caixa]..[FormaPagamentoSitef] SET [ValorOperacao] = @ValorOperacao WHERE Id = @Id and CodEmpresa = @CodEmpresa;", eTipoReplicacao.Todos);
        }
    }
}
