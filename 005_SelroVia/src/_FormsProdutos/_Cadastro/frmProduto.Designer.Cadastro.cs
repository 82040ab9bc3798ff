/*
 * Sets captions, sizes, bindings and handlers on the product form's controls.
 */
namespace SelroVia._FormsProdutos._Cadastro
{
    partial class frmProduto
    {
        private void InitializeComponentPart2()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem14 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            Janus.Windows.GridEX.GridEXLayout gridCodBarra_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.Common.Layouts.JanusLayoutReference gridCodBarra_Layout_0_Reference_0 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.SelectedFormatStyle.BackgroundImage");
            Janus.Windows.Common.Layouts.JanusLayoutReference gridCodBarra_Layout_0_Reference_1 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.SelectedInactiveFormatStyle.BackgroundImage");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProduto));
            btnChkConsultarPeloCodigoIMendes.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            txtPesquisarProduto.Caption = "PESQUISA PRODUTO";
            txtPesquisarProduto.Edit = this.btnTxtPesquisarProduto;
            txtPesquisarProduto.Id = 5;
            txtPesquisarProduto.Name = "txtPesquisarProduto";
            txtPesquisarProduto.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            txtPesquisarProduto.Size = new System.Drawing.Size(300, 0);
            toolTipTitleItem11.Text = "PESQUISA PRODUTO";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = "PODE SER USADO O CÓDIGO DO PRODUTO, CÓDIGO DE BARRAS (EAN) OU A DESCRIÇÃO. CASO " +
    "USE A DESCRICAO OU O PRODUTO NÃO SEJA ENCONTRADO ABRIRA A TELA DE BUSCA.";
            toolTipTitleItem12.LeftIndent = 6;
            toolTipTitleItem12.Text = "BELTAVIK GESTÃO";
            superToolTip1.Items.Add(toolTipTitleItem11);
            superToolTip1.Items.Add(toolTipItem11);
            superToolTip1.Items.Add(toolTipSeparatorItem14);
            superToolTip1.Items.Add(toolTipTitleItem12);
            txtPesquisarProduto.SuperTip = superToolTip1;

            btnTxtPesquisarProduto.AutoHeight = false;
            btnTxtPesquisarProduto.Name = "btnTxtPesquisarProduto";
            btnTxtPesquisarProduto.KeyDown += btnTxtPesquisarProduto_KeyDown;

            hlblTipoOperacaoCadastro.Caption = "NOVO CADASTRO";
            hlblTipoOperacaoCadastro.Id = 6;
            hlblTipoOperacaoCadastro.Name = "hlblTipoOperacaoCadastro";

