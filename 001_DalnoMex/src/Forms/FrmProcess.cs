using System.Drawing;
using System.Windows.Forms;

namespace DalnoMex.Forms
{
    /// <summary>
    /// Progress window of a SEFAZ process (NFC-e cancellation, number voiding, protocol query): the caller
    /// sets the title, writes each step into txtMsg and enables btnSair when the operator may close it.
    /// </summary>
    public class FrmProcess : Form
    {
        public Label lblTituloFrm = new Label
        {
            Location = new Point(10, 10), Size = new Size(660, 24), Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold)
        };

        public TextBox txtMsg = new TextBox
        {
            Location = new Point(10, 40), Size = new Size(660, 330), Multiline = true, ReadOnly = true,
            ScrollBars = ScrollBars.Vertical, Font = new Font(FontFamily.GenericMonospace, 9f), BackColor = Color.White
        };

        public Button btnSair = new Button { Text = "&Sair", Location = new Point(590, 378), Size = new Size(80, 25), Enabled = false };

        public FrmProcess()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(680, 412);
            Controls.AddRange(new Control[] { lblTituloFrm, txtMsg, btnSair });
            btnSair.Click += (s, e) => Close();
        }
    }
}
