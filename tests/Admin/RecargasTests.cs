using System.Net;
using System.Windows.Forms;
using DalnoMex;
using Xunit;

namespace Tests.Admin
{
    /// <summary>
    /// The top-up administration: every query and slip goes to the top-up provider (its SOAP service at this
    /// machine's address, where none answers).
    /// </summary>
    [Collection("Formularios")]
    public class RecargasTests
    {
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
    }
}
