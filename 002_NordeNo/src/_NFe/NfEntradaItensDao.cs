/*
 * Reads and writes the items of incoming NF-e invoices in NfEntradaItens: linking them to products
 * by barcode, pricing them, adding them to stock and listing them for reports. Each method builds
 * SQL text, binds values with AddParametro, and either runs it through a new DbHelper or returns
 * the commands to the caller. The pricing methods read one row per item with its product, pricing
 * rule and current prices, add columns to the DataTable and fill them row by row. The date-range
 * overloads read rows by acceptance date, pass that table as Dt to a per-entry overload, then keep
 * one row per product.
 */
using BeltavikModel._NFe;
using System.Collections.Generic;
using MaximusHelper.Db;
using System.Data;
using System.Text;
using System.Linq;
using System;
using System.Data.SqlClient;
using BeltavikModel._Util;
using BeltavikModel._Produto._Preco;
using MaximusHelper;
using MaximusHelper.Util;
using Soldaren.Comp.Classes.Produtos;
using BeltavikModel;

namespace NordeNo._NFe
{
    /// <summary>
    /// Holds no state: every method opens its own DbHelper, so nothing is shared between calls.
    /// Order matters only through the data. Product codes must be set by UpdateCorrelacaoNfItens
    /// before the item and price reads can find an item through its product join.
    /// </summary>
    public static class NfEntradaItensDao
    {
        #region MÉTODOS COMUNS A TODAS TELAS...

        /// <summary>
        /// Returns the items of one invoice key that still have product code 0, meaning no barcode
        /// link has matched them yet. Running UpdateCorrelacaoNfItens first shrinks this list.
        /// </summary>
        public static List<NfEntradaItens> GetProdutosSemCorrelacao(string chaveNfe)
        {
            // The column names here and the values in addParamItemWhere are listed in the same
            // order: the key goes with ChaveNfe and the text "0" goes with CodProduto.
            var itemWhere = new StringBuilder("ChaveNfe,CodProduto");
            var addParamItemWhere = new List<object>()
                                {
                                    chaveNfe
                                    ,"0"
                                };

            return new NfEntradaItens().GerarSelect().GetListaObjetoWhere<NfEntradaItens>(itemWhere, addParamItemWhere);
        }

