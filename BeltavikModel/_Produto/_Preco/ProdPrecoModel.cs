/*
 * Maps a product's row in DETNEW..ProdPreco. TABELA is set because the class name differs from the
 * table name. CodEmpresa and CodProduto form the key.
 */
using MaximusHelper.Db;

namespace BeltavikModel._Produto._Preco
{
    /// <summary>A product's prices in one store (DETNEW..ProdPreco), as the price-change suggestions carry them.</summary>
    [DataBase(NOME = "DETNEW..", TABELA = "ProdPreco")]
    public class ProdPrecoModel
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }
        /// <summary>
        /// CodProduto is an int here, while the NF-e item and batch classes use long.
        /// </summary>
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodProduto { get; set; }
        public float PrecoVenda { get; set; }
        public float PrecoVenda2 { get; set; }
        public float PrecoVenda3 { get; set; }
        public float PrecoVenda4 { get; set; }
        public float PrecoCusto { get; set; }
        public float PrecoFabrica { get; set; }
        public float PrecoMaximo { get; set; }
        public int PPromMultiplo { get; set; }

        [Coluna(NAO_MAPEADA = true)]
        public string DescricaoProduto { get; set; }
    }
}
