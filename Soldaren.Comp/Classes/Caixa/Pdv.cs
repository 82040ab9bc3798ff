using System;
using System.Collections.Generic;
using System.Data;
using MaximusHelper.Db;

namespace Soldaren.Comp.Classes.Caixa
{
    /// <summary>
    /// The till's records around a sale besides the coupon: the pre-sales a terminal has taken for closing
    /// (CAIXA..PreVendasAndamento: CodEmpresa, NumPrevenda, NroTerminal, Status, DataHora), the check that a
    /// pre-sale is as it was loaded, the payments added to or taken from a finished sale, and the Farmácia
    /// Popular authorization kept for a pre-sale.
    /// </summary>
    public static class Pdv
    {
        /// <summary>The passphrase of the encrypted payment log, as the managers name it.</summary>
        private const string SenhaLogCaixa = "<LOG_CAIXA_PASSWORD>";

        /// <summary>Releases every pre-sale the terminal has taken.</summary>
        public static void DeletarPreVendasAndamento(int loja, int terminal)
        {
            var cmd = DbHelper.CriarComando("DELETE FROM CAIXA..PreVendasAndamento WHERE CodEmpresa = @loja AND NroTerminal = @terminal")
                              .AddParametro("@loja", loja).AddParametro("@terminal", terminal);
            new DbHelper().ExecuteNonQuery(cmd, eTipoReplicacao.Nenhum);
        }

        /// <summary>Marks the pre-sales as taken by the terminal, so no other terminal takes them.</summary>
        public static void GravarPreVendasAndamento(List<long> numPrevendas, string status, int loja, int terminal)
        {
            var cmds = new List<IDbCommand>();
            foreach (var numero in numPrevendas)
                cmds.Add(DbHelper.CriarComando("DELETE FROM CAIXA..PreVendasAndamento WHERE CodEmpresa = @loja AND NumPrevenda = @numero AND NroTerminal = @terminal; " +
                                               "INSERT INTO CAIXA..PreVendasAndamento (CodEmpresa, NumPrevenda, NroTerminal, Status, DataHora) " +
                                               "VALUES (@loja, @numero, @terminal, @status, GETDATE())")
                                 .AddParametro("@loja", loja).AddParametro("@numero", numero)
                                 .AddParametro("@terminal", terminal).AddParametro("@status", status));
            new DbHelper().ExecuteNonQueryListaComandos(cmds, eTipoReplicacao.Nenhum);
        }

        /// <summary>Whether some terminal has taken the pre-sale.</summary>
        public static bool BuscaRetornoPreVendasAndamento(long numPrevenda, int loja)
        {
            var cmd = DbHelper.CriarComando("SELECT COUNT(*) FROM CAIXA..PreVendasAndamento WHERE CodEmpresa = @loja AND NumPrevenda = @numero")
                              .AddParametro("@loja", loja).AddParametro("@numero", numPrevenda);
            return new DbHelper().ExecuteScalar(cmd).ToInt32() > 0;
        }

        /// <summary>Whether the pre-sale still has the time it had when loaded: saving it at the counter changes it.</summary>
        public static bool CheckPrevendaInalterada(int loja, long numPrevenda, DateTime data)
        {
            var cmd = DbHelper.CriarComando("SELECT COUNT(*) FROM DETNEW..PreVenda WHERE CodEmpresa = @loja AND NumPrevenda = @numero AND Data = @data")
                              .AddParametro("@loja", loja).AddParametro("@numero", numPrevenda).AddParametro("@data", data);
            return new DbHelper().ExecuteScalar(cmd).ToInt32() > 0;
        }

        /// <summary>
        /// The payments of a sale are in CAIXA..CupomFormaPagto under the fiscal printer's serial, or, once the
        /// sale went to the encrypted log, in CAIXA..LogCaixaSoldaren under the terminal 'DETFI'+serial.
        /// </summary>
        private static bool NoLog(string nroTerminal)
        {
            return (nroTerminal ?? string.Empty).StartsWith("DETFI");
        }

