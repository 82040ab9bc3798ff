/*
 * Reads and writes product data in the DETNEW database for the store number held in
 * GerenciadorStatico.NumeroLoja, building SQL text and running it through one DataBaseHelper
 * instance. A product list is loaded lazily into memory from Produto and its joined price, barcode
 * and ProdFpopular tables, and lookups by code or barcode search that list. The ProdFpopular write
 * methods update the matching list entry before changing the table, so the list and the table stay
 * in step without a reload. Pre-venda items are read for one number or for a list of numbers, and
 * are written by deleting the existing rows first and then inserting new ones.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MaximusHelper;
using MaximusHelper.Db;

#endregion

namespace PBM.Gerenciadores
{
    public class _Produtos
    {
        /// <summary>
        /// Single helper created in the constructor and shared by every query and command in the
        /// class.
        /// </summary>
        private readonly DataBaseHelper _db;
        /// <summary>
        /// Cache filled by CarregaProdutos. An empty list means it is not loaded, so BuscaProduto
        /// and ListaProdutos load it on demand; if the query returns no rows it stays empty and
        /// each later call reloads it.
        /// </summary>
        public List<ProdAutorizacao> Produtos = new List<ProdAutorizacao>();

        /// <summary>
        /// Each instance calls _Geral.OrganizaConexaoDb before building its own DataBaseHelper, so
        /// that call repeats on every construction.
        /// </summary>
        public _Produtos()
        {
            _Geral.OrganizaConexaoDb();
            _db = new DataBaseHelper();
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal: O'Neil becomes
        /// O''Neil. Null stays null, and string concatenation then writes it as nothing.
        /// </summary>
        private static string Texto(string valor)
        {
            return valor?.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only digits, commas and spaces for use inside an IN (...) list, so "10, 20;x"
        /// becomes "10, 20". Null is treated as an empty string.
        /// </summary>
        private static string ListaNumeros(string numeros)
        {
            return new string((numeros ?? "").Where(c => (c >= '0' && c <= '9') || c == ',' || c == ' ').ToArray());
        }

        /// <summary>
        /// Loads the items of several pre-vendas at once, ordered by number, and fills NumPrevenda
        /// from column 14 so callers can group the rows by pre-venda. Columns read with "0"
        /// prepended turn a NULL into 0: DBNull converts to an empty string, which gives "0", while
        /// 12 becomes "012" and still parses as 12.
        /// </summary>
        public List<ProdAutorizacao> BuscaProdPreVenda(string numeros)
        {
            var retorno = new List<ProdAutorizacao>();

            var dr = _db.GetDataReader($@"Select distinct Produto.CodProduto,DescricaoProduto,QuantSol,QuantAut,Ean,PrevendaProd.Preco,ValorSub,Pliquido,Lote,QuantEmb,ProdFPopular.Preco,PrevendaProd.TipoPreco,PrevendaProd.PrecoCad,COALESCE(PrevendaProd.CodPrecificacao,0),PreVendaProd.NumPrevenda,CodVendedor
                FROM DETNEW..PreVendaProd 
                INNER JOIN DETNEW..Produto ON Produto.CodProduto = PrevendaProd.CodProduto
                left join DETNEW..ProdPreco  on ProdPreco.CodProduto = Produto.CodProduto  and PrevendaProd.CodEmpresa  = {GerenciadorStatico.NumeroLoja}
                LEFT JOIN DETNEW..ProdFPopular On ProdFPopular.codproduto = Produto.CodProduto and ProdFpopular.CodEmpresa = {GerenciadorStatico.NumeroLoja} Where PrevendaProd.CodEmpresa = {GerenciadorStatico.NumeroLoja}  AND PreVendaProd.NumPrevenda in ({ListaNumeros(numeros)})  Order BY PreVendaProd.NumPrevenda");

            while (dr.Read())
            {
                var item = new ProdAutorizacao
                {
                    Codigo = Convert.ToString(dr.GetValue(0)),
                    Descricao = Convert.ToString(dr.GetValue(1)),
                    Quantidade = Convert.ToInt32(dr.GetValue(2)),
                    QuantAut = Convert.ToInt32(dr.GetValue(3)),
                    Ean = Convert.ToString(dr.GetValue(4)),
                    ValorBase = Convert.ToDecimal(dr.GetValue(5)),
                    ValorSubs = Convert.ToDecimal(dr.GetValue(6)),
                    ValorLiq = Convert.ToDecimal(dr.GetValue(7)),
                    Lote = Convert.ToString(dr.GetValue(8)),
                    QuantEmb = Convert.ToInt32("0" + dr.GetValue(9)),
                    PrecoFP = Convert.ToDecimal("0" + dr.GetValue(10)),
                    TipoPreco = Convert.ToInt32("0" + dr.GetValue(11)),
                    PrecoCad = Convert.ToDecimal("0" + dr.GetValue(12)),
                    CodPrecificacao = Convert.ToInt32(dr.GetValue(13)),
                    NumPrevenda = Convert.ToInt64(dr.GetValue(14)),
                    CodVendedor = Convert.ToInt32(dr.GetValue(15))
                };
                retorno.Add(item);
            }
            return retorno;
        }
        /// <summary>
        /// Single pre-venda version, ordered by description. It leaves NumPrevenda unset, reads
        /// CodVendedor from column 14 instead of 15, and copies the Preco column into both
        /// ValorBase and PMaximo.
        /// </summary>
        public List<ProdAutorizacao> BuscaProdPreVenda(long NumeroPv)
        {
            var retorno = new List<ProdAutorizacao>();

            var dr = _db.GetDataReader($@"SELECT DISTINCT
                            Produto.CodProduto                      ,
                            DescricaoProduto                        ,
                            QuantSol                                ,
                            QuantAut                                ,
                            Ean                                     ,
                            PrevendaProd.Preco                      ,
                            ValorSub                                ,
                            Pliquido                                ,
                            Lote                                    ,
                            QuantEmb                                ,
                            ProdFPopular.Preco                      ,
                            PrevendaProd.TipoPreco                  ,
                            PrevendaProd.PrecoCad                   ,
                            COALESCE(PrevendaProd.CodPrecificacao,0),
                            CodVendedor
                    FROM
                            DETNEW..PreVendaProd
                    INNER JOIN
                            DETNEW..Produto
                    ON
                            Produto.CodProduto = PrevendaProd.CodProduto
                    LEFT JOIN
                            DETNEW..ProdPreco
                    ON
                            ProdPreco.CodProduto    = Produto.CodProduto
                    AND     PrevendaProd.CodEmpresa = {GerenciadorStatico.NumeroLoja}
                    LEFT JOIN
                            DETNEW..ProdFPopular
                    ON
                            ProdFPopular.codproduto = Produto.CodProduto and ProdFpopular.CodEmpresa = {GerenciadorStatico.NumeroLoja}
                    WHERE
                            PrevendaProd.CodEmpresa  = {GerenciadorStatico.NumeroLoja}
                    AND     PreVendaProd.NumPrevenda = {NumeroPv}
                    ORDER BY
                            DescricaoProduto");

            while (dr.Read())
            {
                var item = new ProdAutorizacao
                {
                    Codigo = Convert.ToString(dr.GetValue(0)),
                    Descricao = Convert.ToString(dr.GetValue(1)),
                    Quantidade = Convert.ToInt32(dr.GetValue(2)),
                    QuantAut = Convert.ToInt32(dr.GetValue(3)),
                    Ean = Convert.ToString(dr.GetValue(4)),
                    ValorBase = Convert.ToDecimal(dr.GetValue(5)),
                    PMaximo = Convert.ToDecimal(dr.GetValue(5)),
                    ValorSubs = Convert.ToDecimal(dr.GetValue(6)),
                    ValorLiq = Convert.ToDecimal(dr.GetValue(7)),
                    Lote = Convert.ToString(dr.GetValue(8)),
                    QuantEmb = Convert.ToInt32("0" + dr.GetValue(9)),
                    PrecoFP = Convert.ToDecimal("0" + dr.GetValue(10)),
                    TipoPreco = Convert.ToInt32("0" + dr.GetValue(11)),
                    PrecoCad = Convert.ToDecimal("0" + dr.GetValue(12)),
                    CodPrecificacao = Convert.ToInt32(dr.GetValue(13)),
                    CodVendedor = Convert.ToInt32(dr.GetValue(14))
                };
                retorno.Add(item);
            }
            return retorno;
        }

        /// <summary>
        /// Loads the cache if it is empty, then searches it after _Geral.LimparCaracteres. Inputs
        /// longer than 12 characters are matched against Ean and shorter ones against Codigo, so a
        /// 13-digit barcode such as 7891234567890 goes to the Ean search and 12345 goes to the code
        /// search. Returns null when nothing matches.
        /// </summary>
        public ProdAutorizacao BuscaProduto(string Codigo)
        {
            if (!(Produtos.Count > 0)) CarregaProdutos();
            Codigo = _Geral.LimparCaracteres(Codigo);
            var retorno = Codigo.Length > 12 ? Produtos.Find(i => i.Ean == Codigo) : Produtos.Find(i => i.Codigo == Codigo);
            return retorno;
        }

        /// <summary>
        /// Builds a new list and swaps it in only at the end, so Produtos keeps its previous
        /// contents until the read finishes. The join with ProdCodBarra yields one row per barcode,
        /// so a product with several barcodes appears several times with the same Codigo, and code
        /// lookups return the first of them.
        /// </summary>
        public void CarregaProdutos()
        {
            var cache = new List<ProdAutorizacao>();
            var dr = _db.GetDataReader("select Produto.CodProduto,DescricaoProduto,PrecoMaximo,prodpreco.PrecoVenda,ProdCodBarra.CodBarra,prodfpopular.Un,prodfpopular.QuantEmb,prodfpopular.Preco,Produto.MedControlado from DETNEW..Produto " +
                " left join DETNEW..ProdPreco  on ProdPreco.CodProduto = Produto.CodProduto  and ProdPreco.CodEmpresa = " + GerenciadorStatico.NumeroLoja + " " +
                " left join DETNEW..ProdCodBarra  on ProdCodBarra.CodProduto = Produto.CodProduto " +
                " left join DETNEW..prodfpopular  on prodfpopular.codproduto = Produto.CodProduto");
            while (dr.Read())
            {
                // Controlado is true for any value other than exactly "N", and that includes NULL,
                // which converts to an empty string.
                var item = new ProdAutorizacao
                {
                    Codigo = Convert.ToString(dr.GetValue(0)),
                    Descricao = Convert.ToString(dr.GetValue(1)),
                    PMaximo = Convert.ToDecimal("0" + dr.GetValue(2)),
                    ValorBase = Convert.ToDecimal("0" + dr.GetValue(3)),
                    Ean = Convert.ToString(dr.GetValue(4)),
                    UN = Convert.ToString(dr.GetValue(5)),
                    QuantEmb = Convert.ToInt32("0" + dr.GetValue(6)),
                    PrecoFP = Convert.ToDecimal("0" + dr.GetValue(7)),
                    Controlado = Convert.ToString(dr.GetValue(8)) != "N"
                };
                cache.Add(item);
            }
            Produtos = cache;
        }

        /// <summary>
        /// Clears the ProdFpopular fields on the caller's own object, puts that object into the
        /// cache at the matching code, and then deletes the table rows for that code. A product
        /// missing from the cache is still deleted in the database.
        /// </summary>
        public void DeletaProdFp(ProdAutorizacao Prd)
        {
            Prd.UN = "";
            Prd.QuantEmb = 0;
            Prd.PrecoFP = 0;
            var index = Produtos.FindIndex(i => i.Codigo == Prd.Codigo);
            if (!(index < 0))
            {
                Produtos[index] = Prd;
            }
            _db.ExecuteNonQuery("DELETE FROM DETNEW..ProdFpopular Where codProduto ='" + Texto(Prd.Codigo) + "'", eTipoReplicacao.None, null, true);
        }

        /// <summary>
        /// Replaces the cache entry first, then deletes and reinserts the row, so repeated calls
        /// leave one ProdFpopular row per code through this path. The price goes through
        /// ToString("F"), which uses the current culture's default number of decimal places, before
        /// it is passed to Statica.LimpaPrecoSql.
        /// </summary>
        public void GravaProdFp(ProdAutorizacao Prd)
        {
            var index = Produtos.FindIndex(i => i.Codigo == Prd.Codigo);
            if (!(index < 0))
            {
                Produtos[index] = Prd;
            }
            _db.ExecuteNonQuery("DELETE FROM DETNEW..ProdFpopular Where codProduto ='" + Texto(Prd.Codigo) + "'", eTipoReplicacao.None, null, true);
            var query = "INSERT INTO DETNEW..ProdFpopular(CodProduto,Un,QuantEmb,Preco) " +
                        " VALUES('" + Texto(Prd.Codigo) + "','" + Texto(Prd.UN) + "','" + Prd.QuantEmb + "','" + Statica.LimpaPrecoSql(Prd.PrecoFP.ToString("F")) + "');";
            _db.ExecuteNonQuery(query, eTipoReplicacao.None, null, true);
        }

        /// <summary>
        /// Replaces the whole item list of a pre-venda. All its rows for this store are deleted,
        /// then each item becomes one INSERT and all of them run as a single batch. An empty Prods
        /// leaves pv empty, so the pre-venda ends with no items.
        /// </summary>
        public void GravaProdPreVenda(long Numero, List<ProdAutorizacao> Prods)
        {
            _db.ExecuteNonQuery("DELETE FROM DETNEW..PreVendaProd Where NumPrevenda =" + Numero + " AND CodEmpresa = " + GerenciadorStatico.NumeroLoja, eTipoReplicacao.None, null, true);
            // ValorLiq is written with F15 to keep fifteen decimal places, while the other prices
            // use F. Quantities are written as quoted text literals.
            var pv = Prods.Aggregate("", (current, p) => current + ("INSERT INTO DETNEW..PreVendaProd(CodEmpresa,NumPrevenda,CodProduto,QuantSol,QuantAut,Ean,Preco,ValorSub,Pliquido,Lote,CodVendedor,TipoPreco,PrecoCad,CodPrecificacao) "
                                                                    + $@" VALUES({GerenciadorStatico.NumeroLoja},{Numero},'{Texto(p.Codigo)}','{p.Quantidade}','{p.QuantAut}','{Texto(p.Ean)}','{Statica.LimpaPrecoSql(p.ValorBase.ToString("F"))}','{Statica.LimpaPrecoSql(p.ValorSubs.ToString("F"))}','{Statica.LimpaPrecoSql(p.ValorLiq.ToString("F15"))}','{Texto(p.Lote)}',{p.CodVendedor},{p.TipoPreco},{Statica.LimpaPrecoSql(p.PrecoCad.ToString("F"))},{p.CodPrecificacao});"));
            if (pv.Length > 0) _db.ExecuteNonQuery(pv, eTipoReplicacao.None, null, true);
        }

        /// <summary>
        /// Replaces only the row for one product code within the pre-venda. It deletes that row by
        /// code, number and store, then inserts the new values with the same formatting as
        /// GravaProdPreVenda.
        /// </summary>
        public void AtualizaProdutoPreVenda(long Numero, ProdAutorizacao p)
        {
            _db.ExecuteNonQuery($@"DELETE FROM DETNEW..PreVendaProd Where CodProduto = '{Texto(p.Codigo)}' AND NumPrevenda = {Numero} AND CodEmpresa = {GerenciadorStatico.NumeroLoja}", eTipoReplicacao.None, null, true);
            var pv = $@"INSERT INTO DETNEW..PreVendaProd(CodEmpresa,NumPrevenda,CodProduto,QuantSol,QuantAut,Ean,Preco,ValorSub,Pliquido,Lote,CodVendedor,TipoPreco,PrecoCad,CodPrecificacao) " + $@" VALUES({GerenciadorStatico.NumeroLoja},{Numero},'{Texto(p.Codigo)}','{p.Quantidade}','{p.QuantAut}','{Texto(p.Ean)}','{Statica.LimpaPrecoSql(p.ValorBase.ToString("F"))}','{Statica.LimpaPrecoSql(p.ValorSubs.ToString("F"))}','{Statica.LimpaPrecoSql(p.ValorLiq.ToString("F15"))}','{Texto(p.Lote)}',{p.CodVendedor},{p.TipoPreco},{Statica.LimpaPrecoSql(p.PrecoCad.ToString("F"))},{p.CodPrecificacao});";
            if (pv.Length > 0) _db.ExecuteNonQuery(pv, eTipoReplicacao.None, null, true);
        }

        /// <summary>
        /// Returns the cached list itself rather than a copy, so changes the caller makes to it are
        /// seen by BuscaProduto and the ProdFpopular methods.
        /// </summary>
        public List<ProdAutorizacao> ListaProdutos()
        {
            if (!(Produtos.Count > 0)) CarregaProdutos();
            return Produtos;
        }
    }
}
