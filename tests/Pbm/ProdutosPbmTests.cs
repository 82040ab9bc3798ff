using System;
using System.Collections.Generic;
using PBM.Gerenciadores;
using Xunit;

namespace Tests.Pbm
{
    /// <summary>
    /// 006's pre-sale product manager: the product cache (lookup by internal code or barcode), the pre-sale
    /// items and the Farmácia Popular rows. With no SQL Server every read and write stops with the data
    /// layer's message; the lookups run over a cache as CarregaProdutos fills it.
    /// </summary>
    public class ProdutosPbmTests
    {
        const string SemBanco = "Conexão com o banco de dados não configurada.";

        static void Erro(Action acao) => Assert.Equal(SemBanco, Assert.Throws<InvalidOperationException>(acao).Message);

        static _Produtos Carregado() => new _Produtos
        {
            Produtos = new List<ProdAutorizacao>
            {
                new ProdAutorizacao { Codigo = "1234", Ean = "7891234567895", Descricao = "DIPIRONA" },
                new ProdAutorizacao { Codigo = "5678", Ean = "1234", Descricao = "EAN IGUAL AO CODIGO" },
            }
        };

        [Theory]
        [InlineData("1234")]          // up to 12 characters: the internal code, not the other's barcode
        [InlineData("7891234567895")] // longer: the barcode
        public void BuscaProduto_codigo_ate_12_digitos_e_ean_acima(string codigo)
        {
            Assert.Equal("DIPIRONA", Carregado().BuscaProduto(codigo)?.Descricao);
        }

        [Fact]
        public void Cache_vazio_carrega_do_banco_e_para_sem_banco()
        {
            var produtos = new _Produtos();
            Erro(() => produtos.BuscaProduto("1234"));
            Erro(() => produtos.ListaProdutos());
            Assert.Empty(produtos.Produtos);
        }

        [Fact]
        public void Itens_da_pre_venda_param_sem_banco()
        {
            var produtos = Carregado();
            Erro(() => produtos.BuscaProdPreVenda("12, 34"));
            Erro(() => produtos.BuscaProdPreVenda(12L));
            Erro(() => produtos.GravaProdPreVenda(12, produtos.Produtos));
            Erro(() => produtos.AtualizaProdutoPreVenda(12, produtos.Produtos[0]));
        }

        [Fact]
        public void Gravar_farmacia_popular_troca_o_item_do_cache_e_para_sem_banco()
        {
            var produtos = Carregado();
            var fp = new ProdAutorizacao { Codigo = "1234", UN = "CX", QuantEmb = 30, PrecoFP = 12.5m };
            Erro(() => produtos.GravaProdFp(fp));
            Assert.Same(fp, produtos.BuscaProduto("1234"));
        }

        [Fact]
        public void Excluir_farmacia_popular_limpa_o_item_e_para_sem_banco()
        {
            var produtos = Carregado();
            var fp = new ProdAutorizacao { Codigo = "5678", Ean = "1234", UN = "CX", QuantEmb = 30, PrecoFP = 12.5m };
            Erro(() => produtos.DeletaProdFp(fp));
            Assert.Equal(new object[] { "", 0, 0m }, new object[] { fp.UN, fp.QuantEmb, fp.PrecoFP });
            Assert.Same(fp, produtos.Produtos[1]);
        }
    }
}
