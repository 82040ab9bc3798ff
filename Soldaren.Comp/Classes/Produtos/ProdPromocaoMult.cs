using System.Collections.Generic;
using System.Data;
using System.Linq;
using MaximusHelper;
using MaximusHelper.Db;

namespace Soldaren.Comp.Classes.Produtos
{
    /// <summary>
    /// DETNEW..ProdPromocaoMult: a quantity promotion of a product in a store, "PPromMultiplo units for
    /// PrecoPromocao" (a multiple of 1 is a plain promotion price). A product may have several.
    /// </summary>
    [DataBase(NOME = "DETNEW..", TABELA = "ProdPromocaoMult")]
    public class ProdPromocaoMult
    {
        private static Dictionary<long, List<ProdPromocaoMult>> _listaGeral;

        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }

        [Coluna(CHAVE_PRIMARIA = true)]
        public long CodProduto { get; set; }

        [Coluna(CHAVE_PRIMARIA = true)]
        public int PPromMultiplo { get; set; }

        public decimal PrecoPromocao { get; set; }

        public string DescricaoPromocao => PPromMultiplo + " POR " + PrecoPromocao.ToString("N2");

        /// <summary>The promotions of this store (GerenciadorStatico.NumeroLoja) by product, read on first use.</summary>
        public static Dictionary<long, List<ProdPromocaoMult>> ListaGeral
        {
            get
            {
                if (_listaGeral == null)
                    _listaGeral = Listar(GerenciadorStatico.NumeroLoja, null)
                                  .GroupBy(p => p.CodProduto)
                                  .ToDictionary(g => g.Key, g => g.ToList());
                return _listaGeral;
            }
        }

        public static List<ProdPromocaoMult> BuscarProdutoPromocao(int codEmpresa, long codProduto)
        {
            return Listar(codEmpresa, codProduto);
        }

        private static List<ProdPromocaoMult> Listar(int codEmpresa, long? codProduto)
        {
            IDbCommand cmd = DbHelper.CriarComando("SELECT CodEmpresa, CodProduto, PPromMultiplo, PrecoPromocao FROM DETNEW..ProdPromocaoMult " +
                                                   "WHERE CodEmpresa = @CodEmpresa AND PPromMultiplo > 0 AND PrecoPromocao > 0" +
                                                   (codProduto.HasValue ? " AND CodProduto = @CodProduto" : ""));
            cmd.AddParametro("@CodEmpresa", codEmpresa);
            if (codProduto.HasValue)
                cmd.AddParametro("@CodProduto", codProduto.Value);
            return new DbHelper().GetListaObjetos<ProdPromocaoMult>(cmd);
        }

        /// <summary>
        /// The price of the quantity under the promotions, taken in the order given (the callers pass
        /// the largest multiple first): each promotion takes as many whole packs as fit in what is left,
        /// and the units no pack takes are charged at the sale price. Returns 0 when no promotion fits
        /// the quantity. E.g. "3 for 24.00" and "2 for 17.00" with a sale price of 9.00: 6 units cost
        /// 48.00, 5 units 41.00, 4 units 33.00 and 1 unit 0 (no promotion).
        /// </summary>
        public static decimal RetoraPrecoProm(ProdutoGeral produto, int quantidade, List<ProdPromocaoMult> promocoes)
        {
            decimal total = 0;
            int resto = quantidade;
            bool aplicada = false;
            foreach (var p in promocoes)
            {
                if (p.PPromMultiplo <= 0 || resto < p.PPromMultiplo)
                    continue;
                int pacotes = resto / p.PPromMultiplo;
                total += pacotes * p.PrecoPromocao;
                resto -= pacotes * p.PPromMultiplo;
                aplicada = true;
            }
            return aplicada ? total + resto * produto.BProdPreco.PrecoVenda : 0;
        }
    }
}
