using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalnoMex;
using DalnoMex.ApiWsPbmCaixa;
using NFCe.Classes.Cupom;
using Xunit;

namespace Tests.Pdv
{
    /// <summary>
    /// The pre-sales screen's confirmation of pre-sales grouped in one receipt (FrmPreVenda), on a till with
    /// the ECF stand-in; the form reads the queue from the database when it loads, so it stands unshown.
    /// </summary>
    [Collection("Pdv")]
    public sealed class FrmPreVendaTests : IDisposable
    {
        public FrmPreVendaTests()
        {
            Caixa.Reiniciar();
            Caixa.Ecf();
        }

        public void Dispose()
        {
            UDataEcf.ACBrECF.Desativar();
            Caixa.Reiniciar();
        }

        [Fact]
        public void Confirmar_agrupadas_recusa_a_entrega_tambem_com_uma_pre_venda_sem_dados_de_entrega()
        {
            using (var form = new FrmPreVenda())
            using (var dialogos = new Dialogos())
            {
                form.Campo<TextBox>("txtTotalFinal").Text = "10,00";
                var formas = form.Campo<ComboBox>("cmbTipoFinal");
                formas.Items.Add(new FormaPagto { Codigo = 1, Descricao = "DINHEIRO", NroEcf = "01" });
                formas.SelectedIndex = 0;
                form.Retorno = new List<Autorizacao>
                {
                    new Autorizacao { Numero = 1 }, // taken at the counter: no delivery data
                    new Autorizacao { Numero = 2, Entrega = new DadosEntrega { NumPrevenda = 2 } }
                };

                Privado.Chamar(form, typeof(FrmPreVenda), "BtnConfirma_Click", form, EventArgs.Empty);

                Assert.Contains("SÓ É POSSÍVEL FINALIZAR UMA VENDA DE ENTREGA POR VEZ.", dialogos.Ultimo);
            }
        }
    }
}
