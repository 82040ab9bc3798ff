using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using DalnoMex;
using DalnoMex.Report;
using DevExpress.XtraReports.UI;
using Soldaren.Comp.Classes.Recarga;
using Xunit;

namespace Tests.Admin
{
    /// <summary>
    /// The top-up administration: every query and slip goes to the top-up provider (its SOAP service at this
    /// machine's address, where none answers). The slip report is filled from the provider's slip.
    /// </summary>
    [Collection("Formularios")]
    public class RecargasTests
    {
        [Fact]
        public void Abrir_sem_o_provedor_deixa_as_grades_vazias_e_o_saldo_zerado()
        {
            using (var form = new FrmAdmRecargas())
            using (var dialogos = new Dialogos())
            {
                form.Show();
                Assert.Empty(dialogos.Textos);
                Assert.Empty(dialogos.Erros);
                Assert.Null(form.Campo<DevExpress.XtraGrid.GridControl>("DgcBoleto").DataSource);
                Assert.Null(form.Campo<DevExpress.XtraGrid.GridControl>("DgcPendentes").DataSource);
                Assert.Equal("0,00", form.Campo<Control>("LblValorSaldoAtual").Text);
            }
        }

        [Theory]
        [InlineData("BtnGerarBoletoAvulso", true)]
        [InlineData("BtnTotalDia", true)]
        [InlineData("BtnResumoVenda", true)]
        [InlineData("BtnVendaDetalhada", true)]
        [InlineData("BtnVendaPorProduto", true)]
        [InlineData("BtnGerarBoleto", false)]       // no slip chosen: nothing asked
        [InlineData("BtnConfirmarPendente", false)] // no pending top-up chosen
        [InlineData("BtnDesfazerPendente", false)]
        public void Consultas_e_boletos_param_no_provedor(string botao, bool chamaOProvedor)
        {
            using (var form = new FrmAdmRecargas())
            using (var dialogos = new Dialogos())
            {
                form.Show();
                var erro = Record.Exception(() => form.Campo<Button>(botao).PerformClick());
                Assert.Equal(chamaOProvedor, erro is WebException);
                Assert.Empty(dialogos.Textos);
            }
        }

        [Fact]
        public void Boleto_preenchido_do_boleto_do_provedor()
        {
            using (var boleto = new RptBoleto())
            {
                boleto.CarregarDados(new cellcardBol
                {
                    vencimento = "20/12/2026", valor = "1,234.50", nomeBanco = "BANCO EXEMPLO", codBanco = "104-0",
                    agencia_cc = "1234/56789-0", carteira = "SR", nosso_numero = "24000000000000123",
                    linha_digitavel = "10490.00000 00000.000000 00000.000000 1 00000000000000",
                    codigo_barras = "10491000000000000000000000000000000000000000", instrucoes1 = "NAO RECEBER APOS O VENCIMENTO", instrucoes2 = ""
                });
                string Texto(string campo) => boleto.Campo<XRControl>(campo).Text;
                Assert.Equal("1234,50", Texto("lblValor"));
                Assert.Equal("1234/56789-0/SR", Texto("lblAgCart"));
                Assert.Equal("10491000000000000000000000000000000000000000", Texto("lblCodBar"));
                Assert.Equal(new[] { "1234,50", "24000000000000123", "1234/56789-0/SR", "20/12/2026" },
                             new[] { "lblValor2", "lblNossoNumero2", "lblAgencia2", "lblVencimento2" }.Select(Texto));
            }
        }
    }
}
