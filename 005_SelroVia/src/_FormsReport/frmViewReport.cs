using System;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using SelroVia._ClassesUtil;

namespace SelroVia._FormsReport
{
    /// <summary>
    /// Prints a stored report (a ReportView of gridRelatorio, the focused one) over the data shown in
    /// DgcConsulta: Imprimir sends it to a printer, btnConsultarRptView shows it on screen.
    /// </summary>
    public partial class frmViewReport : XtraForm
    {
        public frmViewReport()
        {
            InitializeComponent();
        }

        /// <summary>Prints the report on the printer named.</summary>
        public void Imprimir(string impressora)
        {
            using (var ferramenta = Ferramenta())
                ferramenta?.Print(impressora);
        }

        /// <summary>Shows the report in a preview, or prints it on the default printer.</summary>
        public void Imprimir(bool visualizar)
        {
            using (var ferramenta = Ferramenta())
            {
                if (ferramenta == null)
                    return;
                if (visualizar)
                    ferramenta.ShowPreviewDialog();
                else
                    ferramenta.Print();
            }
        }

        /// <summary>The focused report, its layout loaded, over DgcConsulta's data; null when none is chosen.</summary>
        private ReportPrintTool Ferramenta()
        {
            var reportView = gridViewRelatorio.GetRow(gridViewRelatorio.FocusedRowHandle) as ReportView;
            if (reportView?.Layout == null)
            {
                Mbox.Show("Nenhum relatório selecionado.", MboxBtn.OK, MboxImg.Alerta);
                return null;
            }
            var relatorio = new XtraReport();
            using (var layout = new MemoryStream(reportView.Layout))
                relatorio.LoadLayout(layout);
            relatorio.DataSource = DgcConsulta.DataSource;
            return new ReportPrintTool(relatorio);
        }

        private void btnConsultarRptView_Click(object sender, EventArgs e)
        {
            Imprimir(true);
        }
    }
}
