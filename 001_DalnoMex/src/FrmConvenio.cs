using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DalnoMex.Gerenciadores;
using SelroVia._ClassesUtil;
using Soldaren.Comp.Classes.Config;

namespace DalnoMex
{
    /// <summary>
    /// Authorises a sale paid on an agreement (convênio) card: the operator gives the card (the member's
    /// code) and the number of instalments, the agreement service records the purchase of Valor for the
    /// pre-sale NumPrevenda (AnteDup keeps it from being recorded twice), and the slips it returns are
    /// queued to print with the coupon. Retorno tells whether it was authorised; RetNSU is the
    /// authorisation number.
    /// </summary>
    public class FrmConvenio : Form
    {
        private readonly TextBox txtCartao = new TextBox { Location = new Point(100, 42), Width = 160, MaxLength = 10 };
        private readonly NumericUpDown numParc = new NumericUpDown { Location = new Point(100, 72), Width = 60, Minimum = 1, Maximum = 99, Value = 1 };
        private readonly Label lblValor = new Label { Location = new Point(10, 12), AutoSize = true };

        public long NumPrevenda { get; set; }

        public decimal Valor { get; set; }

        public string AnteDup { get; set; }

        public bool Retorno { get; private set; }

        public long RetNSU { get; private set; }

        public FrmConvenio()
        {
            Text = "CONVÊNIO";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(350, 140);
            lblValor.Font = new Font(Font, FontStyle.Bold);
            var ok = new Button { Text = "&Confirma", Location = new Point(180, 105) };
            var cancela = new Button { Text = "Canc&ela", Location = new Point(265, 105), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[]
            {
                lblValor,
                new Label { Text = "Cartão", Location = new Point(10, 45), AutoSize = true }, txtCartao,
                new Label { Text = "Parcelas", Location = new Point(10, 75), AutoSize = true }, numParc, ok, cancela
            });
            AcceptButton = ok;
            CancelButton = cancela;
            ActiveControl = txtCartao;
            ok.Click += (s, e) => Autorizar();
            Load += (s, e) =>
            {
                lblValor.Text = "VALOR R$ " + Valor.ToString("N2");
                // The customer of the sale, when a member, is the likely card holder.
                var cliente = _Cliente.CliAtual;
                if (!string.IsNullOrEmpty(cliente.CodConvenio) && cliente.CodConvenio != "0")
                    txtCartao.Text = cliente.id.ToString();
            };
        }

        private void Autorizar()
        {
            if (!int.TryParse(txtCartao.Text.Trim(), out _))
            {
                Mbox.Show("CARTÃO INVÁLIDO.", MboxBtn.OK, MboxImg.Erro);
                txtCartao.Focus();
                return;
            }
            // On refusal the service's message was already shown; the operator may correct and retry.
            if (!_Convenio.RealizaTransacao(txtCartao.Text.Trim(), Valor, (int)numParc.Value, out List<string> comprovantes, NumPrevenda, out long nsu, AnteDup))
                return;
            foreach (var texto in comprovantes)
            {
                _ECF.GravaCupomVinculado(TipoCupom.Vinculado, texto, "CONVENIO", Valor);
                if (_Terminal.DuasViasConv)
                    _ECF.GravaCupomVinculado(TipoCupom.Vinculado, texto, "CONVENIO", Valor);
            }
            RetNSU = nsu;
            Retorno = true;
            DialogResult = DialogResult.OK;
        }
    }
}
