/*
 * Lists every product one store sells, with its prices, pricing code and total stock, in
 * description order. A single query joins product, store link and price for that store and adds a
 * per-product sum of stock lots. Each row becomes a ProdutoGeral whose inherited parts (BProduto,
 * BProdPreco, BProdLoja) get only the columns read here.
 */
using System.Collections.Generic;
using System.Data;
using MaximusHelper.Db;

namespace Soldaren.Comp.Classes.Produtos
{
    /// <summary>A product of a store as the search lists show it: its parts plus the stock on hand.</summary>
    public class ProdutoGeral : ProdutoBase
    {
        public string DescricaoProduto { get; set; }

        /// <summary>The store's stock of the product, all lots together.</summary>
        public int EstAnt { get; set; }

        public static List<ProdutoGeral> Listar(int codEmpresa)
        {
            // The inner joins keep only products that have both a ProdLoja and a ProdPreco row for
            // the store. The left join with COALESCE gives 0 for products with no ProdEstoque
            // rows, so lots of 5 and 3 give EstAnt 8, and no lots give 0.
            IDbCommand cmd = DbHelper.CriarComando(@"SELECT P.CodProduto, P.CodBarra, P.MedControlado, P.DescricaoProduto,
                       PP.PrecoVenda, PP.PrecoPromocao, PP.PrecoMaximo, PL.CodPrecificacao, COALESCE(E.Quantidade, 0) AS EstAnt
                FROM DETNEW..Produto P
                INNER JOIN DETNEW..ProdLoja PL ON PL.CodProduto = P.CodProduto AND PL.CodEmpresa = @CodEmpresa
                INNER JOIN DETNEW..ProdPreco PP ON PP.CodProduto = P.CodProduto AND PP.CodEmpresa = @CodEmpresa
                LEFT JOIN (SELECT CodProduto, SUM(Quantidade) AS Quantidade FROM DETNEW..ProdEstoque
                           WHERE CodEmpresa = @CodEmpresa GROUP BY CodProduto) E ON E.CodProduto = P.CodProduto
                ORDER BY P.DescricaoProduto", 120);
            // This one parameter serves all three uses of @CodEmpresa in the query.
            cmd.AddParametro("@CodEmpresa", codEmpresa);

            var lista = new List<ProdutoGeral>();
            foreach (DataRow r in new DbHelper().GetDataTable(cmd).Rows)
            {
                lista.Add(new ProdutoGeral
                {
                    DescricaoProduto = System.Convert.ToString(r["DescricaoProduto"]),
                    EstAnt = r["EstAnt"].ToInt32(),
                    BProduto = new Produto
                    {
                        CodProduto = r["CodProduto"].ToInt64(),
                        CodBarra = System.Convert.ToString(r["CodBarra"]),
                        MedControlado = System.Convert.ToString(r["MedControlado"])
                    },
                    BProdPreco = new ProdPreco
                    {
                        PrecoVenda = r["PrecoVenda"].ToDecimal(),
                        PrecoPromocao = r["PrecoPromocao"].ToDecimal(),
                        PrecoMaximo = r["PrecoMaximo"].ToDecimal()
                    },
                    BProdLoja = new ProdLoja { CodPrecificacao = r["CodPrecificacao"].ToInt32() }
                });
            }
            return lista;
        }
    }
}
