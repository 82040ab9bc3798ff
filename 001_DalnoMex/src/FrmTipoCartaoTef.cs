using System.Drawing;
using System.Windows.Forms;

namespace DalnoMex
{
    /// <summary>
    /// Asks which kind of card payment to start on SiTef. Retorno is the SiTef function code of the choice
    /// (2 debit, 3 credit, 122 digital wallet / Pix) and the dialog ends with OK; Esc leaves Retorno at 0.
    /// </summary>
    public class FrmTipoCartaoTef : Form
    {
        public int Retorno { get; private set; }

        public FrmTipoCartaoTef()
        {
            Text = "TIPO DE CARTÃO";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(330, 90);
            KeyPreview = true;
            AdicionarOpcao("&1 - DÉBITO", 2, 10);
            AdicionarOpcao("&2 - CRÉDITO", 3, 115);
            AdicionarOpcao("&3 - CARTEIRA / PIX", 122, 220);
            var cancela = new Button { Text = "Canc&ela", Location = new Point(220, 60), Size = new Size(100, 25), DialogResult = DialogResult.Cancel };
            Controls.Add(cancela);
            CancelButton = cancela;
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1) Escolher(2);
                else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2) Escolher(3);
                else if (e.KeyCode == Keys.D3 || e.KeyCode == Keys.NumPad3) Escolher(122);
            };
        }

        private void AdicionarOpcao(string texto, int funcao, int x)
        {
            var botao = new Button { Text = texto, Location = new Point(x, 10), Size = new Size(100, 45) };
            botao.Click += (s, e) => Escolher(funcao);
            Controls.Add(botao);
        }

        private void Escolher(int funcao)
        {
            Retorno = funcao;
            DialogResult = DialogResult.OK;
        }
    }
}
