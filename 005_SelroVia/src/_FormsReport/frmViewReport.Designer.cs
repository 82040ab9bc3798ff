namespace SelroVia._FormsReport
{
    partial class frmViewReport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.gridRelatorio = new DevExpress.XtraGrid.GridControl();
            this.gridViewRelatorio = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNomeRelatorio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DgcConsulta = new DevExpress.XtraGrid.GridControl();
            this.gridViewConsulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnConsultarRptView = new DevExpress.XtraEditors.SimpleButton();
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
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.gridRelatorio);
            this.splitContainer.Panel2.Controls.Add(this.DgcConsulta);
            this.splitContainer.SplitterDistance = 220;
            // 
            // gridRelatorio
            // 
            this.gridRelatorio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRelatorio.MainView = this.gridViewRelatorio;
            this.gridRelatorio.Name = "gridRelatorio";
            // 
            // gridViewRelatorio
            // 
            this.gridViewRelatorio.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colNomeRelatorio });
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
            this.DgcConsulta.Dock = System.Windows.Forms.DockStyle.Fill;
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
            this.btnConsultarRptView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnConsultarRptView.Name = "btnConsultarRptView";
            this.btnConsultarRptView.Size = new System.Drawing.Size(800, 34);
            this.btnConsultarRptView.Text = "Consultar";
            this.btnConsultarRptView.Click += new System.EventHandler(this.btnConsultarRptView_Click);
            // 
            // frmViewReport
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.btnConsultarRptView);
            this.Name = "frmViewReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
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

        public DevExpress.XtraGrid.GridControl gridRelatorio;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRelatorio;
        private DevExpress.XtraGrid.Columns.GridColumn colNomeRelatorio;
        public DevExpress.XtraGrid.GridControl DgcConsulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewConsulta;
        public DevExpress.XtraEditors.SimpleButton btnConsultarRptView;
        private System.Windows.Forms.SplitContainer splitContainer;
    }
}
