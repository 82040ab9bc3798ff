using System.Drawing;
using System.Windows.Forms;

namespace DalnoMex
{
    /// <summary>
    /// Asks where a fiscal-menu report goes. Retorno: 0 the fiscal printer, 1 a file, 2 the third output the
    /// caller names (the COTEPE electronic file); -1 when the operator gives up (Esc).
    /// </summary>
    public class FrmTipoSaidaMF : Form
    {
        private readonly RadioButton rbImpressora = new RadioButton { Text = "&Impressora", Location = new Point(15, 10), Size = new Size(380, 22), Checked = true };
        private readonly RadioButton rbArquivo = new RadioButton { Text = "&Arquivo", Location = new Point(15, 35), Size = new Size(380, 22) };
        private readonly RadioButton rbTipo2 = new RadioButton { Location = new Point(15, 60), Size = new Size(380, 36), Visible = false };

        public int Retorno { get; private set; } = -1;

        public FrmTipoSaidaMF() : this(null)
        {
        }

        public FrmTipoSaidaMF(string Tipo2)
        {
            Text = "SAÍDA DO RELATÓRIO";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(410, 135);
            if (!string.IsNullOrEmpty(Tipo2))
            {
                rbTipo2.Text = Tipo2;
                rbTipo2.Visible = true;
            }
            var ok = new Button { Text = "&Confirma", Location = new Point(240, 102) };
            var cancela = new Button { Text = "Canc&ela", Location = new Point(325, 102), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { rbImpressora, rbArquivo, rbTipo2, ok, cancela });
            AcceptButton = ok;
            CancelButton = cancela;
            ok.Click += (s, e) =>
            {
                Retorno = rbImpressora.Checked ? 0 : rbArquivo.Checked ? 1 : 2;
                DialogResult = DialogResult.OK;
            };
        }
    }
}