            btnChkFiltrarCancelados.Caption = "FILTRAR CANCELADOS";
            btnChkFiltrarCancelados.Id = 14;
            btnChkFiltrarCancelados.Name = "btnChkFiltrarCancelados";

            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManagerComandos;
            barDockControlTop.Size = new System.Drawing.Size(1104, 63);
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 629);
            barDockControlBottom.Manager = barManagerComandos;
            barDockControlBottom.Size = new System.Drawing.Size(1104, 0);
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 63);
            barDockControlLeft.Manager = barManagerComandos;
            barDockControlLeft.Size = new System.Drawing.Size(0, 566);
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(1104, 63);
            barDockControlRight.Manager = barManagerComandos;
            barDockControlRight.Size = new System.Drawing.Size(0, 566);
            barCheckItem1.BindableChecked = true;
            barCheckItem1.Caption = "Filtrar Cancelados";
            barCheckItem1.Checked = true;
            barCheckItem1.Id = 10;
            barCheckItem1.Name = "barCheckItem1";
            btnFiltrarCancelado.Caption = "Filtrar Cancelados";
            btnFiltrarCancelado.Edit = repositoryItemCheckEdit1;
            btnFiltrarCancelado.Hint = "Filtrar Cancelados";
            btnFiltrarCancelado.Id = 11;
            btnFiltrarCancelado.Name = "btnFiltrarCancelado";
            btnFiltrarCancelado.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            repositoryItemCheckEdit1.AutoHeight = false;
            repositoryItemCheckEdit1.Caption = "FiltrarCancelado";
            repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            barEditItem1.Caption = "barEditItem1";
            barEditItem1.Edit = this.repositoryItemTextEdit2;
            barEditItem1.Id = 12;
            barEditItem1.Name = "barEditItem1";
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            barToggleSwitchItem2.Caption = "barToggleSwitchItem2";
            barToggleSwitchItem2.Id = 13;
            barToggleSwitchItem2.Name = "barToggleSwitchItem2";
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            loeTipoReceita.EditValue = "";
            loeTipoReceita.Location = new System.Drawing.Point(342, 418);
            loeTipoReceita.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            loeTipoReceita.MenuManager = barManagerComandos;
            loeTipoReceita.Name = "loeTipoReceita";
            loeTipoReceita.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            loeTipoReceita.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CodEnum", "CÓDIGO"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descricao", "DESCRIÇÃO")});
            loeTipoReceita.Properties.NullText = "";
            loeTipoReceita.Size = new System.Drawing.Size(341, 20);
            loeTipoReceita.StyleController = layoutControl1;
            loeTipoReceita.TabIndex = 460;
            // 
            // chkPagaComissao
            // 
            chkPagaComissao.Location = new System.Drawing.Point(474, 308);
            chkPagaComissao.MenuManager = barManagerComandos;
            chkPagaComissao.Name = "chkPagaComissao";
            chkPagaComissao.Properties.Caption = "SIM";
            chkPagaComissao.Size = new System.Drawing.Size(149, 19);
            chkPagaComissao.StyleController = layoutControl1;
            chkPagaComissao.TabIndex = 457;
            // 
            // cbbMolecula
            // 
            cbbMolecula.Location = new System.Drawing.Point(936, 108);
            cbbMolecula.MenuManager = barManagerComandos;
            cbbMolecula.Name = "cbbMolecula";
            cbbMolecula.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cbbMolecula.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descricao", "Descrição")});
            cbbMolecula.Properties.DisplayMember = "Descricao";
            cbbMolecula.Properties.NullText = "";
            cbbMolecula.Properties.ValueMember = "CodMolecula";
            cbbMolecula.Size = new System.Drawing.Size(150, 20);
            cbbMolecula.StyleController = layoutControl1;
            cbbMolecula.TabIndex = 456;
            // 
            // checkGeraEtiqueta
            // 
            checkGeraEtiqueta.Location = new System.Drawing.Point(320, 308);
            checkGeraEtiqueta.MenuManager = barManagerComandos;
            checkGeraEtiqueta.Name = "checkGeraEtiqueta";
            checkGeraEtiqueta.Properties.Caption = "SIM";
            checkGeraEtiqueta.Properties.Tag = "GeraEtiqueta";
            checkGeraEtiqueta.Size = new System.Drawing.Size(150, 19);
            checkGeraEtiqueta.StyleController = layoutControl1;
            checkGeraEtiqueta.TabIndex = 455;
            // 
            // gridCodBarra
            // 
            gridCodBarra.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            gridCodBarra.AlternatingColors = true;
            gridCodBarra.AutoEdit = true;
            gridCodBarra.BackColor = System.Drawing.Color.White;
            gridCodBarra.CardViewGridlines = Janus.Windows.GridEX.CardViewGridlines.Both;
            gridCodBarra.CardWidth = 200;
            gridCodBarra.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.AllCellsAndHeader;
            gridCodBarra.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            gridCodBarra.DataSource = bindingSourceCodBarra;
            gridCodBarra.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.EditValue;
            gridCodBarra.ExpandableCards = false;
            gridCodBarra.FocusStyle = Janus.Windows.GridEX.FocusStyle.HighlightRow;
            gridCodBarra.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            gridCodBarra.GridLines = Janus.Windows.GridEX.GridLines.None;
            gridCodBarra.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.NoBorders;
            gridCodBarra.GroupByBoxVisible = false;
            gridCodBarra.GroupExpandBoxStyle = Janus.Windows.GridEX.ExpandBoxStyle.Xp;
            gridCodBarra.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook2003;
            gridCodBarra_Layout_0.DataSource = bindingSourceCodBarra;
            gridCodBarra_Layout_0.Description = "tes";
            gridCodBarra_Layout_0.IsCurrentLayout = true;
            gridCodBarra_Layout_0.Key = "Grid1";
            gridCodBarra_Layout_0_Reference_0.Instance = ((object)(resources.GetObject("gridCodBarra_Layout_0_Reference_0.Instance")));
            gridCodBarra_Layout_0_Reference_1.Instance = ((object)(resources.GetObject("gridCodBarra_Layout_0_Reference_1.Instance")));
            gridCodBarra_Layout_0.LayoutReferences.AddRange(new Janus.Windows.Common.Layouts.JanusLayoutReference[] {
            gridCodBarra_Layout_0_Reference_0,
            gridCodBarra_Layout_0_Reference_1});
            gridCodBarra_Layout_0.LayoutString = resources.GetString("gridCodBarra_Layout_0.LayoutString");
            gridCodBarra.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            gridCodBarra_Layout_0});
            gridCodBarra.Location = new System.Drawing.Point(12, 367);
            gridCodBarra.Name = "gridCodBarra";
            gridCodBarra.ScrollBars = Janus.Windows.GridEX.ScrollBars.Horizontal;
            gridCodBarra.SelectedFormatStyle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridCodBarra.SelectedFormatStyle.BackgroundImage")));
            gridCodBarra.SelectedFormatStyle.BackgroundImageDrawMode = Janus.Windows.GridEX.BackgroundImageDrawMode.Tile;
            gridCodBarra.SelectedInactiveFormatStyle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridCodBarra.SelectedInactiveFormatStyle.BackgroundImage")));
            gridCodBarra.SelectedInactiveFormatStyle.BackgroundImageDrawMode = Janus.Windows.GridEX.BackgroundImageDrawMode.Tile;
            gridCodBarra.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            gridCodBarra.Size = new System.Drawing.Size(314, 100);
            gridCodBarra.TabIndex = 334;
            gridCodBarra.TotalRowPosition = Janus.Windows.GridEX.TotalRowPosition.BottomFixed;
            gridCodBarra.UseGroupRowSelector = true;
            gridCodBarra.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            gridCodBarra.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(gridCodBarra_RowDoubleClick);
            gridCodBarra.UpdatingCell += new Janus.Windows.GridEX.UpdatingCellEventHandler(gridCodBarra_UpdatingCell);
            // 
            // cmbPrecificacao
            // 
            cmbPrecificacao.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.prodPrecificacaoBindingSource, "CodPrecificacao", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            cmbPrecificacao.EnterMoveNextControl = true;
            cmbPrecificacao.Location = new System.Drawing.Point(283, 108);
            cmbPrecificacao.Name = "cmbPrecificacao";
            cmbPrecificacao.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            cmbPrecificacao.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            cmbPrecificacao.Properties.Appearance.Options.UseBackColor = true;
            cmbPrecificacao.Properties.Appearance.Options.UseForeColor = true;
            cmbPrecificacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cmbPrecificacao.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CodPrecificacao", "Codigo", 15, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DescricaoPrecificacao", "Descrição", 40, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            cmbPrecificacao.Properties.DataSource = this.prodPrecificacaoBindingSource;
            cmbPrecificacao.Properties.DisplayMember = "DescricaoPrecificacao";
            cmbPrecificacao.Properties.NullText = "";
            cmbPrecificacao.Properties.ShowFooter = false;
            cmbPrecificacao.Properties.ShowHeader = false;
            cmbPrecificacao.Properties.ShowPopupShadow = false;
            cmbPrecificacao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            cmbPrecificacao.Properties.ValueMember = "CodPrecificacao";
            cmbPrecificacao.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmbPrecificacao.Size = new System.Drawing.Size(266, 20);
            cmbPrecificacao.StyleController = layoutControl1;
            cmbPrecificacao.TabIndex = 454;
            cmbPrecificacao.TextChanged += cmbPrecificacao_TextChanged;
            cmbPrecificacao.Click += cmbPrecificacao_Click;
            cmbPrecificacao.Leave += cmbPrecificacao_Leave;
            // 
            // prodPrecificacaoBindingSource
            // 
            this.prodPrecificacaoBindingSource.DataSource = typeof(Soldaren.Comp.Classes.Produtos.ProdPrecificacao);
            // 
            // checkFracionado
            // 
            checkFracionado.EnterMoveNextControl = true;
            checkFracionado.Location = new System.Drawing.Point(12, 188);
            checkFracionado.Name = "checkFracionado";
            checkFracionado.Properties.Caption = "SIM";
            checkFracionado.Size = new System.Drawing.Size(267, 19);
            checkFracionado.StyleController = layoutControl1;
            checkFracionado.TabIndex = 447;
            // 
            // txtCodBarra
            // 
            txtCodBarra.EditValue = "0";
            txtCodBarra.EnterMoveNextControl = true;
            txtCodBarra.Location = new System.Drawing.Point(349, 28);
            txtCodBarra.Name = "txtCodBarra";
            txtCodBarra.Properties.Appearance.BackColor = System.Drawing.Color.White;
            txtCodBarra.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            txtCodBarra.Properties.Appearance.Options.UseBackColor = true;
            txtCodBarra.Properties.Appearance.Options.UseForeColor = true;
            txtCodBarra.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            txtCodBarra.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            txtCodBarra.Properties.Mask.EditMask = "\\d{0,13}";
            txtCodBarra.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtCodBarra.Properties.MaxLength = 13;
            txtCodBarra.Properties.ButtonClick += txtCodBarra_Properties_ButtonClick;
            txtCodBarra.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtCodBarra.Size = new System.Drawing.Size(334, 20);
            txtCodBarra.StyleController = layoutControl1;
            txtCodBarra.TabIndex = 1;
            // 
            // cmbPisCofins
            // 
            cmbPisCofins.EnterMoveNextControl = true;
            cmbPisCofins.Location = new System.Drawing.Point(627, 308);
            cmbPisCofins.Name = "cmbPisCofins";
            cmbPisCofins.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            cmbPisCofins.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            cmbPisCofins.Properties.Appearance.Options.UseBackColor = true;
            cmbPisCofins.Properties.Appearance.Options.UseForeColor = true;
            cmbPisCofins.Properties.AutoHeight = false;
            cmbPisCofins.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cmbPisCofins.Properties.DropDownRows = 2;
            cmbPisCofins.Properties.NullText = "";
            cmbPisCofins.Properties.PopupFormMinSize = new System.Drawing.Size(27, 10);
            cmbPisCofins.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            cmbPisCofins.Properties.PopupSizeable = false;
            cmbPisCofins.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            cmbPisCofins.Properties.ShowFooter = false;
            cmbPisCofins.Properties.ShowHeader = false;
            cmbPisCofins.Properties.ShowPopupShadow = false;
            cmbPisCofins.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmbPisCofins.Size = new System.Drawing.Size(150, 20);
            cmbPisCofins.StyleController = layoutControl1;
            cmbPisCofins.TabIndex = 2;
            // 
            // cmbTipoProduto
            // 
            cmbTipoProduto.EnterMoveNextControl = true;
            cmbTipoProduto.Location = new System.Drawing.Point(553, 108);
            cmbTipoProduto.Name = "cmbTipoProduto";
            cmbTipoProduto.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            cmbTipoProduto.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            cmbTipoProduto.Properties.Appearance.Options.UseBackColor = true;
            cmbTipoProduto.Properties.Appearance.Options.UseForeColor = true;
            cmbTipoProduto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cmbTipoProduto.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descricao", "Descrição")});
            cmbTipoProduto.Properties.NullText = "";
            cmbTipoProduto.Properties.PopupFormMinSize = new System.Drawing.Size(80, 0);
            cmbTipoProduto.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            cmbTipoProduto.Properties.PopupSizeable = false;
            cmbTipoProduto.Properties.ShowFooter = false;
            cmbTipoProduto.Properties.ShowHeader = false;
            cmbTipoProduto.Properties.ShowPopupShadow = false;
            cmbTipoProduto.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            cmbTipoProduto.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmbTipoProduto.Size = new System.Drawing.Size(226, 20);
            cmbTipoProduto.StyleController = layoutControl1;
            cmbTipoProduto.TabIndex = 3;
            // 
            // cmbCodCEST
            // 
            cmbCodCEST.EnterMoveNextControl = true;
            cmbCodCEST.Location = new System.Drawing.Point(935, 308);
            cmbCodCEST.Name = "cmbCodCEST";
            cmbCodCEST.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            cmbCodCEST.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            cmbCodCEST.Properties.Appearance.Options.UseBackColor = true;
            cmbCodCEST.Properties.Appearance.Options.UseForeColor = true;
            cmbCodCEST.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cmbCodCEST.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CodCEST", "CEST", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            cmbCodCEST.Properties.DataSource = this.prodCESTBindingSource;
            cmbCodCEST.Properties.DisplayMember = "CodCEST";
            cmbCodCEST.Properties.NullText = "";
            cmbCodCEST.Properties.PopupFormMinSize = new System.Drawing.Size(10, 0);
            cmbCodCEST.Properties.ShowFooter = false;
            cmbCodCEST.Properties.ShowHeader = false;
            cmbCodCEST.Properties.ShowPopupShadow = false;
            cmbCodCEST.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            cmbCodCEST.Properties.ValueMember = "CodCEST";
            cmbCodCEST.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmbCodCEST.Size = new System.Drawing.Size(151, 20);
            cmbCodCEST.StyleController = layoutControl1;
            cmbCodCEST.TabIndex = 395;
            cmbCodCEST.Tag = "NO";
            // 
            // prodCESTBindingSource
            // 
            this.prodCESTBindingSource.DataSource = typeof(Soldaren.Comp.Classes.Produtos.ProdCEST);
            // 
            // txtDescricaoProduto
            // 
            txtDescricaoProduto.EnterMoveNextControl = true;
            txtDescricaoProduto.Location = new System.Drawing.Point(12, 68);
            txtDescricaoProduto.Name = "txtDescricaoProduto";
            txtDescricaoProduto.Properties.Appearance.BackColor = System.Drawing.Color.White;
            txtDescricaoProduto.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            txtDescricaoProduto.Properties.Appearance.Options.UseBackColor = true;
            txtDescricaoProduto.Properties.Appearance.Options.UseForeColor = true;
            txtDescricaoProduto.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtDescricaoProduto.Properties.MaxLength = 50;
            txtDescricaoProduto.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtDescricaoProduto.Size = new System.Drawing.Size(1074, 20);
            txtDescricaoProduto.StyleController = layoutControl1;
            txtDescricaoProduto.TabIndex = 5;
            txtDescricaoProduto.ToolTipIconType = DevExpress.Utils.ToolTipIconType.None;
            // 
            // cmbStatusProd
            // 
            cmbStatusProd.EnterMoveNextControl = true;
            cmbStatusProd.Location = new System.Drawing.Point(937, 28);
            cmbStatusProd.Name = "cmbStatusProd";
            cmbStatusProd.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            cmbStatusProd.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            cmbStatusProd.Properties.Appearance.Options.UseBackColor = true;
            cmbStatusProd.Properties.Appearance.Options.UseForeColor = true;
            cmbStatusProd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cmbStatusProd.Properties.DropDownRows = 2;
            cmbStatusProd.Properties.NullText = "";
            cmbStatusProd.Properties.PopupFormMinSize = new System.Drawing.Size(27, 0);
            cmbStatusProd.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            cmbStatusProd.Properties.ShowFooter = false;
            cmbStatusProd.Properties.ShowHeader = false;
            cmbStatusProd.Properties.ShowPopupShadow = false;
            cmbStatusProd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmbStatusProd.Size = new System.Drawing.Size(149, 20);
            cmbStatusProd.StyleController = layoutControl1;
            cmbStatusProd.TabIndex = 379;
            // 
            // cmbLinhaProd
            // 
            cmbLinhaProd.EnterMoveNextControl = true;
            cmbLinhaProd.Location = new System.Drawing.Point(12, 108);
            cmbLinhaProd.Name = "cmbLinhaProd";
            cmbLinhaProd.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            cmbLinhaProd.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            cmbLinhaProd.Properties.Appearance.Options.UseBackColor = true;
            cmbLinhaProd.Properties.Appearance.Options.UseForeColor = true;
            cmbLinhaProd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cmbLinhaProd.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CodLinha", "Código"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descricao", "Nome", 80, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            cmbLinhaProd.Properties.NullText = "";
            cmbLinhaProd.Properties.ShowFooter = false;
            cmbLinhaProd.Properties.ShowHeader = false;
            cmbLinhaProd.Properties.ShowPopupShadow = false;
            cmbLinhaProd.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            cmbLinhaProd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmbLinhaProd.Size = new System.Drawing.Size(267, 20);
            cmbLinhaProd.StyleController = layoutControl1;
            cmbLinhaProd.TabIndex = 8;
            // 
            // cmbGrupoProd
            // 
            cmbGrupoProd.EnterMoveNextControl = true;
            cmbGrupoProd.Location = new System.Drawing.Point(783, 108);
            cmbGrupoProd.Name = "cmbGrupoProd";
            cmbGrupoProd.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            cmbGrupoProd.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            cmbGrupoProd.Properties.Appearance.Options.UseBackColor = true;
            cmbGrupoProd.Properties.Appearance.Options.UseForeColor = true;
            cmbGrupoProd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cmbGrupoProd.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CodGrupo", "Código"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descricao", "Nome", 80, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            cmbGrupoProd.Properties.DisplayMember = "Descricao";
            cmbGrupoProd.Properties.NullText = "";
            cmbGrupoProd.Properties.ShowFooter = false;
            cmbGrupoProd.Properties.ShowHeader = false;
            cmbGrupoProd.Properties.ShowPopupShadow = false;
            cmbGrupoProd.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            cmbGrupoProd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmbGrupoProd.Size = new System.Drawing.Size(149, 20);
            cmbGrupoProd.StyleController = layoutControl1;
            cmbGrupoProd.TabIndex = 6;
            // 
            // checkConsideraFrete
            // 
            checkConsideraFrete.EnterMoveNextControl = true;
            checkConsideraFrete.Location = new System.Drawing.Point(166, 308);
            checkConsideraFrete.Name = "checkConsideraFrete";
            checkConsideraFrete.Properties.Caption = "SIM";
            checkConsideraFrete.Size = new System.Drawing.Size(150, 19);
            checkConsideraFrete.StyleController = layoutControl1;
            checkConsideraFrete.TabIndex = 372;
            // 
            // cmbListaPosNeg
            // 
            cmbListaPosNeg.EnterMoveNextControl = true;
            cmbListaPosNeg.Location = new System.Drawing.Point(463, 228);
            cmbListaPosNeg.Name = "cmbListaPosNeg";
            cmbListaPosNeg.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            cmbListaPosNeg.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            cmbListaPosNeg.Properties.Appearance.Options.UseBackColor = true;
            cmbListaPosNeg.Properties.Appearance.Options.UseForeColor = true;
            cmbListaPosNeg.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cmbListaPosNeg.Properties.NullText = "";
            cmbListaPosNeg.Properties.ShowFooter = false;
            cmbListaPosNeg.Properties.ShowHeader = false;
            cmbListaPosNeg.Properties.ShowPopupShadow = false;
            cmbListaPosNeg.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            cmbListaPosNeg.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmbListaPosNeg.Size = new System.Drawing.Size(444, 20);
            cmbListaPosNeg.StyleController = layoutControl1;
            cmbListaPosNeg.TabIndex = 375;
            // 
            // cmbProdPbm
            // 
            cmbProdPbm.EnterMoveNextControl = true;
            cmbProdPbm.Location = new System.Drawing.Point(937, 148);
            cmbProdPbm.Name = "cmbProdPbm";
            cmbProdPbm.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            cmbProdPbm.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            cmbProdPbm.Properties.Appearance.Options.UseBackColor = true;
            cmbProdPbm.Properties.Appearance.Options.UseForeColor = true;
            cmbProdPbm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cmbProdPbm.Properties.DropDownRows = 2;
            cmbProdPbm.Properties.NullText = "";
            cmbProdPbm.Properties.PopupFormMinSize = new System.Drawing.Size(27, 10);
            cmbProdPbm.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            cmbProdPbm.Properties.ShowFooter = false;
            cmbProdPbm.Properties.ShowHeader = false;
            cmbProdPbm.Properties.ShowPopupShadow = false;
            cmbProdPbm.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmbProdPbm.Size = new System.Drawing.Size(149, 20);
            cmbProdPbm.StyleController = layoutControl1;
            cmbProdPbm.TabIndex = 12;
            cmbProdPbm.EditValueChanged += cmbProdPbm_EditValueChanged;
            // 
            // cmbMedControlado
            // 
            cmbMedControlado.EnterMoveNextControl = true;
            cmbMedControlado.Location = new System.Drawing.Point(687, 148);
            cmbMedControlado.Name = "cmbMedControlado";
            cmbMedControlado.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            cmbMedControlado.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            cmbMedControlado.Properties.Appearance.Options.UseBackColor = true;
            cmbMedControlado.Properties.Appearance.Options.UseForeColor = true;
            cmbMedControlado.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cmbMedControlado.Properties.DropDownRows = 2;
            cmbMedControlado.Properties.NullText = "";
            cmbMedControlado.Properties.PopupFormMinSize = new System.Drawing.Size(27, 0);
            cmbMedControlado.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            cmbMedControlado.Properties.ShowFooter = false;
            cmbMedControlado.Properties.ShowHeader = false;
            cmbMedControlado.Properties.ShowPopupShadow = false;
            cmbMedControlado.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmbMedControlado.Size = new System.Drawing.Size(246, 20);
            cmbMedControlado.StyleController = layoutControl1;
            cmbMedControlado.TabIndex = 10;
            cmbMedControlado.EditValueChanged += cmbMedControlado_EditValueChanged;
            // 
            // cmbFabricante
            // 
            cmbFabricante.EnterMoveNextControl = true;
            cmbFabricante.Location = new System.Drawing.Point(12, 148);
            cmbFabricante.Name = "cmbFabricante";
            cmbFabricante.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            cmbFabricante.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            cmbFabricante.Properties.Appearance.Options.UseBackColor = true;
            cmbFabricante.Properties.Appearance.Options.UseForeColor = true;
            cmbFabricante.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cmbFabricante.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CodFabricante", "Código"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NomeFantasia", "Nome", 80, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            cmbFabricante.Properties.NullText = "";
            cmbFabricante.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            cmbFabricante.Properties.ShowFooter = false;
            cmbFabricante.Properties.ShowHeader = false;
            cmbFabricante.Properties.ShowPopupShadow = false;
            cmbFabricante.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            cmbFabricante.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmbFabricante.Size = new System.Drawing.Size(333, 20);
            cmbFabricante.StyleController = layoutControl1;
            cmbFabricante.TabIndex = 7;
            // 
            // checkConsideraIpi
            // 
            checkConsideraIpi.EnterMoveNextControl = true;
            checkConsideraIpi.Location = new System.Drawing.Point(12, 308);
            checkConsideraIpi.Name = "checkConsideraIpi";
            checkConsideraIpi.Properties.Caption = "SIM";
            checkConsideraIpi.Size = new System.Drawing.Size(150, 19);
            checkConsideraIpi.StyleController = layoutControl1;
            checkConsideraIpi.TabIndex = 371;
            // 
            // cmbPrincipioAtivo
            // 
            cmbPrincipioAtivo.EnterMoveNextControl = true;
            cmbPrincipioAtivo.Location = new System.Drawing.Point(349, 148);
            cmbPrincipioAtivo.Name = "cmbPrincipioAtivo";
            cmbPrincipioAtivo.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            cmbPrincipioAtivo.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            cmbPrincipioAtivo.Properties.Appearance.Options.UseBackColor = true;
            cmbPrincipioAtivo.Properties.Appearance.Options.UseForeColor = true;
            cmbPrincipioAtivo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cmbPrincipioAtivo.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descricao", "Descrição", 80, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            cmbPrincipioAtivo.Properties.DisplayMember = "Descricao";
            cmbPrincipioAtivo.Properties.NullText = "";
            cmbPrincipioAtivo.Properties.PopupFormMinSize = new System.Drawing.Size(10, 0);
            cmbPrincipioAtivo.Properties.ShowFooter = false;
            cmbPrincipioAtivo.Properties.ShowHeader = false;
            cmbPrincipioAtivo.Properties.ShowPopupShadow = false;
            cmbPrincipioAtivo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmbPrincipioAtivo.Size = new System.Drawing.Size(334, 20);
            cmbPrincipioAtivo.StyleController = layoutControl1;
            cmbPrincipioAtivo.TabIndex = 9;
            // 
            // txtNumRegMS
            // 
            txtNumRegMS.EditValue = "0";
            txtNumRegMS.EnterMoveNextControl = true;
            txtNumRegMS.Location = new System.Drawing.Point(687, 28);
            txtNumRegMS.Name = "txtNumRegMS";
            txtNumRegMS.Properties.Appearance.BackColor = System.Drawing.Color.White;
            txtNumRegMS.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            txtNumRegMS.Properties.Appearance.Options.UseBackColor = true;
            txtNumRegMS.Properties.Appearance.Options.UseForeColor = true;
            txtNumRegMS.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtNumRegMS.Properties.Mask.EditMask = "f0";
            txtNumRegMS.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtNumRegMS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtNumRegMS.Size = new System.Drawing.Size(246, 20);
            txtNumRegMS.StyleController = layoutControl1;
            txtNumRegMS.TabIndex = 13;
            // 
            // cmbEmbCompTipo
            // 
            cmbEmbCompTipo.EnterMoveNextControl = true;
            cmbEmbCompTipo.Location = new System.Drawing.Point(283, 188);
            cmbEmbCompTipo.Name = "cmbEmbCompTipo";
            cmbEmbCompTipo.Properties.Appearance.BackColor = System.Drawing.Color.White;
            cmbEmbCompTipo.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            cmbEmbCompTipo.Properties.Appearance.Options.UseBackColor = true;
            cmbEmbCompTipo.Properties.Appearance.Options.UseForeColor = true;
            cmbEmbCompTipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cmbEmbCompTipo.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            cmbEmbCompTipo.Properties.NullText = "";
            cmbEmbCompTipo.Properties.PopupFormMinSize = new System.Drawing.Size(27, 10);
            cmbEmbCompTipo.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            cmbEmbCompTipo.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            cmbEmbCompTipo.Properties.ShowFooter = false;
            cmbEmbCompTipo.Properties.ShowHeader = false;
            cmbEmbCompTipo.Properties.ShowPopupShadow = false;
            cmbEmbCompTipo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmbEmbCompTipo.Size = new System.Drawing.Size(266, 20);
            cmbEmbCompTipo.StyleController = layoutControl1;
            cmbEmbCompTipo.TabIndex = 14;
            // 
            // txtEmbCompraQtd
            // 
            txtEmbCompraQtd.AllowDrop = true;
            txtEmbCompraQtd.EditValue = "1";
            txtEmbCompraQtd.EnterMoveNextControl = true;
            txtEmbCompraQtd.Location = new System.Drawing.Point(553, 188);
            txtEmbCompraQtd.Name = "txtEmbCompraQtd";
            txtEmbCompraQtd.Properties.Appearance.BackColor = System.Drawing.Color.White;
            txtEmbCompraQtd.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            txtEmbCompraQtd.Properties.Appearance.Options.UseBackColor = true;
        }
    }
}
