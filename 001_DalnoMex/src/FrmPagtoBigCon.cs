using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PBM.Serializadas;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    /// <summary>
    /// Payment of a PBM pre-sale whose authoriser offers payment options (_Source, tFormaPagto items): shows
    /// the authorised total (Total) and the part the agreement may pay (TotAut), and lets the operator pick
    /// the option and the amount the agreement pays. CodFP is the option's code, or -1 when the operator
    /// gives up; TotalConv is the agreement amount, from 0 to Total.
    /// </summary>
    public class FrmPagtoBigCon : Form
    {
        private readonly ListBox lstFormas = new ListBox { Location = new Point(10, 30), Size = new Size(330, 110) };
        private readonly Label lblTotal = new Label { Location = new Point(10, 150), AutoSize = true };
        private readonly NumericUpDown numConv = new NumericUpDown { Location = new Point(160, 175), Width = 120, DecimalPlaces = 2 };

        public decimal Total { get; set; }

        public decimal TotAut { get; set; }

        public List<object> _Source { get; set; }

        public int CodFP { get; private set; } = -1;

        public decimal TotalConv { get; private set; }

        public FrmPagtoBigCon()
        {
            Text = "PBM - FORMA DE PAGAMENTO";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(350, 245);
            var ok = new Button { Text = "&Confirma", Location = new Point(180, 210) };
            var cancela = new Button { Text = "Canc&ela", Location = new Point(265, 210), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Formas de pagamento do PBM", Location = new Point(10, 10), AutoSize = true }, lstFormas, lblTotal,
                new Label { Text = "Valor do convênio", Location = new Point(10, 178), AutoSize = true }, numConv, ok, cancela
            });
            AcceptButton = ok;
            CancelButton = cancela;
            ok.Click += (s, e) => Confirmar();
            Load += (s, e) =>
            {
                lstFormas.DataSource = _Source;
                lblTotal.Text = "TOTAL AUTORIZADO R$ " + Total.ToString("N2");
                numConv.Maximum = Total;
                numConv.Value = TotAut > Total ? Total : TotAut < 0 ? 0 : TotAut;
                ActiveControl = lstFormas;
            };
        }

        private void Confirmar()
        {
            var forma = lstFormas.SelectedItem as tFormaPagto;
            if (forma == null)
            {
                Mbox.Show("SELECIONE UMA FORMA DE PAGAMENTO.", MboxBtn.OK, MboxImg.Alerta);
                return;
            }
            CodFP = forma.CODIGO;
            TotalConv = numConv.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
