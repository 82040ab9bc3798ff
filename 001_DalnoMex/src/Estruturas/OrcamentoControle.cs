/*
 * Reads budgets and their product lines for the store in _Terminal.NumLoja from the database, and
 * maps each returned DataRow into Orcamento and OrcamentoProduto objects. BuscaOrcamentos and
 * BuscaOrcamento first fetch header rows, then call BuscaOrcamentoProdutos for each budget to fill
 * its product list. TotalOrcamento is summed from that list, so it stays zero until the products
 * have been loaded. Every query is built by putting the values straight into the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalnoMex.Gerenciadores;

namespace DalnoMex.Estruturas
{
    /// <summary>
    /// All members are static, and the only shared input is _Terminal.NumLoja, which limits every
    /// query to a single store.
    /// </summary>
    public class OrcamentoControle
    {
        /// <summary>
        /// Busca os produtos que estão dentro do orçamento
        /// </summary>
        /// <param name="numPrevenda">NumPrevenda</param>
        public static List<OrcamentoProduto> BuscaOrcamentoProdutos(long numPrevenda)
        {
            // Because the list starts empty, a budget number with no matching rows gives an empty
            // list rather than null, and its Orcamento total is zero.
            var retorno = new List<OrcamentoProduto>();

            // The store is filtered in both the join and the where clause. The header Status is
            // not checked here, so lines come back for any budget number of this store.
            var dr = Soldaren.Comp.Classes.AcessoDados.DAL.GetDataTable(Soldaren.Comp.Classes.AcessoDados.CommandSql.Select(
                $@"select pvp.CodProduto,pvp.QuantSol,pvp.ValorSub,pvp.Preco,p.DescricaoProduto,pvp.NumPrevenda,pvp.Ean from DETNEW..PreVendaProd pvp
                    inner join DETNEW..Produto p on p.CodProduto = pvp.CodProduto
                    inner join DETNEW..PreVenda pv on pv.NumPrevenda = pvp.NumPrevenda and pv.CodEmpresa = {_Terminal.NumLoja} where pv.NumPrevenda in ({numPrevenda}) and pv.CodEmpresa = {_Terminal.NumLoja}"));

            if (dr.Rows.Count > 0)
            {
                // ValorSub becomes the per-unit discount, so Preco 10, ValorSub 2 and QuantSol 3
                // give a ValorTotal of (10 - 2) * 3 = 24. Convert.ToInt32 rounds a fractional
                // quantity to the nearest integer, with halves going to the even value.
                retorno.AddRange(dr.Rows.Cast<System.Data.DataRow>().Select(r =>
                            new OrcamentoProduto
                            {
                                ValorDesconto = Convert.ToDecimal(r["ValorSub"]),
                                Quantidade = Convert.ToInt32(r["QuantSol"]),
                                ValorProduto = Convert.ToDecimal(r["Preco"]),
                                NumOrcamento = Convert.ToInt64(r["NumPrevenda"]),
                                CodProduto = Convert.ToInt64(r["CodProduto"]),
                                CodBarra = r["Ean"].ToString(),
                                Descricao = r["DescricaoProduto"].ToString()
                            }).ToList());
            }

            return retorno;
        }

        /// <summary>
        /// Busca o orçamento
        /// </summary>
        public static List<Orcamento> BuscaOrcamentos(DateTime dini, DateTime dfin)
        {
            var retorno = new List<Orcamento>();

            // Only headers with Status 'O' whose Data lies inside the inclusive range from dini to
            // dfin are read. The dates go into the SQL as their text form.
            var dr = Soldaren.Comp.Classes.AcessoDados.DAL.GetDataTable(Soldaren.Comp.Classes.AcessoDados.CommandSql.Select(
                $@"select NumPrevenda,v.NomeVendedor,NomePessoa,pv.Data,pv.CodEmpresa,emp.NomeFant,emp.Telefone from DETNEW..PreVenda pv 
                    inner join DETNEW..Vendedor v on v.CodVendedor = pv.NumVendedor and pv.CodEmpresa = {_Terminal.NumLoja} 
                    inner join DETNEW..EmpresaNf emp on emp.CodEmpresa = {_Terminal.NumLoja} 
                    where pv.Status = 'O' and pv.Data between '{dini}' and '{dfin}' "));

            if (dr.Rows.Count > 0)
            {
                foreach (System.Data.DataRow item in dr.Rows)
                {
                    var y = new Orcamento
                    {
                        DataOrcamento = Convert.ToDateTime(item["Data"]),
                        NomeCliente = item["NomePessoa"].ToString(),
                        NomeLoja = item["NomeFant"].ToString(),
                        Telefone = item["Telefone"].ToString(),
                        NomeVendedor = item["NomeVendedor"].ToString(),
                        NumLoja = Convert.ToInt32(item["CodEmpresa"]),
                        NumOrcamento = Convert.ToInt64(item["NumPrevenda"])
                    };

                    // One extra product query runs for each budget found, so the number of
                    // database calls grows with the number of budgets in the range.
                    y.OrcamentoProdutos = BuscaOrcamentoProdutos(y.NumOrcamento);
                    retorno.Add(y);
                }
            }

            return retorno;
        }

        /// <summary>
        /// Busca um orçamento
        /// </summary>
        public static Orcamento BuscaOrcamento(long numOrcamento)
        {
            // If no row matches, the caller gets this default object, with NumOrcamento 0, null
            // text fields, an empty product list and a total of 0.
            var retorno = new Orcamento();

            var dr = Soldaren.Comp.Classes.AcessoDados.DAL.GetDataTable(Soldaren.Comp.Classes.AcessoDados.CommandSql.Select(
                $@"select NumPrevenda,v.NomeVendedor,NomePessoa,pv.Data,pv.CodEmpresa,emp.NomeFant,emp.Telefone from DETNEW..PreVenda pv 
                    inner join DETNEW..Vendedor v on v.CodVendedor = pv.NumVendedor and pv.CodEmpresa = {_Terminal.NumLoja} 
                    inner join DETNEW..EmpresaNf emp on emp.CodEmpresa = {_Terminal.NumLoja} 
                    where pv.Status = 'O' and pv.NumPrevenda = {numOrcamento} "));

            if (dr.Rows.Count > 0)
            {
                // If several rows come back, each one overwrites the last, so the final row wins,
                // and the products are queried again for every row.
                foreach (System.Data.DataRow item in dr.Rows)
                {
                    retorno.DataOrcamento = Convert.ToDateTime(item["Data"]);
                    retorno.NomeCliente = item["NomePessoa"].ToString();
                    retorno.NomeLoja = item["NomeFant"].ToString();
                    retorno.Telefone = item["Telefone"].ToString();
                    retorno.NomeVendedor = item["NomeVendedor"].ToString();
                    retorno.NumLoja = Convert.ToInt32(item["CodEmpresa"]);
                    retorno.NumOrcamento = Convert.ToInt64(item["NumPrevenda"]);
                    retorno.OrcamentoProdutos = BuscaOrcamentoProdutos(retorno.NumOrcamento);
                }
            }

            return retorno;
        }
    }
}
