/*
 * Drives one mobile top-up on the till. Load fills the carrier list from the provider, and picking
 * a carrier binds its products to the value list. Recarregar checks the input, asks the operator
 * to confirm, then requests the top-up. It books the receipt into the main screen's sale and then
 * settles the transaction with ConfirmCanc. The static TelaRecargaAberta and Geral.EmProcesso are
 * shared with the rest of the program and are reset on every close.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DalnoMex;
using DevExpress.XtraEditors;
using Soldaren.Comp.Classes.Recarga;
using SelroVia._ClassesUtil;

namespace Soldaren.Comp.Forms.CAIXA
{
    /// <summary>
    /// The in-till mobile top-up (providers other than REDEFLEX): the operator picks the carrier and the
    /// value it sells and types the phone; the provider's receipt, headed by the store's name, goes into the
    /// open sale on the main screen (FrmPrincipal.CupomRecarga) and the top-up is then confirmed with the
    /// provider, or undone when the receipt could not be booked. TelaRecargaAberta is true while the screen
    /// is open, which keeps the shift from being closed.
    /// </summary>
    public partial class FrmRecargaCelular : XtraForm
    {
        public static bool TelaRecargaAberta { get; private set; }

        public string NomeEmpresa { get; set; }

        private readonly FrmPrincipal _principal;
        private readonly int _terminal;
        private readonly int _operador;
        private readonly Soldaren.Comp.Classes.Recarga.Recarga _rec = new Soldaren.Comp.Classes.Recarga.Recarga();

        public FrmRecargaCelular(FrmPrincipal principal, int terminal, int operador)
        {
            InitializeComponent();
            _principal = principal;
            _terminal = terminal;
            _operador = operador;
        }

        private void cmbValor_Format(object sender, ListControlConvertEventArgs e)
        {
            var produto = e.ListItem as cellcardProduto;
            // Only the shown text changes; SelectedItem stays the cellcardProduto. "C" formats
            // face in the current culture's currency.
            if (produto != null) e.Value = produto.nomeProduto + " - " + produto.face.ToString("C");
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmbOperadora_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no carrier chosen the value list gets null and empties, so Recarregar finds no
            // product.
            cmbValor.DataSource = (cmbOperadora.SelectedItem as cellcardOperadora)?.produto;
        }

        private void btnRecarregar_Click(object sender, EventArgs e)
        {
            Recarregar();
        }

        private void FrmRecargaCelular_Load(object sender, EventArgs e)
        {
            // The flag is set before the query, so it stays true even when the lookup fails, until
            // FormClosed clears it.
            TelaRecargaAberta = true;
            try
            {
                cmbOperadora.DataSource = _rec.ConsultaOperadoras();
            }
            catch (Exception ex)
            {
                Mbox.Show("Não foi possível consultar as operadoras de recarga - " + ex.Message, MboxBtn.Ok, MboxImg.Erro);
            }
        }

        private void FrmRecargaCelular_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This runs on every close, whether a top-up was made or not.
            TelaRecargaAberta = false;
            Geral.EmProcesso = false;
            _principal.FechouTelaCarga(0);
        }

        private void Recarregar()
        {
            var operadora = cmbOperadora.SelectedItem as cellcardOperadora;
            var produto = cmbValor.SelectedItem as cellcardProduto;
            var ddd = txtDDD.Text.Trim();
            var fone = txtFone.Text.Trim();
            // A DDD of "11" with a phone of "987654321" passes. A DDD of "1a" fails the digit
            // check, and so does a 7-digit phone; the phone has no upper length.
            if (operadora == null || produto == null || ddd.Length != 2 || fone.Length < 8 || !(ddd + fone).All(char.IsDigit))
            {
                Mbox.Show("Informe a operadora, o valor, o DDD e o número do celular.", MboxBtn.Ok, MboxImg.Alerta);
                return;
            }
            if (Mbox.Show("Confirma a recarga " + operadora.nome + " de " + produto.face.ToString("C") + " para (" + ddd + ") " + fone + "?",
                          MboxBtn.SimNao, MboxImg.Pergunta) != DialogResult.Yes)
                return;

            cellcardRecarga recarga;
            try
            {
                // Nothing has been confirmed or undone yet, so an exception here needs no
                // ConfirmCanc.
                recarga = _rec.Recarregar(_terminal, _operador, operadora.nome, produto.nomeProduto, ddd, fone, produto.face);
            }
            catch (Exception ex)
            {
                Mbox.Show("Erro na comunicação com a operadora de recarga - " + ex.Message, MboxBtn.Ok, MboxImg.Erro);
                return;
            }
            // codigoTransacao 0 is the provider refusing the top-up; its reason comes in mensagem.
            if (recarga == null || recarga.codigoTransacao == 0)
            {
                // When recarga is null, the provider's reason is empty and only the fixed text
                // shows.
                Mbox.Show("Recarga não realizada. " + recarga?.mensagem, MboxBtn.Ok, MboxImg.Erro);
                return;
            }

            try
            {
                // The store's name goes before the provider's receipt wrapped in the bold and
                // centre tags the printing code reads.
                _principal.CupomRecarga("<n><ce>" + NomeEmpresa + "</ce></n>" + Environment.NewLine + recarga.comprovante, produto.face);
            }
            catch (Exception ex)
            {
                // The second argument 1 undoes the top-up, so none remains without its receipt in
                // the sale.
                _rec.ConfirmCanc(recarga.codigoTransacao.ToString(), 1);
                Mbox.Show("Recarga desfeita: o comprovante não foi lançado - " + ex.Message, MboxBtn.Ok, MboxImg.Erro);
                return;
            }
            // The argument 0 confirms, and only after the receipt was booked. The carrier and
            // value stay selected for the next phone.
            _rec.ConfirmCanc(recarga.codigoTransacao.ToString(), 0);
            txtFone.Clear();
            txtDDD.Focus();
        }
    }
}
