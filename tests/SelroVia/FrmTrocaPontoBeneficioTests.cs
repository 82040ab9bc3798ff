/*
 * Tests the points exchange form for person 10 and card 555. The form is opened in the constructor
 * and disposed together with the dialog recorder after each test. Trocar fills the benefit grid
 * directly with a two-row table, focuses one row, optionally overwrites the balance label and
 * clicks the exchange button. The tests then check the messages captured by Dialogos, the
 * BenTrocaPontosPrevenda the form built, and whether the form stayed open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MaximusHelper;
using SelroVia._FormsConvenio;
using Xunit;

namespace Tests.SelroVia
{
    /// <summary>
    /// The points exchange of a customer's card (person 10, card 555). Its data load in the timer a second
    /// after opening and stop with no SQL Server; the exchange itself is checked over the grid as
    /// BeneficioProduto.BuscarBeneficioProduto fills it and the balance label as Carregar writes it.
    /// </summary>
    [Collection("Formularios")]
    public sealed class FrmTrocaPontoBeneficioTests : IDisposable
    {
        /// <summary>
        /// Each xUnit test gets a new instance, so every test opens its own form and its own load
        /// timer.
        /// </summary>
        readonly FrmTrocaPontoBeneficio form = new FrmTrocaPontoBeneficio(10, 555);
        readonly Dialogos dialogos = new Dialogos();

        public FrmTrocaPontoBeneficioTests()
        {
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            dialogos.Dispose();
        }

        /// <summary>
        /// Row 0 is a 100-point value discount worth 10, and row 1 is a 250-point item. A null
        /// saldo keeps whatever balance the form loaded.
        /// </summary>
        void Trocar(string saldo, int linha)
        {
            var itens = new DataTable();
            itens.Columns.Add("DescricaoItem");
            itens.Columns.Add("QtdPontos", typeof(int));
            itens.Columns.Add("Quantidade", typeof(int));
            itens.Columns.Add("Valor", typeof(decimal));
            itens.Columns.Add("Tipo");
            itens.Rows.Add("DESCONTO 10", 100, 1, 10m, "DESCONTO VALOR");
            itens.Rows.Add("ESCOVA", 250, 1, 0m, "ITEM");
            form.Campo<GridControl>("dgcBeneficioItem").DataSource = itens;
            // Grid rows are set before the focused handle, so the handle indexes the table just
            // bound: 0 is the discount and 1 is the item.
            form.Campo<GridView>("dgvBeneficioItem").FocusedRowHandle = linha;
            if (saldo != null) form.Campo<Label>("lblTotpontos").Text = saldo;
            form.Campo<Button>("btnTrocarPonto").PerformClick();
        }

        [Fact]
        public void Carregar_no_timer_para_sem_banco_uma_vez()
        {
            // Waits for the timer's load to fail. Assert.Single then shows it tried once, and the
            // disabled timer shows it won't retry.
            dialogos.Esperar(() => dialogos.Erros.Count > 0);
            Assert.Equal("Conexão com o banco de dados não configurada.", Assert.Single(dialogos.Erros).Message);
            Assert.False(form.Campo<Timer>("timer1").Enabled);
            Assert.Equal("0", form.Campo<Label>("lblTotpontos").Text);
        }

        [Fact]
        public void Saldo_menor_que_os_pontos_recusa_a_troca()
        {
            // A balance of 99 against 100 points is refused, and no exchange object is built.
            Trocar("99", 0);
            Assert.Equal("QUANTIDADE TOTAL DE PONTOS: 99 DO CLIENTE É MENOR QUE A QUANTIDADE DE PONTOS: 100 EXIGIDA PELA TROCA DO BENEFICIO", dialogos.Ultimo);
            Assert.Null(form.BenTrocaPontosPrevenda);
            Assert.True(form.Visible);
        }

        [Fact]
        public void Troca_por_desconto_fica_para_a_pre_venda_e_fecha()
        {
            var loja = GerenciadorStatico.NumeroLoja;
            // NumeroLoja is static and shared, so it is restored in finally. The expected
            // CodEmpresa of 3 shows the store number is read during the click.
            GerenciadorStatico.NumeroLoja = 3;
            try
            {
                Trocar("100", 0);
            }
            finally
            {
                GerenciadorStatico.NumeroLoja = loja;
            }
            var troca = form.BenTrocaPontosPrevenda;
            Assert.Equal(new object[] { 3, 10, 555, 100, "DESCONTO 10", "DESCONTO VALOR", 10m },
                         new object[] { troca.CodEmpresa, troca.CodPessoa, troca.CodCartao, troca.QtdPontos, troca.DescricaoItem, troca.TipoTroca, troca.Valor });
            Assert.Empty(dialogos.Textos);
            // A balance exactly equal to the points (100 against 100) is accepted. The form then
            // closes, either hidden or disposed, with no dialog shown.
            Assert.True(form.IsDisposed || !form.Visible);
        }

        [Fact]
        public void Troca_por_item_para_sem_banco_ao_gravar_e_a_tela_fica()
        {
            // The item exchange builds BenTrocaPontosPrevenda first. The save then throws out of
            // PerformClick, and the form stays open.
            var erro = Assert.Throws<InvalidOperationException>(() => Trocar("300", 1));
            Assert.Equal("Conexão com o banco de dados não configurada.", erro.Message);
            Assert.Equal("ITEM", form.BenTrocaPontosPrevenda.TipoTroca);
            Assert.True(form.Visible);
        }
    }
}
