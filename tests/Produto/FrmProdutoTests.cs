using System;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SelroVia._FormsProdutos._Cadastro;
using Xunit;

namespace Tests.ProdutoCadastro
{
    /// <summary>
    /// The computations of the product register, through its own handlers (Enter in the field), on the
    /// form built from its designer code and resources; none of them reaches the database.
    /// </summary>
    public sealed class FrmProdutoTests : IDisposable
    {
        readonly frmProduto _form = new frmProduto();

        public void Dispose()
        {
            _form.Dispose();
        }

        BaseEdit Campo(string nome)
        {
            return (BaseEdit)_form.Controls.Find(nome, true)[0];
        }

        decimal Valor(string nome)
        {
            return Convert.ToDecimal(Campo(nome).EditValue);
        }

        void Enter(string campo, object valor)
        {
            Campo(campo).EditValue = valor;
            typeof(frmProduto).GetMethod(campo + "_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic)
                              .Invoke(_form, new object[] { Campo(campo), new KeyPressEventArgs('\r') });
        }

        [Theory]
        // The sale price gives the markup over the cost and the discount under the maximum price.
        [InlineData("txtPrecoVenda", 13, 13, 30, 35)]
        // A markup gives the sale price (cost plus the %), then the discount.
        [InlineData("txtLucro", 30, 13, 30, 35)]
        // A discount gives the sale price (maximum less the %), then the markup.
        [InlineData("txtDesconto", 15, 17, 70, 15)]
        public void Preco_markup_e_desconto(string campo, decimal digitado, decimal venda, decimal markup, decimal desconto)
        {
            Campo("txtPrecoCusto").EditValue = 10m;
            Campo("txtPrecoMaximo").EditValue = 20m;
            Campo("txtPrecoVenda").EditValue = 0m;

            Enter(campo, digitado);

            Assert.Equal(venda, Valor("txtPrecoVenda"));
            Assert.Equal(markup, Valor("txtLucro"));
            Assert.Equal(desconto, Valor("txtDesconto"));
        }

        [Fact]
        public void Sem_custo_nem_preco_maximo_markup_e_desconto_sao_zero()
        {
            Campo("txtPrecoCusto").EditValue = 0m;
            Campo("txtPrecoMaximo").EditValue = 0m;

            Enter("txtPrecoVenda", 12m);

            Assert.Equal(0m, Valor("txtLucro"));
            Assert.Equal(0m, Valor("txtDesconto"));
        }

        [Fact]
        public void Farmacia_popular_valor_da_embalagem_e_preco_da_unidade()
        {
            Campo("txtQuantEmbFP").EditValue = 30m;
            Enter("txtPrecoFP", 0.42m);
            Assert.Equal(12.60m, Valor("seValorFP"));

            Enter("seValorFP", 10m);
            Assert.Equal(0.33m, Valor("txtPrecoFP"));
        }

        [Theory]
        [InlineData("00", "T")]
        [InlineData("40", "I")]
        [InlineData("41", "N")]
        [InlineData("60", "F")]
        public void Cst_do_icms_da_a_tributacao(string cst, string tributacao)
        {
            Campo("cmbCstIcms").EditValue = cst;
            Assert.Equal(tributacao, Campo("cmbTributacao").EditValue);
        }
    }
}
