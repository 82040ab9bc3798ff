using System.Drawing;
using System.Windows.Forms;
using NFCe.Classes.Cupom;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    /// <summary>
    /// For a card payment taken on a stand-alone card machine (POS): asks the NSU printed on the machine's
    /// slip and the number of instalments. The caller reads NSU and numParcelas after OK.
    /// </summary>
    public class FrmParcelasCartao : Form
    {
        private readonly TextBox txtNsu = new TextBox { Location = new Point(100, 42), Width = 160, MaxLength = 20 };
        private readonly NumericUpDown numParc = new NumericUpDown { Location = new Point(100, 72), Width = 60, Minimum = 1, Maximum = 99, Value = 1 };

        public string NSU { get; private set; }

        public int numParcelas { get; private set; }

        public FrmParcelasCartao(FormaPagto formaPagto)
        {
            Text = "CARTÃO - POS";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(350, 140);
            var ok = new Button { Text = "&Confirma", Location = new Point(180, 105) };
            var cancela = new Button { Text = "Canc&ela", Location = new Point(265, 105), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[]
            {
                new Label { Text = formaPagto.Descricao + "  R$ " + formaPagto.Valor.ToString("N2"), Location = new Point(10, 12), AutoSize = true, Font = new Font(Font, FontStyle.Bold) },
                new Label { Text = "NSU", Location = new Point(10, 45), AutoSize = true }, txtNsu,
                new Label { Text = "Parcelas", Location = new Point(10, 75), AutoSize = true }, numParc, ok, cancela
            });
            AcceptButton = ok;
            CancelButton = cancela;
            ActiveControl = txtNsu;
            ok.Click += (s, e) =>
            {
                if (txtNsu.Text.Trim().Length == 0)
                {
                    Mbox.Show("INFORME O NSU DO COMPROVANTE DO CARTÃO.", MboxBtn.OK, MboxImg.Alerta);
                    txtNsu.Focus();
                    return;
                }
                NSU = txtNsu.Text.Trim();
                numParcelas = (int)numParc.Value;
                DialogResult = DialogResult.OK;
            };
        }
    }
}