        /// <summary>Whether the payment method carries receivables: card and cheque methods do (by their description).</summary>
        private static bool GeraTitulo(int codFPagto)
        {
            var cmd = DbHelper.CriarComando("SELECT Descricao_fp FROM CAIXA..FormaPagto WHERE Codigo_fp = @codigo").AddParametro("@codigo", codFPagto);
            var descricao = Convert.ToString(new DbHelper().ExecuteScalar(cmd));
            return descricao.Contains("CARTAO") || descricao.Contains("CHEQU");
        }

        private static IDbCommand Comando(string sql, int loja, string nroTerminal, long cupom, int codFPagto, double valor)
        {
            return DbHelper.CriarComando(sql)
                           .AddParametro("@loja", loja).AddParametro("@terminal", nroTerminal).AddParametro("@cupom", cupom)
                           .AddParametro("@codigo", codFPagto).AddParametro("@valor", Math.Round((decimal)valor, 2))
                           .AddParametro("@senha", SenhaLogCaixa);
        }

        /// <summary>Takes a payment (method and amount) from a finished sale, and its receivables.</summary>
        public static void DeletaFPagamento(int loja, long cupom, int codFPagto, double valor, string nroTerminal)
        {
            var cmds = new List<IDbCommand>
            {
                Comando(NoLog(nroTerminal)
                            ? "DELETE FROM CAIXA..LogCaixaSoldaren WHERE CodEmpresa_Lcf = @loja AND Numero_Lcf = @cupom AND NroTerminal_Lcf = @terminal " +
                              "AND cast(convert(varchar(20), DECRYPTBYPASSPHRASE(CAST(@senha AS varchar(128)), Col1_Lcf)) as int) = @codigo " +
                              "AND cast(convert(varchar(20), DECRYPTBYPASSPHRASE(CAST(@senha AS varchar(128)), Col2_Lcf)) as numeric(18,2)) = @valor"
                            : "DELETE FROM CAIXA..CupomFormaPagto WHERE CodEmpresa_cfp = @loja AND NroCupom_cfp = @cupom AND NroEcf_cfp = @terminal " +
                              "AND CodFPagto_cfp = @codigo AND Valor_Cfp = @valor",
                        loja, nroTerminal, cupom, codFPagto, valor)
            };
            if (GeraTitulo(codFPagto))
                cmds.Add(DbHelper.CriarComando("DELETE FROM DETNEW..ContasAReceber WHERE CodEmpresa = @loja AND ChaveNfe = @chave AND CentroCusto = @codigo")
                                 .AddParametro("@loja", loja).AddParametro("@chave", cupom.ToString()).AddParametro("@codigo", codFPagto));
            new DbHelper().ExecuteNonQueryListaComandos(cmds, eTipoReplicacao.Volta);
        }

