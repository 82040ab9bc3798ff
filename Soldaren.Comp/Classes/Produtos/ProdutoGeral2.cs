using System.Collections.Generic;
using System.Data;
using MaximusHelper.Db;

namespace Soldaren.Comp.Classes.Produtos
{
    /// <summary>
    /// A product as the sale carries it: the catalogue data of one store (Produto, ProdLoja, ProdPreco,
    /// ProdTributacao) plus the values of the sale line (quantity, prices, discount, salesperson,
    /// pre-sale number). CodPrincipioAtivo carries the pre-sale item number on a sale line.
    /// </summary>
    public class ProdutoGeral2
    {
        public long CodProduto { get; set; }
        public string DescricaoProduto { get; set; }
        public int CodFabricante { get; set; }
        public int CodGrupo { get; set; }
        public int CodLinha { get; set; }
        public int CodTipoProduto { get; set; }
        public long CodPrincipioAtivo { get; set; }
        public string CodBarra { get; set; }
        public string MedControlado { get; set; }
        public string CodNCM { get; set; }
        public string CodCEST { get; set; }
        public string CstPisCofins { get; set; }
        public string PisCofins { get; set; }
        public string ListNegPos { get; set; }
        public string EmbVendaTipo { get; set; }
        public string UniComer { get; set; }
        public int? CodPrecificacao { get; set; }

        public decimal PrecoFabrica { get; set; }
        public decimal PrecoCusto { get; set; }
        public decimal PrecoVenda { get; set; }
        public decimal PrecoMaximo { get; set; }
        public decimal PrecoTabela2 { get; set; }
        public decimal PrecoTabela3 { get; set; }

        public string Tributacao { get; set; }
        public decimal AliquotaIcms { get; set; }
        public string CstIcms { get; set; }
        public decimal PercRedBaseIcms { get; set; }
        public string CstIPI { get; set; }
        public decimal AliquotaIPI { get; set; }
        public string CFOP { get; set; }
        public decimal PercImposto { get; set; }

        // The sale line.
        public int Sequencia { get; set; }
        public string Status { get; set; }
        public int Quantidade { get; set; }
        public decimal Preco { get; set; }
        public decimal PrecoLiquido { get; set; }
        public decimal PrecoTotal { get; set; }
        public decimal PrecoCad { get; set; }
        public decimal Desconto { get; set; }
        public int TipoPreco { get; set; }
        public int CodVendedor { get; set; }
        public int CodComissao { get; set; }
        public long NumPrevenda { get; set; }

        /// <summary>
        /// Every product the store sells, with its prices and taxes there. The price charged (Preco) is
        /// the promotion price when the product has a single-unit promotion, otherwise the sale price;
        /// tables 2 and 3 are the store's second and third sale prices.
        /// </summary>
        public static List<ProdutoGeral2> Listar(int codEmpresa)
        {
            IDbCommand cmd = DbHelper.CriarComando(@"SELECT P.CodProduto, P.DescricaoProduto, P.CodFabricante, P.CodGrupo, P.CodLinha,
                       P.CodTipoProduto, COALESCE(P.CodBarra, '') AS CodBarra, P.MedControlado, COALESCE(P.CodNCM, '') AS CodNCM, P.CodCEST, P.CstPisCofins, P.PisCofins,
                       P.ListNegPos, P.EmbVendaTipo, COALESCE(P.EmbVendaTipo, '') AS UniComer, PL.CodPrecificacao,
                       PP.PrecoFabrica, PP.PrecoCusto, PP.PrecoVenda, PP.PrecoMaximo,
                       PP.PrecoVenda2 AS PrecoTabela2, PP.PrecoVenda3 AS PrecoTabela3,
                       CASE WHEN PP.PrecoPromocao > 0 AND COALESCE(PP.PPromMultiplo, 0) <= 1 THEN PP.PrecoPromocao ELSE PP.PrecoVenda END AS Preco,
                       PT.Tributacao, PT.AliquotaIcms, PT.CstIcms, PT.PercRedBaseIcms, PT.CstIPI, PT.AliquotaIPI
                FROM DETNEW..Produto P
                INNER JOIN DETNEW..ProdLoja PL ON PL.CodProduto = P.CodProduto AND PL.CodEmpresa = @CodEmpresa
                INNER JOIN DETNEW..ProdPreco PP ON PP.CodProduto = P.CodProduto AND PP.CodEmpresa = @CodEmpresa
                LEFT JOIN DETNEW..ProdTributacao PT ON PT.CodProduto = P.CodProduto AND PT.CodEmpresa = @CodEmpresa", 120);
            cmd.AddParametro("@CodEmpresa", codEmpresa);
            return new DbHelper().GetListaObjetos<ProdutoGeral2>(cmd);
        }
    }
}
