namespace SelroVia._FormsConvenio
{
    partial class FrmTrocaPontoBeneficio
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTrocaPontoBeneficio));
            this.panelEx5 = new DevComponents.DotNetBar.PanelEx();
            this.btnTrocarPonto = new DevExpress.XtraEditors.SimpleButton();
            this.lblTotpontos = new System.Windows.Forms.Label();
            this.lblCliente = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.panelEx14 = new DevComponents.DotNetBar.PanelEx();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.dgcBeneficioItem = new DevExpress.XtraGrid.GridControl();
            this.dgvBeneficioItem = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDescricaoItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQtdPontos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coloSelecao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Selecao = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colValor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelEx5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgcBeneficioItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBeneficioItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Selecao)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx5
            // 
            this.panelEx5.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx5.Controls.Add(this.btnTrocarPonto);
            this.panelEx5.Controls.Add(this.lblTotpontos);
            this.panelEx5.Controls.Add(this.lblCliente);
            this.panelEx5.Controls.Add(this.label21);
            this.panelEx5.Controls.Add(this.label33);
            this.panelEx5.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx5.Location = new System.Drawing.Point(0, 0);
            this.panelEx5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(1014, 80);
            this.panelEx5.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx5.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx5.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx5.Style.GradientAngle = 90;
            this.panelEx5.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx5.StyleMouseDown.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.panelEx5.StyleMouseDown.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.panelEx5.StyleMouseDown.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.panelEx5.StyleMouseDown.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.panelEx5.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx5.StyleMouseOver.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBackground;
            this.panelEx5.StyleMouseOver.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBackground2;
            this.panelEx5.StyleMouseOver.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBorder;
            this.panelEx5.StyleMouseOver.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotText;
            this.panelEx5.TabIndex = 315;
            // 
            // btnTrocarPonto
            // 
            this.btnTrocarPonto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTrocarPonto.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnTrocarPonto.Appearance.Options.UseBackColor = true;
            this.btnTrocarPonto.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnTrocarPonto.ImageOptions.Image")));
            this.btnTrocarPonto.Location = new System.Drawing.Point(841, 12);
            this.btnTrocarPonto.Name = "btnTrocarPonto";
            this.btnTrocarPonto.Size = new System.Drawing.Size(161, 61);
            this.btnTrocarPonto.TabIndex = 10021;
            this.btnTrocarPonto.Text = "TROCAR PONTOS";
            this.btnTrocarPonto.Click += new System.EventHandler(this.btnTrocarPonto_Click);
            // 
            // lblTotpontos
            // 
            this.lblTotpontos.AutoSize = true;
            this.lblTotpontos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotpontos.ForeColor = System.Drawing.Color.Red;
            this.lblTotpontos.Location = new System.Drawing.Point(694, 36);
            this.lblTotpontos.Name = "lblTotpontos";
            this.lblTotpontos.Size = new System.Drawing.Size(19, 20);
            this.lblTotpontos.TabIndex = 10020;
            this.lblTotpontos.Text = "0";
            // 
            // lblCliente
            // 
            this.lblCliente.AutoSize = true;
            this.lblCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCliente.ForeColor = System.Drawing.Color.Blue;
            this.lblCliente.Location = new System.Drawing.Point(76, 36);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Size = new System.Drawing.Size(0, 20);
            this.lblCliente.TabIndex = 10019;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(3, 36);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(68, 20);
            this.label21.TabIndex = 10018;
            this.label21.Text = "Cliente";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(518, 36);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(175, 20);
            this.label33.TabIndex = 1002;
            this.label33.Text = "Pontos Acumulados";
            // 
            // panelEx14
            // 
            this.panelEx14.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx14.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx14.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx14.Location = new System.Drawing.Point(0, 80);
            this.panelEx14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx14.Name = "panelEx14";
            this.panelEx14.Size = new System.Drawing.Size(1014, 30);
            this.panelEx14.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx14.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx14.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx14.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx14.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx14.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left;
            this.panelEx14.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx14.Style.GradientAngle = 90;
            this.panelEx14.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx14.StyleMouseDown.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.panelEx14.StyleMouseDown.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.panelEx14.StyleMouseDown.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.panelEx14.StyleMouseDown.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.panelEx14.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx14.StyleMouseOver.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBackground;
            this.panelEx14.StyleMouseOver.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBackground2;
            this.panelEx14.StyleMouseOver.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBorder;
            this.panelEx14.StyleMouseOver.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotText;
            this.panelEx14.TabIndex = 324;
            this.panelEx14.Text = "Produtos disponíveis para troca";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // dgcBeneficioItem
            // 
            this.dgcBeneficioItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgcBeneficioItem.Location = new System.Drawing.Point(0, 117);
            this.dgcBeneficioItem.MainView = this.dgvBeneficioItem;
            this.dgcBeneficioItem.Name = "dgcBeneficioItem";
            this.dgcBeneficioItem.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.Selecao});
            this.dgcBeneficioItem.Size = new System.Drawing.Size(1014, 532);
            this.dgcBeneficioItem.TabIndex = 10028;
            this.dgcBeneficioItem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvBeneficioItem});
            // 
            // dgvBeneficioItem
            // 
            this.dgvBeneficioItem.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDescricaoItem,
            this.colQtdPontos,
            this.colQuantidade,
            this.colTipo,
            this.colValor,
            this.coloSelecao});
            this.dgvBeneficioItem.GridControl = this.dgcBeneficioItem;
            this.dgvBeneficioItem.Name = "dgvBeneficioItem";
            this.dgvBeneficioItem.OptionsView.ShowGroupPanel = false;
            // 
            // colDescricaoItem
            // 
            this.colDescricaoItem.Caption = "DESCRICAO ITEM DE TROCA";
            this.colDescricaoItem.FieldName = "DescricaoItem";
            this.colDescricaoItem.MinWidth = 25;
            this.colDescricaoItem.Name = "colDescricaoItem";
            this.colDescricaoItem.OptionsColumn.AllowEdit = false;
            this.colDescricaoItem.Visible = true;
            this.colDescricaoItem.VisibleIndex = 0;
            this.colDescricaoItem.Width = 94;
            // 
            // colQtdPontos
            // 
            this.colQtdPontos.Caption = "TROCAR POR PONTOS";
            this.colQtdPontos.FieldName = "QtdPontos";
            this.colQtdPontos.MinWidth = 25;
            this.colQtdPontos.Name = "colQtdPontos";
            this.colQtdPontos.OptionsColumn.AllowEdit = false;
            this.colQtdPontos.Visible = true;
            this.colQtdPontos.VisibleIndex = 1;
            this.colQtdPontos.Width = 94;
            // 
            // colQuantidade
            // 
            this.colQuantidade.Caption = "gridColumn3";
            this.colQuantidade.FieldName = "Quantidade";
            this.colQuantidade.MinWidth = 25;
            this.colQuantidade.Name = "colQuantidade";
            this.colQuantidade.Width = 94;
            // 
            // colTipo
            // 
            this.colTipo.Caption = "TIPO BENEFICIO";
            this.colTipo.FieldName = "Tipo";
            this.colTipo.MinWidth = 25;
            this.colTipo.Name = "colTipo";
            this.colTipo.OptionsColumn.AllowEdit = false;
            this.colTipo.Visible = true;
            this.colTipo.VisibleIndex = 2;
            this.colTipo.Width = 94;
            // 
            // coloSelecao
            // 
            this.coloSelecao.Caption = "SELECAO";
            this.coloSelecao.ColumnEdit = this.Selecao;
            this.coloSelecao.FieldName = "Selecao";
            this.coloSelecao.MinWidth = 25;
            this.coloSelecao.Name = "coloSelecao";
            this.coloSelecao.Visible = true;
            this.coloSelecao.VisibleIndex = 4;
            this.coloSelecao.Width = 94;
            // 
            // Selecao
            // 
            this.Selecao.AutoHeight = false;
            this.Selecao.Name = "Selecao";
            // 
            // colValor
            // 
            this.colValor.Caption = "VALOR";
            this.colValor.FieldName = "Valor";
            this.colValor.MinWidth = 25;
            this.colValor.Name = "colValor";
            this.colValor.OptionsColumn.AllowEdit = false;
            this.colValor.Visible = true;
            this.colValor.VisibleIndex = 3;
            this.colValor.Width = 94;
            // 
            // FrmTrocaPontoBeneficio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 661);
            this.Controls.Add(this.dgcBeneficioItem);
            this.Controls.Add(this.panelEx14);
            this.Controls.Add(this.panelEx5);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmTrocaPontoBeneficio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Troca de pontos";
            this.Load += new System.EventHandler(this.FrmTrocaPontoBen_Load);
            this.panelEx5.ResumeLayout(false);
            this.panelEx5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgcBeneficioItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBeneficioItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Selecao)).EndInit();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.PanelEx panelEx5;
        private System.Windows.Forms.Label lblTotpontos;
        private System.Windows.Forms.Label lblCliente;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label33;
        public DevComponents.DotNetBar.PanelEx panelEx14;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraEditors.SimpleButton btnTrocarPonto;
        private DevExpress.XtraGrid.GridControl dgcBeneficioItem;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvBeneficioItem;
        private DevExpress.XtraGrid.Columns.GridColumn colDescricaoItem;
        private DevExpress.XtraGrid.Columns.GridColumn colQtdPontos;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantidade;
        private DevExpress.XtraGrid.Columns.GridColumn colTipo;
        private DevExpress.XtraGrid.Columns.GridColumn coloSelecao;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit Selecao;
        private DevExpress.XtraGrid.Columns.GridColumn colValor;
    }
}
