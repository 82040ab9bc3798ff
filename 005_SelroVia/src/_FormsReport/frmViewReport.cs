using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using SelroVia._ClassesUtil;

namespace SelroVia._FormsReport
{
    /// <summary>
    /// Prints a stored report (a ReportView of gridRelatorio, the focused one) over the data shown in
    /// DgcConsulta: Imprimir sends it to a printer, btnConsultarRptView shows it on screen.
    /// </summary>
    public class frmViewReport : XtraForm
    {
        public GridControl gridRelatorio;
        private GridView gridViewRelatorio;
        private GridColumn colNomeRelatorio;
        public GridControl DgcConsulta;
        private GridView gridViewConsulta;
        public SimpleButton btnConsultarRptView;
        private SplitContainer splitContainer;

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

        private void InitializeComponent()
        {
            this.splitContainer = new SplitContainer();
            this.gridRelatorio = new GridControl();
            this.gridViewRelatorio = new GridView();
            this.colNomeRelatorio = new GridColumn();
            this.DgcConsulta = new GridControl();
            this.gridViewConsulta = new GridView();
            this.btnConsultarRptView = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridRelatorio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRelatorio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgcConsulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewConsulta)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.gridRelatorio);
            this.splitContainer.Panel2.Controls.Add(this.DgcConsulta);
            this.splitContainer.SplitterDistance = 220;
            // 
            // gridRelatorio
            // 
            this.gridRelatorio.Dock = DockStyle.Fill;
            this.gridRelatorio.MainView = this.gridViewRelatorio;
            this.gridRelatorio.Name = "gridRelatorio";
            // 
            // gridViewRelatorio
            // 
            this.gridViewRelatorio.Columns.AddRange(new GridColumn[] { this.colNomeRelatorio });
            this.gridViewRelatorio.GridControl = this.gridRelatorio;
            this.gridViewRelatorio.Name = "gridViewRelatorio";
            this.gridViewRelatorio.OptionsBehavior.Editable = false;
            this.gridViewRelatorio.OptionsView.ShowGroupPanel = false;
            // 
            // colNomeRelatorio
            // 
            this.colNomeRelatorio.Caption = "Relatório";
            this.colNomeRelatorio.FieldName = "NomeRelatorio";
            this.colNomeRelatorio.Name = "colNomeRelatorio";
            this.colNomeRelatorio.Visible = true;
            this.colNomeRelatorio.VisibleIndex = 0;
            // 
            // DgcConsulta
            // 
            this.DgcConsulta.Dock = DockStyle.Fill;
            this.DgcConsulta.MainView = this.gridViewConsulta;
            this.DgcConsulta.Name = "DgcConsulta";
            // 
            // gridViewConsulta
            // 
            this.gridViewConsulta.GridControl = this.DgcConsulta;
            this.gridViewConsulta.Name = "gridViewConsulta";
            this.gridViewConsulta.OptionsBehavior.Editable = false;
            this.gridViewConsulta.OptionsView.ShowGroupPanel = false;
            // 
            // btnConsultarRptView
            // 
            this.btnConsultarRptView.Dock = DockStyle.Bottom;
            this.btnConsultarRptView.Name = "btnConsultarRptView";
            this.btnConsultarRptView.Size = new Size(800, 34);
            this.btnConsultarRptView.Text = "Consultar";
            this.btnConsultarRptView.Click += new EventHandler(this.btnConsultarRptView_Click);
            // 
            // frmViewReport
            // 
            this.ClientSize = new Size(800, 500);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.btnConsultarRptView);
            this.Name = "frmViewReport";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Relatórios";
            ((System.ComponentModel.ISupportInitialize)(this.gridRelatorio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRelatorio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgcConsulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewConsulta)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
