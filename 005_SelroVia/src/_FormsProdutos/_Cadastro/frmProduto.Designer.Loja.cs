/*
 * Sets up store grid columns, item and promotion buttons, and tax and price editors.
 */
using DevExpress.XtraGrid.Columns;
using Janus.Windows.GridEX;
using DevExpress.XtraEditors.Mask;

namespace SelroVia._FormsProdutos._Cadastro
{
    partial class frmProduto
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProduto));
            this.colTributacao.Name = "colTributacao";
            this.colTributacao.OptionsColumn.AllowEdit = false;
            this.colTributacao.Visible = true;
            this.colTributacao.VisibleIndex = 11;
            this.colTributacao.Width = 63;

            this.colAliqIcms.Caption = "ALIQ. ICMS";
            this.colAliqIcms.DisplayFormat.FormatString = "N2";
            this.colAliqIcms.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAliqIcms.FieldName = "BProdTributacao.AliquotaIcms";
            this.colAliqIcms.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("colAliqIcms.ImageOptions.SvgImage")));
            this.colAliqIcms.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.colAliqIcms.Name = "colAliqIcms";
            this.colAliqIcms.Visible = true;
            this.colAliqIcms.VisibleIndex = 13;
            this.colAliqIcms.Width = 63;

            this.colCstIcms.Caption = "CST ICMS";
            this.colCstIcms.FieldName = "BProdTributacao.CstIcms";
            this.colCstIcms.Name = "colCstIcms";
            this.colCstIcms.OptionsColumn.AllowEdit = false;
            this.colCstIcms.Visible = true;
            this.colCstIcms.VisibleIndex = 12;
            this.colCstIcms.Width = 63;

            this.colPerRedBaseIcms.Caption = "P. R. B. CALC. ICMS";
            this.colPerRedBaseIcms.DisplayFormat.FormatString = "N2";
            this.colPerRedBaseIcms.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPerRedBaseIcms.FieldName = "BProdTributacao.PercRedBaseIcms";
            this.colPerRedBaseIcms.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("colPerRedBaseIcms.ImageOptions.SvgImage")));
            this.colPerRedBaseIcms.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.colPerRedBaseIcms.Name = "colPerRedBaseIcms";
            this.colPerRedBaseIcms.Visible = true;
            this.colPerRedBaseIcms.VisibleIndex = 14;
            this.colPerRedBaseIcms.Width = 63;

            this.colAliqIPI.Caption = "ALIQ. IPI";
            this.colAliqIPI.DisplayFormat.FormatString = "N2";
            this.colAliqIPI.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAliqIPI.FieldName = "BProdTributacao.AliquotaIPI";
            this.colAliqIPI.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("colAliqIPI.ImageOptions.SvgImage")));
            this.colAliqIPI.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.colAliqIPI.Name = "colAliqIPI";
            this.colAliqIPI.Visible = true;
            this.colAliqIPI.VisibleIndex = 15;
            this.colAliqIPI.Width = 63;

            this.colSecao.Caption = "SEÇÃO";
            this.colSecao.FieldName = "BProdLoja.CodSecao";
            this.colSecao.Name = "colSecao";
            this.colSecao.Visible = true;
            this.colSecao.VisibleIndex = 16;
            this.colSecao.Width = 63;

            this.colDtRecontagem.Caption = "DT. RECONTAGEM";
            this.colDtRecontagem.DisplayFormat.FormatString = "d";
            this.colDtRecontagem.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDtRecontagem.FieldName = "BProdRevisoes.DataRecontagem";
            this.colDtRecontagem.Name = "colDtRecontagem";
            this.colDtRecontagem.Visible = true;
            this.colDtRecontagem.VisibleIndex = 17;
            this.colDtRecontagem.Width = 63;

            this.colClasse.Caption = "CLASSE";
            this.colClasse.FieldName = "BProdLoja.Classe";
            this.colClasse.Name = "colClasse";
            this.colClasse.OptionsColumn.AllowEdit = false;
            this.colClasse.Visible = true;
            this.colClasse.VisibleIndex = 18;
            this.colClasse.Width = 63;

            this.colStatusCompra.Caption = "STATUS COMPRA";
            this.colStatusCompra.FieldName = "BProdLoja.Status";
            this.colStatusCompra.Name = "colStatusCompra";
            this.colStatusCompra.OptionsColumn.AllowEdit = false;
            this.colStatusCompra.Visible = true;
            this.colStatusCompra.VisibleIndex = 19;
            this.colStatusCompra.Width = 80;
            // 
            // btnEditarItenLoja
            // 
            this.btnEditarItenLoja.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnEditarItenLoja.ImageOptions.SvgImage = global::SelroVia.Properties.Resources.actions_edit;
            this.btnEditarItenLoja.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.btnEditarItenLoja.Location = new System.Drawing.Point(1018, 172);
            this.btnEditarItenLoja.Name = "btnEditarItenLoja";
            this.btnEditarItenLoja.Size = new System.Drawing.Size(32, 30);
            this.btnEditarItenLoja.StyleController = this.layoutControl2;
            this.btnEditarItenLoja.TabIndex = 405;
            this.btnEditarItenLoja.TabStop = false;
            this.btnEditarItenLoja.Click += new System.EventHandler(this.btnEditarItenLoja_Click);
            // 
            // btnIncluirItenLoja
            // 
            this.btnIncluirItenLoja.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnIncluirItenLoja.ImageOptions.SvgImage = global::SelroVia.Properties.Resources.actions_add;
            this.btnIncluirItenLoja.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.btnIncluirItenLoja.Location = new System.Drawing.Point(982, 172);
            this.btnIncluirItenLoja.Name = "btnIncluirItenLoja";
            this.btnIncluirItenLoja.Size = new System.Drawing.Size(32, 30);
            this.btnIncluirItenLoja.StyleController = this.layoutControl2;
            this.btnIncluirItenLoja.TabIndex = 404;
            this.btnIncluirItenLoja.TabStop = false;
            this.btnIncluirItenLoja.Click += new System.EventHandler(this.btnIncluirItenLoja_Click);
            // 
            // btnRemoverItenLoja
            // 
            this.btnRemoverItenLoja.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnRemoverItenLoja.ImageOptions.SvgImage = global::SelroVia.Properties.Resources.delete;
            this.btnRemoverItenLoja.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.btnRemoverItenLoja.Location = new System.Drawing.Point(1054, 172);
            this.btnRemoverItenLoja.Name = "btnRemoverItenLoja";
            this.btnRemoverItenLoja.Size = new System.Drawing.Size(32, 30);
            this.btnRemoverItenLoja.StyleController = this.layoutControl2;
            this.btnRemoverItenLoja.TabIndex = 403;
            this.btnRemoverItenLoja.TabStop = false;
            this.btnRemoverItenLoja.Click += new System.EventHandler(this.btnRemoverItenLoja_Click);
            // 
            // btnRemoverPromocao
            // 
            this.btnRemoverPromocao.ImageOptions.SvgImage = global::SelroVia.Properties.Resources.delete;
            this.btnRemoverPromocao.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnRemoverPromocao.Location = new System.Drawing.Point(166, 212);
            this.btnRemoverPromocao.Name = "btnRemoverPromocao";
            this.btnRemoverPromocao.Size = new System.Drawing.Size(150, 22);
            this.btnRemoverPromocao.StyleController = this.layoutControl2;
            this.btnRemoverPromocao.TabIndex = 386;
            this.btnRemoverPromocao.Text = "REMOVER PROMOÇÃO";
            this.btnRemoverPromocao.Click += new System.EventHandler(this.btnRemoverPromocao_Click);
            // 
            // btnAddPromocao
            // 
            this.btnAddPromocao.ImageOptions.SvgImage = global::SelroVia.Properties.Resources.actions_add;
            this.btnAddPromocao.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnAddPromocao.Location = new System.Drawing.Point(12, 212);
            this.btnAddPromocao.Name = "btnAddPromocao";
            this.btnAddPromocao.Size = new System.Drawing.Size(150, 22);
            this.btnAddPromocao.StyleController = this.layoutControl2;
            this.btnAddPromocao.TabIndex = 385;
            this.btnAddPromocao.Text = "ADD PROMOÇÃO";
            this.btnAddPromocao.Click += new System.EventHandler(this.btnAddPromocao_Click);
            // 
            // txtDataValPromo
            // 
            this.txtDataValPromo.EditValue = null;
            this.txtDataValPromo.EnterMoveNextControl = true;
            this.txtDataValPromo.Location = new System.Drawing.Point(320, 188);
            this.txtDataValPromo.Name = "txtDataValPromo";
            this.txtDataValPromo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDataValPromo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDataValPromo.Properties.Mask.IgnoreMaskBlank = false;
            this.txtDataValPromo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.txtDataValPromo.Properties.Mask.ShowPlaceHolders = false;
            this.txtDataValPromo.Properties.MaxValue = new System.DateTime(9999, 12, 31, 0, 0, 0, 0);
            this.txtDataValPromo.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txtDataValPromo.Size = new System.Drawing.Size(150, 20);
            this.txtDataValPromo.StyleController = this.layoutControl2;
            this.txtDataValPromo.TabIndex = 44;
            this.txtDataValPromo.Tag = "DO";
            this.txtDataValPromo.ToolTip = "Data de validade da Promoção, se não existir deixar vazio";
            this.txtDataValPromo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDataValPromo_KeyDown);
            // 
            // txtMulPromocao
            // 
            this.txtMulPromocao.EditValue = "0";
            this.txtMulPromocao.EnterMoveNextControl = true;
            this.txtMulPromocao.Location = new System.Drawing.Point(12, 188);
            this.txtMulPromocao.Name = "txtMulPromocao";
            this.txtMulPromocao.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtMulPromocao.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMulPromocao.Properties.Appearance.Options.UseBackColor = true;
            this.txtMulPromocao.Properties.Appearance.Options.UseForeColor = true;
            this.txtMulPromocao.Properties.Appearance.Options.UseTextOptions = true;
            this.txtMulPromocao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtMulPromocao.Properties.Mask.EditMask = "f0";
            this.txtMulPromocao.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtMulPromocao.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtMulPromocao.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMulPromocao.Size = new System.Drawing.Size(150, 20);
            this.txtMulPromocao.StyleController = this.layoutControl2;
            this.txtMulPromocao.TabIndex = 42;
            this.txtMulPromocao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMulPromocao_KeyPress);
            // 
            // cbbZonaPreco
            // 
            this.cbbZonaPreco.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.zonaPrecoBindingSource, "CodZona", true));
            this.cbbZonaPreco.EnterMoveNextControl = true;
            this.cbbZonaPreco.Location = new System.Drawing.Point(12, 28);
            this.cbbZonaPreco.Name = "cbbZonaPreco";
            this.cbbZonaPreco.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.cbbZonaPreco.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbZonaPreco.Properties.Appearance.Options.UseBackColor = true;
            this.cbbZonaPreco.Properties.Appearance.Options.UseForeColor = true;
            this.cbbZonaPreco.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbZonaPreco.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CodZona", "Codigo", 15, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descricao", "Descrição", 200, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cbbZonaPreco.Properties.DataSource = this.zonaPrecoBindingSource;
            this.cbbZonaPreco.Properties.DisplayMember = "Descricao";
            this.cbbZonaPreco.Properties.NullText = "<<SELECIONE>>";
            this.cbbZonaPreco.Properties.ShowFooter = false;
            this.cbbZonaPreco.Properties.ShowHeader = false;
            this.cbbZonaPreco.Properties.ShowPopupShadow = false;
            this.cbbZonaPreco.Properties.ValueMember = "CodZona";
            this.cbbZonaPreco.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbbZonaPreco.Size = new System.Drawing.Size(355, 20);
            this.cbbZonaPreco.StyleController = this.layoutControl2;
            this.cbbZonaPreco.TabIndex = 381;
            this.zonaPrecoBindingSource.DataSource = typeof(Soldaren.Comp.Classes.Produtos.ZonaPreco);
            // 
            // cmbStatusLoja
            // 
            this.cmbStatusLoja.EnterMoveNextControl = true;
            this.cmbStatusLoja.Location = new System.Drawing.Point(910, 108);
            this.cmbStatusLoja.Name = "cmbStatusLoja";
            this.cmbStatusLoja.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.cmbStatusLoja.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbStatusLoja.Properties.Appearance.Options.UseBackColor = true;
            this.cmbStatusLoja.Properties.Appearance.Options.UseForeColor = true;
            this.cmbStatusLoja.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbStatusLoja.Properties.DropDownRows = 2;
            this.cmbStatusLoja.Properties.NullText = "";
            this.cmbStatusLoja.Properties.PopupFormMinSize = new System.Drawing.Size(27, 0);
            this.cmbStatusLoja.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
            this.cmbStatusLoja.Properties.ShowFooter = false;
            this.cmbStatusLoja.Properties.ShowHeader = false;
            this.cmbStatusLoja.Properties.ShowPopupShadow = false;
            this.cmbStatusLoja.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbStatusLoja.Size = new System.Drawing.Size(176, 20);
            this.cmbStatusLoja.StyleController = this.layoutControl2;
            this.cmbStatusLoja.TabIndex = 380;
            // 
            // cmbCstPis
            // 
            this.cmbCstPis.EnterMoveNextControl = true;
            this.cmbCstPis.Location = new System.Drawing.Point(731, 148);
            this.cmbCstPis.Name = "cmbCstPis";
            this.cmbCstPis.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.cmbCstPis.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCstPis.Properties.Appearance.Options.UseBackColor = true;
            this.cmbCstPis.Properties.Appearance.Options.UseForeColor = true;
            this.cmbCstPis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCstPis.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Cst", "CST", 15, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descricao", "Descrição", 60, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbCstPis.Properties.NullText = "";
            this.cmbCstPis.Properties.ShowFooter = false;
            this.cmbCstPis.Properties.ShowHeader = false;
            this.cmbCstPis.Properties.ShowPopupShadow = false;
            this.cmbCstPis.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbCstPis.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCstPis.Size = new System.Drawing.Size(175, 20);
            this.cmbCstPis.StyleController = this.layoutControl2;
            this.cmbCstPis.TabIndex = 39;
            this.cmbCstPis.Enter += new System.EventHandler(this.cmbCstPis_Enter);
            // 
            // txtEstoque
            // 
            this.txtEstoque.EditValue = "0";
            this.txtEstoque.EnterMoveNextControl = true;
            this.txtEstoque.Location = new System.Drawing.Point(12, 108);
            this.txtEstoque.Name = "txtEstoque";
            this.txtEstoque.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtEstoque.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtEstoque.Properties.Appearance.Options.UseBackColor = true;
            this.txtEstoque.Properties.Appearance.Options.UseForeColor = true;
            this.txtEstoque.Properties.Appearance.Options.UseTextOptions = true;
            this.txtEstoque.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtEstoque.Properties.Mask.EditMask = "f0";
            this.txtEstoque.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtEstoque.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtEstoque.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtEstoque.Size = new System.Drawing.Size(176, 20);
            this.txtEstoque.StyleController = this.layoutControl2;
            this.txtEstoque.TabIndex = 30;
            // 
            // cmbClasse
            // 
            this.cmbClasse.EnterMoveNextControl = true;
            this.cmbClasse.Location = new System.Drawing.Point(551, 108);
            this.cmbClasse.Name = "cmbClasse";
            this.cmbClasse.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.cmbClasse.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbClasse.Properties.Appearance.Options.UseBackColor = true;
            this.cmbClasse.Properties.Appearance.Options.UseForeColor = true;
            this.cmbClasse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbClasse.Properties.NullText = "";
            this.cmbClasse.Properties.PopupFormMinSize = new System.Drawing.Size(59, 59);
            this.cmbClasse.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.cmbClasse.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
            this.cmbClasse.Properties.ShowFooter = false;
            this.cmbClasse.Properties.ShowHeader = false;
            this.cmbClasse.Properties.ShowPopupShadow = false;
            this.cmbClasse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbClasse.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbClasse.Size = new System.Drawing.Size(176, 20);
            this.cmbClasse.StyleController = this.layoutControl2;
            this.cmbClasse.TabIndex = 41;
            // 
            // cmbCstIcms
            // 
            this.cmbCstIcms.EnterMoveNextControl = true;
            this.cmbCstIcms.Location = new System.Drawing.Point(372, 148);
            this.cmbCstIcms.Name = "cmbCstIcms";
            this.cmbCstIcms.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.cmbCstIcms.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCstIcms.Properties.Appearance.Options.UseBackColor = true;
            this.cmbCstIcms.Properties.Appearance.Options.UseForeColor = true;
            this.cmbCstIcms.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCstIcms.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Cst", "CST", 15, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descricao", "Descrição", 60, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbCstIcms.Properties.NullText = "";
            this.cmbCstIcms.Properties.ShowFooter = false;
            this.cmbCstIcms.Properties.ShowHeader = false;
            this.cmbCstIcms.Properties.ShowPopupShadow = false;
            this.cmbCstIcms.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbCstIcms.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCstIcms.Size = new System.Drawing.Size(175, 20);
            this.cmbCstIcms.StyleController = this.layoutControl2;
            this.cmbCstIcms.TabIndex = 37;
            this.cmbCstIcms.EditValueChanged += new System.EventHandler(this.cmbCstIcms_EditValueChanged);
            // 
            // txtDemanda
            // 
            this.txtDemanda.EditValue = "0";
            this.txtDemanda.EnterMoveNextControl = true;
            this.txtDemanda.Location = new System.Drawing.Point(192, 108);
            this.txtDemanda.Name = "txtDemanda";
            this.txtDemanda.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtDemanda.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDemanda.Properties.Appearance.Options.UseBackColor = true;
            this.txtDemanda.Properties.Appearance.Options.UseForeColor = true;
            this.txtDemanda.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDemanda.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDemanda.Properties.Mask.EditMask = "f0";
            this.txtDemanda.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtDemanda.Properties.Mask.SaveLiteral = false;
            this.txtDemanda.Properties.Mask.ShowPlaceHolders = false;
            this.txtDemanda.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtDemanda.Properties.MaxLength = 4;
            this.txtDemanda.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDemanda.Size = new System.Drawing.Size(176, 20);
            this.txtDemanda.StyleController = this.layoutControl2;
            this.txtDemanda.TabIndex = 31;
            // 
            // txtDataRecontagem
            // 
            this.txtDataRecontagem.EditValue = null;
            this.txtDataRecontagem.EnterMoveNextControl = true;
            this.txtDataRecontagem.Location = new System.Drawing.Point(372, 108);
            this.txtDataRecontagem.Name = "txtDataRecontagem";
            this.txtDataRecontagem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDataRecontagem.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDataRecontagem.Properties.Mask.IgnoreMaskBlank = false;
            this.txtDataRecontagem.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.txtDataRecontagem.Properties.Mask.ShowPlaceHolders = false;
            this.txtDataRecontagem.Properties.MaxValue = new System.DateTime(9999, 12, 31, 0, 0, 0, 0);
            this.txtDataRecontagem.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txtDataRecontagem.Size = new System.Drawing.Size(175, 20);
            this.txtDataRecontagem.StyleController = this.layoutControl2;
            this.txtDataRecontagem.TabIndex = 32;
            this.txtDataRecontagem.Tag = "DO";
            // 
            // txtCodSecao
            // 
            this.txtCodSecao.AllowDrop = true;
            this.txtCodSecao.EnterMoveNextControl = true;
            this.txtCodSecao.Location = new System.Drawing.Point(731, 108);
            this.txtCodSecao.Name = "txtCodSecao";
            this.txtCodSecao.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtCodSecao.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCodSecao.Properties.Appearance.Options.UseBackColor = true;
            this.txtCodSecao.Properties.Appearance.Options.UseForeColor = true;
            this.txtCodSecao.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodSecao.Properties.MaxLength = 5;
            this.txtCodSecao.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCodSecao.Size = new System.Drawing.Size(175, 20);
            this.txtCodSecao.StyleController = this.layoutControl2;
            this.txtCodSecao.TabIndex = 33;
            // 
            // cmbTributacao
            // 
            this.cmbTributacao.EnterMoveNextControl = true;
            this.cmbTributacao.Location = new System.Drawing.Point(12, 148);
            this.cmbTributacao.Name = "cmbTributacao";
            this.cmbTributacao.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.cmbTributacao.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbTributacao.Properties.Appearance.Options.UseBackColor = true;
            this.cmbTributacao.Properties.Appearance.Options.UseForeColor = true;
            this.cmbTributacao.Properties.AutoHeight = false;
            this.cmbTributacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTributacao.Properties.NullText = "";
            this.cmbTributacao.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.cmbTributacao.Properties.ShowFooter = false;
            this.cmbTributacao.Properties.ShowHeader = false;
            this.cmbTributacao.Properties.ShowPopupShadow = false;
            this.cmbTributacao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbTributacao.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbTributacao.Size = new System.Drawing.Size(176, 20);
            this.cmbTributacao.StyleController = this.layoutControl2;
            this.cmbTributacao.TabIndex = 35;
            // 
            // txtAliquotaIcms
            // 
            this.txtAliquotaIcms.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAliquotaIcms.EnterMoveNextControl = true;
            this.txtAliquotaIcms.Location = new System.Drawing.Point(192, 148);
            this.txtAliquotaIcms.Name = "txtAliquotaIcms";
            this.txtAliquotaIcms.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtAliquotaIcms.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAliquotaIcms.Properties.Appearance.Options.UseBackColor = true;
            this.txtAliquotaIcms.Properties.Appearance.Options.UseForeColor = true;
            this.txtAliquotaIcms.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAliquotaIcms.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAliquotaIcms.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtAliquotaIcms.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.txtAliquotaIcms.Properties.Mask.EditMask = "N2";
            this.txtAliquotaIcms.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAliquotaIcms.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtAliquotaIcms.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAliquotaIcms.Size = new System.Drawing.Size(176, 20);
            this.txtAliquotaIcms.StyleController = this.layoutControl2;
            this.txtAliquotaIcms.TabIndex = 36;
            // 
            // txtPercentualReducaoBIcms
            // 
            this.txtPercentualReducaoBIcms.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPercentualReducaoBIcms.EnterMoveNextControl = true;
            this.txtPercentualReducaoBIcms.Location = new System.Drawing.Point(551, 148);
            this.txtPercentualReducaoBIcms.Name = "txtPercentualReducaoBIcms";
            this.txtPercentualReducaoBIcms.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtPercentualReducaoBIcms.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPercentualReducaoBIcms.Properties.Appearance.Options.UseBackColor = true;
            this.txtPercentualReducaoBIcms.Properties.Appearance.Options.UseForeColor = true;
            this.txtPercentualReducaoBIcms.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPercentualReducaoBIcms.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPercentualReducaoBIcms.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtPercentualReducaoBIcms.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.txtPercentualReducaoBIcms.Properties.Mask.EditMask = "N2";
            this.txtPercentualReducaoBIcms.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPercentualReducaoBIcms.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtPercentualReducaoBIcms.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPercentualReducaoBIcms.Size = new System.Drawing.Size(176, 20);
            this.txtPercentualReducaoBIcms.StyleController = this.layoutControl2;
            this.txtPercentualReducaoBIcms.TabIndex = 38;
            // 
            // txtAliquotaIpi
            // 
            this.txtAliquotaIpi.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAliquotaIpi.EnterMoveNextControl = true;
            this.txtAliquotaIpi.Location = new System.Drawing.Point(910, 148);
            this.txtAliquotaIpi.Name = "txtAliquotaIpi";
            this.txtAliquotaIpi.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtAliquotaIpi.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAliquotaIpi.Properties.Appearance.Options.UseBackColor = true;
            this.txtAliquotaIpi.Properties.Appearance.Options.UseForeColor = true;
            this.txtAliquotaIpi.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAliquotaIpi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAliquotaIpi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtAliquotaIpi.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.txtAliquotaIpi.Properties.Mask.EditMask = "N2";
            this.txtAliquotaIpi.Properties.Mask.SaveLiteral = false;
            this.txtAliquotaIpi.Properties.Mask.ShowPlaceHolders = false;
            this.txtAliquotaIpi.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAliquotaIpi.Properties.MaxLength = 4;
            this.txtAliquotaIpi.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtAliquotaIpi.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAliquotaIpi.Size = new System.Drawing.Size(176, 20);
            this.txtAliquotaIpi.StyleController = this.layoutControl2;
            this.txtAliquotaIpi.TabIndex = 40;
            // 
            // txtPrecoFabrica
            // 
            this.txtPrecoFabrica.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrecoFabrica.EnterMoveNextControl = true;
            this.txtPrecoFabrica.Location = new System.Drawing.Point(371, 28);
            this.txtPrecoFabrica.Name = "txtPrecoFabrica";
            this.txtPrecoFabrica.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtPrecoFabrica.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPrecoFabrica.Properties.Appearance.Options.UseBackColor = true;
            this.txtPrecoFabrica.Properties.Appearance.Options.UseForeColor = true;
            this.txtPrecoFabrica.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPrecoFabrica.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPrecoFabrica.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtPrecoFabrica.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.txtPrecoFabrica.Properties.Mask.EditMask = "C2";
            this.txtPrecoFabrica.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPrecoFabrica.Properties.MaxValue = new decimal(new int[] {
            -727379969,
            232,
            0,
            0});
            this.txtPrecoFabrica.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPrecoFabrica.Size = new System.Drawing.Size(176, 20);
            this.txtPrecoFabrica.StyleController = this.layoutControl2;
            this.txtPrecoFabrica.TabIndex = 24;
            // 
            // txtPrecoCusto
            // 
            this.txtPrecoCusto.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrecoCusto.EnterMoveNextControl = true;
            this.txtPrecoCusto.Location = new System.Drawing.Point(551, 28);
            this.txtPrecoCusto.Name = "txtPrecoCusto";
            this.txtPrecoCusto.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtPrecoCusto.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPrecoCusto.Properties.Appearance.Options.UseBackColor = true;
            this.txtPrecoCusto.Properties.Appearance.Options.UseForeColor = true;
            this.txtPrecoCusto.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPrecoCusto.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPrecoCusto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtPrecoCusto.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.txtPrecoCusto.Properties.Mask.EditMask = "C2";
            this.txtPrecoCusto.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPrecoCusto.Properties.MaxValue = new decimal(new int[] {
            -727379969,
            232,
            0,
            0});
            this.txtPrecoCusto.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPrecoCusto.Size = new System.Drawing.Size(176, 20);
            this.txtPrecoCusto.StyleController = this.layoutControl2;
            this.txtPrecoCusto.TabIndex = 25;
            // 
            // txtPrecoMaximo
            // 
            this.txtPrecoMaximo.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrecoMaximo.EnterMoveNextControl = true;
            this.txtPrecoMaximo.Location = new System.Drawing.Point(731, 28);
            this.txtPrecoMaximo.Name = "txtPrecoMaximo";
            this.txtPrecoMaximo.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtPrecoMaximo.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPrecoMaximo.Properties.Appearance.Options.UseBackColor = true;
            this.txtPrecoMaximo.Properties.Appearance.Options.UseForeColor = true;
            this.txtPrecoMaximo.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPrecoMaximo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPrecoMaximo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtPrecoMaximo.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.txtPrecoMaximo.Properties.Mask.EditMask = "C2";
            this.txtPrecoMaximo.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPrecoMaximo.Properties.MaxValue = new decimal(new int[] {
            -727379969,
            232,
            0,
            0});
            this.txtPrecoMaximo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPrecoMaximo.Size = new System.Drawing.Size(175, 20);
            this.txtPrecoMaximo.StyleController = this.layoutControl2;
            this.txtPrecoMaximo.TabIndex = 26;
            this.txtPrecoMaximo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrecoMaximo_KeyPress);
            // 
            // txtPrecoVenda
            // 
            this.txtPrecoVenda.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrecoVenda.EnterMoveNextControl = true;
            this.txtPrecoVenda.Location = new System.Drawing.Point(910, 28);
            this.txtPrecoVenda.Name = "txtPrecoVenda";
            this.txtPrecoVenda.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtPrecoVenda.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPrecoVenda.Properties.Appearance.Options.UseBackColor = true;
            this.txtPrecoVenda.Properties.Appearance.Options.UseForeColor = true;
            this.txtPrecoVenda.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPrecoVenda.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPrecoVenda.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtPrecoVenda.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.txtPrecoVenda.Properties.Mask.EditMask = "C2";
            this.txtPrecoVenda.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPrecoVenda.Properties.MaxValue = new decimal(new int[] {
            -727379969,
            232,
            0,
            0});
            this.txtPrecoVenda.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPrecoVenda.Size = new System.Drawing.Size(152, 20);
            this.txtPrecoVenda.StyleController = this.layoutControl2;
            this.txtPrecoVenda.TabIndex = 27;
            this.txtPrecoVenda.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrecoVenda_KeyPress);
            // 
            // txtPrecoVenda2
            // 
            this.txtPrecoVenda2.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrecoVenda2.EnterMoveNextControl = true;
            this.txtPrecoVenda2.Location = new System.Drawing.Point(12, 68);
            this.txtPrecoVenda2.Name = "txtPrecoVenda2";
            this.txtPrecoVenda2.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtPrecoVenda2.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPrecoVenda2.Properties.Appearance.Options.UseBackColor = true;
            this.txtPrecoVenda2.Properties.Appearance.Options.UseForeColor = true;
            this.txtPrecoVenda2.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPrecoVenda2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPrecoVenda2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtPrecoVenda2.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.txtPrecoVenda2.Properties.Mask.EditMask = "C2";
            this.txtPrecoVenda2.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPrecoVenda2.Properties.MaxValue = new decimal(new int[] {
            -727379969,
            232,
            0,
            0});
            this.txtPrecoVenda2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPrecoVenda2.Size = new System.Drawing.Size(176, 20);
            this.txtPrecoVenda2.StyleController = this.layoutControl2;
            this.txtPrecoVenda2.TabIndex = 28;
            // 
            // txtPrecoVenda3
            // 
            this.txtPrecoVenda3.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrecoVenda3.EnterMoveNextControl = true;
            this.txtPrecoVenda3.Location = new System.Drawing.Point(192, 68);
            this.txtPrecoVenda3.Name = "txtPrecoVenda3";
            this.txtPrecoVenda3.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtPrecoVenda3.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPrecoVenda3.Properties.Appearance.Options.UseBackColor = true;
            this.txtPrecoVenda3.Properties.Appearance.Options.UseForeColor = true;
            this.txtPrecoVenda3.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPrecoVenda3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPrecoVenda3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        }
    }
}