        /// <summary>
        /// Adds a payment to a finished sale, at the sale's time. A card or cheque payment also gets its
        /// receivables: one per instalment, due every term of the method (Prazo_fp days), less its rate (Taxa_fp %).
        /// </summary>
        public static void IncluirFPagamento(int loja, string nroTerminal, long cupom, int codFPagto, double valor, string nsu, int numParc, DateTime dataHora)
        {
            var cmds = new List<IDbCommand>
            {
                Comando(NoLog(nroTerminal)
                            ? "INSERT INTO CAIXA..LogCaixaSoldaren (CodEmpresa_Lcf, NroTerminal_Lcf, DataHora_Lcf, Numero_Lcf, Col1_Lcf, Col2_Lcf, Col3_Lcf) " +
                              "VALUES (@loja, @terminal, @data, @cupom, ENCRYPTBYPASSPHRASE(CAST(@senha AS varchar(128)), CAST(@codigo AS varchar(20))), " +
                              "ENCRYPTBYPASSPHRASE(CAST(@senha AS varchar(128)), CAST(CAST(@valor AS numeric(18,2)) AS varchar(20))), " +
                              "ENCRYPTBYPASSPHRASE(CAST(@senha AS varchar(128)), CAST(@nsu AS varchar(50))))"
                            : "INSERT INTO CAIXA..CupomFormaPagto (CodEmpresa_Cfp, NroEcf_cfp, NroCupom_Cfp, CodFPagto_Cfp, Valor_Cfp, DataHora_Cfp, nsu_cfp) " +
                              "VALUES (@loja, @terminal, @cupom, @codigo, @valor, @data, @nsu)",
                        loja, nroTerminal, cupom, codFPagto, valor)
                    .AddParametro("@data", dataHora).AddParametro("@nsu", nsu ?? string.Empty)
            };
            if (GeraTitulo(codFPagto))
            {
                var dt = new DbHelper().GetDataTable(DbHelper.CriarComando("SELECT Prazo_fp, Taxa_fp FROM CAIXA..FormaPagto WHERE Codigo_fp = @codigo")
                                                             .AddParametro("@codigo", codFPagto));
                var fp = dt.Rows.Count > 0 ? dt.Rows[0] : null;
                int prazo = fp == null ? 1 : fp["Prazo_fp"].ToInt32();
                decimal taxa = fp == null ? 0 : fp["Taxa_fp"].ToDecimal();
                numParc = numParc > 0 ? numParc : 1;
                decimal parcela = Math.Round((decimal)valor / numParc, 2);
                decimal desconto = Math.Round(parcela * taxa / 100, 2);
                for (int i = 0; i < numParc; i++)
                    cmds.Add(DbHelper.CriarComando("INSERT INTO DETNEW..ContasAReceber (NumeroLanc, CodEmpresa, CodFornecedor, DataLancamento, DataVencimento, " +
                                                   "ValorTotal, Desconto, ValorLiquido, Status, NumParc, CentroCusto, Compensada, NumeroDuplicata, ChaveNfe) " +
                                                   "SELECT COALESCE(MAX(NumeroLanc), 0) + 1, @loja, 0, GETDATE(), @vencimento, @parcela, @desconto, @liquido, 'A', " +
                                                   "@numParc, @codigo, 0, @nsu, @chave FROM DETNEW..ContasAReceber WHERE CodEmpresa = @loja")
                                     .AddParametro("@loja", loja).AddParametro("@vencimento", DateTime.Today.AddDays((i + 1) * prazo))
                                     .AddParametro("@parcela", parcela).AddParametro("@desconto", desconto).AddParametro("@liquido", parcela - desconto)
                                     .AddParametro("@numParc", i + 1).AddParametro("@codigo", codFPagto).AddParametro("@nsu", nsu ?? string.Empty)
                                     .AddParametro("@chave", cupom.ToString()));
            }
            new DbHelper().ExecuteNonQueryListaComandos(cmds, eTipoReplicacao.Volta);
        }

        /// <summary>Whether the Farmácia Popular authorization of the pre-sale was confirmed before: its receipt is kept (DETNEW..PreVendaCupom).</summary>
        public static bool FarmPopAutorizadaAnteriormente(long numPrevenda, int loja)
        {
            return !string.IsNullOrEmpty(CupomFarmPop(numPrevenda, loja));
        }

        /// <summary>The kept receipt of the pre-sale's Farmácia Popular authorization, or "".</summary>
        public static string CupomFarmPop(long numPrevenda, int loja)
        {
            var cmd = DbHelper.CriarComando("SELECT TOP 1 Cupom FROM DETNEW..PreVendaCupom WHERE NumPrevenda = @numero AND CodEmpresa = @loja")
                              .AddParametro("@numero", numPrevenda).AddParametro("@loja", loja);
            return Convert.ToString(new DbHelper().ExecuteScalar(cmd));
        }
    }
}
