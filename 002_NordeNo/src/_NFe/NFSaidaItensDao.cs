/*
 * Reads and writes outgoing invoice items through DbHelper, building SQL text in StringBuilders.
 * Rows are turned into NFSaidaItens in one of two ways: GetListaObjetos maps them, or the method
 * fills each object by column position from a data reader. Gravar and Excluir are the two writes,
 * and both hand DbHelper the ReplicaTudoCriteria mode and a one-element company array. The other
 * methods only read: items of one invoice, items built from convenio purchases or returned sales,
 * per-seller period reports, and two text lists of coupon or NFC-e identifiers. Nothing is kept
 * between calls, and each method creates its own DbHelper.
 */
using MaximusHelper.Db;
using BeltavikModel._NFe;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace NordeNo._NFe
{
    public static class NFSaidaItensDao
    {
        /// <summary>
        /// Inserts the whole list in one batch. DbExtensao.GerarListaComandos turns the items into
        /// insert commands, and ExecuteNonQueryListaComandos runs them with replication limited to
        /// a single company code.
        /// </summary>
        public static void Gravar(List<NFSaidaItens> LstItensNota)
        {
            // An empty list returns before any command is built. The list itself must not be null,
            // because Count is read directly.
            if (LstItensNota.Count <= 0)
                return;
            // The first item supplies the company code for the whole batch, so the items are
            // expected to share one CodEmpresa. A null first element also ends the call without
            // writing anything.
            var itensGravar = LstItensNota.FirstOrDefault();
            if (itensGravar == null)
                return;
            new DbHelper().ExecuteNonQueryListaComandos(
                DbExtensao.GerarListaComandos(LstItensNota, eTipoPersistencia.Inserir),
                eTipoReplicacao.ReplicaTudoCriteria,
                new int[] { itensGravar.CodEmpresa }, true);
        }
        /// <summary>
        /// Loads the items of one invoice, matched on the header's NumLanc and CodEmpresa. Rows are
        /// ordered by SeqItem, so they come back in line order.
        /// </summary>
        public static List<NFSaidaItens> Buscar(NFSaidaCab NotaCab)
        {
            var sql = new StringBuilder();
            sql.Append("Select NI.SeqItem,NI.NumLanc,NI.CodEmpresa,NI.SeqItem,NI.ChaveNFE,NI.NumNF, ");
            sql.Append("NI.CodProduto,NI.CodProdFornec,NI.CodBarra,NI.CodNCM,NI.CFOP,NI.Quantidade, ");
            sql.Append("NI.ValorUnitComer,NI.ValorUnitario,NI.ValorDesconto,NI.ValorAcrescimo,  ");
            sql.Append("NI.ValorProd,NI.TotalItem,NI.CST,NI.ValorBCIcms, ");
            sql.Append("NI.PercRedBCIcms,NI.AliquotaIcms,NI.ValorIcms, ");
            sql.Append("NI.ValorBCSubstTrib,NI.AliquotaIcmsSubstTrib,NI.ValorIcmsSubstTrib,  ");
            sql.Append("NI.ValorOutro,NI.IpiCST,NI.IpiBaseCalculo,NI.IpiAliquota, ");
            // DescricaoProduto and, further on, MedControlado come from the Produto row rather
            // than from the item row.
            sql.Append("NI.IpiValor,PR.DescricaoProduto, ");
            sql.Append("NI.PisCST,NI.PisBaseCalculo,NI.PisAliquota,NI.PisValor, ");
            sql.Append("NI.CofinsCST,NI.CofinsBaseCalculo,NI.CofinsAliquota, ");
            sql.Append("NI.CofinsValor,PR.MedControlado,NI.PrecoMaximo,");
            sql.Append("NI.CEST,NI.UniComer,NI.ModBCIcms,NI.ModBCST,NI.PercMvaSubstTrib, ");
            sql.Append("NI.ValorFrete,NI.ValorFCP, NI.AliquotaFCP,NI.ValorBCSubstTribFCP,NI.ValorSubstTribFCP,NI.AliquotaSubstTribFCP, ");
            sql.Append("NI.vICMSSTRet,NI.pST, NI.vICMSSubstituto,NI.vBCSTRet ");

            sql.Append("From NfSaidaItens NI ");
            // Inner join, so an item whose CodProduto has no Produto row is left out of the
            // result.
            sql.Append("Inner join Produto PR ");
            sql.Append("On NI.CodProduto = PR.CodProduto ");
            sql.Append("Where NI.NumLanc = @NumLanc ");
            sql.Append("And NI.CodEmpresa = @CodEmpresa  ");
            sql.Append("Order by NI.SeqItem ");
            var cmd = DbHelper.CriarComando(sql.ToString());
            // Both keys are bound as parameters. Only the header's NumLanc and CodEmpresa are
            // read, so a header carrying just those two values is enough.
            cmd.AddParametro("@NumLanc", NotaCab.NumLanc);
            cmd.AddParametro("@CodEmpresa", NotaCab.CodEmpresa);
            return new DbHelper().GetListaObjetos<NFSaidaItens>(cmd);
        }

        /// <summary>
        /// Deletes every item row of the invoice in one statement, with the same replication mode
        /// and company array as Gravar. NumLanc and CodEmpresa are written into the SQL text
        /// through string interpolation rather than bound as parameters.
        /// </summary>
        public static void Excluir(NFSaidaCab NotaCab)
        {
            new DbHelper().ExecuteNonQuery(DbHelper.CriarComando($"DELETE FROM NFSaidaItens Where NumLanc = {NotaCab.NumLanc} AND CodEmpresa = {NotaCab.CodEmpresa}"), eTipoReplicacao.ReplicaTudoCriteria, new int[] { NotaCab.CodEmpresa }, true);
        }


        /// <summary>
        /// Builds return items from SisPlus..BalcaoEntradas rows for one store and note number, and
        /// works out tax fields in code rather than in SQL. Columns are read by position, so the
        /// select list order, from 0 for the product code to 8 for the NCM, must match the indexes
        /// used below.
        /// </summary>
        public static List<NFSaidaItens> GetImportarDevolucaoVendedores(long numeroNota, int codigoEmpresa)
        {
            var sql = new StringBuilder();
            sql.Append("Select CP.CodigoProduto,CP.CodigoBarra,CP.DescricaoProduto, ");
            // Quantidade is cast to decimal so it can be read with GetDecimal like the two price
            // columns.
            sql.Append("Cast(BE.Quantidade as Decimal(18,2)),BE.PVenda,BE.TotalPrecoVenda, ");
            sql.Append("CL.Tributacao,CL.AliquotaIcms,CP.CodigoNCM ");

            sql.Append("From SisPlus..BalcaoEntradas BE ");
            sql.Append("Inner Join ProdutoPrincipal CP ");
            // Dashes are stripped from the entry's product code before the comparison, so a code
            // stored as 123-4 matches product 1234.
            sql.Append("On Replace(BE.CodigoProduto,'-','') = CP.CodigoProduto ");
            sql.Append("Inner Join ProdutoLojas CL ");
            sql.Append("On CP.CodigoProduto = CL.CodigoProduto ");
            // The same @1 value filters both the company in ProdutoLojas and the store in
            // BalcaoEntradas, whose Loja column is cast to int for the comparison.
            sql.Append("And CL.CodigoEmpresa = @1 ");
            sql.Append("And Cast(BE.Loja as Int) = @1 ");
            sql.Append("And BE.NumeroNota = @2  ");
            var cmd = DbHelper.CriarComando(sql.ToString());
            cmd.AddParametro("@1", codigoEmpresa);
            cmd.AddParametro("@2", numeroNota);
            var LstItens = new List<NFSaidaItens>();
            var Reader = new DbHelper().GetDataReader(cmd);
            // seqItem numbers the items 1, 2, 3 in the order the reader yields them. The query has
            // no ORDER BY, so that order is whatever the server returns.
            int seqItem = 0;
            while (Reader.Read())
            {
                seqItem++;
                // A Tributacao of "T" gives CST "00" with ICMS charged on the whole item total;
                // any other value gives CST "60" with base and ICMS both zero. Example:
                // AliquotaIcms 18 and TotalPrecoVenda 50 give ValorBCIcms 50 and ValorIcms 18 /
                // 100 * 50 = 9. CFOP is fixed at "1202" for every item.
                var ItenImportar = new NFSaidaItens
                {
                    IdItem = seqItem,
                    CodProduto = Reader.GetInt64(0),
                    CodBarra = Reader.GetString(1),
                    DescricaoProduto = Reader.GetString(2),
                    Quantidade = Convert.ToSingle(Reader.GetDecimal(3)),
                    ValorUnitario = Convert.ToSingle(Reader.GetDecimal(4)),
                    TotalItem = Convert.ToSingle(Reader.GetDecimal(5)),
                    CST = Reader.GetString(6) == "T" ? "00" : "60",
                    AliquotaIcms = Convert.ToSingle(Reader.GetDecimal(7)),
                    ValorIcms = Reader.GetString(6) == "T" ? Convert.ToSingle(Reader.GetDecimal(7)) / 100 * Convert.ToSingle(Reader.GetDecimal(5)) : 0,
                    CFOP = "1202",
                    ValorBCIcms = Reader.GetString(6) == "T" ? Convert.ToSingle(Reader.GetDecimal(5)) : 0,
                    CodNCM = Reader.GetString(8),
                };
                LstItens.Add(ItenImportar);
            }
            // The list is empty when no entry row matches.
            return LstItens;
        }

        /// <summary>
        /// Lists every item on the company's invoices in an inclusive date range, together with the
        /// seller who sold it, ordered by note number and then by seller code.
        /// </summary>
        public static List<NFSaidaItens> GetDetalhesNota(DateTime dataInicial, DateTime dataFinal, int codigoEmpresa)
        {
            var sql = new StringBuilder();
            // Only columns 1 and 3 to 8 are copied into the items. The note number, launch date,
            // FCP value and FCP rate are selected but not read.
            sql.Append("Select NC.NumeroNota,CV.NomeVendedor, ");
            sql.Append("NC.DataLancamento,NI.CodigoProduto, ");
            sql.Append("CP.DescricaoProduto,NI.ValorUnitario,");
            sql.Append("NI.Quantidade,NI.CodigoVendedor,NI.TotalItem ,NI.ValorFCP,NI.AliquotaFCP ");
            sql.Append("From NFSaidaCab NC ");
            sql.Append("Inner Join NFSaidaItens NI ");
            // Header and items are joined on NumeroLancamento alone, while the seller join also
            // requires the same company code.
            sql.Append("On NC.NumeroLancamento = NI.NumeroLancamento ");
            sql.Append("Inner Join ProdutoPrincipal CP ");
            sql.Append("On NI.CodigoProduto = CP.CodigoProduto ");
            sql.Append("Inner Join Vendedor CV ");
            sql.Append("On NI.CodigoVendedor = CV.CodigoVendedor ");
            sql.Append("And NI.CodigoEmpresa = CV.CodigoEmpresa ");
            sql.Append("Where NC.CodigoEmpresa = @1 ");
            // BETWEEN includes both ends. If the DateTime arguments carry a time of day, the range
            // ends at that exact moment.
            sql.Append("And NC.DataLancamento between @2 And @3 ");
            sql.Append("Order By NC.NumeroNota,NI.CodigoVendedor ");
            var cmd = DbHelper.CriarComando(sql.ToString());
            cmd.AddParametro("@1", codigoEmpresa);
            cmd.AddParametro("@2", dataInicial);
            cmd.AddParametro("@3", dataFinal);
            var ListaItens = new List<NFSaidaItens>();
            var Reader = new DbHelper().GetDataReader(cmd);
            while (Reader.Read())
            {
                ListaItens.Add(new NFSaidaItens
                {
                    NomeVendedor = Reader.GetString(1),
                    CodProduto = Reader.GetInt64(3),
                    DescricaoProduto = Reader.GetString(4),
                    ValorUnitario = Convert.ToSingle(Reader.GetDecimal(5)),
                    Quantidade = Convert.ToSingle(Reader.GetDecimal(6)),
                    CodVendedor = Reader.GetInt32(7),
                    TotalItem = Convert.ToSingle(Reader.GetDecimal(8)),
                });
            }
            return ListaItens;
        }
        /// <summary>
        /// Builds invoice items from purchases made by members of a convenio and paid with payment
        /// form 4 in a date range, for one company. The inner query sums the purchases. The outer
        /// query shapes each sum into the item layout, with fixed CFOP and CST, zero ICMS fields,
        /// and the IPI CST and rate taken from ProdTributacao, so GetListaObjetos can map each row
        /// directly.
        /// </summary>
        public static List<NFSaidaItens> GetItensVendaConvenio(int CodEmpresa, DateTime dataInicial,
            DateTime dataFinal, int NumNF, int NumLanc, long CodConvenio)
        {
            var sql = new StringBuilder();
            // NumLanc, CodEmpresa and NumNF are concatenated into the text as literal numbers
            // rather than bound, so every returned row carries the caller's values.
            sql.Append("select " + NumLanc + "as NumLanc, ");
            sql.Append("       " + CodEmpresa + " as codempresa, ");
            sql.Append("       '' as ChaveNfe, ");
            sql.Append("       " + NumNF + " as NumNf, ");
            sql.Append("       res.CodProduto, ");
            sql.Append("       Produto.CodBarra, ");
            // An empty NCM is replaced by a fixed code. A NULL NCM fails the = '' test, so the
            // ELSE branch passes the NULL through.
            sql.Append("       case when Produto.CodNCM = '' THEN '30049090' ELSE Produto.CodNCM END as CodNCM, '5929' as CFOP, ");
            sql.Append("       Quant as Quantidade, ");
            sql.Append("       ValorUnitario as ValorUnitComer, ");
            sql.Append("       ValorUnitario as ValorUnitario, ");
            sql.Append("       0 as ValorDesconto, ");
            sql.Append("       0 as ValorAcrescimo, ");
            sql.Append("       PrecoTotal as ValorProd, ");
            sql.Append("       PrecoTotal as TotalItem, ");
            sql.Append("       '40' as CST, ");
            sql.Append("       0 as ValorBCIcms, ");
            sql.Append("       0 as AliquotaIcms, ");
            sql.Append("       0 as ValorIcms, ");
            sql.Append("       0 as ValorBCSubstTrib, 0 as AliquotaIcmsSubstTrib, 0 as ValorIcmsSubstTrib, ");
            sql.Append("       0 as ValorOutro, ");
            sql.Append("       ProdTributacao.CstIPI as IpiCST, ");
            sql.Append("       0 as IpiBaseCalculo, ");
            sql.Append("       ProdTributacao.AliquotaIPI as IpiAliquota, ");
            sql.Append("       0 as IpiValor, ");
            sql.Append("       Produto.DescricaoProduto, ");
            sql.Append("       'UN' as UniComer, ");
            // Unlike the NCM test, COALESCE makes the fixed CEST fallback apply to both NULL and
            // empty values.
            sql.Append("       case when COALESCE(Produto.CodCEST, '') = '' THEN '1300100' ELSE Produto.CodCEST END as CEST, ");
            // SeqItem numbers the result 1..n in product description order, which gives each line
            // a position without a loop in code.
            sql.Append("       cast(ROW_NUMBER() OVER(order by produto.descricaoProduto) as int) as SeqItem ");
            sql.Append("       from( ");
            sql.Append("          select cc.codempresa, ");
            sql.Append("                 cc.autorizacao, ");
            sql.Append("                 pcc.codproduto, ");
            // For each group, quantities and totals are summed, while ValorUnitario is the sum of
            // each row's PrecoTotal / Quant rounded to two places. Example: rows of 2 units for
            // 10.00 and 1 unit for 4.00 give Quant 3, PrecoTotal 14.00 and ValorUnitario 5.00 +
            // 4.00 = 9.00.
            sql.Append("                 sum(pcc.Quant) as Quant, ");
            sql.Append("                 sum(pcc.PrecoTotal) as PrecoTotal, ");
            sql.Append("                 sum(cast(pcc.PrecoTotal / pcc.Quant as numeric(18, 2))) as ValorUnitario ");
            sql.Append("          from historico..comprasconvenio as cc ");
            sql.Append("          inner join historico..prodcomprasconv as pcc on pcc.autorizacao = cc.autorizacao ");
            sql.Append("          and pcc.codempresa = cc.codempresa ");
            sql.Append("          and pcc.codpessoa = cc.codpessoa ");
            // Each purchase is linked to its coupon payment by casting the authorization number to
            // varchar and matching nsu_cfp, and then to the NFC-e items and header of that coupon.
            sql.Append("          inner join caixa..cupomformapagto as cfp on cfp.codempresa_cfp = cc.codempresa ");
            sql.Append("          and cfp.nsu_cfp = cast(cc.autorizacao as varchar) ");
            sql.Append("          inner join caixa..nfceitens on nfceitens.codproduto = pcc.codproduto ");
            sql.Append("          and nfceitens.codempresa = cc.codempresa ");
            sql.Append("          and cfp.nrocupom_cfp = nfceitens.numlanc ");
            sql.Append("          inner join caixa..nfcecab on nfcecab.codempresa = pcc.codempresa ");
            sql.Append("          and nfcecab.numlanc = cfp.nrocupom_cfp ");
            // The buyer must be a member of a convenio whose own person code is @4.
            sql.Append("          where cc.codpessoa in ( ");
            sql.Append("              select conveniados.codpessoa from detnew..conveniados ");
            sql.Append("              inner join detnew..convenio on convenio.codconvenio = conveniados.CodConvenio ");
            sql.Append("              where convenio.codpessoa = @4 ");
            sql.Append("          ) ");
            // Product rows with status 'D' are dropped. COALESCE keeps rows whose status is NULL.
            sql.Append("          and coalesce(pcc.status, '') <> 'D' ");
            // Casting cc.data to date makes the range cover whole days, whatever time of day the
            // arguments carry.
            sql.Append("          and cast(cc.data as date) between @2 and @3");
            sql.Append("          and cc.codempresa = @1 ");
            sql.Append("          and CodFPagto_Cfp = 4 ");
            // Only coupons whose NFC-e header has status 'F' and whose key is not '0' are counted.
            sql.Append("          and coalesce(chavenfe, '') <> '0'");
            sql.Append("          and nfcecab.status = 'F' ");
            // Grouping also by nrocupom_cfp keeps a product bought on two coupons as two separate
            // lines.
            sql.Append("          group by cc.codempresa, cc.autorizacao, pcc.codproduto, nrocupom_cfp ");
            sql.Append(") as res ");
            sql.Append("inner join detnew..Produto on produto.codproduto = res.codproduto ");
            // A product with no ProdTributacao row for the company is left out, because this is an
            // inner join.
            sql.Append("inner join detnew..ProdTributacao on ProdTributacao.codproduto = res.codproduto ");
            sql.Append("and ProdTributacao.codempresa = res.codempresa ");
            var cmd = DbHelper.CriarComando(sql.ToString());
            cmd.AddParametro("@1", CodEmpresa);
            cmd.AddParametro("@2", dataInicial);
            cmd.AddParametro("@3", dataFinal);
            cmd.AddParametro("@4", CodConvenio);

            return new DbHelper().GetListaObjetos<NFSaidaItens>(cmd);
        }

        public static List<NFSaidaItens> GetItensVendaConveniado(int CodEmpresa, DateTime dataInicial,
            DateTime dataFinal, int NumNF, int NumLanc, long CodConveniado)
        {
            var sql = new StringBuilder();
            sql.Append("select " + NumLanc + "as NumLanc, ");
            sql.Append("       " + CodEmpresa + " as codempresa, ");
            sql.Append("       '' as ChaveNfe, ");
            sql.Append("       " + NumNF + " as NumNf, ");
            sql.Append("       res.CodProduto, ");
            sql.Append("       Produto.CodBarra, ");
            sql.Append("       case when Produto.CodNCM = '' THEN '30049090' ELSE Produto.CodNCM END as CodNCM, '5929' as CFOP, ");
            sql.Append("       Quant as Quantidade, ");
            sql.Append("       ValorUnitario as ValorUnitComer, ");
            sql.Append("       ValorUnitario as ValorUnitario, ");
            sql.Append("       0 as ValorDesconto, ");
            sql.Append("       0 as ValorAcrescimo, ");
            sql.Append("       PrecoTotal as ValorProd, ");
            sql.Append("       PrecoTotal as TotalItem, ");
            sql.Append("       '40' as CST, ");
            sql.Append("       0 as ValorBCIcms, ");
            sql.Append("       0 as AliquotaIcms, ");
            sql.Append("       0 as ValorIcms, ");
            sql.Append("       0 as ValorBCSubstTrib, 0 as AliquotaIcmsSubstTrib, 0 as ValorIcmsSubstTrib, ");
            sql.Append("       0 as ValorOutro, ");
            sql.Append("       ProdTributacao.CstIPI as IpiCST, ");
            sql.Append("       0 as IpiBaseCalculo, ");
            sql.Append("       ProdTributacao.AliquotaIPI as IpiAliquota, ");
            sql.Append("       0 as IpiValor, ");
            sql.Append("       Produto.DescricaoProduto, ");
            sql.Append("       'UN' as UniComer, ");
            sql.Append("       case when COALESCE(Produto.CodCEST, '') = '' THEN '1300100' ELSE Produto.CodCEST END as CEST, ");
            sql.Append("       cast(ROW_NUMBER() OVER(order by produto.descricaoProduto) as int) as SeqItem ");
            sql.Append("       from( ");
            sql.Append("          select cc.codempresa, ");
            sql.Append("                 cc.autorizacao, ");
            sql.Append("                 pcc.codproduto, ");
            sql.Append("                 sum(pcc.Quant) as Quant, ");
            sql.Append("                 sum(pcc.PrecoTotal) as PrecoTotal, ");
            sql.Append("                 sum(cast(pcc.PrecoTotal / pcc.Quant as numeric(18, 2))) as ValorUnitario ");
            sql.Append("          from historico..comprasconvenio as cc ");
            sql.Append("          inner join historico..prodcomprasconv as pcc on pcc.autorizacao = cc.autorizacao ");
            sql.Append("          and pcc.codempresa = cc.codempresa ");
            sql.Append("          and pcc.codpessoa = cc.codpessoa ");
            sql.Append("          inner join caixa..cupomformapagto as cfp on cfp.codempresa_cfp = cc.codempresa ");
            sql.Append("          and cfp.nsu_cfp = cast(cc.autorizacao as varchar) ");
            sql.Append("          inner join caixa..nfceitens on nfceitens.codproduto = pcc.codproduto ");
            sql.Append("          and nfceitens.codempresa = cc.codempresa ");
            sql.Append("          and cfp.nrocupom_cfp = nfceitens.numlanc ");
            sql.Append("          inner join caixa..nfcecab on nfcecab.codempresa = pcc.codempresa ");
            sql.Append("          and nfcecab.numlanc = cfp.nrocupom_cfp ");
            // This direct filter on the member replaces the convenio membership subquery; every
            // other condition matches GetItensVendaConvenio.
            sql.Append("          where cc.codpessoa = @4 ");
            sql.Append("          and coalesce(pcc.status, '') <> 'D' ");
            sql.Append("          and cast(cc.data as date) between @2 and @3 ");
            sql.Append("          and cc.codempresa = @1 ");
            sql.Append("          and CodFPagto_Cfp = 4 ");
            sql.Append("          and coalesce(chavenfe, '') <> '0'");
            sql.Append("          and nfcecab.status = 'F' ");
            sql.Append("          group by cc.codempresa, cc.autorizacao, pcc.codproduto, nrocupom_cfp ");
            sql.Append(") as res ");
            sql.Append("inner join detnew..Produto on produto.codproduto = res.codproduto ");
            sql.Append("inner join detnew..ProdTributacao on ProdTributacao.codproduto = res.codproduto ");
            sql.Append("and ProdTributacao.codempresa = res.codempresa ");
            var cmd = DbHelper.CriarComando(sql.ToString());
            cmd.AddParametro("@1", CodEmpresa);
            cmd.AddParametro("@2", dataInicial);
            cmd.AddParametro("@3", dataFinal);
            cmd.AddParametro("@4", CodConveniado);

            return new DbHelper().GetListaObjetos<NFSaidaItens>(cmd);
        }
        /// <summary>
        /// Returns one string listing the coupons that members of the convenio paid with payment
        /// form 4 in the period, for one company. Each value is separated by a space and the string
        /// starts with a label.
        /// </summary>
        public static string GetCuponsConvenio(int CodEmpresa, DateTime dataInicial, DateTime dataFinal, long CodConvenio)
        {
            StringBuilder retorno, sql;
            retorno = new StringBuilder();
            sql = new StringBuilder();
            sql.Append("select distinct NroCupom_Cfp,NRoECF_Cfp,NF.ChaveNFE  from Historico..ComprasConvenio  ");
            sql.Append("inner join caixa..cupomformapagto  ");
            sql.Append("on cupomformapagto.CodEmpresa_cfp = ComprasConvenio.CodEmpresa ");
            sql.Append("and cupomformapagto.nsu_cfp = cast(ComprasConvenio.Autorizacao as varchar) ");
            sql.Append("and cupomformapagto.CodFPagto_Cfp =4 ");
            sql.Append("inner join DETNEW..Conveniados on Conveniados.CodPessoa = ComprasConvenio.CodPessoa ");
            sql.Append("inner join DETNEW..Convenio on Convenio.CodConvenio = Conveniados.CodConvenio ");
            // The left join keeps coupons that have no NFC-e header; for those, ChaveNFE comes
            // back NULL.
            sql.Append("Left Join Caixa..NFCeCab NF ");
            sql.Append("On cupomformapagto.NroCupom_cfp = NF.NumLanc ");
            sql.Append("And cupomformapagto.CodEmpresa_cfp = NF.CodEmpresa ");
            // The member's convenio is compared with a scalar subquery, so the subquery must find
            // at most one convenio for person @4, or the server raises an error.
            sql.Append("where ComprasConvenio.CodEmpresa = @1 AND Conveniados.CodConvenio = (select CodConvenio from DETNEW..Convenio where CodPessoa in (@4))");
            // A coupon that also has a negative form-4 payment dated in the same period is
            // excluded.
            sql.Append(" and CAST(ComprasConvenio.Data as date) between @2 and @3 AND NroCupom_cfp NOT IN ( SELECT NroCupom_cfp from CAIXA..CupomFormaPagto where CodFPagto_cfp = 4 and Valor_cfp < 0 AND CAST(DataHora_cfp as date) between @2 and @3 )  ");
            // Without COALESCE, this test also drops rows whose Status is NULL.
            sql.Append(" and ComprasConvenio.Status <>'D' ");

            var cmd = DbHelper.CriarComando(sql.ToString());
            cmd.AddParametro("@1", CodEmpresa);
            cmd.AddParametro("@2", dataInicial);
            cmd.AddParametro("@3", dataFinal);
            cmd.AddParametro("@4", CodConvenio);
            // flag changes to 1 the first time column 1, the ECF number, contains "NFCE", and it
            // is never reset.
            int flag = 0;

            var Reader = new DbHelper().GetDataReader(cmd);
            while (Reader.Read())
            {
                if (Convert.ToString(Reader.GetValue(1)).Contains("NFCE"))
                {
                    flag = 1;
                }
                // Before the switch, each row adds its coupon number from column 0; after it, each
                // row adds the NFC-e key from column 2. Example: rows (101, ECF01) and then (202,
                // NFCE, K1) give "NFC-e: 101 K1 ".
                retorno.Append(Convert.ToString(Reader.GetValue(flag == 1 ? 2 : 0)) + " ");
            }
            // The label depends only on the final flag, and no rows at all gives just "CUPONS
            // FISCAIS: ".
            return (flag == 0 ? "CUPONS FISCAIS: " : "NFC-e: ") + retorno;
        }

        /// <summary>
        /// Uses the same label, flag switch and column choice as GetCuponsConvenio for the
        /// purchases of one member. Here column 0 is NumNF, and the inner join to NFCeCab requires
        /// a header with status 'F' and a key other than '0'.
        /// </summary>
        public static string GetCuponsConveniado(int CodEmpresa, DateTime dataInicial, DateTime dataFinal, long CodConveniado)
        {
            StringBuilder retorno, sql;
            retorno = new StringBuilder();
            sql = new StringBuilder();
            sql.Append("select DISTINCT NumNF, ");
            sql.Append("       NRoECF_CFp, ");
            sql.Append("       chaveNFE ");
            sql.Append("from caixa..cupomformapagto ");
            sql.Append("inner join Historico..ComprasConvenio as cc on cast(cc.Autorizacao as varchar) = nsu_cfp ");
            sql.Append("and CodEmpresa_cfp = cc.CodEmpresa ");
            sql.Append("inner join detnew..Conveniados on Conveniados.CodPessoa = cc.CodPessoa ");
            sql.Append("inner join caixa..NFCeCab on NFCeCab.CodEmpresa = CodEmpresa_cfp ");
            sql.Append("and NumLanc = NroCupom_Cfp ");
            // The date range, payment form, amount, member and company filters all sit in the join
            // condition rather than in a WHERE clause. With inner joins, the result is the same
            // either way.
            sql.Append("and cast(data as date) between @2 and @3 ");
            sql.Append("and CodFPagto_Cfp = 4 ");
            // Only positive form-4 payments are kept, in place of the NOT IN exclusion used for
            // the convenio.
            sql.Append("and Valor_Cfp > 0 ");
            sql.Append("and cc.CodPessoa = @4 ");
            sql.Append("and codempresa_cfp = @1 ");
            sql.Append("and nfcecab.status = 'F' ");
            sql.Append("and coalesce(chavenfe, '') <> '0' ");

            var cmd = DbHelper.CriarComando(sql.ToString());
            cmd.AddParametro("@1", CodEmpresa);
            cmd.AddParametro("@2", dataInicial);
            cmd.AddParametro("@3", dataFinal);
            cmd.AddParametro("@4", CodConveniado);
            int flag = 0;

            var Reader = new DbHelper().GetDataReader(cmd);
            while (Reader.Read())
            {
                if (Convert.ToString(Reader.GetValue(1)).Contains("NFCE"))
                {
                    flag = 1;
                }
                retorno.Append(Convert.ToString(Reader.GetValue(flag == 1 ? 2 : 0)) + " ");
            }
            return (flag == 0 ? "CUPONS FISCAIS: " : "NFC-e: ") + retorno;
        }
        /// <summary>
        /// Summarizes sales per seller for a company and an inclusive date range, one row per
        /// seller, ordered by seller code.
        /// </summary>
        public static List<NFSaidaItens> GetResumoVendedor(DateTime dataInicial, DateTime dataFinal, int codigoEmpresa)
        {
            var sql = new StringBuilder();
            sql.Append("Select CV.NomeVendedor, NI.CodigoVendedor,");
            // The count of distinct note numbers is cast to decimal so it can be read with
            // GetDecimal like the two sums.
            sql.Append("Cast(COUNT(Distinct(NC.NumeroNota)) as decimal(18,2)), ");
            sql.Append("Sum(NI.Quantidade),Sum(NI.TotalItem) ");
            sql.Append("From NFSaidaCab NC ");
            sql.Append("Inner Join NFSaidaItens NI ");
            sql.Append("On NC.NumeroLancamento = NI.NumeroLancamento ");
            sql.Append("Inner Join Vendedor CV ");
            sql.Append("On NI.CodigoVendedor = CV.CodigoVendedor ");
            sql.Append("And NI.CodigoEmpresa = CV.CodigoEmpresa ");
            sql.Append("Where NC.CodigoEmpresa = @1 ");
            sql.Append("And NC.DataLancamento between @2 And @3 ");
            sql.Append("Group by NI.CodigoVendedor,CV.NomeVendedor ");
            sql.Append("Order By NI.CodigoVendedor ");
            var cmd = DbHelper.CriarComando(sql.ToString());
            cmd.AddParametro("@1", codigoEmpresa);
            cmd.AddParametro("@2", dataInicial);
            cmd.AddParametro("@3", dataFinal);
            var ListaItens = new List<NFSaidaItens>();
            var Reader = new DbHelper().GetDataReader(cmd);
            while (Reader.Read())
            {
                // The item fields are reused to hold totals: Quantidade holds the note count,
                // ValorUnitario the summed quantity, and TotalItem the summed item total.
                ListaItens.Add(new NFSaidaItens
                {
                    NomeVendedor = Reader.GetString(0),
                    CodVendedor = Reader.GetInt32(1),
                    Quantidade = Convert.ToSingle(Reader.GetDecimal(2)),
                    ValorUnitario = Convert.ToSingle(Reader.GetDecimal(3)),
                    TotalItem = Convert.ToSingle(Reader.GetDecimal(4)),
                });
            }
            return ListaItens;
        }


        /// <summary>
        /// Reads the items of one NFC-e from CAIXA..NFCeItens by company, launch number and note
        /// number. numNF is bound as a string.
        /// </summary>
        public static List<NFSaidaItens> ConsultaNFCe(int codEmpresa, long numLanc, string numNF)
        {
            var sql = new StringBuilder();

            sql.Append("SELECT [CodEmpresa],[NumLanc],[NumNF],[SeqItem],[CodProduto],[CodBarra],[DescricaoProduto],[CodNCM],[CFOP],[Quantidade],[ValorUnitario],[ValorDesconto],[ValorProd],[TotalItem],[Origem],[CST],[ModBCIcms],[PercRedBCIcms],[ValorBCIcms],[AliquotaIcms],[ValorIcms],[ModBCST],[ValorBCSubstTrib],[AliquotaIcmsSubstTrib],[ValorIcmsSubstTrib],[ValorOutro],[IpiCST],[IpiBaseCalculo],[IpiAliquota],[IpiValor],[PisCST],[PisBaseCalculo],[PisAliquota],[PisValor],[CofinsCST],[CofinsBaseCalculo],[CofinsAliquota],[CofinsValor],[CodVendedor],[ValorFrete],[ValorSeguro],[ValorTotTributo],[UniComer],[CEST],[SerieNF],[AliquotaFCP],[ValorFCP] ");
            sql.Append("FROM [CAIXA].[dbo].[NFCeItens] ");
            sql.Append("Where CodEmpresa = @codEmpresa And NumLanc = @numLanc  And numNF = @numNF ");


            var cmd = DbHelper.CriarComando(sql.ToString());
            cmd.AddParametro("@CodEmpresa", codEmpresa);
            cmd.AddParametro("@numLanc", numLanc);
            cmd.AddParametro("@numNF", numNF);

            return new DbHelper().GetListaObjetos<NFSaidaItens>(cmd);
        }

        /// <summary>
        /// Returns the payment rows of the same NFC-e as a DataTable rather than as mapped objects.
        /// CNPJAdm is a column filled with an empty string on every row.
        /// </summary>
        public static System.Data.DataTable ConsultaPagtoNFCe(int codEmpresa, long numLanc, string numNF)
        {
            var sql = new StringBuilder();

            sql.Append("Select ");
            sql.Append("CodEmpresa,NumLanc,NumNF, ");
            sql.Append("TipoPagto,ValorPagto,TipoIntegra, ");
            sql.Append("TipoBandeira,NSU,'' CNPJAdm ");
            sql.Append("From Caixa..NFCeFormaPagto ");
            sql.Append("Where CodEmpresa = @codEmpresa ");
            sql.Append("And NumLanc = @numLanc ");
            sql.Append("And numNF = @numNF ");

            var cmd = DbHelper.CriarComando(sql.ToString());
            cmd.AddParametro("@CodEmpresa", codEmpresa);
            cmd.AddParametro("@numLanc", numLanc);
            cmd.AddParametro("@numNF", numNF);
            return new DbHelper().GetDataTable(cmd);
        }
        /// <summary>
        /// Lists invoice items with the header's emission date, the customer's name and the
        /// product's PisCofins value, for a company and emission period. Note number and key are
        /// matched with LIKE, so callers can pass patterns such as '%' to match every value.
        /// </summary>
        public static List<NFSaidaItens> ConsultaItensNFPeriodo(DateTime dataInicial, DateTime dataFinal, string numNF, string chaveNFe, int codEmpresa)
        {
            var sql = new StringBuilder();

            sql.Append("Select NI.NumLanc,NI.CodEmpresa,NI.SeqItem,NI.ChaveNFE,NI.NumNF, ");
            sql.Append("NI.CodProduto,NI.CodProdFornec,NI.CodBarra,NI.CodNCM,NI.CFOP,NI.Quantidade, ");
            sql.Append("NI.ValorUnitComer,NI.ValorDesconto,NI.ValorAcrescimo,  ");
            // The unit price is recomputed from the item total and rounded to two places, and
            // TotalItem is rebuilt from that rounded price. Example: 10.00 over 3 units gives
            // ValorUnitario 3.33 and TotalItem 9.99. A zero Quantidade on a matched row raises a
            // divide-by-zero error on the server.
            sql.Append("Cast((NI.TotalItem / NI.Quantidade) as Decimal(18,2))ValorUnitario, ");
            sql.Append("(Cast((NI.TotalItem / NI.Quantidade) as Decimal(18,2)) * NI.Quantidade)TotalItem, ");
            sql.Append("NI.ValorProd,NI.CST,NI.ValorBCIcms,NI.AliquotaIcms,NI.ValorIcms, ");
            sql.Append("NI.ValorBCSubstTrib,NI.AliquotaIcmsSubstTrib,NI.ValorIcmsSubstTrib,  ");
            sql.Append("NI.ValorOutro,NI.IpiCST,NI.IpiBaseCalculo,NI.IpiAliquota, ");
            sql.Append("NI.IpiValor,PR.DescricaoProduto, ");
            sql.Append("NC.DataEmissao,PR.PisCofins,NI.CEST,NI.UniComer, ");
            sql.Append("NC.CodPessoa, PE.Nome NomePessoa ");

            sql.Append("From NfSaidaItens NI ");
            sql.Append("Inner Join NfSaidaCab NC ");
            sql.Append("ON  NI.NumLanc = NC.NumLanc ");
            sql.Append("And NI.CodEmpresa = NC.CodEmpresa ");
            sql.Append("Inner join Produto PR ");
            sql.Append("On NI.CodProduto = PR.CodProduto ");
            sql.Append("Inner Join Pessoa PE ");
            sql.Append("On NC.CodPessoa = PE.CodPessoa ");
            // Inner joins to Produto and Pessoa drop items whose product or customer row is
            // missing.
            sql.Append("Where NC.DataEmissao between @dataInicial And @dataFinal ");
            sql.Append("And NC.CodEmpresa = @CodEmpresa  ");
            sql.Append("And NC.NumNF Like @numNF ");
            sql.Append("And NC.ChaveNFe Like @chaveNFe ");
            sql.Append("Order by NC.NumNF,PR.DescricaoProduto ");
            var cmd = DbHelper.CriarComando(sql.ToString());
            cmd.AddParametro("@dataInicial", dataInicial);
            cmd.AddParametro("@dataFinal", dataFinal);
            cmd.AddParametro("@CodEmpresa", codEmpresa);
            cmd.AddParametro("@numNF", numNF);
            cmd.AddParametro("@chaveNFe", chaveNFe);
            return new DbHelper().GetListaObjetos<NFSaidaItens>(cmd);
        }

        /// <summary>
        /// Does the same as ConsultaItensNFPeriodo without the key filter, and it also returns
        /// Quantidade a second time as QtdComer.
        /// </summary>
        public static List<NFSaidaItens> ConsultaItensNfPeriodo(DateTime dataInicial, DateTime dataFinal, string numNF, int codEmpresa)
        {
            var sql = new StringBuilder();

            sql.Append("Select NI.NumLanc,NI.CodEmpresa,NI.SeqItem,NI.ChaveNFE,NI.NumNF, ");
            sql.Append("NI.CodProduto,NI.CodProdFornec,NI.CodBarra,NI.CodNCM,");
            sql.Append("NI.CFOP,NI.Quantidade,NI.Quantidade QtdComer, ");
            sql.Append("NI.ValorUnitComer,NI.ValorDesconto,NI.ValorAcrescimo,  ");
            // Uses the same rounded unit price and rebuilt total as ConsultaItensNFPeriodo, with
            // the same requirement that Quantidade is not zero.
            sql.Append("Cast((NI.TotalItem / NI.Quantidade) as Decimal(18,2))ValorUnitario, ");
            sql.Append("(Cast((NI.TotalItem / NI.Quantidade) as Decimal(18,2)) * NI.Quantidade)TotalItem, ");
            sql.Append("NI.ValorProd,NI.CST,NI.ValorBCIcms,NI.AliquotaIcms,NI.ValorIcms, ");
            sql.Append("NI.ValorBCSubstTrib,NI.AliquotaIcmsSubstTrib,NI.ValorIcmsSubstTrib,  ");
            sql.Append("NI.ValorOutro,NI.IpiCST,NI.IpiBaseCalculo,NI.IpiAliquota, ");
            sql.Append("NI.IpiValor,PR.DescricaoProduto, ");
            sql.Append("NC.DataEmissao,PR.PisCofins,NI.CEST,NI.UniComer, ");
            sql.Append("NC.CodPessoa, PE.Nome NomePessoa ");

            sql.Append("From NfSaidaItens NI ");
            sql.Append("Inner Join NfSaidaCab NC ");
            sql.Append("ON  NI.NumLanc = NC.NumLanc ");
            sql.Append("And NI.CodEmpresa = NC.CodEmpresa ");
            sql.Append("Inner join Produto PR ");
            sql.Append("On NI.CodProduto = PR.CodProduto ");
            sql.Append("Inner Join Pessoa PE ");
            sql.Append("On NC.CodPessoa = PE.CodPessoa ");
            sql.Append("Where NC.DataEmissao between @dataInicial And @dataFinal ");
            sql.Append("And NC.CodEmpresa = @CodEmpresa  ");
            sql.Append("And NC.NumNF Like @numNF ");
            sql.Append("Order by NC.NumNF,PR.DescricaoProduto ");
            var cmd = DbHelper.CriarComando(sql.ToString());
            cmd.AddParametro("@dataInicial", dataInicial);
            cmd.AddParametro("@dataFinal", dataFinal);
            cmd.AddParametro("@CodEmpresa", codEmpresa);
            cmd.AddParametro("@numNF", numNF);
            return new DbHelper().GetListaObjetos<NFSaidaItens>(cmd);
        }
    }
}
