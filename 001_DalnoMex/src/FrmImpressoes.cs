using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DalnoMex
{
    /// <summary>
    /// Shows on screen a report made for the printer: the caller puts the text in Geral.obj.TextoImprimirTela
    /// before ShowDialog. The printer's tags (&lt;n&gt;, &lt;ce&gt;…) are left out of the view; Imprimir sends the
    /// text as it is to the printer as a management report.
    /// </summary>
    public class FrmImpressoes : Form
    {
        private readonly TextBox txtRelatorio = new TextBox
        {
            Location = new Point(10, 10), Size = new Size(460, 400), Multiline = true, ReadOnly = true, WordWrap = false,
            ScrollBars = ScrollBars.Both, Font = new Font(FontFamily.GenericMonospace, 10f), BackColor = Color.White
        };

        public FrmImpressoes()
        {
            Text = "RELATÓRIO";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(480, 455);
            var imprimir = new Button { Text = "&Imprimir", Location = new Point(300, 420), Size = new Size(80, 25) };
            var sair = new Button { Text = "&Sair", Location = new Point(390, 420), Size = new Size(80, 25), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { txtRelatorio, imprimir, sair });
            CancelButton = sair;
            imprimir.Click += (s, e) => Geral.bema.GerarRelatoriosGerenciais(Geral.obj.TextoImprimirTela);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var texto = Geral.obj.TextoImprimirTela ?? string.Empty;
            txtRelatorio.Text = Regex.Replace(texto, "</?[a-zA-Z]{1,3}>", string.Empty).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            txtRelatorio.SelectionStart = 0;
        }
    }
}