        /// <summary>
        /// Links the items of one invoice key to products by barcode, using a single batch of three
        /// statements. Only rows still at CodProduto 0 are touched, so running it again changes
        /// only items that are still unmatched, for instance after a barcode has been registered.
        /// </summary>
        public static void UpdateCorrelacaoNfItens(string chaveNfe)
        {
            // Each statement matches barcodes against the union of Produto.CodBarra and
            // ProdCodBarra, keeping only codes longer than five characters, so short or blank
            // codes never link an item. The first statement copies PrecoMaximo from the item's lot
            // row, matched on key, NumLanc, company and supplier code. It does so only when the
            // item still has 0 and the lot has more than 0. It must stay first, because it filters
            // on CodProduto = 0, which the second statement clears.
            StringBuilder stbSql = new StringBuilder(@"UPDATE
	                                            NI
                                            set PrecoMaximo = PL.PrecoMaximo
                                            From
	                                            DETNEW..NfEntradaItens NI
	                                            INNER JOIN
		                                            (
			                                            Select
				                                            CodProduto
			                                              , CodBarra
			                                            FROM
				                                            DETNEW..Produto
			                                            WHERE
				                                            Len(CodBarra) > 5
			                                            UNION ALL
			                                            Select
				                                            CodProduto
			                                              , CodBarra
			                                            FROM
				                                            DETNEW..ProdCodBarra
			                                            Where
				                                            Len(CodBarra) > 5
		                                            )
		                                            as CB
		                                            on
			                                            NI.CodBarra = CB.CodBarra
	                                            Inner join
		                                            DETNEW..Produto PR
		                                            On
			                                            CB.CodProduto = PR.CodProduto
	                                            LEFT JOIN
		                                            DETNEW..NfEntradaProdLotes PL
		                                            on
			                                            PL.ChaveNfe          = NI.ChaveNFE
			                                            and PL.NumLanc       = NI.NumLanc
			                                            AND PL.CodEmpresa    = NI.CodEmpresa
			                                            AND PL.CodProdFornec = NI.CodProdFornec
                                            Where
	                                            NI.ChaveNfe                     = @ChaveNfe
	                                            AND NI.CodProduto               = 0
	                                            and NI.PrecoMaximo              = 0
	                                            and COALESCE(PL.PrecoMaximo, 0) > 0
                                            ;

                                            Update
	                                            NI
                                            Set NI.CodProduto    = PR.CodProduto
                                              , NI.qtdembCompra  = PR.EmbCompraQtd
                                              , NI.Quantidade    = (PR.EmbCompraQtd * NI.QtdComer)
                                              , NI.ValorUnitario = (NI.TotalItem    / (PR.EmbCompraQtd * NI.QtdComer))
                                            From
	                                            DETNEW..NfEntradaItens NI
	                                            INNER JOIN
		                                            (
			                                            Select
				                                            CodProduto
			                                              , CodBarra
			                                            FROM
				                                            DETNEW..Produto
			                                            WHERE
				                                            Len(CodBarra) > 5
			                                            UNION ALL
			                                            Select
				                                            CodProduto
			                                              , CodBarra
			                                            FROM
				                                            DETNEW..ProdCodBarra
			                                            Where
				                                            Len(CodBarra) > 5
		                                            )
		                                            as CB
		                                            on
			                                            NI.CodBarra = CB.CodBarra
	                                            Inner join
		                                            DETNEW..Produto PR
		                                            On
			                                            CB.CodProduto = PR.CodProduto
                                            Where
	                                            NI.ChaveNfe       = @ChaveNfe
	                                            And NI.CodProduto = 0
                                            ;

                                            Update
	                                            NB
                                            Set NB.CodProduto = PR.CodProduto
                                            From
	                                            DETNEW..nfentradaprodlotes NB
	                                            INNER JOIN
		                                            (
			                                            Select
				                                            CodProduto
			                                              , CodBarra
			                                            FROM
				                                            DETNEW..Produto
			                                            WHERE
				                                            Len(CodBarra) > 5
			                                            UNION ALL
			                                            Select
				                                            CodProduto
			                                              , CodBarra
			                                            FROM
				                                            DETNEW..ProdCodBarra
			                                            Where
				                                            Len(CodBarra) > 5
		                                            )
		                                            as CB
		                                            on
			                                            NB.CodBarra = CB.CodBarra
	                                            Inner join
		                                            DETNEW..Produto PR
		                                            On
			                                            CB.CodProduto = PR.CodProduto
                                            Where
	                                            NB.ChaveNfe       = @ChaveNfe
	                                            And NB.CodProduto = 0");
            // The second statement sets the product code and converts the commercial quantity into
            // selling units. With EmbCompraQtd 12 and QtdComer 2, Quantidade becomes 24, and a
            // TotalItem of 48.00 gives ValorUnitario 48.00 / 24 = 2.00. The third statement gives
            // the invoice's lot rows the same product code by barcode, so lots and items agree.
            IDbCommand cmd = DbHelper.CriarComando(stbSql.ToString(), 120, CommandType.Text);
            // Only the key is a parameter, and all three statements read the same @ChaveNfe.
            cmd.AddParametro("@ChaveNfe", chaveNfe);
            // All three statements go in one command, in the order written, with the Todas
            // replication mode; UpdateItemNfe and DeleteItensNF use EntreFiliais instead.
            new DbHelper().ExecuteNonQuery(cmd, eTipoReplicacao.Todas);
        }

        /// <summary>
        /// Returns the items of one entry, chosen by NumLanc and company, with product data and the
        /// company's current sale and promotion prices. Inner joins leave an item out when its
        /// CodProduto has no Produto row, or no ProdPreco row for that same company.
        /// </summary>
        public static List<NfEntradaItens> GetItensNfe(long numLanc, int codEmpresa)
        {
            var sql = new StringBuilder();

            sql.Append("Select NI.NumLanc,NI.CodEmpresa,NI.SeqItem,NI.ChaveNFE,NI.NumNF, ");
            sql.Append("NI.CodProduto,NI.CodProdFornec,NI.CodBarra,NI.CodNCM,NI.CFOP,NI.Quantidade, ");
            sql.Append("NI.ValorUnitComer,NI.ValorUnitario,NI.ValorDesconto,NI.ValorAcrescimo,  ");
            sql.Append("NI.ValorProd,NI.TotalItem,NI.CST,NI.ValorBCIcms,NI.AliquotaIcms,NI.ValorIcms, ");
            sql.Append("NI.ValorBCSubstTrib,NI.AliquotaIcmsSubstTrib,NI.ValorIcmsSubstTrib,  ");
            sql.Append("NI.ValorOutro,NI.IpiCST,NI.IpiBaseCalculo,NI.IpiAliquota, ");
            sql.Append("NI.IpiValor,PR.DescricaoProduto,PR.MedControlado, ");
            sql.Append("NI.ConfDivergencia,NI.ConfObservacao,NI.ConfTipoOperacao, ");
            sql.Append("NI.ConfQtdDivergencia,NI.ConfQuantidade, ");
            sql.Append("NI.QtdComer,NI.QtdEmbCompra, ");
            // PrecoVenda and PrecoPromocao come from the store's price row, while PrecoMaximo is
            // the value kept on the item itself.
            sql.Append("PP.PrecoVenda,NI.PrecoMaximo,PP.PrecoPromocao, ");
            sql.Append("NI.CFOPNF,NI.DescrProdFornec,NI.ModBCIcms, ");
            sql.Append("PR.MedAntibiotico, PR.MedControlado, ");
            // PercDesc is the discount as a percent of the product value: ValorDesconto 5.00 over
            // ValorProd 50.00 gives 10.
            sql.Append("((NI.ValorDesconto / NI.ValorProd)*100) as PercDesc,");
            sql.Append("PR.Status as StatusProd,NI.PercRedBCIcms, PR.Fracionado ");

            sql.Append("From NfEntradaItens NI ");

            sql.Append("Inner join Produto PR ");
            sql.Append("On NI.CodProduto = PR.CodProduto ");

            sql.Append("Inner Join ProdPreco PP ");
            sql.Append("On NI.CodProduto = PP.CodProduto ");
            sql.Append("And NI.CodEmpresa = PP.CodEmpresa ");

            // The filter is on NumLanc and company, not on the invoice key, and the ORDER BY keeps
            // the invoice's own item sequence.
            sql.Append("Where NI.NumLanc = @NumLanc ");
            sql.Append("And NI.CodEmpresa = @CodEmpresa  ");

            sql.Append("Order by NI.SeqItem ");
            var cmd = DbHelper.CriarComando(sql.ToString());
            cmd.AddParametro("@NumLanc", numLanc);
            cmd.AddParametro("@CodEmpresa", codEmpresa);

            return new DbHelper().GetListaObjetos<NfEntradaItens>(cmd);
        }

        /// <summary>
        /// Returns the products and store prices of price groups above 1. The group codes come from
        /// gruposPrecos, given as numeric strings, or, when it is null, from the distinct groups of
        /// the products on this invoice. An empty list comes back when no group remains and also on
        /// any exception, such as a group string that is not a number, so callers cannot tell the
        /// two apart.
        /// </summary>
        public static List<ProdPrecoModel> GetGrupoPrecoItensNfe(NfEntradaCab nfCab, List<string> gruposPrecos = null)
        {
            try
            {
                List<int> codigos = new List<int>();
                StringBuilder sql;
                IDbCommand cmd = DbHelper.CriarComando("");
                List<ProdPrecoModel> prods = new List<ProdPrecoModel>();
                // An empty gruposPrecos list is not null, so the group query is skipped, no codes
                // are collected, and the result is empty.
                if (gruposPrecos != null)
                    gruposPrecos.ForEach(i => codigos.Add(Convert.ToInt32(i)));
                else
                {
                    // Only products on this invoice with a group above 1 are looked at, and
                    // DISTINCT returns each group once even when several items share it.
                    sql = new StringBuilder();

                    sql.Append("Select DISTINCT PP.CodGrupoPreco ");
                    sql.Append("From Produto PP ");
                    sql.Append("Inner Join NfEntradaItens NI ");
                    sql.Append("On NI.CodProduto = PP.CodProduto ");
                    // NumLanc and CodEmpresa are written into the text as numbers; only the
                    // invoice key is bound as a parameter.
                    sql.Append("Where NI.NumLanc = " + nfCab.NumLanc.ToString() + " ");
                    sql.Append("And NI.ChaveNFE = @ChaveNFE ");
                    sql.Append("And NI.CodEmpresa = " + nfCab.CodEmpresa.ToString() + " ");
                    // verifica somente os produtos que estão com codigo de grupo preço
                    sql.Append("AND COALESCE(PP.CodGrupoPreco,0) > 1 ");

                    cmd.CommandText = sql.ToString();
                    cmd.AddParametro("@ChaveNFE", nfCab.ChaveNFE);

                    // Each value read is already a group code above 1, because the query filters
                    // out null, 0 and 1.
                    var dr = new DbHelper().GetDataReader(cmd, false);
                    while (dr.Read())
                    {
                        // grupopreco difente de null e diferente de 0
                        codigos.Add(Convert.ToInt32(dr.GetValue(0)));
                    }
                }
                // não considera o grupo de codigo 1
                codigos.Remove(1);

                // For example, gruposPrecos ["3", "1", "7"] becomes [3, 1, 7], Remove drops the 1,
                // and the IN list gets 3 and 7. Remove takes out only one occurrence of 1, but the
                // SQL filter CodGrupoPreco > 1 still leaves group 1 out.
                if (codigos.Count > 0)
                {
                    sql = new StringBuilder();
                    // Every product in the chosen groups is returned, not only those on the
                    // invoice, each with its prices for the chosen company.
                    sql.Append("Select DISTINCT PP.CodProduto, PP.CodGrupoPreco, PPR.PrecoVenda, PPR.PrecoCusto, PPR.PrecoFabrica ");
                    sql.Append("From detNEW..Produto PP ");
                    sql.Append("INNER JOIN detNEW..ProdPreco PPR");
                    sql.Append(" ON PPR.CodProduto = PP.CodProduto");
                    // Company 0 reads the prices of company 1, and any other company reads its own
                    // ProdPreco rows. Products without a price row for that company are dropped by
                    // the inner join.
                    if (nfCab.CodEmpresa == 0)
                    {
                        sql.Append(" AND PPR.CodEmpresa = 1 ");
                    }
                    else
                    {
                        sql.Append(" AND PPR.CodEmpresa =" + nfCab.CodEmpresa.ToString() + " ");
                    }
                    sql.Append("WHERE PP.CodGrupoPreco IN (" + codigos.ToStringIn() + ") AND COALESCE(PP.CodGrupoPreco,0) > 1 ");

                    cmd = DbHelper.CriarComando("");
                    cmd.CommandText = sql.ToString();

                    var dr1 = new DbHelper().GetDataReader(cmd, false);
                    while (dr1.Read())
                    {
                        // Values are read by their position in the select list, and the three
                        // prices are stored as float.
                        prods.Add(new ProdPrecoModel
                        {
                            CodProduto = Convert.ToInt32(dr1.GetValue(0)),
                            CodEmpresa = Convert.ToInt32(dr1.GetValue(1)),
                            PrecoVenda = Convert.ToSingle(dr1.GetValue(2)),
                            PrecoCusto = Convert.ToSingle(dr1.GetValue(3)),
                            PrecoFabrica = Convert.ToSingle(dr1.GetValue(4))
                        });
                    }
                    return prods;
                }
                else
                    return new List<ProdPrecoModel>();
            }
            catch
            {
                return new List<ProdPrecoModel>();
            }
        }

        /// <summary>
        /// Builds price suggestions for every invoice item accepted between two dates, keeping one
        /// row per product. The rows are read here and priced by the per-entry
        /// GetAltPrecosItensNfe2 overload, which receives this table as Dt. With incluiUltCusto,
        /// the rows also carry UltPrecoCusto from the cost history, and only each product's latest
        /// acceptance is kept.
        /// </summary>
        public static DataTable GetAltPrecosItensNfe2(DateTime DataIni, DateTime DataFim, bool incluiUltCusto = false, int CodZona = -1)
        {
            bool usaZona = ZonaPreco.TemZonas();
            List<int> localZona = new List<int>();
            // Zone filtering needs both conditions: TemZonas must be true and CodZona must not be
            // -1, the default. Any other CodZona limits the invoices to the companies BuscaEmpZona
            // returns for it.
            if (CodZona == -1) { usaZona = false; } else { localZona = ZonaPreco.BuscaEmpZona(CodZona); }
            // When this setting is "1", products with status C are removed from the result.
            bool AUX_NAOEXIBCANCALL = ConfiguracaoGeral.W_NAOEXIBCANCALL == "1";
            bool ALTERAPRECOSBASE = ConfiguracaoGeral.W_ALTERAPRECOSBASE == "1";
            string codProdLote = "";
            StringBuilder stb = new StringBuilder();
            if (incluiUltCusto)
            {
                // #Virtual holds every recorded PrecoCusto change from the history table, with the
                // date and time text joined into one DataHora, and is indexed by product for the
                // per-product TOP 1 lookup. Dropping it first lets the batch run again on the same
                // connection.
                stb.Append("IF OBJECT_ID('tempdb..#Virtual') IS NOT NULL DROP TABLE #Virtual;");
                stb.Append("CREATE TABLE #Virtual (CodProduto int, ValorAntigo varchar(10), DataHora datetime);");
                stb.Append("CREATE CLUSTERED INDEX IDX_CodProduto ON #Virtual(CodProduto);");
                stb.Append("INSERT INTO #Virtual ");
                stb.Append("SELECT CodProduto, ValorAntigo, CAST(DataAlt + ' ' + HoraAlt AS DATETIME) AS DataHora ");
                stb.Append("FROM Historico..AlteracoesProd WHERE DescCampo = 'PrecoCusto';");
            }
            // The select is wrapped in a derived table named result so the outer WHERE can filter
            // on the rank column. A window function's result cannot be filtered in the WHERE of
            // the same select.
            stb.Append("select * from( ");
            stb.Append("Select PP.CodProduto,PP.DescricaoProduto, ");
			#region ADD 02/08/2021
            stb.Append("PP.CodFabricante, ");
            #endregion
            stb.Append("PF.NomeFantasia,PE.PrecoCusto,PE.PrecoVenda,PE.PrecoFabrica, ");
            stb.Append("PE.PrecoMaximo,PE.PrecoVenda2, ");
            // PMCNF is the invoice maximum price per selling unit: PrecoMaximo 120.00 over
            // QtdEmbCompra 12 gives 10.00. When QtdEmbCompra is 0, the value 0 is used instead of
            // dividing, so no invoice maximum is taken.
            stb.Append("CASE WHEN  NI.QtdEmbCompra = 0 THEN  0 ELSE CAST(NI.PrecoMaximo / NI.QtdEmbCompra AS NUMERIC(18,2)) END as PMCNF, ");
            stb.Append("PE.PrecoVenda3,PE.PrecoVenda4,PE.PrecoPromocao, ");
            stb.Append("PE.PrecoVenda2 as PrecoVenda2Antigo,PE.PrecoVenda3 as PrecoVenda3Antigo,PE.PrecoVenda4 as PrecoVenda4Antigo,");
            stb.Append("PPR.DescricaoPrecificacao,PPR.Arredondamento,PPR.RefCalcPmaximo,PPR.PrecCalcPmaximo,PPR.MargemLucro2,PPR.MargemLucro3,PPR.MargemLucro4, ");
            stb.Append(" PPR.ValorArredondamento,PPR.PrecoReferencia,");
            stb.Append(" PPR.AlteraPreco,PPR.TipoMargem,PPR.AbaixarPreco,PPR.MargemLucro,");
            stb.Append("NI.TotalItem,NI.Quantidade,NI.ValorProd,PL.Status, ");
            // The Antigo aliases repeat today's prices under other names, so the table keeps the
            // old values next to the suggestions the pricing overload adds.
            stb.Append("PE.PrecoVenda as PrecoVendaAntigo,PE.PrecoCusto as PrecoCustoAntigo,PE.PrecoFabrica as PrecoFabricaAntigo,PE.PrecoPromocao as PrecoPromocaoAntigo, ");
            // CustoNF is the invoice unit cost rounded to two decimals: TotalItem 48.00 over
            // Quantidade 24 gives 2.00.
            stb.Append("cast((NI.TotalItem / NI.Quantidade) as decimal(18, 2)) as CustoNF,PP.CodGrupoPreco,PPR.UtilizaDF,PPR.DigitoFinal,NI.ValorDesconto,PE.PerCom, PE.PrecoDelimitador, PE.PrecoDelimitador as PrecoDelimitadorAntigo ");
            if (incluiUltCusto)
            {
                // UltPrecoCusto is the ValorAntigo of the product's newest history row by
                // DataHora, returned as text because the column is varchar(10). rank numbers a
                // product's rows from the latest acceptance time. Rows with the same acceptance
                // time share rank 1, so all of them pass the rank = 1 filter.
                stb.Append(",(SELECT TOP 1 AP.ValorAntigo FROM #Virtual AP WHERE AP.CodProduto = PP.CodProduto ORDER BY AP.DataHora desc) AS UltPrecoCusto ");
                stb.Append(",DataHoraAceiteNF,rank() OVER(PARTITION BY PP.CodProduto ORDER BY DataHoraAceiteNF desc) as rank, NI.SeqItem");
            }
            stb.Append(" From Produto PP ");
            stb.Append(" Inner Join ProdLoja PL ON PP.CodProduto = PL.CodProduto");
            stb.Append(" Inner Join ProdFabricante PF ON PP.CodFabricante = PF.CodFabricante ");
            stb.Append(" Inner Join ProdPreco PE ON PL.CodProduto = PE.CodProduto And PL.CodEmpresa = PE.CodEmpresa ");
            stb.Append(" Inner Join ProdPrecificacao PPR On PPR.CodPrecificacao = PL.CodPrecificacao ");
            // Items and headers are left joined, but a null DataHoraAceiteNF fails the date test,
            // so only products with an accepted invoice in the range remain.
            stb.Append(" left Join NfEntradaItens NI On NI.CodProduto = PL.CodProduto And NI.CodEmpresa = PL.CodEmpresa ");
            stb.Append(" left Join NfEntradaCAB NC On NC.CodEmpresa = NI.CodEmpresa And NC.ChaveNfe = NI.ChaveNFE ");

            // Casting the acceptance time to a date makes both ends whole days: with DataIni and
            // DataFim on the same day, every acceptance on that day is included.
            stb.Append("Where CAST(CAST(DataHoraAceiteNF as datetime) as date) BETWEEN '" + DataIni.ToString("dd/MM/yyyy") + "' AND '" + DataFim.ToString("dd/MM/yyyy") + "'");
            if (AUX_NAOEXIBCANCALL) stb.Append(" AND PP.Status <>'C'  ");
            // The zone's company list goes into IN(...) as the text produced by ToStringIn.
            if (usaZona) stb.Append(" AND NC.CodEmpresa in(" + localZona.ToStringIn() + ") ");

            stb.Append(") as result ");

            // Without incluiUltCusto there is no rank column and no ORDER BY, so rows arrive in no
            // set order. The sort by CodProduto below is what the next steps rely on.
            if (incluiUltCusto) stb.Append("  where rank = 1 ");

            if (incluiUltCusto) stb.Append("Order by SeqItem ");

            IDbCommand cmd = DbHelper.CriarComando("");

            cmd.CommandText = stb.ToString();
            DataTable dt = new DbHelper().GetDataTable(cmd, false);

            // Passing dt as the last argument makes the overload skip its own query, so the store
            // number, 0, the empty key and the 0 total do not select any rows. The overload adds
            // its computed columns to dt itself and returns it.
            DataTable dtAlt = GetAltPrecosItensNfe2(GerenciadorStatico.NumeroLoja, 0, "", 0, dt);

            DataView dv = dtAlt.DefaultView;

            // Sorting makes all rows of a product adjacent, and both passes below depend on that.
            dv.Sort = "CodProduto asc";

            // ToTable copies the view in sorted order into a new table. From here on, the row
            // order of sortedDT is the order used when deleting.
            DataTable sortedDT = dv.ToTable();

            // Both dictionaries are keyed by the product code as text, the same key the second
            // pass looks up.
            Dictionary<string, double> dicVendaSugerido = new Dictionary<string, double>();
            Dictionary<string, double> dicCustoSugerido = new Dictionary<string, double>();
            // First pass: for each product, remember the highest VendaSugerido and the highest
            // CustoSugerido among the rows with that sale price. For example, rows (12.00, 8.00)
            // and (13.50, 7.90) give 13.50 and 7.90.
            foreach (DataRow dr in sortedDT.Rows)
            {
                // dr[0] is CodProduto, the first column of the select. Because the rows are
                // sorted, a new code always means a new product, so Add runs once per product.
                // Without the sort, a product seen again after another one would make Add throw on
                // the duplicate key.
                if (codProdLote != Convert.ToString(dr[0]))
                {
                    codProdLote = Convert.ToString(dr[0]);
                    dicVendaSugerido.Add(codProdLote, Convert.ToDouble(dr["VendaSugerido"]));
                    dicCustoSugerido.Add(codProdLote, Convert.ToDouble(dr["CustoSugerido"]));
                }
                else
                {
                    // A higher sale price replaces both values, so the cost kept always belongs to
                    // the row with the highest price. On an equal price, compared as two-decimal
                    // text, only a higher cost replaces the kept cost.
                    if (Convert.ToDouble(dr["VendaSugerido"]) > dicVendaSugerido[codProdLote])
                    {
                        dicVendaSugerido[codProdLote] = Convert.ToDouble(dr["VendaSugerido"]);
                        dicCustoSugerido[codProdLote] = Convert.ToDouble(dr["CustoSugerido"]);
                    }
                    else if (Convert.ToDouble(dr["VendaSugerido"]).ToString("F") == dicVendaSugerido[codProdLote].ToString("F") && Convert.ToDouble(dr["CustoSugerido"]) > dicCustoSugerido[codProdLote])
                    {
                        dicCustoSugerido[codProdLote] = Convert.ToDouble(dr["CustoSugerido"]);
                    }
                }
            }
            // dt is rebuilt from sortedDT so both tables have the same rows at the same indexes.
            // Rows loaded this way are Unchanged, so Delete only marks them and Rows keeps its
            // count, and index i keeps pointing at the matching row. The marked rows stay in the
            // returned table, and views over it hide them.
            dt = new DataTable();
            dt.Load(sortedDT.CreateDataReader());
            codProdLote = "";
            // Second pass: a row survives only if its sale price matches the product's maximum,
            // and its cost matches the maximum cost among those rows, both compared as two-decimal
            // strings. Otherwise it is removed. With the values above, the second row is kept.
            for (int i = 0; i < sortedDT.Rows.Count; i++)
            {
                // Comparisons use ToString("F"), which keeps two decimals, so values that differ
                // only past the second decimal count as equal.
                if (Convert.ToDouble(sortedDT.Rows[i]["VendaSugerido"]).ToString("F") != dicVendaSugerido[Convert.ToString(sortedDT.Rows[i]["CodProduto"])].ToString("F"))
                {
                    dt.Rows[i].Delete();
                }
                else if (Convert.ToDouble(sortedDT.Rows[i]["CustoSugerido"]).ToString("F") != dicCustoSugerido[Convert.ToString(sortedDT.Rows[i]["CodProduto"])].ToString("F"))
                {
                    dt.Rows[i].Delete();
                }
                else if (codProdLote == Convert.ToString(sortedDT.Rows[i]["CodProduto"]))
                {
                    // When several rows tie on both price and cost, only the first in sorted order
                    // is kept; codProdLote holds the code of the last row kept.
                    dt.Rows[i].Delete();                    
                }
                else
                    codProdLote = Convert.ToString(sortedDT.Rows[i]["CodProduto"]);                
            }
            // The result keeps the added price columns, with one current row per product.
            return dt;
        }

        /// <summary>
        /// Prices the items of one entry, chosen by NumLanc and company, or the rows passed in Dt.
        /// It adds suggested cost, sale prices for four tiers, promotion price and margin columns.
        /// With Dt given, the query is skipped and Dt itself gets the new columns, so the same
        /// table cannot be passed twice, because adding an existing column name fails. Freight is
        /// always 0 here, and nothing is written to the database.
        /// </summary>
        public static DataTable GetAltPrecosItensNfe2(int codEmpresa, long numLanc, string chaveNFe, decimal totalNf, DataTable Dt = null, bool incluiUltCusto = false)
        {
            bool AUX_NAOEXIBCANCALL = ConfiguracaoGeral.W_NAOEXIBCANCALL == "1";
            bool ALTERAPRECOSBASE = ConfiguracaoGeral.W_ALTERAPRECOSBASE == "1";
            DataTable dt = new DataTable();
            if (Dt == null)
            {
                StringBuilder stb = new StringBuilder();
                if (incluiUltCusto)
                {
                    stb.Append("IF OBJECT_ID('tempdb..#Virtual') IS NOT NULL DROP TABLE #Virtual;");
                    stb.Append("CREATE TABLE #Virtual (CodProduto int, ValorAntigo varchar(10), DataHora datetime);");
                    stb.Append("CREATE CLUSTERED INDEX IDX_CodProduto ON #Virtual(CodProduto);");
                    stb.Append("INSERT INTO #Virtual ");
                    stb.Append("SELECT CodProduto, ValorAntigo, CAST(DataAlt + ' ' + HoraAlt AS DATETIME) AS DataHora ");
                    stb.Append("FROM Historico..AlteracoesProd WHERE DescCampo = 'PrecoCusto';");
                }
                stb.Append("Select PP.CodProduto,PP.DescricaoProduto, ");
                #region ADD 02/08/2021
                stb.Append("PP.CodFabricante, ");
                #endregion
                stb.Append("PF.NomeFantasia,PE.PrecoCusto,PE.PrecoVenda,PE.PrecoFabrica, ");
                stb.Append("PE.PrecoMaximo,PE.PrecoVenda2, ");
                // PMCNF here is the item's PrecoMaximo as stored, not divided by QtdEmbCompra as
                // in the date-range query.
                stb.Append("NI.PrecoMaximo as PMCNF, ");
                stb.Append("PE.PrecoVenda3,PE.PrecoVenda4,PE.PrecoPromocao, ");
                stb.Append("PE.PrecoVenda2 as PrecoVenda2Antigo,PE.PrecoVenda3 as PrecoVenda3Antigo,PE.PrecoVenda4 as PrecoVenda4Antigo,");
                stb.Append("PPR.DescricaoPrecificacao,PPR.Arredondamento,PPR.RefCalcPmaximo,PPR.PrecCalcPmaximo,PPR.MargemLucro2,PPR.MargemLucro3,PPR.MargemLucro4, ");
                stb.Append("PPR.ValorArredondamento,PPR.PrecoReferencia,");
                stb.Append("PPR.AlteraPreco,PPR.TipoMargem,PPR.AbaixarPreco,PPR.MargemLucro,");
                stb.Append("NI.TotalItem,NI.Quantidade,NI.ValorProd,PL.Status, ");
                stb.Append("PE.PrecoVenda as PrecoVendaAntigo,PE.PrecoCusto as PrecoCustoAntigo,PE.PrecoFabrica as PrecoFabricaAntigo,PE.PrecoPromocao as PrecoPromocaoAntigo, ");
                stb.Append("cast((NI.TotalItem / NI.Quantidade)as decimal(18,2)) as CustoNF,PP.CodGrupoPreco,PPR.UtilizaDF,PPR.DigitoFinal,NI.ValorDesconto,PE.PerCom, PE.PrecoDelimitador, PE.PrecoDelimitador as PrecoDelimitadorAntigo ");
                if (incluiUltCusto)
                {
                    stb.Append(",(SELECT TOP 1 AP.ValorAntigo FROM #Virtual AP WHERE AP.CodProduto = PP.CodProduto ORDER BY AP.DataHora desc) AS UltPrecoCusto ");
                }
                stb.Append("From Produto PP ");
                stb.Append("Inner Join ProdLoja PL ");
                stb.Append("ON PP.CodProduto = PL.CodProduto ");
                stb.Append("Inner Join ProdFabricante PF ");
                stb.Append("ON PP.CodFabricante = PF.CodFabricante ");
                stb.Append("Inner Join ProdPreco PE ");
                stb.Append("ON PL.CodProduto = PE.CodProduto ");
                stb.Append("And PL.CodEmpresa = PE.CodEmpresa ");
                stb.Append("Inner Join ProdPrecificacao PPR ");
                stb.Append("On PPR.CodPrecificacao = PL.CodPrecificacao ");
                stb.Append("Inner Join NfEntradaItens NI ");
                stb.Append("On NI.CodProduto = PL.CodProduto ");
                stb.Append("And NI.CodEmpresa = PL.CodEmpresa ");
                stb.Append("Where NI.NumLanc = @NumLanc ");
                stb.Append("And NI.CodEmpresa = @CodEmpresa  ");
                // When the setting is "1", products with status C are dropped, as in the
                // date-range query.
                if (AUX_NAOEXIBCANCALL) stb.Append(" AND PP.Status <>'C' ");

                stb.Append("Order by NI.SeqItem ");

                IDbCommand cmd = DbHelper.CriarComando("");

                cmd.CommandText = stb.ToString();

                cmd.AddParametro("@NumLanc", numLanc);
                cmd.AddParametro("@CodEmpresa", codEmpresa);



                // Without Dt, rows come back one per item in invoice order, so a product that
                // appears on two items appears twice.
                dt = new DbHelper().GetDataTable(cmd, false);
            }
            else
            {
                dt = Dt;
            }
            // Columns given an expression are computed by the DataTable from the row's other
            // columns and cannot be set. The rest start as DBNull and are filled in the loop.
            dt.Columns.Add("Alterado", typeof(bool));
            dt.Columns.Add("MargemVendaPerc", typeof(decimal));
            dt.Columns.Add("ValorFrete", typeof(decimal));
            dt.Columns.Add("FabricaSugerido", typeof(decimal), "(ValorProd / Quantidade)");
            dt.Columns.Add("MargemVendaValor", typeof(decimal));
            dt.Columns.Add("MargemPromocaoPerc", typeof(decimal));
            dt.Columns.Add("MargemPromocaoValor", typeof(decimal), "(PrecoVenda - PrecoPromocao)");
            // CustoSugerido reads the ValorFrete column, which the loop sets to 0 on every row:
            // TotalItem 48.00 over Quantidade 24 gives 2.00.
            dt.Columns.Add("CustoSugerido", typeof(decimal), "(TotalItem + ValorFrete) / (Quantidade)");
            dt.Columns.Add("VendaSugerido", typeof(decimal));
            dt.Columns.Add("PromocaoSugerido", typeof(decimal));
            dt.Columns.Add("MargemVenda2Perc", typeof(decimal));
            dt.Columns.Add("MargemVenda3Perc", typeof(decimal));
            dt.Columns.Add("MargemVenda4Perc", typeof(decimal));
            dt.Columns.Add("Venda2Sugerido", typeof(decimal));
            dt.Columns.Add("Venda3Sugerido", typeof(decimal));
            dt.Columns.Add("Venda4Sugerido", typeof(decimal));
            dt.Columns.Add("PercDesconto", typeof(decimal), "((ValorDesconto / ValorProd)*100)");
            dt.Columns.Add("MargemFabricaPerc", typeof(decimal));
            dt.Columns.Add("FabricaDifValor", typeof(decimal));
            dt.Columns.Add("PercPrecoDelimitador", typeof(decimal));
            dt.Columns.Add("CustoDifValor", typeof(decimal));
            dt.Columns.Add("MargemCustoPerc", typeof(decimal));
            // ValorFrete is never reassigned, so every row gets freight 0.
            decimal ValorFrete = 0;
            foreach (DataRow item in dt.Rows)
            {
                decimal tempPreco = 0;

                // PrecoReferencia here is the row's current sale price, not the PrecoReferencia
                // column, which names the price a margin is based on. This local is the base for
                // the promotion percent further down.
                decimal PrecoReferencia = Extensao.ToDecimal(item["PrecoVenda"]);
                decimal PrecoPromocao = Convert.ToDecimal(item["PrecoPromocao"]);
                int CodProduto = Extensao.ToInt32(item["CodProduto"]);
                // Tier margins and tier suggestions start at 0, so a tier with no price or margin
                // stays 0 and later falls back to its current price.
                item["MargemVenda2Perc"] = 0;
                item["MargemVenda3Perc"] = 0;
                item["MargemVenda4Perc"] = 0;
                item["Venda2Sugerido"] = 0;
                item["Venda3Sugerido"] = 0;
                item["Venda4Sugerido"] = 0;
                item["ValorFrete"] = ValorFrete;
                item["Alterado"] = false;
                string colunaSugerida = string.Empty;


                // The PrecoReferencia column names the stored price a margin is based on, and
                // colunaSugerida names its new counterpart: the invoice factory price per unit,
                // the invoice unit cost, or the maximum price. Only these three texts are handled;
                // with any other text, colunaSugerida stays empty and reading item[colunaSugerida]
                // finds no such column.
                if (item["PrecoReferencia"].ToString() == "PrecoFabrica")
                {
                    colunaSugerida = "FabricaSugerido";
                }
                else if (item["PrecoReferencia"].ToString() == "PrecoCusto")
                {
                    colunaSugerida = "CustoSugerido";
                }
                else if (item["PrecoReferencia"].ToString() == "PrecoMaximo")
                {
                    colunaSugerida = "PrecoMaximo";
                }
                // This first read of tempPreco only decides whether the type V branch computes
                // percentages. It is read again after PrecoMaximo may have been recalculated.
                tempPreco = Extensao.ToDecimal(item[colunaSugerida]);
                // margem de venda em Valor
                if (item["TipoMargem"].ToString() == "V")
                {
                    // Type V keeps today's margin: the gap between the current sale price and the
                    // current stored reference. For the maximum price the sign is flipped, because
                    // the sale price sits below it. PrecoVenda 15.00 over PrecoCusto 10.00 gives
                    // 5.00, or 50 percent. PrecoVenda 15.00 under PrecoMaximo 20.00 gives (15 −
                    // 20) × −1 = 5.00, or 25 percent.
                    item["MargemVendaValor"] = Extensao.RoundDecimal((Extensao.ToDecimal(item["PrecoVenda"]) - Extensao.ToDecimal(item[item["PrecoReferencia"].ToString()])) * (colunaSugerida == "PrecoMaximo" ? -1 : 1), 2);

                    if (tempPreco > 0)
                    {
                        decimal precoReferencia = Extensao.ToDecimal(item[item["PrecoReferencia"].ToString()]);
                        decimal margemVendaValor = Extensao.ToDecimal(item["MargemVendaValor"]);
                        // A zero stored reference gives 0 percent instead of a division.
                        item["MargemVendaPerc"] = precoReferencia == 0 ? 0 : Extensao.RoundDecimal((margemVendaValor / precoReferencia) * 100, 2);

                        // Tiers 2 to 4 get a margin only when the tier already has a price above
                        // 0. It is measured against the same stored reference with the same sign
                        // rule: PrecoVenda2 14.00 over PrecoCusto 10.00 gives 40.
                        if (Convert.ToDouble(item["PrecoVenda2"]) > 0)
                        {
                            item["MargemVenda2Perc"] = precoReferencia == 0 ? 0 : Extensao.RoundDecimal(Convert.ToDecimal((Convert.ToDouble(item["PrecoVenda2"]) - Convert.ToDouble(precoReferencia)) * (colunaSugerida == "PrecoMaximo" ? -1 : 1)) / precoReferencia * 100, 2);
                        }
                        if (Convert.ToDouble(item["PrecoVenda3"]) > 0)
                        {
                            item["MargemVenda3Perc"] = precoReferencia == 0 ? 0 : Extensao.RoundDecimal(Convert.ToDecimal((Convert.ToDouble(item["PrecoVenda3"]) - Convert.ToDouble(precoReferencia)) * (colunaSugerida == "PrecoMaximo" ? -1 : 1)) / precoReferencia * 100, 2);
                        }
                        if (Convert.ToDouble(item["PrecoVenda4"]) > 0)
                        {
                            item["MargemVenda4Perc"] = precoReferencia == 0 ? 0 : Extensao.RoundDecimal(Convert.ToDecimal((Convert.ToDouble(item["PrecoVenda4"]) - Convert.ToDouble(precoReferencia)) * (colunaSugerida == "PrecoMaximo" ? -1 : 1)) / precoReferencia * 100, 2);
                        }
                    }
                    else
                    {
                        // With no new base price, every margin is 0, and the sale step below then
                        // suggests 0.
                        item["MargemVendaPerc"] = 0;
                        item["MargemVenda2Perc"] = 0;
                        item["MargemVenda3Perc"] = 0;
                        item["MargemVenda4Perc"] = 0;
                    }
                }
                // margem de venda foi configurada como fixa(Nessa forma ela esta no campo MargemLucro como % ) e preço máximo não deve ser alterado seguindo o valor moda lan do ncm )
                else if (item["TipoMargem"].ToString() == "F")
                {
                    // Type F takes the percentages straight from the pricing rule.
                    // MargemVendaValor is that percent of the stored reference, rounded to two
                    // decimals: 30 percent of 10.00 gives 3.00. For the maximum price,
                    // MargemVendaValor is left unset.
                    decimal MargemLucro = Extensao.ToDecimal(item["MargemLucro"]);
                    item["MargemVendaPerc"] = MargemLucro;
                    item["MargemVenda2Perc"] = Extensao.ToDecimal(item["MargemLucro2"]);
                    item["MargemVenda3Perc"] = Extensao.ToDecimal(item["MargemLucro3"]);
                    item["MargemVenda4Perc"] = Extensao.ToDecimal(item["MargemLucro4"]);
                    if (colunaSugerida != "PrecoMaximo")
                    {
                        if (MargemLucro > 0)
                        {
                            item["MargemVendaValor"] = Extensao.RoundDecimal(MargemLucro / 100 * Extensao.RoundDecimal(Extensao.ToDecimal(item[item["PrecoReferencia"].ToString()]), 2), 2);
                        }
                        else
                        {
                            item["MargemVendaValor"] = 0;

                        }
                    }
                }
                else
                {
                    // Any other TipoMargem copies the rule's percentages and leaves
                    // MargemVendaValor unset; MargemLucro is copied without conversion.
                    item["MargemVendaPerc"] = item["MargemLucro"];
                    item["MargemVenda2Perc"] = Extensao.ToDecimal(item["MargemLucro2"]);
                    item["MargemVenda3Perc"] = Extensao.ToDecimal(item["MargemLucro3"]);
                    item["MargemVenda4Perc"] = Extensao.ToDecimal(item["MargemLucro4"]);
                }
                // A maximum price from the invoice (PMCNF above 0) is copied into PrecoMaximo.
                // Otherwise, if the rule names a base in RefCalcPmaximo, a maximum is derived from
                // the new base. With no base named, or a rule that is neither a positive
                // PrecCalcPmaximo nor type V, the stored PrecoMaximo stays.
                if (Convert.ToDouble(Extensao.ToDecimal(item["PMCNF"])) <= 0)
                {
                    if (!string.IsNullOrEmpty(item["RefCalcPmaximo"].ToString()))
                    {
                        string colunaSugerida2 = string.Empty;


                        if (item["RefCalcPmaximo"].ToString() == "PrecoFabrica")
                        {
                            colunaSugerida2 = "FabricaSugerido";
                        }
                        else if (item["RefCalcPmaximo"].ToString() == "PrecoCusto")
                        {
                            colunaSugerida2 = "CustoSugerido";
                        }
                        else if (item["RefCalcPmaximo"].ToString() == "PrecoMaximo")
                        {
                            colunaSugerida2 = "PrecoMaximo";
                        }
                        if (Extensao.ToDecimal(item["PrecCalcPmaximo"]) > 0)
                        {
                            // With a percent in PrecCalcPmaximo, the maximum is the new base
                            // raised by that percent and cut to a whole number by the int cast:
                            // CustoSugerido 12.00 with 35 percent gives 16.20, stored as 16.00.
                            item["PrecoMaximo"] = Extensao.RoundDecimal(Convert.ToDecimal((int)(Extensao.ToDecimal(item[colunaSugerida2]) * (1 + Extensao.ToDecimal(item["PrecCalcPmaximo"]) / 100))), 2);
                        }
                        else if (item["TipoMargem"].ToString() == "V")
                        {
                            // Without that percent, type V keeps the current ratio of the maximum
                            // to the stored base and applies it to the new base. PrecoMaximo 20.00
                            // over PrecoCusto 10.00 is 100 percent, so a new cost of 12.00 gives
                            // 24.00. No int cast is applied in this line.
                            decimal PrecoMaximoPerc = Extensao.RoundDecimal(Convert.ToDecimal(Convert.ToDouble(item["PrecoMaximo"]) - Convert.ToDouble(item[item["RefCalcPmaximo"].ToString()])) / Extensao.ToDecimal(item[item["RefCalcPmaximo"].ToString()]) * 100, 2);
                            item["PrecoMaximo"] = Extensao.RoundDecimal(Convert.ToDecimal(Extensao.ToDecimal(item[colunaSugerida2]) * (1 + PrecoMaximoPerc / 100)), 2);
                        }
                    }
                }
                else
                {
                    // The invoice maximum replaces the stored one in the row, so a PrecoMaximo
                    // reference then prices from the invoice value.
                    item["PrecoMaximo"] = Extensao.ToDecimal(item["PMCNF"]);
                }



                // Read again because PrecoMaximo may have just changed. When the reference is the
                // maximum price, the sale suggestion must start from the new maximum.
                tempPreco = Extensao.ToDecimal(item[colunaSugerida]);


                if (tempPreco > 0)
                {
                    // The sale suggestion applies the margin to the new base: CustoSugerido 12.00
                    // with 50 percent gives 18.00. For the maximum price the margin is taken off
                    // instead: 20.00 less 25 percent gives 15.00. A tier follows the same rule
                    // only when its margin is above 0; otherwise it stays 0.
                    item["VendaSugerido"] = Extensao.RoundDecimal(tempPreco + Extensao.ToDecimal(item["MargemVendaPerc"]) / 100 * tempPreco * (colunaSugerida == "PrecoMaximo" ? -1 : 1), 2);
                    if (Convert.ToDecimal(item["MargemVenda2Perc"]) > 0)
                        item["Venda2Sugerido"] = Extensao.RoundDecimal(tempPreco + Extensao.ToDecimal(item["MargemVenda2Perc"]) / 100 * tempPreco * (colunaSugerida == "PrecoMaximo" ? -1 : 1), 2);
                    if (Convert.ToDecimal(item["MargemVenda3Perc"]) > 0)
                        item["Venda3Sugerido"] = Extensao.RoundDecimal(tempPreco + Extensao.ToDecimal(item["MargemVenda3Perc"]) / 100 * tempPreco * (colunaSugerida == "PrecoMaximo" ? -1 : 1), 2);
                    if (Convert.ToDecimal(item["MargemVenda4Perc"]) > 0)
                        item["Venda4Sugerido"] = Extensao.RoundDecimal(tempPreco + Extensao.ToDecimal(item["MargemVenda4Perc"]) / 100 * tempPreco * (colunaSugerida == "PrecoMaximo" ? -1 : 1), 2);
                }
                else
                {
                    item["MargemVendaPerc"] = 0;
                    item["VendaSugerido"] = 0;
                    item["Venda2Sugerido"] = 0;
                    item["Venda3Sugerido"] = 0;
                    item["Venda4Sugerido"] = 0;
                }
                // These two-decimal copies are taken before the final digit is applied, so the
                // promotion and the tier fallbacks below use the prices from before that step.
                decimal venda = item["VendaSugerido"] == DBNull.Value ? 0 : Extensao.RoundDecimal(Convert.ToDecimal(item["VendaSugerido"]), 2);
                decimal venda2 = item["Venda2Sugerido"] == DBNull.Value ? 0 : Extensao.RoundDecimal(Convert.ToDecimal(item["Venda2Sugerido"]), 2);
                decimal venda3 = item["Venda3Sugerido"] == DBNull.Value ? 0 : Extensao.RoundDecimal(Convert.ToDecimal(item["Venda3Sugerido"]), 2);
                decimal venda4 = item["Venda4Sugerido"] == DBNull.Value ? 0 : Extensao.RoundDecimal(Convert.ToDecimal(item["Venda4Sugerido"]), 2);

                // The promotion keeps its current relative discount: PrecoVenda 20.00 with
                // PrecoPromocao 18.00 is 10 percent, so a new sale price of 24.00 suggests 21.60.
                // Without both a current promotion and a current sale price, both values are 0.
                item["MargemPromocaoPerc"] = PrecoPromocao > 0 && PrecoReferencia > 0 ? Extensao.RoundDecimal(Convert.ToDecimal(item["MargemPromocaoValor"]) / PrecoReferencia * 100, 2) : 0;

                item["PromocaoSugerido"] = PrecoPromocao > 0 && PrecoReferencia > 0 ? Extensao.RoundDecimal(venda - Convert.ToDecimal(item["MargemPromocaoPerc"]) / 100 * venda, 2) : 0;

                // A tier with no suggestion keeps its current price, and that price then goes
                // through the final-digit step like a suggestion.
                if (venda2 <= 0)
                {
                    item["Venda2Sugerido"] = Convert.ToDouble(item["PrecoVenda2"]);
                }
                if (venda3 <= 0)
                {
                    item["Venda3Sugerido"] = Convert.ToDouble(item["PrecoVenda3"]);
                }
                if (venda4 <= 0)
                {
                    item["Venda4Sugerido"] = Convert.ToDouble(item["PrecoVenda4"]);
                }

                // When the rule uses a final digit, the last character of the two-decimal text is
                // replaced by DigitoFinal: 18.37 with digit 9 becomes 18.39. The text uses the
                // current culture's separator, and Convert.ToDecimal reads it back the same way. A
                // DBNull DigitoFinal gives an empty string, so the last digit is simply dropped:
                // 18.37 becomes 18.30.
                if (Convert.ToInt32(item["UtilizaDF"]) == 1)
                {
                    if (venda > 0)
                    {
                        string tmpval = Convert.ToDouble(item["VendaSugerido"]).ToString("F");
                        tmpval = tmpval.Substring(0, tmpval.Length - 1) + item["DigitoFinal"]?.ToString();
                        item["VendaSugerido"] = Extensao.RoundDecimal(Convert.ToDecimal(tmpval), 2);
                    }
                    // Tiers are checked on their current value, which by now may be the fallback
                    // current price, so fallback prices get the final digit too.
                    if (Convert.ToDouble(item["Venda2Sugerido"]) > 0)
                    {
                        string tmpval = Convert.ToDouble(item["Venda2Sugerido"]).ToString("F");
                        tmpval = tmpval.Substring(0, tmpval.Length - 1) + item["DigitoFinal"]?.ToString();
                        item["Venda2Sugerido"] = Extensao.RoundDecimal(Convert.ToDecimal(tmpval), 2);
                    }
                    if (Convert.ToDouble(item["Venda3Sugerido"]) > 0)
                    {
                        string tmpval = Convert.ToDouble(item["Venda3Sugerido"]).ToString("F");
                        tmpval = tmpval.Substring(0, tmpval.Length - 1) + item["DigitoFinal"]?.ToString();
                        item["Venda3Sugerido"] = Extensao.RoundDecimal(Convert.ToDecimal(tmpval), 2);
                    }
                    if (Convert.ToDouble(item["Venda4Sugerido"]) > 0)
                    {
                        string tmpval = Convert.ToDouble(item["Venda4Sugerido"]).ToString("F");
                        tmpval = tmpval.Substring(0, tmpval.Length - 1) + item["DigitoFinal"]?.ToString();
                        item["Venda4Sugerido"] = Extensao.RoundDecimal(Convert.ToDecimal(tmpval), 2);
                    }
                }
                // PercPrecoDelimitador compares the delimiter price with the new base as a
                // fraction, not a percent: PrecoDelimitador 15.00 against CustoSugerido 12.00
                // gives 0.25. The sign is flipped for the maximum price, and the value is 0
                // without a delimiter or a base.
                if (Extensao.ToDouble(item["PrecoDelimitador"]) > 0 && tempPreco > 0)
                {
                    item["PercPrecoDelimitador"] = Extensao.RoundDecimal((Extensao.ToDecimal(item["PrecoDelimitador"]) - tempPreco) / tempPreco * (colunaSugerida == "PrecoMaximo" ? -1 : 1), 2);

                }
                else
                {
                    item["PercPrecoDelimitador"] = 0;
                }
                // Margins over factory price and invoice cost are written as two-decimal strings
                // into decimal columns. A zero FabricaSugerido or CustoSugerido gives a margin
                // of 0.
                item["MargemFabricaPerc"] = (Convert.ToDouble(item["FabricaSugerido"]) == 0 ? 0 : (Convert.ToDouble(item["VendaSugerido"]) - Convert.ToDouble(item["FabricaSugerido"])) / Convert.ToDouble(item["FabricaSugerido"]) * 100).ToString("F");
                // FabricaDifValor is the new factory price per unit less the stored one: 11.50
                // against 11.00 gives 0.50.
                item["FabricaDifValor"] = (Convert.ToDouble(item["FabricaSugerido"]) - Convert.ToDouble(item["PrecoFabrica"])).ToString("F");
                // MargemCustoPerc compares the new sale suggestion with the new cost: 18.00 over
                // 12.00 gives 50.00. CustoDifValor is the new cost less the stored PrecoCusto.
                item["MargemCustoPerc"] = (Convert.ToDouble(item["CustoSugerido"]) == 0 ? 0 : (Convert.ToDouble(item["VendaSugerido"]) - Convert.ToDouble(item["CustoSugerido"])) / Convert.ToDouble(item["CustoSugerido"]) * 100).ToString("F");
                item["CustoDifValor"] = (Convert.ToDouble(item["CustoSugerido"]) - Convert.ToDouble(item["PrecoCusto"])).ToString("F");
            }

            // When Dt was passed, this is that same table, now carrying the new columns.
            return dt;
        }

        /// <summary>
        /// Prices the items of one invoice header, spreads the entered freight over them, and
        /// reports which stored prices should change. lstAltPrecosVenda gets the sale price changes
        /// and lstAltPrecoMaximo the derived maximum prices. lstMaiorPrecoGrupo gets, for each
        /// price group above 1, the item with the highest new cost. Nothing is written to the
        /// database; the caller gets the lists and the priced table.
        /// </summary>
        public static DataTable GetAltPrecosItensNfe(NfEntradaCab nfCab, decimal valorFrete, out List<ProdPrecoModel> lstAltPrecosVenda, out List<ProdPrecoModel> lstAltPrecoMaximo, out List<ProdPrecoModel> lstMaiorPrecoGrupo)
        {
            var stb = new StringBuilder();
            stb.Append("Select PP.CodProduto,PP.DescricaoProduto, ");
            #region ADD 02/08/2021
            stb.Append("PP.CodFabricante, ");
            #endregion
            stb.Append("PE.PrecoCusto,PE.PrecoVenda,PE.PrecoFabrica, ");
            // PMCNF divides the item's maximum price by Quantidade over QtdComer, cut to a whole
            // number; after UpdateCorrelacaoNfItens that quotient is the product's EmbCompraQtd.
            // PrecoMaximo 120.00 with Quantidade 24 and QtdComer 2 gives 120 / 12 = 10.00.
            // QuantidadeTratada is the same quotient.
            stb.Append("cast(((NI.PrecoMaximo) / cast((ni.quantidade / ni.QtdComer) as int)) as decimal(18, 2)) as PMCNF,PE.PrecoVenda2,PE.PrecoMaximo, ");
            stb.Append("PE.PrecoVenda3,PE.PrecoVenda4,PE.PrecoPromocao, ");
            stb.Append("PPR.ValorArredondamento, PPR.CodPrecificacao, PPR.PrecoReferencia,");
            stb.Append("PPR.AlteraPreco,PPR.TipoMargem,PPR.AbaixarPreco,PPR.MargemLucro, cast((NI.Quantidade/NI.QtdComer)as int) as QuantidadeTratada,");
            stb.Append("NI.TotalItem,NI.ValorDesconto,NI.Quantidade,NI.ValorProd,PL.Status,PPR.RefCalcPmaximo,PPR.PrecCalcPmaximo,PPR.MargemLucro2,PPR.MargemLucro3,PPR.MargemLucro4,PP.CodGrupoPreco,PPR.UtilizaDF,PPR.DigitoFinal,NI.QtdEmbCompra ");
            stb.Append("From Produto PP ");
            stb.Append("Inner Join ProdLoja PL ");
            stb.Append("ON PP.CodProduto = PL.CodProduto ");
            stb.Append("Inner Join ProdPreco PE ");
            stb.Append("ON PL.CodProduto = PE.CodProduto ");
            stb.Append("And PL.CodEmpresa = PE.CodEmpresa ");
            stb.Append("Inner Join ProdPrecificacao PPR ");
            stb.Append("On PPR.CodPrecificacao = PL.CodPrecificacao ");
            stb.Append("Inner Join NfEntradaItens NI ");
            stb.Append("On NI.CodProduto = PL.CodProduto ");
            stb.Append("And NI.CodEmpresa = PL.CodEmpresa ");
            stb.Append("Where NI.NumLanc = @NumLanc ");
            stb.Append("And NI.CodEmpresa = @CodEmpresa  ");

            stb.Append("Order by NI.SeqItem ");

            IDbCommand cmd = DbHelper.CriarComando("");

            cmd.CommandText = stb.ToString();

            cmd.AddParametro("@NumLanc", nfCab.NumLanc);
            cmd.AddParametro("@CodEmpresa", nfCab.CodEmpresa);

            DataTable dt = new DbHelper().GetDataTable(cmd, false);

            dt.Columns.Add("Alterado", typeof(bool));
            dt.Columns.Add("MargemVendaPerc", typeof(decimal));
            dt.Columns.Add("ValorFrete", typeof(decimal));
            dt.Columns.Add("FabricaSugerido", typeof(decimal), "(ValorProd / Quantidade)");
            dt.Columns.Add("MargemVendaValor", typeof(decimal));
            dt.Columns.Add("MargemPromocaoPerc", typeof(decimal));
            dt.Columns.Add("MargemPromocaoValor", typeof(decimal), "(PrecoVenda - PrecoPromocao)");
            // Unlike the other pricing overloads, CustoSugerido is a plain column here, because
            // each row's freight differs and is set in the loop.
            dt.Columns.Add("CustoSugerido", typeof(decimal));
            dt.Columns.Add("VendaSugerido", typeof(decimal));
            dt.Columns.Add("PromocaoSugerido", typeof(decimal));
            dt.Columns.Add("MargemVenda2Perc", typeof(decimal));
            dt.Columns.Add("MargemVenda3Perc", typeof(decimal));
            dt.Columns.Add("MargemVenda4Perc", typeof(decimal));
            dt.Columns.Add("Venda2Sugerido", typeof(decimal));
            dt.Columns.Add("Venda3Sugerido", typeof(decimal));
            dt.Columns.Add("Venda4Sugerido", typeof(decimal));
            dt.Columns.Add("PercDesconto", typeof(decimal), "((ValorDesconto / ValorProd)*100)");


            List<ProdPrecoModel> lstAltPrecos = new List<ProdPrecoModel>();
            List<ProdPrecoModel> lstPrecosMaximo = new List<ProdPrecoModel>();
            List<ProdPrecoModel> lstPrecosGrupo = new List<ProdPrecoModel>();



            // valorFreteDigitado is the freight as a share of TotalNF, and each item gets that
            // share of its TotalItem, rounded to two decimals. For example, 30.00 over 1000.00
            // gives 0.03. Freight of zero or less gives 0.
            decimal valorFreteDigitado = valorFrete > 0 ? valorFrete / (decimal)nfCab.TotalNF : 0;
            // This first value is replaced for each row before it is used.
            decimal ValorFrete = Extensao.RoundDecimal(valorFreteDigitado * (decimal)nfCab.TotalNF, 2);
            foreach (DataRow item in dt.Rows)
            {
                long codPrecificacao = Convert.ToInt64(item["CodPrecificacao"]);

                decimal tempPreco = 0;
                decimal PrecoReferencia = Extensao.ToDecimal(item["PrecoVenda"]);
                decimal PrecoPromocao = Convert.ToDecimal(item["PrecoPromocao"]);
                bool alterado = false;
                int CodProduto = Extensao.ToInt32(item["CodProduto"]);
                item["MargemVenda2Perc"] = 0;
                item["MargemVenda3Perc"] = 0;
                item["MargemVenda4Perc"] = 0;
                item["Venda2Sugerido"] = 0;
                item["Venda3Sugerido"] = 0;
                item["Venda4Sugerido"] = 0;
                // Each item's freight is its share of the total: with a 0.03 share, TotalItem
                // 48.00 gets 1.44.
                ValorFrete = Extensao.RoundDecimal(valorFreteDigitado * Extensao.ToDecimal(item["TotalItem"]), 2);
                item["ValorFrete"] = ValorFrete;
                // Each item's cost adds its freight share to its TotalItem before dividing by
                // its quantity. For example, (48.00 + 30.00) / 24 = 3.25.
                item["CustoSugerido"] = Extensao.RoundDecimal((Extensao.ToDecimal(item["TotalItem"]) + ValorFrete) / Extensao.ToDecimal(item["Quantidade"]), 2);
                string colunaSugerida = string.Empty;


                if (item["PrecoReferencia"].ToString() == "PrecoFabrica")
                    colunaSugerida = "FabricaSugerido";
                else if (item["PrecoReferencia"].ToString() == "PrecoCusto")
                    colunaSugerida = "CustoSugerido";
                else if (item["PrecoReferencia"].ToString() == "PrecoMaximo")
                    colunaSugerida = "PrecoMaximo";
                // As in the per-entry overloads, only the three named references are mapped, and
                // this first read decides whether the type V branch computes percentages.
                tempPreco = Extensao.ToDecimal(item[colunaSugerida]);
                // margem de venda em Valor
                if (item["TipoMargem"].ToString() == "V")
                {
                    // Dividing by −1 or 1 flips the sign the same way multiplying does, so the gap
                    // is positive when the sale price sits below a maximum price.
                    item["MargemVendaValor"] = Extensao.RoundDecimal((Extensao.ToDecimal(item["PrecoVenda"]) - Extensao.ToDecimal(item[item["PrecoReferencia"].ToString()])) / (colunaSugerida == "PrecoMaximo" ? -1 : 1), 2);

                    if (tempPreco > 0)
                    {
                        decimal precoReferencia = Extensao.ToDecimal(item[item["PrecoReferencia"].ToString()]);
                        decimal margemVendaValor = Extensao.ToDecimal(item["MargemVendaValor"]);
                        item["MargemVendaPerc"] = precoReferencia == 0 ? 0 : Extensao.RoundDecimal(margemVendaValor / precoReferencia * 100, 2);

                        if (Convert.ToDouble(item["PrecoVenda2"]) > 0)
                        {
                            item["MargemVenda2Perc"] = precoReferencia == 0 ? 0 : Extensao.RoundDecimal(Convert.ToDecimal((Convert.ToDouble(item["PrecoVenda2"]) - Convert.ToDouble(precoReferencia)) * (colunaSugerida == "PrecoMaximo" ? -1 : 1)) / precoReferencia * 100, 2);
                        }
                        if (Convert.ToDouble(item["PrecoVenda3"]) > 0)
                        {
                            item["MargemVenda3Perc"] = precoReferencia == 0 ? 0 : Extensao.RoundDecimal(Convert.ToDecimal((Convert.ToDouble(item["PrecoVenda3"]) - Convert.ToDouble(precoReferencia)) * (colunaSugerida == "PrecoMaximo" ? -1 : 1)) / precoReferencia * 100, 2);
                        }
                        if (Convert.ToDouble(item["PrecoVenda4"]) > 0)
                        {
                            item["MargemVenda4Perc"] = precoReferencia == 0 ? 0 : Extensao.RoundDecimal(Convert.ToDecimal((Convert.ToDouble(item["PrecoVenda4"]) - Convert.ToDouble(precoReferencia)) * (colunaSugerida == "PrecoMaximo" ? -1 : 1)) / precoReferencia * 100, 2);
                        }
                    }
                    else
                    {
                        item["MargemVendaPerc"] = 0;
                        item["MargemVenda2Perc"] = 0;
                        item["MargemVenda3Perc"] = 0;
                        item["MargemVenda4Perc"] = 0;
                    }
                }
                // margem de venda foi configurada como fixa(Nessa forma ela esta no campo MargemLucro como % ) e preço máximo não deve ser alterado seguindo o valor moda lan do ncm )
                else if (item["TipoMargem"].ToString() == "F" && colunaSugerida != "PrecoMaximo")
                {

                    // Type F reaches this branch only when the reference is not the maximum price.
                    // Type F with the maximum price falls to the else branch below, which copies
                    // the same percentages without setting MargemVendaValor.
                    decimal MargemLucro = Extensao.ToDecimal(item["MargemLucro"]);
                    item["MargemVendaPerc"] = MargemLucro;
                    item["MargemVenda2Perc"] = Extensao.ToDecimal(item["MargemLucro2"]);
                    item["MargemVenda3Perc"] = Extensao.ToDecimal(item["MargemLucro3"]);
                    item["MargemVenda4Perc"] = Extensao.ToDecimal(item["MargemLucro4"]);
                    if (colunaSugerida != "PrecoMaximo")
                    {
                        if (MargemLucro > 0)
                        {
                            item["MargemVendaValor"] = Extensao.RoundDecimal(MargemLucro / 100 * Extensao.RoundDecimal(Extensao.ToDecimal(item[item["PrecoReferencia"].ToString()]), 2), 2);
                        }
                        else
                        {
                            item["MargemVendaValor"] = 0;
                        }
                    }

                }
                else
                {
                    item["MargemVendaPerc"] = item["MargemLucro"];
                    item["MargemVenda2Perc"] = Extensao.ToDecimal(item["MargemLucro2"]);
                    item["MargemVenda3Perc"] = Extensao.ToDecimal(item["MargemLucro3"]);
                    item["MargemVenda4Perc"] = Extensao.ToDecimal(item["MargemLucro4"]);
                }
                // A maximum taken from the invoice is copied into the row but not listed. Only
                // maximum prices derived from RefCalcPmaximo go into lstPrecosMaximo.
                if (Convert.ToDouble(Extensao.ToDecimal(item["PMCNF"])) <= 0)
                {
                    if (!string.IsNullOrEmpty(item["RefCalcPmaximo"].ToString()))
                    {
                        string colunaSugerida2 = string.Empty;


                        if (item["RefCalcPmaximo"].ToString() == "PrecoFabrica")
                        {
                            colunaSugerida2 = "FabricaSugerido";
                        }
                        else if (item["RefCalcPmaximo"].ToString() == "PrecoCusto")
                        {
                            colunaSugerida2 = "CustoSugerido";
                        }
                        else if (item["RefCalcPmaximo"].ToString() == "PrecoMaximo")
                        {
                            colunaSugerida2 = "PrecoMaximo";
                        }
                        if (Extensao.ToDecimal(item["PrecCalcPmaximo"]) > 0)
                        {
                            // Both derivations cut the result to a whole number with the int cast
                            // before storing and listing it: 12.00 raised by 35 percent is 16.20,
                            // stored and listed as 16.00.
                            item["PrecoMaximo"] = Extensao.RoundDecimal(Convert.ToDecimal((int)(Extensao.ToDecimal(item[colunaSugerida2]) * (1 + Extensao.ToDecimal(item["PrecCalcPmaximo"]) / 100))), 2);
                            lstPrecosMaximo.Add(new ProdPrecoModel { CodEmpresa = nfCab.CodEmpresa, CodProduto = Extensao.ToInt32(item["CodProduto"]), PrecoMaximo = Convert.ToSingle(item["PrecoMaximo"]) });
                        }
                        else if (item["TipoMargem"].ToString() == "V")
                        {
                            decimal PrecoMaximoPerc = Extensao.RoundDecimal(Convert.ToDecimal(Convert.ToDouble(item["PrecoMaximo"]) - Convert.ToDouble(item[item["RefCalcPmaximo"].ToString()])) / Extensao.ToDecimal(item[item["RefCalcPmaximo"].ToString()]) * 100, 2);
                            item["PrecoMaximo"] = Extensao.RoundDecimal(Convert.ToDecimal((int)(Extensao.ToDecimal(item[colunaSugerida2]) * (1 + PrecoMaximoPerc / 100))), 2);
                            lstPrecosMaximo.Add(new ProdPrecoModel { CodEmpresa = nfCab.CodEmpresa, CodProduto = Extensao.ToInt32(item["CodProduto"]), PrecoMaximo = Convert.ToSingle(item["PrecoMaximo"]) });
                        }
                    }
                }
                else
                {
                    item["PrecoMaximo"] = Extensao.ToDecimal(item["PMCNF"]);
                }


                // Read again so that a recalculated maximum price is the base when the reference
                // is the maximum.
                tempPreco = Extensao.ToDecimal(item[colunaSugerida]);
                if (tempPreco > 0)
                {
                    item["VendaSugerido"] = Extensao.RoundDecimal(tempPreco + Extensao.ToDecimal(item["MargemVendaPerc"]) / 100 * tempPreco * (colunaSugerida == "PrecoMaximo" ? -1 : 1), 2);
                    if (Convert.ToDecimal(item["MargemVenda2Perc"]) > 0)
                        item["Venda2Sugerido"] = Extensao.RoundDecimal(tempPreco + Extensao.ToDecimal(item["MargemVenda2Perc"]) / 100 * tempPreco * (colunaSugerida == "PrecoMaximo" ? -1 : 1), 2);
                    if (Convert.ToDecimal(item["MargemVenda3Perc"]) > 0)
                        item["Venda3Sugerido"] = Extensao.RoundDecimal(tempPreco + Extensao.ToDecimal(item["MargemVenda3Perc"]) / 100 * tempPreco * (colunaSugerida == "PrecoMaximo" ? -1 : 1), 2);
                    if (Convert.ToDecimal(item["MargemVenda4Perc"]) > 0)
                        item["Venda4Sugerido"] = Extensao.RoundDecimal(tempPreco + Extensao.ToDecimal(item["MargemVenda4Perc"]) / 100 * tempPreco * (colunaSugerida == "PrecoMaximo" ? -1 : 1), 2);
                }
                else
                {
                    item["MargemVendaPerc"] = 0;
                    item["VendaSugerido"] = 0;
                    item["Venda2Sugerido"] = 0;
                    item["Venda3Sugerido"] = 0;
                    item["Venda4Sugerido"] = 0;
                }
                // venda starts as the plain sale suggestion and is updated after the final digit,
                // so the change test uses the final price.
                decimal venda = item["VendaSugerido"] == DBNull.Value ? 0 : Convert.ToDecimal(item["VendaSugerido"]);
                // Prepending "0" turns a null or empty group into 0, so only groups above 1 are
                // tracked, and PPromMultiplo holds the group code in these entries. For each
                // group, the item with the highest new cost is kept, and the first one wins on
                // ties. Costs 3.25 then 3.40 in group 5 leave the second product with 3.40.
                if (Convert.ToInt32("0" + item["CodGrupoPreco"]?.ToString()) > 1)
                {
                    var td = lstPrecosGrupo.FindIndex(c => c.PPromMultiplo == Convert.ToInt32(item["CodGrupoPreco"]));
                    if (td >= 0)
                    {
                        if (Convert.ToSingle(item["CustoSugerido"]) > lstPrecosGrupo[td].PrecoCusto)
                        {
                            lstPrecosGrupo[td].CodProduto = Convert.ToInt32(item["CodProduto"]);
                            lstPrecosGrupo[td].PrecoCusto = Convert.ToSingle(item["CustoSugerido"]);
                        }
                    }
                    else
                    {
                        lstPrecosGrupo.Add(new ProdPrecoModel
                        {
                            PPromMultiplo = Convert.ToInt32(item["CodGrupoPreco"]),
                            CodProduto = Convert.ToInt32(item["CodProduto"]),
                            PrecoCusto = Convert.ToSingle(item["CustoSugerido"])
                        });

                    }
                }
                // Same final-digit rule as the per-entry overloads, including dropping the last
                // digit when DigitoFinal is DBNull.
                if (Convert.ToInt32(item["UtilizaDF"]) == 1)
                {
                    if (venda > 0)
                    {
                        string tmpval = Convert.ToDouble(item["VendaSugerido"]).ToString("F");
                        tmpval = tmpval.Substring(0, tmpval.Length - 1) + item["DigitoFinal"]?.ToString();
                        item["VendaSugerido"] = Extensao.RoundDecimal(Convert.ToDecimal(tmpval), 2);
                        venda = Convert.ToDecimal(item["VendaSugerido"]);
                    }
                    if (Convert.ToDouble(item["Venda2Sugerido"]) > 0)
                    {
                        string tmpval = Convert.ToDouble(item["Venda2Sugerido"]).ToString("F");
                        tmpval = tmpval.Substring(0, tmpval.Length - 1) + item["DigitoFinal"]?.ToString();
                        item["Venda2Sugerido"] = Extensao.RoundDecimal(Convert.ToDecimal(tmpval), 2);
                    }
                    if (Convert.ToDouble(item["Venda3Sugerido"]) > 0)
                    {
                        string tmpval = Convert.ToDouble(item["Venda3Sugerido"]).ToString("F");
                        tmpval = tmpval.Substring(0, tmpval.Length - 1) + item["DigitoFinal"]?.ToString();
                        item["Venda3Sugerido"] = Extensao.RoundDecimal(Convert.ToDecimal(tmpval), 2);
                    }
                    if (Convert.ToDouble(item["Venda4Sugerido"]) > 0)
                    {
                        string tmpval = Convert.ToDouble(item["Venda4Sugerido"]).ToString("F");
                        tmpval = tmpval.Substring(0, tmpval.Length - 1) + item["DigitoFinal"]?.ToString();
                        item["Venda4Sugerido"] = Extensao.RoundDecimal(Convert.ToDecimal(tmpval), 2);
                    }
                }
                alterado = false;

                // A price change is proposed only when AlteraPreco is S in either case, and the
                // new sale price is above 0 and differs from the current one.
                if (item["AlteraPreco"].ToString().ToUpper() == "S")
                {
                    if (venda > 0 && PrecoReferencia != venda)
                    {
                        // A lower price is not proposed unless AbaixarPreco is nonzero. Otherwise,
                        // a ValorArredondamento above 0 sets a minimum gap: with a current 10.00,
                        // a new 10.04 and arred 0.05, the gap of 0.04 is too small, while 10.10
                        // would be listed. With arred 0 or less, any difference is listed.
                        if (venda < PrecoReferencia && Extensao.ToInt32(item["AbaixarPreco"]) == 0)
                        {
                            alterado = false;
                        }
                        else
                        {
                            decimal arred = Extensao.ToDecimal(item["ValorArredondamento"]);
                            if (arred <= 0)
                                alterado = true;
                            else
                            {
                                decimal diferenca = Math.Abs(venda - PrecoReferencia);
                                alterado = diferenca > arred;
                            }
                        }
                    }
                    if (alterado)
                    {
                        // Tier prices take the suggestion when it is above 0 and the current tier
                        // price otherwise, then go through two-decimal text and rounding before
                        // becoming float.
                        lstAltPrecos.Add(new ProdPrecoModel
                        {
                            CodEmpresa = nfCab.CodEmpresa,
                            CodProduto = Extensao.ToInt32(item["CodProduto"]),
                            PrecoVenda = (float)venda,
                            DescricaoProduto = item["DescricaoProduto"].ToString(),
                            PrecoVenda2 = (float)Extensao.RoundDecimal(Convert.ToDecimal((Convert.ToDouble(item["Venda2Sugerido"]) > 0 ? Convert.ToDouble(item["Venda2Sugerido"]) : Convert.ToDouble(item["PrecoVenda2"])).ToString("F")), 2),
                            PrecoVenda3 = (float)Extensao.RoundDecimal(Convert.ToDecimal((Convert.ToDouble(item["Venda3Sugerido"]) > 0 ? Convert.ToDouble(item["Venda3Sugerido"]) : Convert.ToDouble(item["PrecoVenda3"])).ToString("F")), 2),
                            PrecoVenda4 = (float)Extensao.RoundDecimal(Convert.ToDecimal((Convert.ToDouble(item["Venda4Sugerido"]) > 0 ? Convert.ToDouble(item["Venda4Sugerido"]) : Convert.ToDouble(item["PrecoVenda4"])).ToString("F")), 2),
                            PPromMultiplo = Convert.ToInt32("0" + item["CodGrupoPreco"]?.ToString())
                        });
                    }
                }
            }

            // The out lists are assigned only here, after the loop, and the returned table holds
            // every item row with its computed columns.
            lstAltPrecosVenda = lstAltPrecos;
            lstAltPrecoMaximo = lstPrecosMaximo;
            lstMaiorPrecoGrupo = lstPrecosGrupo;
            return dt;
        }

        /// <summary>
        /// Date-range variant that prices rows with the per-entry GetAltPrecosItensNfe instead of
        /// GetAltPrecosItensNfe2. Its rows therefore lack the factory and cost comparison columns
        /// and carry PercPrecoDelimitador as a percent. It then keeps one row per product using the
        /// same two passes as GetAltPrecosItensNfe2's date-range overload.
        /// </summary>
        public static DataTable GetAltPrecosItensNfe(DateTime DataIni, DateTime DataFim, bool incluiUltCusto = false, int codZona = -1)
        {
            bool UsaZona = ZonaPreco.TemZonas();
            // The zone's companies are looked up with codZona as given, before it is normalized.
            // The list is used only when zones exist and codZona is above 0.
            string localEstoque = ZonaPreco.BuscaEmpZona(codZona).ToStringIn();
            // A zone of 0 or less means no zone filter.
            if (codZona <= 0) { codZona = -1; }
            if (codZona == -1) { UsaZona = false; }
            string codProdLote = "";
            var stb = new StringBuilder();
            stb.Append("Select PP.CodProduto,PP.DescricaoProduto, ");
            #region ADD 02/08/2021
            stb.Append("PP.CodFabricante, ");
            #endregion
            stb.Append("PF.NomeFantasia,PE.PrecoCusto,PE.PrecoVenda,PE.PrecoFabrica, ");
            stb.Append("PE.PrecoMaximo,PE.PrecoVenda2, ");
            stb.Append("NI.PrecoMaximo as PMCNF, ");
            stb.Append("PE.PrecoVenda3,PE.PrecoVenda4,PE.PrecoPromocao, ");
            stb.Append("PPR.DescricaoPrecificacao,PPR.Arredondamento,PPR.RefCalcPmaximo,PPR.PrecCalcPmaximo,PPR.MargemLucro2,PPR.MargemLucro3,PPR.MargemLucro4, ");
            stb.Append("PPR.ValorArredondamento,PPR.PrecoReferencia,");
            stb.Append("PPR.AlteraPreco,PPR.TipoMargem,PPR.AbaixarPreco,PPR.MargemLucro,");
            stb.Append("NI.TotalItem,NI.Quantidade,NI.ValorProd,PL.Status, ");
            // The Antigo aliases keep today's prices next to the suggestions. PrecoMaximo itself
            // may be overwritten by the pricing loop, and no Antigo copy of it is selected.
            stb.Append("PE.PrecoVenda as PrecoVendaAntigo,PE.PrecoCusto as PrecoCustoAntigo,PE.PrecoFabrica as PrecoFabricaAntigo,PE.PrecoPromocao as PrecoPromocaoAntigo, ");
            stb.Append("cast((NI.TotalItem / NI.Quantidade)as decimal(18,2)) as CustoNF,PP.CodGrupoPreco,PPR.UtilizaDF,PPR.DigitoFinal,NI.ValorDesconto,PE.PerCom, PE.PrecoVenda2 as PrecoVenda2Antigo, PE.PrecoVenda3 as PrecoVenda3Antigo, PE.PrecoVenda4 as PrecoVenda4Antigo, PE.PrecoDelimitador, PE.PrecoDelimitador as PrecoDelimitadorAntigo ");
            stb.Append("From Produto PP ");
            stb.Append("Inner Join ProdLoja PL ");
            stb.Append("ON PP.CodProduto = PL.CodProduto ");
            stb.Append("Inner Join ProdFabricante PF ");
            stb.Append("ON PP.CodFabricante = PF.CodFabricante ");
            stb.Append("Inner Join ProdPreco PE ");
            stb.Append("ON PL.CodProduto = PE.CodProduto ");
            stb.Append("And PL.CodEmpresa = PE.CodEmpresa ");
            stb.Append("Inner Join ProdPrecificacao PPR ");
            stb.Append("On PPR.CodPrecificacao = PL.CodPrecificacao ");
            stb.Append("Inner Join NfEntradaItens NI ");
            stb.Append("On NI.CodProduto = PL.CodProduto ");
            stb.Append("And NI.CodEmpresa = PL.CodEmpresa ");
            // Inner joins read only items with a matching product, rule, price row and header.
            // Casting the header acceptance time to a date makes DataFim include its whole day.
            stb.Append("Inner Join NfEntradaCAB NC ");
            stb.Append("On NC.CodEmpresa = NI.CodEmpresa ");
            stb.Append("And NC.ChaveNfe = NI.ChaveNFE ");

            stb.Append("Where CAST(CAST(DataHoraAceiteNF as datetime) as date) BETWEEN '" + DataIni.ToString("dd/MM/yyyy") + "' AND '" + DataFim.ToString("dd/MM/yyyy") + "' ");
            if (UsaZona)
                stb.Append(" AND NC.CodEmpresa in(" + localEstoque + ") ");
            stb.Append("Order by NI.SeqItem ");

            IDbCommand cmd = DbHelper.CriarComando("");

            cmd.CommandText = stb.ToString();

            DataTable dt = new DbHelper().GetDataTable(cmd, false);

            // dt is priced in place by the per-entry overload, which skips its own query because a
            // table is passed.
            DataTable dtAlt = GetAltPrecosItensNfe(GerenciadorStatico.NumeroLoja, 0, "", 0, dt);

            DataView dv = dtAlt.DefaultView;

            // Sorted by product so that each product's rows are adjacent for the two passes.
            dv.Sort = "CodProduto asc";

            DataTable sortedDT = dv.ToTable();

            Dictionary<string, double> dicVendaSugerido = new Dictionary<string, double>();
            Dictionary<string, double> dicCustoSugerido = new Dictionary<string, double>();
            // The first pass keeps, for each product, the highest sale suggestion and the highest
            // cost among the rows with that suggestion. Add runs only once per product because the
            // sort puts each code in one run.
            foreach (DataRow dr in sortedDT.Rows)
            {
                if (codProdLote != Convert.ToString(dr[0]))
                {
                    codProdLote = Convert.ToString(dr[0]);
                    dicVendaSugerido.Add(codProdLote, Convert.ToDouble(dr["VendaSugerido"]));
                    dicCustoSugerido.Add(codProdLote, Convert.ToDouble(dr["CustoSugerido"]));
                }
                else
                {
                    if (Convert.ToDouble(dr["VendaSugerido"]) > dicVendaSugerido[codProdLote])
                    {
                        dicVendaSugerido[codProdLote] = Convert.ToDouble(dr["VendaSugerido"]);
                        dicCustoSugerido[codProdLote] = Convert.ToDouble(dr["CustoSugerido"]);
                    }
                    else if (Convert.ToDouble(dr["VendaSugerido"]).ToString("F") == dicVendaSugerido[codProdLote].ToString("F") && Convert.ToDouble(dr["CustoSugerido"]) > dicCustoSugerido[codProdLote])
                    {
                        dicCustoSugerido[codProdLote] = Convert.ToDouble(dr["CustoSugerido"]);
                    }
                }
            }
            // Reloading keeps indexes aligned with sortedDT, and Delete only marks the Unchanged
            // rows, so the indexes stay valid during the loop.
            dt = new DataTable();
            dt.Load(sortedDT.CreateDataReader());
            codProdLote = "";
            // A row is dropped when its sale or cost suggestion, as two-decimal text, differs from
            // its product's kept maximum, or when an earlier row of the same product was already
            // kept. Rows (12.00, 8.00), (13.50, 7.90), (13.50, 7.90) keep only the second.
            for (int i = 0; i < sortedDT.Rows.Count; i++)
            {
                if (Convert.ToDouble(sortedDT.Rows[i]["VendaSugerido"]).ToString("F") != dicVendaSugerido[Convert.ToString(sortedDT.Rows[i]["CodProduto"])].ToString("F"))
                {
                    dt.Rows[i].Delete();
                }
                else if (Convert.ToDouble(sortedDT.Rows[i]["CustoSugerido"]).ToString("F") != dicCustoSugerido[Convert.ToString(sortedDT.Rows[i]["CodProduto"])].ToString("F"))
                {
                    dt.Rows[i].Delete();
                }
                else if (codProdLote == Convert.ToString(sortedDT.Rows[i]["CodProduto"]))
                {
                    dt.Rows[i].Delete();
                }
                else
                    codProdLote = Convert.ToString(sortedDT.Rows[i]["CodProduto"]);
            }
            return dt;
        }

        /// <summary>
        /// Per-entry pricing used by the date-range GetAltPrecosItensNfe. It runs the same margin,
        /// maximum price, sale, promotion and final-digit steps as GetAltPrecosItensNfe2, without
        /// the factory and cost comparison columns. Freight is 0 for every row, and a passed Dt is
        /// changed in place and returned.
        /// </summary>
        public static DataTable GetAltPrecosItensNfe(int codEmpresa, long numLanc, string chaveNFe, decimal totalNf, DataTable Dt = null)
        {
            DataTable dt = new DataTable();
            if (Dt == null)
            {

                var stb = new StringBuilder();

                stb.Append("Select PP.CodProduto,PP.DescricaoProduto, ");
                #region ADD 02/08/2021
                stb.Append("PP.CodFabricante, ");
                #endregion
                stb.Append("PF.NomeFantasia,PE.PrecoCusto,PE.PrecoVenda,PE.PrecoFabrica, ");
                stb.Append("PE.PrecoMaximo,PE.PrecoVenda2, ");
                stb.Append("NI.PrecoMaximo as PMCNF, ");
                stb.Append("PE.PrecoVenda3,PE.PrecoVenda4,PE.PrecoPromocao, ");
                stb.Append("PPR.DescricaoPrecificacao,PPR.Arredondamento,PPR.RefCalcPmaximo,PPR.PrecCalcPmaximo,PPR.MargemLucro2,PPR.MargemLucro3,PPR.MargemLucro4, ");
                stb.Append("PPR.ValorArredondamento,PPR.PrecoReferencia,");
                stb.Append("PPR.AlteraPreco,PPR.TipoMargem,PPR.AbaixarPreco,PPR.MargemLucro,");
                stb.Append("NI.TotalItem,NI.Quantidade,NI.ValorProd,PL.Status, ");
                stb.Append("PE.PrecoVenda as PrecoVendaAntigo,PE.PrecoCusto as PrecoCustoAntigo,PE.PrecoFabrica as PrecoFabricaAntigo,PE.PrecoPromocao as PrecoPromocaoAntigo, ");
                stb.Append("cast((NI.TotalItem / NI.Quantidade)as decimal(18,2)) as CustoNF,PP.CodGrupoPreco,PPR.UtilizaDF,PPR.DigitoFinal,NI.ValorDesconto,PE.PerCom,  ");
                stb.Append("PPR.DescricaoPrecificacao, PE.PrecoVenda2 as PrecoVenda2Antigo, PE.PrecoVenda3 as PrecoVenda3Antigo, PE.PrecoVenda4 as PrecoVenda4Antigo, PE.PrecoDelimitador, PE.PrecoDelimitador as PrecoDelimitadorAntigo ");
                stb.Append("From Produto PP ");
                stb.Append("Inner Join ProdLoja PL ");
                stb.Append("ON PP.CodProduto = PL.CodProduto ");
                stb.Append("Inner Join ProdFabricante PF ");
                stb.Append("ON PP.CodFabricante = PF.CodFabricante ");
                stb.Append("Inner Join ProdPreco PE ");
                stb.Append("ON PL.CodProduto = PE.CodProduto ");
                stb.Append("And PL.CodEmpresa = PE.CodEmpresa ");
                stb.Append("Inner Join ProdPrecificacao PPR ");
                stb.Append("On PPR.CodPrecificacao = PL.CodPrecificacao ");
                stb.Append("Inner Join NfEntradaItens NI ");
                stb.Append("On NI.CodProduto = PL.CodProduto ");
                stb.Append("And NI.CodEmpresa = PL.CodEmpresa ");
                stb.Append("Where NI.NumLanc = @NumLanc ");
                stb.Append("And NI.CodEmpresa = @CodEmpresa  ");
                stb.Append("Order by NI.SeqItem ");

                IDbCommand cmd = DbHelper.CriarComando("");

                cmd.CommandText = stb.ToString();

                cmd.AddParametro("@NumLanc", numLanc);
                cmd.AddParametro("@CodEmpresa", codEmpresa);

                dt = new DbHelper().GetDataTable(cmd, false);
            }
            else
            {
                dt = Dt;
            }
            // The same table can be passed only once, because adding these columns to a table that
            // already has them fails.
            dt.Columns.Add("Alterado", typeof(bool));
            dt.Columns.Add("MargemVendaPerc", typeof(decimal));
            dt.Columns.Add("ValorFrete", typeof(decimal));
            dt.Columns.Add("FabricaSugerido", typeof(decimal), "(ValorProd / Quantidade)");
            dt.Columns.Add("MargemVendaValor", typeof(decimal));
            dt.Columns.Add("MargemPromocaoPerc", typeof(decimal));
            dt.Columns.Add("MargemPromocaoValor", typeof(decimal), "(PrecoVenda - PrecoPromocao)");
            dt.Columns.Add("CustoSugerido", typeof(decimal), "(TotalItem + ValorFrete) / (Quantidade)");
            dt.Columns.Add("VendaSugerido", typeof(decimal));
            dt.Columns.Add("PromocaoSugerido", typeof(decimal));
            dt.Columns.Add("MargemVenda2Perc", typeof(decimal));
            dt.Columns.Add("MargemVenda3Perc", typeof(decimal));
            dt.Columns.Add("MargemVenda4Perc", typeof(decimal));
            dt.Columns.Add("Venda2Sugerido", typeof(decimal));
            dt.Columns.Add("Venda3Sugerido", typeof(decimal));
            dt.Columns.Add("Venda4Sugerido", typeof(decimal));
            dt.Columns.Add("PercDesconto", typeof(decimal), "((ValorDesconto / ValorProd)*100)");
            dt.Columns.Add("PercPrecoDelimitador", typeof(decimal));

            decimal ValorFrete = 0;
            foreach (DataRow item in dt.Rows)
            {
                decimal tempPreco = 0;

                decimal PrecoReferencia = Extensao.ToDecimal(item["PrecoVenda"]);
                decimal PrecoPromocao = Convert.ToDecimal(item["PrecoPromocao"]);
                int CodProduto = Extensao.ToInt32(item["CodProduto"]);
                item["MargemVenda2Perc"] = 0;
                item["MargemVenda3Perc"] = 0;
                item["MargemVenda4Perc"] = 0;
                item["Venda2Sugerido"] = 0;
                item["Venda3Sugerido"] = 0;
                item["Venda4Sugerido"] = 0;
                // Freight 0 makes CustoSugerido equal TotalItem over Quantidade.
                item["ValorFrete"] = ValorFrete;
                item["Alterado"] = false;
                string colunaSugerida = string.Empty;


                if (item["PrecoReferencia"].ToString() == "PrecoFabrica")
                {
                    colunaSugerida = "FabricaSugerido";
                }
                else if (item["PrecoReferencia"].ToString() == "PrecoCusto")
                {
                    colunaSugerida = "CustoSugerido";
                }
                else if (item["PrecoReferencia"].ToString() == "PrecoMaximo")
                {
                    colunaSugerida = "PrecoMaximo";
                }
                tempPreco = Extensao.ToDecimal(item[colunaSugerida]);
                // margem de venda em Valor
                if (item["TipoMargem"].ToString() == "V")
                {
                    // Type V measures today's margin against the stored reference: PrecoVenda
                    // 15.00 and PrecoCusto 10.00 give 5.00, or 50 percent.
                    item["MargemVendaValor"] = Extensao.RoundDecimal((Extensao.ToDecimal(item["PrecoVenda"]) - Extensao.ToDecimal(item[item["PrecoReferencia"].ToString()])) * (colunaSugerida == "PrecoMaximo" ? -1 : 1), 2);

                    if (tempPreco > 0)
                    {
                        decimal precoReferencia = Extensao.ToDecimal(item[item["PrecoReferencia"].ToString()]);
                        decimal margemVendaValor = Extensao.ToDecimal(item["MargemVendaValor"]);
                        item["MargemVendaPerc"] = precoReferencia == 0 ? 0 : Extensao.RoundDecimal(margemVendaValor / precoReferencia * 100, 2);

                        if (Convert.ToDouble(item["PrecoVenda2"]) > 0)
                        {
                            item["MargemVenda2Perc"] = precoReferencia == 0 ? 0 : Extensao.RoundDecimal(Convert.ToDecimal((Convert.ToDouble(item["PrecoVenda2"]) - Convert.ToDouble(precoReferencia)) * (colunaSugerida == "PrecoMaximo" ? -1 : 1)) / precoReferencia * 100, 2);
                        }
                        if (Convert.ToDouble(item["PrecoVenda3"]) > 0)
                        {
                            item["MargemVenda3Perc"] = precoReferencia == 0 ? 0 : Extensao.RoundDecimal(Convert.ToDecimal((Convert.ToDouble(item["PrecoVenda3"]) - Convert.ToDouble(precoReferencia)) * (colunaSugerida == "PrecoMaximo" ? -1 : 1)) / precoReferencia * 100, 2);
                        }
                        if (Convert.ToDouble(item["PrecoVenda4"]) > 0)
                        {
                            item["MargemVenda4Perc"] = precoReferencia == 0 ? 0 : Extensao.RoundDecimal(Convert.ToDecimal((Convert.ToDouble(item["PrecoVenda4"]) - Convert.ToDouble(precoReferencia)) * (colunaSugerida == "PrecoMaximo" ? -1 : 1)) / precoReferencia * 100, 2);
                        }
                    }
                    else
                    {
                        item["MargemVendaPerc"] = 0;
                        item["MargemVenda2Perc"] = 0;
                        item["MargemVenda3Perc"] = 0;
                        item["MargemVenda4Perc"] = 0;
                    }
                }
                // margem de venda foi configurada como fixa(Nessa forma ela esta no campo MargemLucro como % ) e preço máximo não deve ser alterado seguindo o valor moda lan do ncm )
                else if (item["TipoMargem"].ToString() == "F")
                {
                    decimal MargemLucro = Extensao.ToDecimal(item["MargemLucro"]);
                    item["MargemVendaPerc"] = MargemLucro;
                    item["MargemVenda2Perc"] = Extensao.ToDecimal(item["MargemLucro2"]);
                    item["MargemVenda3Perc"] = Extensao.ToDecimal(item["MargemLucro3"]);
                    item["MargemVenda4Perc"] = Extensao.ToDecimal(item["MargemLucro4"]);
                    if (colunaSugerida != "PrecoMaximo")
                    {
                        if (MargemLucro > 0)
                        {
                            item["MargemVendaValor"] = Extensao.RoundDecimal(MargemLucro / 100 * Extensao.RoundDecimal(Extensao.ToDecimal(item[item["PrecoReferencia"].ToString()]), 2), 2);
                        }
                        else
                        {
                            item["MargemVendaValor"] = 0;
                        }
                    }
                }
                else
                {
                    item["MargemVendaPerc"] = item["MargemLucro"];
                    item["MargemVenda2Perc"] = Extensao.ToDecimal(item["MargemLucro2"]);
                    item["MargemVenda3Perc"] = Extensao.ToDecimal(item["MargemLucro3"]);
                    item["MargemVenda4Perc"] = Extensao.ToDecimal(item["MargemLucro4"]);
                }
                // A positive PMCNF here is the item's stored maximum price, copied as it is.
                if (Convert.ToDouble(Extensao.ToDecimal(item["PMCNF"])) <= 0)
                {
                    if (!string.IsNullOrEmpty(item["RefCalcPmaximo"].ToString()))
                    {
                        string colunaSugerida2 = string.Empty;


                        if (item["RefCalcPmaximo"].ToString() == "PrecoFabrica")
                        {
                            colunaSugerida2 = "FabricaSugerido";
                        }
                        else if (item["RefCalcPmaximo"].ToString() == "PrecoCusto")
                        {
                            colunaSugerida2 = "CustoSugerido";
                        }
                        else if (item["RefCalcPmaximo"].ToString() == "PrecoMaximo")
                        {
                            colunaSugerida2 = "PrecoMaximo";
                        }
                        if (Extensao.ToDecimal(item["PrecCalcPmaximo"]) > 0)
                        {
                            // The maximum is cut to a whole number: 12.00 raised by 35 percent
                            // becomes 16.00.
                            item["PrecoMaximo"] = Extensao.RoundDecimal(Convert.ToDecimal((int)(Extensao.ToDecimal(item[colunaSugerida2]) * (1 + Extensao.ToDecimal(item["PrecCalcPmaximo"]) / 100))), 2);
                        }
                        else if (item["TipoMargem"].ToString() == "V")
                        {
                            decimal PrecoMaximoPerc = Extensao.RoundDecimal(Convert.ToDecimal(Convert.ToDouble(item["PrecoMaximo"]) - Convert.ToDouble(item[item["RefCalcPmaximo"].ToString()])) / Extensao.ToDecimal(item[item["RefCalcPmaximo"].ToString()]) * 100, 2);
                            // The ratio-based maximum is cut to a whole number here too: a 100
                            // percent ratio on 12.34 gives 24.68, stored as 24.00.
                            item["PrecoMaximo"] = Extensao.RoundDecimal(Convert.ToDecimal((int)(Extensao.ToDecimal(item[colunaSugerida2]) * (1 + PrecoMaximoPerc / 100))), 2);
                        }
                    }
                }
                else
                {
                    item["PrecoMaximo"] = Extensao.ToDecimal(item["PMCNF"]);
                }



                // Read again after the maximum price step, so a new maximum is used as the base.
                tempPreco = Extensao.ToDecimal(item[colunaSugerida]);


                if (tempPreco > 0)
                {
                    item["VendaSugerido"] = Extensao.RoundDecimal(tempPreco + Extensao.ToDecimal(item["MargemVendaPerc"]) / 100 * tempPreco * (colunaSugerida == "PrecoMaximo" ? -1 : 1), 2);
                    if (Convert.ToDecimal(item["MargemVenda2Perc"]) > 0)
                        item["Venda2Sugerido"] = Extensao.RoundDecimal(tempPreco + Extensao.ToDecimal(item["MargemVenda2Perc"]) / 100 * tempPreco * (colunaSugerida == "PrecoMaximo" ? -1 : 1), 2);
                    if (Convert.ToDecimal(item["MargemVenda3Perc"]) > 0)
                        item["Venda3Sugerido"] = Extensao.RoundDecimal(tempPreco + Extensao.ToDecimal(item["MargemVenda3Perc"]) / 100 * tempPreco * (colunaSugerida == "PrecoMaximo" ? -1 : 1), 2);
                    if (Convert.ToDecimal(item["MargemVenda4Perc"]) > 0)
                        item["Venda4Sugerido"] = Extensao.RoundDecimal(tempPreco + Extensao.ToDecimal(item["MargemVenda4Perc"]) / 100 * tempPreco * (colunaSugerida == "PrecoMaximo" ? -1 : 1), 2);
                }
                else
                {
                    item["MargemVendaPerc"] = 0;
                    item["VendaSugerido"] = 0;
                    item["Venda2Sugerido"] = 0;
                    item["Venda3Sugerido"] = 0;
                    item["Venda4Sugerido"] = 0;
                }
                decimal venda = item["VendaSugerido"] == DBNull.Value ? 0 : Extensao.RoundDecimal(Convert.ToDecimal(item["VendaSugerido"]), 2);
                decimal venda2 = item["Venda2Sugerido"] == DBNull.Value ? 0 : Extensao.RoundDecimal(Convert.ToDecimal(item["Venda2Sugerido"]), 2);
                decimal venda3 = item["Venda3Sugerido"] == DBNull.Value ? 0 : Extensao.RoundDecimal(Convert.ToDecimal(item["Venda3Sugerido"]), 2);
                decimal venda4 = item["Venda4Sugerido"] == DBNull.Value ? 0 : Extensao.RoundDecimal(Convert.ToDecimal(item["Venda4Sugerido"]), 2);

                item["MargemPromocaoPerc"] = PrecoPromocao > 0 && PrecoReferencia > 0 ? Extensao.RoundDecimal(Convert.ToDecimal(item["MargemPromocaoValor"]) / PrecoReferencia * 100, 2) : 0;

                // PromocaoSugerido uses venda as it was rounded before the final-digit step.
                item["PromocaoSugerido"] = PrecoPromocao > 0 && PrecoReferencia > 0 ? Extensao.RoundDecimal(venda - Convert.ToDecimal(item["MargemPromocaoPerc"]) / 100 * venda, 2) : 0;

                if (venda2 <= 0)
                {
                    item["Venda2Sugerido"] = Convert.ToDouble(item["PrecoVenda2"]);
                }
                if (venda3 <= 0)
                {
                    item["Venda3Sugerido"] = Convert.ToDouble(item["PrecoVenda3"]);
                }
                if (venda4 <= 0)
                {
                    item["Venda4Sugerido"] = Convert.ToDouble(item["PrecoVenda4"]);
                }

                // The final digit replaces the last character of the two-decimal text: 18.37 with
                // digit 9 gives 18.39.
                if (Convert.ToInt32(item["UtilizaDF"]) == 1)
                {
                    if (venda > 0)
                    {
                        string tmpval = Convert.ToDouble(item["VendaSugerido"]).ToString("F");
                        tmpval = tmpval.Substring(0, tmpval.Length - 1) + item["DigitoFinal"]?.ToString();
                        item["VendaSugerido"] = Extensao.RoundDecimal(Convert.ToDecimal(tmpval), 2);
                    }
                    if (Convert.ToDouble(item["Venda2Sugerido"]) > 0)
                    {
                        string tmpval = Convert.ToDouble(item["Venda2Sugerido"]).ToString("F");
                        tmpval = tmpval.Substring(0, tmpval.Length - 1) + item["DigitoFinal"]?.ToString();
                        item["Venda2Sugerido"] = Extensao.RoundDecimal(Convert.ToDecimal(tmpval), 2);
                    }
                    if (Convert.ToDouble(item["Venda3Sugerido"]) > 0)
                    {
                        string tmpval = Convert.ToDouble(item["Venda3Sugerido"]).ToString("F");
                        tmpval = tmpval.Substring(0, tmpval.Length - 1) + item["DigitoFinal"]?.ToString();
                        item["Venda3Sugerido"] = Extensao.RoundDecimal(Convert.ToDecimal(tmpval), 2);
                    }
                    if (Convert.ToDouble(item["Venda4Sugerido"]) > 0)
                    {
                        string tmpval = Convert.ToDouble(item["Venda4Sugerido"]).ToString("F");
                        tmpval = tmpval.Substring(0, tmpval.Length - 1) + item["DigitoFinal"]?.ToString();
                        item["Venda4Sugerido"] = Extensao.RoundDecimal(Convert.ToDecimal(tmpval), 2);
                    }
                }

                if (Extensao.ToDouble(item["PrecoDelimitador"]) > 0 && tempPreco > 0)
                {
                    // Here the delimiter gap is a percent: PrecoDelimitador 15.00 against a base
                    // of 12.00 gives 25.00, with the sign flipped for the maximum price.
                    item["PercPrecoDelimitador"] = Extensao.RoundDecimal((Extensao.ToDecimal(item["PrecoDelimitador"]) - tempPreco) / tempPreco * 100 * (colunaSugerida == "PrecoMaximo" ? -1 : 1), 2);

                }
                else
                {
                    item["PercPrecoDelimitador"] = 0;
                }
            }

            return dt;
        }



        /// <summary>
        /// Saves the whole item object as an update through ExecuteNonQueryObjeto, replicating
        /// between stores only to the item's own company.
        /// </summary>
        public static void UpdateItemNfe(NfEntradaItens itemNF)
        {
            var db = new DbHelper();
            db.ExecuteNonQueryObjeto(itemNF, eTipoPersistencia.Alterar, eTipoReplicacao.EntreFiliais, new int[] { itemNF.CodEmpresa });

        }

        /// <summary>
        /// Deletes the items of one invoice only when NumLanc, company, key and number all match
        /// the header. Replication goes to the current store number, not to nfCab.CodEmpresa.
        /// </summary>
        public static void DeleteItensNF(NfEntradaCab nfCab)
        {
            var sql = new StringBuilder();

            sql.Append("Delete From DetNEW..NfEntradaItens ");
            sql.Append("Where NumLanc = @1 ");
            sql.Append("And CodEmpresa = @2 ");
            sql.Append("And ChaveNFE = @3 ");
            sql.Append("And NumNF = @4 ");

            IDbCommand cmd = DbHelper.CriarComando(sql.ToString());
            cmd.AddParametro("@1", nfCab.NumLanc);
            cmd.AddParametro("@2", nfCab.CodEmpresa);
            cmd.AddParametro("@3", nfCab.ChaveNFE);
            cmd.AddParametro("@4", nfCab.NumNF);

            new DbHelper().ExecuteNonQuery(cmd, eTipoReplicacao.EntreFiliais, new int[] { GerenciadorStatico.NumeroLoja });
        }
        #endregion
        #region ATUALIZAR ESTOQUE

        /// <summary>
        /// Builds one stock increase command per lot or per item, and runs them as one list unless
        /// executeCommand is false. The commands are returned either way, so a caller can run them
        /// in its own batch. lstItensNF must hold at least one item, because its first item
        /// supplies NumLanc and company for the lot lookup.
        /// </summary>
        public static List<IDbCommand> SetAtualizarEstoque(List<NfEntradaItens> lstItensNF, bool executeCommand = true)
        {
            var lst = new List<IDbCommand>();

            StringBuilder strSql;
            // Lot stock is used only when the lot control setting is "1" and the entry has lot
            // rows; otherwise all quantities go to lot 0.
            bool AUX_CONTRESTLOTE = ConfiguracaoGeral.W_CONTRESTLOTE == "1";

            var lstNFItens = NfEntradaProdLotesDao.GetLotesProdutoNF(lstItensNF[0].NumLanc, lstItensNF[0].CodEmpresa);


            if (AUX_CONTRESTLOTE && lstNFItens.Count > 0)
            {
                strSql = new StringBuilder();

                // Each command looks for a stock row of the company, product and lot and adds the
                // quantity to it. If there is none, it inserts a row with the lot's manufacture
                // and expiry dates and QuantLocFisica 0.
                strSql.Append("if(Select Isnull(Count(*),0) From DETNEW..ProdEstoque ");
                strSql.Append(" Where CodEmpresa = @CodEmpresa And CodProduto = @CodProduto And Lote = @Lote ) > 0 ");

                strSql.Append("Begin ");
                strSql.Append("  Update DETNEW..ProdEstoque Set  ");
                strSql.Append("  Quantidade = (Quantidade + @Quantidade )   ");
                strSql.Append("  Where CodEmpresa = @CodEmpresa ");
                strSql.Append("  And CodProduto = @CodProduto  ");
                strSql.Append("  And Lote = @Lote  ");
                strSql.Append("End ");
                strSql.Append("Else ");
                strSql.Append("Begin ");
                strSql.Append("  Insert Into DETNEW..ProdEstoque  ");
                strSql.Append("  (CodEmpresa,CodProduto,Lote,Quantidade,QuantLocFisica,DataFabricacao,DataValidade) ");
                strSql.Append("  Values(@CodEmpresa,@CodProduto,@Lote,@Quantidade,0,@DataFabricacao,@DataValidade) ");
                strSql.Append("End ");

                // The lots drive the commands in this branch, so items of lstItensNF beyond the
                // first are not read here.
                foreach (NfEntradaProdLotes itemlote in lstNFItens)
                {
                    IDbCommand cmd = DbHelper.CriarComando(strSql.ToString());
                    // If QuantLote is fractional, Convert.ToInt32 rounds it to the nearest whole
                    // number with halves to even: 2.5 becomes 2 and 3.5 becomes 4.
                    cmd.AddParametro("@Quantidade", Convert.ToInt32(itemlote.QuantLote));
                    cmd.AddParametro("@CodEmpresa", itemlote.CodEmpresa);
                    cmd.AddParametro("@CodProduto", itemlote.CodProduto);
                    cmd.AddParametro("@Lote", itemlote.NumLote);
                    cmd.AddParametro("@DataFabricacao", itemlote.DataFabr);
                    cmd.AddParametro("@DataValidade", itemlote.DataValidade);
                    lst.Add(cmd);
                }
            }
            else
            {
                strSql = new StringBuilder();
                // Only the product's lot 0 row is looked up and added to, so lot rows left from
                // lot control do not each get the quantity.
                strSql.Append("if(Select Isnull(Count(*),0) From DETNEW..ProdEstoque ");
                strSql.Append(" Where CodEmpresa = @CodEmpresa And CodProduto = @CodProduto And Lote = '0') > 0 ");

                strSql.Append("Begin ");
                strSql.Append("  Update DETNEW..ProdEstoque Set  ");
                strSql.Append("  Quantidade = (Quantidade + @Quantidade )   ");
                strSql.Append("  Where CodEmpresa = @CodEmpresa ");
                strSql.Append("  And CodProduto = @CodProduto  ");
                strSql.Append("  And Lote = '0'  ");
                strSql.Append("End ");
                strSql.Append("Else ");
                strSql.Append("Begin ");
                strSql.Append("  Insert Into DETNEW..ProdEstoque  ");
                strSql.Append("  (CodEmpresa,CodProduto,Lote,Quantidade,QuantLocFisica) ");
                strSql.Append("  Values(@CodEmpresa,@CodProduto,0,@Quantidade,0) ");
                strSql.Append("End ");

                // One command is made per item, so two items of the same product both add to that
                // product's lot 0 row.
                foreach (NfEntradaItens item in lstItensNF)
                {
                    IDbCommand cmd = DbHelper.CriarComando(strSql.ToString());
                    // A fractional quantity is rounded by Convert.ToInt32 the same way as lot
                    // quantities.
                    cmd.AddParametro("@Quantidade", Convert.ToInt32(item.Quantidade));
                    cmd.AddParametro("@CodEmpresa", item.CodEmpresa);
                    cmd.AddParametro("@CodProduto", item.CodProduto);
                    lst.Add(cmd);
                }
            }


            // The stock commands run with the Nenhuma replication mode.
            if (executeCommand)
            {
                new DbHelper().ExecuteNonQueryListaComandos(lst, eTipoReplicacao.Nenhuma);
            }
            return lst;
        }

        /// <summary>
        /// Builds, without running them, one update per item that adds its quantity to every stock
        /// row of the company and product, whatever the lot. A product with no stock row gets no
        /// row inserted; the update simply matches nothing.
        /// </summary>
        public static List<IDbCommand> GetAtualizarEstoque(List<NfEntradaItens> lstItensNF)
        {
            var strSql = new StringBuilder();

            strSql.Append("Update DETNEW..ProdEstoque Set ");
            strSql.Append("Quantidade = (Quantidade + @1 ) ");
            strSql.Append("Where CodEmpresa = @2 ");
            strSql.Append("And CodProduto = @3 ");

            List<IDbCommand> lst = new List<IDbCommand>();

            foreach (NfEntradaItens item in lstItensNF)
            {
                IDbCommand cmd = DbHelper.CriarComando(strSql.ToString());
                cmd.CommandText = strSql.ToString();
                cmd.AddParametro("@1", Convert.ToInt32(item.Quantidade));
                cmd.AddParametro("@2", item.CodEmpresa);
                cmd.AddParametro("@3", item.CodProduto);
                lst.Add(cmd);
            }
            return lst;
        }
        #endregion

        #region ATUALIZAR ULTIMA ENTRADA

        /// <summary>
        /// Returns a single command, not run here, that sets DataUltEntrada to the server's current
        /// time for each product among the stored items of the invoice. The key, company and
        /// NumLanc come from the first item, so the list must not be empty. The products are read
        /// from NfEntradaItens, not from the list.
        /// </summary>
        public static List<IDbCommand> SetAtualizarDtUltEntrada(List<NfEntradaItens> lstItensNF)
        {
            var strSql = new StringBuilder();

            strSql.Append("Update DETNEW..Prodloja Set ");
            strSql.Append(" DataUltEntrada = GETDATE() ");
            strSql.Append(" Where CodEmpresa = " + lstItensNF[0].CodEmpresa.ToString());
            strSql.Append(" And CodProduto IN( SELECT CODPRODUTO FROM DETNEW..NfentradaItens where ChaveNfe = @ChaveNfe AND CODEMPRESA =" + lstItensNF[0].CodEmpresa.ToString() + " AND NumLanc =" + lstItensNF[0].NumLanc.ToString() + ")");

            List<IDbCommand> lst = new List<IDbCommand>();

            IDbCommand cmd = DbHelper.CriarComando(strSql.ToString());
            cmd.AddParametro("@ChaveNfe", lstItensNF[0].ChaveNFE);

            lst.Add(cmd);

            return lst;
        }

        #endregion


        #region Relatório Histórico Entrada NF
        /// <summary>
        /// Lists the items of entries launched between two dates for one company and one supplier.
        /// numNF and chaveNFe are LIKE patterns, so the caller supplies any wildcards, such as % to
        /// match everything, and BETWEEN includes both dates.
        /// </summary>
        public static List<NfEntradaItens> ConsultaItensNFPeriodo(DateTime dataInicial, DateTime dataFinal, string numNF, string chaveNFe, int codEmpresa, int codPessoa)
        {
            var sql = new StringBuilder();

            sql.Append("Select NI.NumLanc,NI.CodEmpresa,NI.SeqItem,NI.ChaveNFE,NI.NumNF, ");
            sql.Append("NI.CodProduto,NI.CodProdFornec,NI.CodBarra,NI.CodNCM,NI.CFOP,NI.Quantidade, ");
            sql.Append("NI.ValorUnitComer,NI.ValorDesconto,NI.ValorAcrescimo,  ");
            // ValorUnitario is recomputed from TotalItem over Quantidade, rounded to two decimals,
            // instead of being read from the item. QtdComer is filled with the item quantity, and
            // QtdEmbCompra with the product's EmbCompraQtd.
            sql.Append("Cast((NI.TotalItem / NI.Quantidade) as Decimal(18,2))ValorUnitario, ");
            sql.Append("TotalItem, ");
            sql.Append("NI.ValorProd,NI.CST,NI.ValorBCIcms,NI.AliquotaIcms,NI.ValorIcms, ");
            sql.Append("NI.ValorBCSubstTrib,NI.AliquotaIcmsSubstTrib,NI.ValorIcmsSubstTrib,  ");
            sql.Append("NI.ValorOutro,NI.IpiCST,NI.IpiBaseCalculo,NI.IpiAliquota, ");
            sql.Append("NI.IpiValor,PR.DescricaoProduto,PR.MedControlado, ");
            sql.Append("NI.Quantidade as QtdComer,PR.EmbCompraQtd QtdEmbCompra,  ");
            sql.Append("NI.CFOPNF,NI.DescrProdFornec,NI.ModBCIcms,NI.PercRedBCIcms, ");
            // CEST falls back to the product's CodCEST when the item has none.
            sql.Append("PR.DescricaoProduto,NC.DataEmissao,PR.PisCofins,COALESCE(NI.CEST,PR.CodCEST) as CEST,NI.UniComer   ");

            sql.Append("From NfEntradaItens NI ");

            sql.Append("Inner Join NfEntradaCab NC ");
            sql.Append("ON  NI.NumLanc = NC.NumLanc ");
            sql.Append("And NI.CodEmpresa = NC.CodEmpresa ");

            sql.Append("Inner join Produto PR ");
            sql.Append("On NI.CodProduto = PR.CodProduto ");

            sql.Append("Where NC.DataLanc between @dataInicial And @dataFinal ");
            sql.Append("And NC.CodEmpresa = @CodEmpresa  ");
            sql.Append("And NC.NumNF Like @numNF ");
            sql.Append("And NC.ChaveNFe Like @chaveNFe ");
            sql.Append("And NC.CodPessoa =  @codPessoa ");

            sql.Append("Order by NC.NumNF,PR.DescricaoProduto ");

            var cmd = DbHelper.CriarComando("");

            cmd.CommandText = sql.ToString();

            cmd.AddParametro("@dataInicial", dataInicial);
            cmd.AddParametro("@dataFinal", dataFinal);
            cmd.AddParametro("@CodEmpresa", codEmpresa);
            cmd.AddParametro("@numNF", numNF);
            cmd.AddParametro("@chaveNFe", chaveNFe);
            cmd.AddParametro("@codPessoa", codPessoa);

            return new DbHelper().GetListaObjetos<NfEntradaItens>(cmd);
        }

        /// <summary>
        /// Same report query without the supplier filter, adding the supplier's code and name from
        /// Pessoa. Headers whose CodPessoa has no Pessoa row drop out through the inner join.
        /// </summary>
        public static List<NfEntradaItens> ConsultaItensNFPeriodo(DateTime dataInicial, DateTime dataFinal, string numNF, string chaveNFe, int codEmpresa)
        {
            var sql = new StringBuilder();

            sql.Append("Select NI.NumLanc,NI.CodEmpresa,NI.SeqItem,NI.ChaveNFE,NI.NumNF, ");
            sql.Append("NI.CodProduto,NI.CodProdFornec,NI.CodBarra,NI.CodNCM,NI.CFOP,NI.Quantidade, ");
            sql.Append("NI.ValorUnitComer,NI.ValorDesconto,NI.ValorAcrescimo,  ");
            sql.Append("Cast((NI.TotalItem / NI.Quantidade) as Decimal(18,2))ValorUnitario, ");
            sql.Append("NI.TotalItem, ");
            sql.Append("NI.ValorProd,NI.CST,NI.ValorBCIcms,NI.AliquotaIcms,NI.ValorIcms, ");
            sql.Append("NI.ValorBCSubstTrib,NI.AliquotaIcmsSubstTrib,NI.ValorIcmsSubstTrib,  ");
            sql.Append("NI.ValorOutro,NI.IpiCST,NI.IpiBaseCalculo,NI.IpiAliquota, ");
            sql.Append("NI.IpiValor,PR.DescricaoProduto,PR.MedControlado, ");
            sql.Append("NI.Quantidade as QtdComer,PR.EmbCompraQtd QtdEmbCompra,  ");
            sql.Append("NI.CFOPNF,NI.DescrProdFornec,NI.ModBCIcms,NI.PercRedBCIcms, ");
            sql.Append("PR.DescricaoProduto,NC.DataEmissao,PR.PisCofins,COALESCE(NI.CEST,PR.CodCEST) as CEST,");
            sql.Append("NI.UniComer,NC.CodPessoa,PE.Nome NomePessoa   ");

            sql.Append("From NfEntradaItens NI ");

            sql.Append("Inner Join NfEntradaCab NC ");
            sql.Append("ON  NI.NumLanc = NC.NumLanc ");
            sql.Append("And NI.CodEmpresa = NC.CodEmpresa ");

            sql.Append("Inner join Produto PR ");
            sql.Append("On NI.CodProduto = PR.CodProduto ");

            sql.Append("Inner Join Pessoa PE ");
            sql.Append("On NC.CodPessoa = PE.CodPessoa ");

            sql.Append("Where NC.DataLanc between @dataInicial And @dataFinal ");
            sql.Append("And NC.CodEmpresa = @CodEmpresa  ");
            sql.Append("And NC.NumNF Like @numNF ");
            sql.Append("And NC.ChaveNFe Like @chaveNFe ");

            sql.Append("Order by NC.NumNF,PR.DescricaoProduto ");

            var cmd = DbHelper.CriarComando("");

            cmd.CommandText = sql.ToString();

            cmd.AddParametro("@dataInicial", dataInicial);
            cmd.AddParametro("@dataFinal", dataFinal);
            cmd.AddParametro("@CodEmpresa", codEmpresa);
            cmd.AddParametro("@numNF", numNF);
            cmd.AddParametro("@chaveNFe", chaveNFe);



            return new DbHelper().GetListaObjetos<NfEntradaItens>(cmd);
        }
        /// <summary>
        /// Report query filtered only by date range, company and number pattern, with no key
        /// filter, adding the FCP and retained ST tax columns. numNF is a LIKE pattern, as in the
        /// other report queries.
        /// </summary>
        public static List<NfEntradaItens> ConsultaItensNfPeriodo(DateTime dataInicial, DateTime dataFinal, string numNF, int codEmpresa)
        {
            var sql = "" +
            "Select NI.NumLanc" +
                ",NI.CodEmpresa" +
                ",NI.SeqItem" +
                ",NI.ChaveNFE" +
                ",NI.NumNF" +
                ",NI.CodProduto" +
                ",NI.CodProdFornec" +
                ",NI.CodBarra" +
                ",NI.CodNCM" +
                ",NI.CFOP" +
                ",NI.Quantidade" +
                ",NI.Quantidade QtdComer" +
                ",NI.ValorUnitComer" +
                ",NI.ValorDesconto" +
                ",NI.ValorAcrescimo" +
                ",Cast((NI.TotalItem / NI.Quantidade) as Decimal(18,2))ValorUnitario" +
                ",NI.ValorProd" +
                ",NI.TotalItem" +
                ",NI.CST" +
                ",NI.ValorBCIcms" +
                ",NI.AliquotaIcms" +
                ",NI.ValorIcms" +
                ",NI.ValorBCSubstTrib" +
                ",NI.AliquotaIcmsSubstTrib" +
                ",NI.ValorIcmsSubstTrib" +
                ",NI.ValorOutro" +
                ",NI.IpiCST" +
                ",NI.IpiBaseCalculo" +
                ",NI.IpiAliquota" +
                ",NI.IpiValor" +
                ",PR.DescricaoProduto" +
                ",PR.MedControlado" +
                ",NI.Quantidade as QtdComer" +
                ",PR.EmbCompraQtd QtdEmbCompra" +
                ",NI.CFOPNF" +
                ",NI.DescrProdFornec" +
                ",NI.ModBCIcms" +
                ",NI.PercRedBCIcms" +
                ",PR.DescricaoProduto" +
                ",NC.DataEmissao" +
                ",PR.PisCofins" +
                ",COALESCE(NI.CEST,PR.CodCEST) as CEST" +
                ",NI.UniComer" +
                ",NC.CodPessoa" +
                ",PE.Nome NomePessoa" +
                ",NI.ModBCIcms" +
                ",NI.ModBCST" +
                ",NI.PercMvaSubstTrib" +

                ",NI.PercRedBCIcms" +
                ",NI.ValorFCP" +
                ",NI.AliquotaFCP" +
                ",NI.ValorBCSubstTribFCP" +
                ",NI.ValorSubstTribFCP" +
                ",NI.AliquotaSubstTribFCP" +
                ",NI.vICMSSTRet" +
                ",NI.vBCSTRet" +
                ",NI.vICMSSubstituto" +
                ",NI.pST" +
                " From NfEntradaItens NI" +
                " Inner Join NfEntradaCab NC ON" +
                "  NI.NumLanc = NC.NumLanc" +
                " And NI.CodEmpresa = NC.CodEmpresa" +
                " Inner join Produto PR" +
                " On NI.CodProduto = PR.CodProduto" +
                " Inner Join Pessoa PE" +
                " On NC.CodPessoa = PE.CodPessoa" +
                " Where NC.DataLanc between @dataInicial And @dataFinal" +
                " And NC.CodEmpresa = @CodEmpresa" +
                " And NC.NumNF Like @numNF" +
                " Order by NC.NumNF,PR.DescricaoProduto";

            // No values are joined into the text; all four filters are bound as parameters.
            var cmd = DbHelper.CriarComando("");

            cmd.CommandText = sql;

            cmd.AddParametro("@dataInicial", dataInicial);
            cmd.AddParametro("@dataFinal", dataFinal);
            cmd.AddParametro("@CodEmpresa", codEmpresa);
            cmd.AddParametro("@numNF", numNF);

            return new DbHelper().GetListaObjetos<NfEntradaItens>(cmd);
        }
        #endregion

    }

}
