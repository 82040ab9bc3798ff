using System.Drawing;
using System.Windows.Forms;

namespace DalnoMex
{
    /// <summary>
    /// Asks the operator for one line of text (the reason of a cancellation, a card password…): the
    /// caller sets the question with SetarMensagem and reads Retorno, which is empty when the operator
    /// gives up (Esc).
    /// </summary>
    public class FrmInput : Form
    {
        private readonly Label lblMensagem = new Label { Location = new Point(10, 10), Size = new Size(400, 20) };
        private readonly TextBox txtValor = new TextBox { Location = new Point(10, 35), Width = 400 };

        public string Retorno { get; private set; } = string.Empty;

        public FrmInput()
        {
            Text = "INFORME";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 100);
            var ok = new Button { Text = "&Confirma", Location = new Point(250, 65) };
            var cancela = new Button { Text = "Canc&ela", Location = new Point(335, 65), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { lblMensagem, txtValor, ok, cancela });
            AcceptButton = ok;
            CancelButton = cancela;
            ok.Click += (s, e) =>
            {
                Retorno = txtValor.Text.Trim();
                DialogResult = DialogResult.OK;
            };
        }

        public void SetarMensagem(string mensagem)
        {
            lblMensagem.Text = mensagem;
        }
    }
}
