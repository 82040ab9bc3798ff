using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DalnoMex.Gerenciadores;

namespace DalnoMex
{
    /// <summary>
    /// Support window of a module ("PDV"): the program's version, this terminal and store, and how to reach
    /// the software house (_Terminal.DadosSH).
    /// </summary>
    public class FrmAbout : Form
    {
        public FrmAbout(string modulo)
        {
            Text = "SUPORTE - " + modulo;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 230);
            var sh = _Terminal.DadosSH;
            var info = new Label
            {
                Location = new Point(15, 15), Size = new Size(390, 170),
                Text = Application.ProductName + " - " + modulo + "\n" +
                       "Versão.: " + Assembly.GetExecutingAssembly().GetName().Version + "\n" +
                       "Terminal.: " + _Terminal.NumTerminal + "   Loja.: " + _Terminal.NumLoja + "\n\n" +
                       sh.RazSocial + "\n" +
                       "CNPJ.: " + sh.CNPJ + "\n" +
                       "Contato.: " + sh.Contato + "\n" +
                       "Telefone.: " + sh.Telefone + "\n" +
                       "E-mail.: " + sh.Email
            };
            var ok = new Button { Text = "&OK", Location = new Point(330, 195), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { info, ok });
            AcceptButton = ok;
            CancelButton = ok;
        }
    }
}
