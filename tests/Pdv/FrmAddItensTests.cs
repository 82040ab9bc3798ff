using System.Collections.Generic;
using Soldaren.Comp.Classes.Produtos;
using Xunit;

namespace Tests.Produtos
{
    public class ProdPromocaoMultTests
    {
        private static readonly ProdutoGeral Produto = new ProdutoGeral { BProdPreco = new ProdPreco { PrecoVenda = 9m } };

        // "3 for 24.00" and "2 for 17.00", largest multiple first as the add-items form passes them.
        private static readonly List<ProdPromocaoMult> Promocoes = new List<ProdPromocaoMult>
        {
            new ProdPromocaoMult { PPromMultiplo = 3, PrecoPromocao = 24m },
            new ProdPromocaoMult { PPromMultiplo = 2, PrecoPromocao = 17m }
        };

        [Theory]
        [InlineData(3, 24)]   // one pack of 3
        [InlineData(6, 48)]   // two packs of 3
        [InlineData(5, 41)]   // a pack of 3 and a pack of 2
        [InlineData(4, 33)]   // a pack of 3 and one unit at the sale price
        [InlineData(2, 17)]   // only the smaller promotion fits
        [InlineData(1, 0)]    // no promotion fits: 0, the caller then uses the sale price
        public void RetoraPrecoProm_PrecoDaQuantidadePelasPromocoes(int quantidade, decimal esperado)
        {
            Assert.Equal(esperado, ProdPromocaoMult.RetoraPrecoProm(Produto, quantidade, Promocoes));
        }

        [Fact]
        public void RetoraPrecoProm_SemPromocoes_Zero()
        {
            Assert.Equal(0m, ProdPromocaoMult.RetoraPrecoProm(Produto, 3, new List<ProdPromocaoMult>()));
        }
    }
}
