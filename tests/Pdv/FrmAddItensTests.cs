using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using DalnoMex;
using DalnoMex.ApiWsPbmCaixa;
using Soldaren.Comp.Classes.Produtos;
using Xunit;

namespace Tests.Pdv
{
    /// <summary>
    /// The price of an item of a PBM pre-sale under the store's quantity promotions ("2 for 17.00" and
    /// "3 for 24.00"; sale price 9.00, maximum 10.00), as FrmAddItens works it out when the item is added.
    /// The form reads its settings from the database as it is made, so it stands here unbuilt, and the
    /// promotions are given as ProdPromocaoMult.ListaGeral reads them.
    /// </summary>
    public class FrmAddItensTests
    {
        [Theory]
        [InlineData(4, 8.25)] // the largest pack first: 3 for 24.00, the unit left at 9.00, 33.00 / 4
        [InlineData(1, 9)]    // no pack fits: the sale price
        [InlineData(3, 9, 1002)] // a product with no promotion: the sale price for each unit
        public void Preco_do_item_pelas_promocoes_de_quantidade(int quantidade, decimal valorLiq, long codProduto = 1001)
        {
            var lista = typeof(ProdPromocaoMult).GetField("_listaGeral", BindingFlags.NonPublic | BindingFlags.Static);
            lista.SetValue(null, new Dictionary<long, List<ProdPromocaoMult>>
            {
                [1001] = new List<ProdPromocaoMult>
                {
                    new ProdPromocaoMult { PPromMultiplo = 2, PrecoPromocao = 17m },
                    new ProdPromocaoMult { PPromMultiplo = 3, PrecoPromocao = 24m }
                }
            });
            var form = FormatterServices.GetUninitializedObject(typeof(FrmAddItens));
            GC.SuppressFinalize(form);
            try
            {
                var produto = new ProdutoGeral { BProduto = new Produto { CodProduto = codProduto }, BProdPreco = new ProdPreco { PrecoVenda = 9m, PrecoMaximo = 10m } };
                var item = (ProdAutorizacao)typeof(FrmAddItens).GetMethod("RetornaPrecoPromoMult", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { produto, new ProdAutorizacao(), quantidade });
                Assert.Equal(valorLiq, item.ValorLiq);
            }
            finally
            {
                lista.SetValue(null, null);
            }
        }
    }
}
