using System;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors;

namespace DalnoMex
{
    /// <summary>
    /// Shows on screen a report made for the printer: the caller puts the text in Geral.obj.TextoImprimirTela
    /// before ShowDialog. The printer's tags (&lt;n&gt;, &lt;ce&gt;…) are left out of the view; Imprimir sends the
    /// text as it is to the printer as a management report.
    /// </summary>
    public partial class FrmImpressoes : XtraForm
    {
        public FrmImpressoes()
        {
            InitializeComponent();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            Geral.bema.GerarRelatoriosGerenciais(Geral.obj.TextoImprimirTela);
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
