namespace DalnoMex
{
	partial class FrmAddItens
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
			DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
			DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddItens));
			this.colPrecoPromocao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPrecoVenda = new DevExpress.XtraGrid.Columns.GridColumn();
			this.dgcItensVenda = new DevExpress.XtraGrid.GridControl();
			this.prodAutorizacaoBindingSource = new System.Windows.Forms.BindingSource();
			this.dgvItens = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colCodigo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDescricao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colQuantidade = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colValorLiq = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colValorSubs = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.lueVendedores = new DevExpress.XtraEditors.LookUpEdit();
			this.txtTotalVenda = new DevExpress.XtraEditors.TextEdit();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.txtCodVendedor = new DevExpress.XtraEditors.TextEdit();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.txtCodCliente = new DevExpress.XtraEditors.TextEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.txtNomeCliente = new DevExpress.XtraEditors.TextEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.txtNumPrevenda = new DevExpress.XtraEditors.TextEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.btnGravar = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
			this.produtoGeral2BindingSource = new System.Windows.Forms.BindingSource();
			this.btnAdicionarProduto = new DevExpress.XtraEditors.SimpleButton();
			this.txtPesquisaProdutos = new DevExpress.XtraEditors.SearchLookUpEdit();
			this.produtoGeralBindingSource = new System.Windows.Forms.BindingSource();
			this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colCodProd = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCodBarra = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDescricaoProd = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colEstoque = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lblTipoPromocao = new DevExpress.XtraEditors.LabelControl();
			this.cmbPromocao = new DevExpress.XtraEditors.ComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.dgcItensVenda)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.prodAutorizacaoBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvItens)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lueVendedores.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalVenda.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCodVendedor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCodCliente.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNomeCliente.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumPrevenda.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.produtoGeral2BindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPesquisaProdutos.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.produtoGeralBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPromocao.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// colPrecoPromocao
			// 
			this.colPrecoPromocao.Caption = "PrecoPromo";
			this.colPrecoPromocao.FieldName = "BProdPreco.PrecoPromocao";
			this.colPrecoPromocao.Name = "colPrecoPromocao";
			// 
			// colPrecoVenda
			// 
			this.colPrecoVenda.Caption = "Preço Venda";
			this.colPrecoVenda.DisplayFormat.FormatString = "C2";
			this.colPrecoVenda.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colPrecoVenda.FieldName = "BProdPreco.PrecoVenda";
			this.colPrecoVenda.Name = "colPrecoVenda";
			this.colPrecoVenda.Visible = true;
			this.colPrecoVenda.VisibleIndex = 4;
			// 
			// dgcItensVenda
			// 
			this.dgcItensVenda.DataSource = this.prodAutorizacaoBindingSource;
			this.dgcItensVenda.Location = new System.Drawing.Point(12, 215);
			this.dgcItensVenda.MainView = this.dgvItens;
			this.dgcItensVenda.Name = "dgcItensVenda";
			this.dgcItensVenda.Size = new System.Drawing.Size(717, 313);
			this.dgcItensVenda.TabIndex = 0;
			this.dgcItensVenda.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.dgvItens});
			// 
			// prodAutorizacaoBindingSource
			// 
			this.prodAutorizacaoBindingSource.DataSource = typeof(DalnoMex.ApiWsPbmCaixa.ProdAutorizacao);
			// 
			// dgvItens
			// 
			this.dgvItens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colCodigo,
			this.colDescricao,
			this.colQuantidade,
			this.colValorLiq,
			this.colValorSubs,
			this.colTotal});
			this.dgvItens.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
			this.dgvItens.GridControl = this.dgcItensVenda;
			this.dgvItens.Name = "dgvItens";
			this.dgvItens.OptionsBehavior.Editable = false;
			this.dgvItens.OptionsView.ShowFooter = true;
			// 
			// colCodigo
			// 
			this.colCodigo.Caption = "Cód. Produto";
			this.colCodigo.FieldName = "Codigo";
			this.colCodigo.Name = "colCodigo";
			this.colCodigo.Visible = true;
			this.colCodigo.VisibleIndex = 0;
			// 
			// colDescricao
			// 
			this.colDescricao.Caption = "Descrição";
			this.colDescricao.FieldName = "Descricao";
			this.colDescricao.Name = "colDescricao";
			this.colDescricao.Visible = true;
			this.colDescricao.VisibleIndex = 1;
			// 
			// colQuantidade
			// 
			this.colQuantidade.FieldName = "Quantidade";
			this.colQuantidade.Name = "colQuantidade";
			this.colQuantidade.Visible = true;
			this.colQuantidade.VisibleIndex = 2;
			// 
			// colValorLiq
			// 
			this.colValorLiq.Caption = "Valor";
			this.colValorLiq.DisplayFormat.FormatString = "C2";
			this.colValorLiq.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colValorLiq.FieldName = "ValorLiq";
			this.colValorLiq.Name = "colValorLiq";
			this.colValorLiq.Visible = true;
			this.colValorLiq.VisibleIndex = 3;
			// 
			// colValorSubs
			// 
			this.colValorSubs.Caption = "Desconto";
			this.colValorSubs.DisplayFormat.FormatString = "C2";
			this.colValorSubs.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colValorSubs.FieldName = "ValorSubs";
			this.colValorSubs.Name = "colValorSubs";
			this.colValorSubs.Visible = true;
			this.colValorSubs.VisibleIndex = 4;
			// 
			// colTotal
			// 
			this.colTotal.Caption = "Total";
			this.colTotal.DisplayFormat.FormatString = "C2";
			this.colTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colTotal.FieldName = "Total";
			this.colTotal.Name = "colTotal";
			this.colTotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "TOTAL = {0:C2}")});
			this.colTotal.Visible = true;
			this.colTotal.VisibleIndex = 5;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(12, 143);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(109, 13);
			this.labelControl1.TabIndex = 2;
			this.labelControl1.Text = "PESQUISAR PRODUTO";
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.lueVendedores);
			this.groupControl1.Controls.Add(this.txtTotalVenda);
			this.groupControl1.Controls.Add(this.labelControl7);
			this.groupControl1.Controls.Add(this.txtCodVendedor);
			this.groupControl1.Controls.Add(this.labelControl5);
			this.groupControl1.Controls.Add(this.labelControl6);
			this.groupControl1.Controls.Add(this.txtCodCliente);
			this.groupControl1.Controls.Add(this.labelControl4);
			this.groupControl1.Controls.Add(this.txtNomeCliente);
			this.groupControl1.Controls.Add(this.labelControl3);
			this.groupControl1.Controls.Add(this.txtNumPrevenda);
			this.groupControl1.Controls.Add(this.labelControl2);
			this.groupControl1.Location = new System.Drawing.Point(12, 12);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(516, 125);
			this.groupControl1.TabIndex = 4;
			this.groupControl1.Text = "INFORMAÇÕES VENDA";
			// 
			// lueVendedores
			// 
			this.lueVendedores.EditValue = "";
			this.lueVendedores.Location = new System.Drawing.Point(89, 98);
			this.lueVendedores.Name = "lueVendedores";
			this.lueVendedores.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lueVendedores.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CodVendedor", "COD. VENDEDOR"),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NomeVendedor", "NOME VENDEDOR")});
			this.lueVendedores.Properties.DisplayMember = "NomeVendedor";
			this.lueVendedores.Properties.NullText = "";
			this.lueVendedores.Properties.ValueMember = "CodVendedor";
			this.lueVendedores.Size = new System.Drawing.Size(238, 20);
			this.lueVendedores.TabIndex = 17;
			this.lueVendedores.EditValueChanged += new System.EventHandler(this.lueVendedores_EditValueChanged);
			// 
			// txtTotalVenda
			// 
			this.txtTotalVenda.Enabled = false;
			this.txtTotalVenda.Location = new System.Drawing.Point(333, 98);
			this.txtTotalVenda.Name = "txtTotalVenda";
			this.txtTotalVenda.Properties.Mask.EditMask = "c2";
			this.txtTotalVenda.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.txtTotalVenda.Size = new System.Drawing.Size(178, 20);
			this.txtTotalVenda.TabIndex = 16;
			// 
			// labelControl7
			// 
			this.labelControl7.Location = new System.Drawing.Point(333, 78);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(57, 13);
			this.labelControl7.TabIndex = 15;
			this.labelControl7.Text = "Total venda";
			// 
			// txtCodVendedor
			// 
			this.txtCodVendedor.Location = new System.Drawing.Point(5, 98);
			this.txtCodVendedor.Name = "txtCodVendedor";
			this.txtCodVendedor.Size = new System.Drawing.Size(78, 20);
			this.txtCodVendedor.TabIndex = 14;
			this.txtCodVendedor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodVendedor_KeyDown);
			this.txtCodVendedor.Leave += new System.EventHandler(this.txtCodVendedor_Leave);
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(5, 78);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(72, 13);
			this.labelControl5.TabIndex = 13;
			this.labelControl5.Text = "Cód. Vendedor";
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(89, 78);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(76, 13);
			this.labelControl6.TabIndex = 11;
			this.labelControl6.Text = "Nome Vendedor";
			// 
			// txtCodCliente
			// 
			this.txtCodCliente.Enabled = false;
			this.txtCodCliente.Location = new System.Drawing.Point(89, 51);
			this.txtCodCliente.Name = "txtCodCliente";
			this.txtCodCliente.Size = new System.Drawing.Size(78, 20);
			this.txtCodCliente.TabIndex = 10;
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(89, 32);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(56, 13);
			this.labelControl4.TabIndex = 9;
			this.labelControl4.Text = "Cód.Cliente";
			// 
			// txtNomeCliente
			// 
			this.txtNomeCliente.Enabled = false;
			this.txtNomeCliente.Location = new System.Drawing.Point(173, 51);
			this.txtNomeCliente.Name = "txtNomeCliente";
			this.txtNomeCliente.Size = new System.Drawing.Size(338, 20);
			this.txtNomeCliente.TabIndex = 8;
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(173, 32);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(63, 13);
			this.labelControl3.TabIndex = 7;
			this.labelControl3.Text = "Nome Cliente";
			// 
			// txtNumPrevenda
			// 
			this.txtNumPrevenda.Enabled = false;
			this.txtNumPrevenda.Location = new System.Drawing.Point(5, 51);
			this.txtNumPrevenda.Name = "txtNumPrevenda";
			this.txtNumPrevenda.Size = new System.Drawing.Size(78, 20);
			this.txtNumPrevenda.TabIndex = 6;
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(5, 32);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(65, 13);
			this.labelControl2.TabIndex = 5;
			this.labelControl2.Text = "Nº Pré-venda";
			// 
			// btnGravar
			// 
			this.btnGravar.ImageOptions.Image = global::DalnoMex.Properties.Resources.apply_16x16;
			this.btnGravar.Location = new System.Drawing.Point(573, 534);
			this.btnGravar.Name = "btnGravar";
			this.btnGravar.Size = new System.Drawing.Size(75, 22);
			this.btnGravar.TabIndex = 5;
			this.btnGravar.Text = "Gravar";
			this.btnGravar.ToolTip = "(F2) GRAVAR";
			this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
			// 
			// btnCancelar
			// 
			this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancelar.ImageOptions.Image = global::DalnoMex.Properties.Resources.cancel_16x16;
			this.btnCancelar.Location = new System.Drawing.Point(654, 534);
			this.btnCancelar.Name = "btnCancelar";
			this.btnCancelar.Size = new System.Drawing.Size(75, 22);
			this.btnCancelar.TabIndex = 6;
			this.btnCancelar.Text = "Cancelar";
			this.btnCancelar.ToolTip = "(ESC) CANCELAR";
			// 
			// produtoGeral2BindingSource
			// 
			this.produtoGeral2BindingSource.DataSource = typeof(Soldaren.Comp.Classes.Produtos.ProdutoGeral2);
			// 
			// btnAdicionarProduto
			// 
			this.btnAdicionarProduto.ImageOptions.Image = global::DalnoMex.Properties.Resources.add_16x16;
			this.btnAdicionarProduto.Location = new System.Drawing.Point(453, 161);
			this.btnAdicionarProduto.Name = "btnAdicionarProduto";
			this.btnAdicionarProduto.Size = new System.Drawing.Size(75, 22);
			this.btnAdicionarProduto.TabIndex = 7;
			this.btnAdicionarProduto.Text = "Adicionar";
			this.btnAdicionarProduto.Click += new System.EventHandler(this.btnAdicionarProduto_Click);
			// 
			// txtPesquisaProdutos
			// 
			this.txtPesquisaProdutos.EditValue = "";
			this.txtPesquisaProdutos.Location = new System.Drawing.Point(12, 162);
			this.txtPesquisaProdutos.Name = "txtPesquisaProdutos";
			this.txtPesquisaProdutos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtPesquisaProdutos.Properties.DataSource = this.produtoGeralBindingSource;
			this.txtPesquisaProdutos.Properties.DisplayMember = "DescricaoProduto";
			this.txtPesquisaProdutos.Properties.PopupView = this.searchLookUpEdit1View;
			this.txtPesquisaProdutos.Properties.ValueMember = "BProduto.CodProduto";
			this.txtPesquisaProdutos.Size = new System.Drawing.Size(435, 20);
			this.txtPesquisaProdutos.TabIndex = 8;
			this.txtPesquisaProdutos.Popup += new System.EventHandler(this.txtPesquisaProdutos_Popup);
			this.txtPesquisaProdutos.EditValueChanged += new System.EventHandler(this.txtPesquisaProdutos_EditValueChanged);
			this.txtPesquisaProdutos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPesquisaProdutos_KeyDown);
			// 
			// produtoGeralBindingSource
			// 
			this.produtoGeralBindingSource.DataSource = typeof(Soldaren.Comp.Classes.Produtos.ProdutoGeral);
			// 
			// searchLookUpEdit1View
			// 
			this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colCodProd,
			this.colCodBarra,
			this.colDescricaoProd,
			this.colEstoque,
			this.colPrecoVenda,
			this.colPrecoPromocao});
			this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
			gridFormatRule1.ApplyToRow = true;
			gridFormatRule1.Column = this.colPrecoPromocao;
			gridFormatRule1.ColumnApplyTo = this.colPrecoVenda;
			gridFormatRule1.Name = "regraPromocao";
			formatConditionRuleExpression1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			formatConditionRuleExpression1.Appearance.Options.UseBackColor = true;
			formatConditionRuleExpression1.Expression = "[BProdPreco.PrecoPromocao] <> 0";
			gridFormatRule1.Rule = formatConditionRuleExpression1;
			this.searchLookUpEdit1View.FormatRules.Add(gridFormatRule1);
			this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
			this.searchLookUpEdit1View.OptionsEditForm.PopupEditFormWidth = 200;
			this.searchLookUpEdit1View.OptionsFind.Condition = DevExpress.Data.Filtering.FilterCondition.StartsWith;
			this.searchLookUpEdit1View.OptionsFind.FindDelay = 500;
			this.searchLookUpEdit1View.OptionsFind.FindFilterColumns = "BProduto.CodProduto;DescricaoProduto;BProduto.CodBarra";
			this.searchLookUpEdit1View.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
			this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.searchLookUpEdit1View.OptionsView.BestFitMode = DevExpress.XtraGrid.Views.Grid.GridBestFitMode.Full;
			this.searchLookUpEdit1View.OptionsView.ShowFooter = true;
			this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
			// 
			// colCodProd
			// 
			this.colCodProd.Caption = "Cód. Produto";
			this.colCodProd.FieldName = "BProduto.CodProduto";
			this.colCodProd.Name = "colCodProd";
			this.colCodProd.Visible = true;
			this.colCodProd.VisibleIndex = 0;
			// 
			// colCodBarra
			// 
			this.colCodBarra.Caption = "Cód. Barra";
			this.colCodBarra.FieldName = "BProduto.CodBarra";
			this.colCodBarra.Name = "colCodBarra";
			this.colCodBarra.Visible = true;
			this.colCodBarra.VisibleIndex = 1;
			// 
			// colDescricaoProd
			// 
			this.colDescricaoProd.Caption = "Descrição Produto";
			this.colDescricaoProd.FieldName = "DescricaoProduto";
			this.colDescricaoProd.Name = "colDescricaoProd";
			this.colDescricaoProd.Visible = true;
			this.colDescricaoProd.VisibleIndex = 2;
			// 
			// colEstoque
			// 
			this.colEstoque.Caption = "Estoque";
			this.colEstoque.FieldName = "EstAnt";
			this.colEstoque.Name = "colEstoque";
			this.colEstoque.Visible = true;
			this.colEstoque.VisibleIndex = 3;
			// 
			// lblTipoPromocao
			// 
			this.lblTipoPromocao.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.lblTipoPromocao.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTipoPromocao.Appearance.Options.UseBackColor = true;
			this.lblTipoPromocao.Appearance.Options.UseFont = true;
			this.lblTipoPromocao.Location = new System.Drawing.Point(12, 192);
			this.lblTipoPromocao.Name = "lblTipoPromocao";
			this.lblTipoPromocao.Size = new System.Drawing.Size(59, 13);
			this.lblTipoPromocao.TabIndex = 9;
			this.lblTipoPromocao.Text = "PROMOÇÃO";
			// 
			// cmbPromocao
			// 
			this.cmbPromocao.Location = new System.Drawing.Point(77, 189);
			this.cmbPromocao.Name = "cmbPromocao";
			this.cmbPromocao.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.cmbPromocao.Properties.Appearance.Options.UseBackColor = true;
			this.cmbPromocao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbPromocao.Size = new System.Drawing.Size(102, 20);
			this.cmbPromocao.TabIndex = 10;
			// 
			// FrmAddItens
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancelar;
			this.ClientSize = new System.Drawing.Size(741, 568);
			this.Controls.Add(this.cmbPromocao);
			this.Controls.Add(this.lblTipoPromocao);
			this.Controls.Add(this.txtPesquisaProdutos);
			this.Controls.Add(this.btnAdicionarProduto);
			this.Controls.Add(this.btnCancelar);
			this.Controls.Add(this.btnGravar);
			this.Controls.Add(this.groupControl1);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.dgcItensVenda);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddItens";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ADICIONAR ITENS";
			this.Load += new System.EventHandler(this.FrmAddItens_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgcItensVenda)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.prodAutorizacaoBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvItens)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lueVendedores.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalVenda.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCodVendedor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCodCliente.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNomeCliente.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumPrevenda.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.produtoGeral2BindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPesquisaProdutos.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.produtoGeralBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPromocao.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DevExpress.XtraGrid.GridControl dgcItensVenda;
		private DevExpress.XtraGrid.Views.Grid.GridView dgvItens;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.TextEdit txtTotalVenda;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.TextEdit txtCodVendedor;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.TextEdit txtCodCliente;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.TextEdit txtNomeCliente;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.TextEdit txtNumPrevenda;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.SimpleButton btnGravar;
		private DevExpress.XtraEditors.SimpleButton btnCancelar;
		private System.Windows.Forms.BindingSource produtoGeral2BindingSource;
		private System.Windows.Forms.BindingSource prodAutorizacaoBindingSource;
		private DevExpress.XtraGrid.Columns.GridColumn colCodigo;
		private DevExpress.XtraGrid.Columns.GridColumn colDescricao;
		private DevExpress.XtraGrid.Columns.GridColumn colQuantidade;
		private DevExpress.XtraGrid.Columns.GridColumn colValorSubs;
		private DevExpress.XtraGrid.Columns.GridColumn colValorLiq;
		private DevExpress.XtraGrid.Columns.GridColumn colTotal;
		private DevExpress.XtraEditors.SimpleButton btnAdicionarProduto;
		private DevExpress.XtraEditors.SearchLookUpEdit txtPesquisaProdutos;
		private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
		private DevExpress.XtraGrid.Columns.GridColumn colCodProd;
		private DevExpress.XtraGrid.Columns.GridColumn colDescricaoProd;
		private DevExpress.XtraGrid.Columns.GridColumn colEstoque;
		private DevExpress.XtraGrid.Columns.GridColumn colPrecoVenda;
		private DevExpress.XtraGrid.Columns.GridColumn colCodBarra;
		private System.Windows.Forms.BindingSource produtoGeralBindingSource;
		private DevExpress.XtraGrid.Columns.GridColumn colPrecoPromocao;
		private DevExpress.XtraEditors.LabelControl lblTipoPromocao;
		private DevExpress.XtraEditors.ComboBoxEdit cmbPromocao;
		private DevExpress.XtraEditors.LookUpEdit lueVendedores;
	}
}
