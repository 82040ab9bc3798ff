namespace SelroVia._FormsProdutos._Compras
{
    partial class UcProdutoDemostrativoComprasProduto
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
            this.dgcCompras = new DevExpress.XtraGrid.GridControl();
            this.dgvCompras = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDataEmissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumNF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNomePessoa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCodEmpresa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValorUnitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalItem = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgcCompras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCompras)).BeginInit();
            this.SuspendLayout();
            // 
            // dgcCompras
            // 
            this.dgcCompras.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgcCompras.MainView = this.dgvCompras;
            this.dgcCompras.Name = "dgcCompras";
            this.dgcCompras.TabIndex = 0;
            // 
            // dgvCompras
            // 
            this.dgvCompras.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDataEmissao,
            this.colNumNF,
            this.colNomePessoa,
            this.colCodEmpresa,
            this.colQuantidade,
            this.colValorUnitario,
            this.colTotalItem});
            this.dgvCompras.GridControl = this.dgcCompras;
            this.dgvCompras.Name = "dgvCompras";
            this.dgvCompras.OptionsBehavior.Editable = false;
            // 
            // colDataEmissao
            // 
            this.colDataEmissao.Caption = "EMISSÃO";
            this.colDataEmissao.DisplayFormat.FormatString = "d";
            this.colDataEmissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDataEmissao.FieldName = "DataEmissao";
            this.colDataEmissao.Name = "colDataEmissao";
            this.colDataEmissao.Visible = true;
            this.colDataEmissao.VisibleIndex = 0;
            // 
            // colNumNF
            // 
            this.colNumNF.Caption = "N° NFe";
            this.colNumNF.FieldName = "NumNF";
            this.colNumNF.Name = "colNumNF";
            this.colNumNF.Visible = true;
            this.colNumNF.VisibleIndex = 1;
            // 
            // colNomePessoa
            // 
            this.colNomePessoa.Caption = "FORNECEDOR";
            this.colNomePessoa.FieldName = "NomePessoa";
            this.colNomePessoa.Name = "colNomePessoa";
            this.colNomePessoa.Visible = true;
            this.colNomePessoa.VisibleIndex = 2;
            // 
            // colCodEmpresa
            // 
            this.colCodEmpresa.Caption = "LOJA";
            this.colCodEmpresa.FieldName = "CodEmpresa";
            this.colCodEmpresa.Name = "colCodEmpresa";
            this.colCodEmpresa.Visible = true;
            this.colCodEmpresa.VisibleIndex = 3;
            // 
            // colQuantidade
            // 
            this.colQuantidade.Caption = "QTDE.";
            this.colQuantidade.DisplayFormat.FormatString = "N0";
            this.colQuantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQuantidade.FieldName = "Quantidade";
            this.colQuantidade.Name = "colQuantidade";
            this.colQuantidade.Visible = true;
            this.colQuantidade.VisibleIndex = 4;
            // 
            // colValorUnitario
            // 
            this.colValorUnitario.Caption = "V. UNITÁRIO";
            this.colValorUnitario.DisplayFormat.FormatString = "C2";
            this.colValorUnitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colValorUnitario.FieldName = "ValorUnitario";
            this.colValorUnitario.Name = "colValorUnitario";
            this.colValorUnitario.Visible = true;
            this.colValorUnitario.VisibleIndex = 5;
            // 
            // colTotalItem
            // 
            this.colTotalItem.Caption = "TOTAL";
            this.colTotalItem.DisplayFormat.FormatString = "C2";
            this.colTotalItem.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalItem.FieldName = "TotalItem";
            this.colTotalItem.Name = "colTotalItem";
            this.colTotalItem.Visible = true;
            this.colTotalItem.VisibleIndex = 6;
            // 
            // UcProdutoDemostrativoComprasProduto
            // 
            this.Controls.Add(this.dgcCompras);
            this.Name = "UcProdutoDemostrativoComprasProduto";
            this.Size = new System.Drawing.Size(150, 150);
            ((System.ComponentModel.ISupportInitialize)(this.dgcCompras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCompras)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl dgcCompras;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvCompras;
        private DevExpress.XtraGrid.Columns.GridColumn colDataEmissao;
        private DevExpress.XtraGrid.Columns.GridColumn colNumNF;
        private DevExpress.XtraGrid.Columns.GridColumn colNomePessoa;
        private DevExpress.XtraGrid.Columns.GridColumn colCodEmpresa;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantidade;
        private DevExpress.XtraGrid.Columns.GridColumn colValorUnitario;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalItem;
    }
}
