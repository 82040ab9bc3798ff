/*
 * Sets up the price editors, the store-data layout grid and the PBM tab controls.
 */
namespace SelroVia._FormsProdutos._Cadastro
{
    partial class frmProduto
    {
        private void InitializeComponentPart6()
        {
            this.txtPrecoVenda3.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)(this.txtPrecoVenda3.Properties)).Mask.EditMask = "C2";
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)(this.txtPrecoVenda3.Properties)).Mask.UseMaskAsDisplayFormat = true;
            this.txtPrecoVenda3.Properties.MaxValue = new decimal(new int[] {
            -727379969,
            232,
            0,
            0});
            this.txtPrecoVenda3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPrecoVenda3.Size = new System.Drawing.Size(176, 20);
            this.txtPrecoVenda3.StyleController = this.layoutControl2;
            this.txtPrecoVenda3.TabIndex = 29;

            this.txtPrecoVenda4.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrecoVenda4.EnterMoveNextControl = true;
            this.txtPrecoVenda4.Location = new System.Drawing.Point(372, 68);
            this.txtPrecoVenda4.Name = "txtPrecoVenda4";
            this.txtPrecoVenda4.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtPrecoVenda4.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPrecoVenda4.Properties.Appearance.Options.UseBackColor = true;
            this.txtPrecoVenda4.Properties.Appearance.Options.UseForeColor = true;
            this.txtPrecoVenda4.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPrecoVenda4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPrecoVenda4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtPrecoVenda4.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)(this.txtPrecoVenda4.Properties)).Mask.EditMask = "C2";
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)(this.txtPrecoVenda4.Properties)).Mask.UseMaskAsDisplayFormat = true;
            this.txtPrecoVenda4.Properties.MaxValue = new decimal(new int[] {
            -727379969,
            232,
            0,
            0});
            this.txtPrecoVenda4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPrecoVenda4.Size = new System.Drawing.Size(175, 20);
            this.txtPrecoVenda4.StyleController = this.layoutControl2;
            this.txtPrecoVenda4.TabIndex = 370;

            this.txtPrecoPromocao.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrecoPromocao.EnterMoveNextControl = true;
            this.txtPrecoPromocao.Location = new System.Drawing.Point(166, 188);
            this.txtPrecoPromocao.Name = "txtPrecoPromocao";
            this.txtPrecoPromocao.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtPrecoPromocao.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPrecoPromocao.Properties.Appearance.Options.UseBackColor = true;
            this.txtPrecoPromocao.Properties.Appearance.Options.UseForeColor = true;
            this.txtPrecoPromocao.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPrecoPromocao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPrecoPromocao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtPrecoPromocao.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)(this.txtPrecoPromocao.Properties)).Mask.EditMask = "f2";
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)(this.txtPrecoPromocao.Properties)).Mask.UseMaskAsDisplayFormat = true;
            this.txtPrecoPromocao.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPrecoPromocao.Size = new System.Drawing.Size(150, 20);
            this.txtPrecoPromocao.StyleController = this.layoutControl2;
            this.txtPrecoPromocao.TabIndex = 43;

            this.txtLucro.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtLucro.Location = new System.Drawing.Point(551, 68);
            this.txtLucro.Name = "txtLucro";
            this.txtLucro.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtLucro.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLucro.Properties.Appearance.Options.UseBackColor = true;
            this.txtLucro.Properties.Appearance.Options.UseForeColor = true;
            this.txtLucro.Properties.Appearance.Options.UseTextOptions = true;
            this.txtLucro.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtLucro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtLucro.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)(this.txtLucro.Properties)).Mask.EditMask = "N2";
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)(this.txtLucro.Properties)).Mask.UseMaskAsDisplayFormat = true;
            this.txtLucro.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLucro.Size = new System.Drawing.Size(176, 20);
            this.txtLucro.StyleController = this.layoutControl2;
            this.txtLucro.TabIndex = 384;
            this.txtLucro.ToolTip = "Lucro em %";
            this.txtLucro.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLucro_KeyPress);

            this.txtDesconto.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDesconto.Location = new System.Drawing.Point(731, 68);
            this.txtDesconto.MenuManager = this.barManagerComandos;
            this.txtDesconto.Name = "txtDesconto";
            this.txtDesconto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDesconto.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)(this.txtDesconto.Properties)).Mask.EditMask = "N2";
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)(this.txtDesconto.Properties)).Mask.UseMaskAsDisplayFormat = true;
            this.txtDesconto.Size = new System.Drawing.Size(175, 20);
            this.txtDesconto.StyleController = this.layoutControl2;
            this.txtDesconto.TabIndex = 407;
            this.txtDesconto.ToolTip = "Desconto do Preço Maximo -  Preço de Venda";
            this.txtDesconto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDesconto_KeyPress);

            this.txtDescontoOriginal.Enabled = false;
            this.txtDescontoOriginal.Location = new System.Drawing.Point(910, 68);
            this.txtDescontoOriginal.MenuManager = this.barManagerComandos;
            this.txtDescontoOriginal.Name = "txtDescontoOriginal";
            this.txtDescontoOriginal.Size = new System.Drawing.Size(176, 20);
            this.txtDescontoOriginal.StyleController = this.layoutControl2;
            this.txtDescontoOriginal.TabIndex = 408;
            this.txtDescontoOriginal.ToolTip = "Esse campo serve apenas para mostrar a diferença entre o Preço Máximo e Preço de " +
    "Venda ao carregar produto.\r\n\r\nO mesmo não é editável.";

            #region LAYOUT_CONTROLGROUP1

            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciGridPromocoes,
            this.layoutControlItem67,
            this.layoutControlItem29,
            this.layoutControlItem30,
            this.layoutControlItem31,
            this.layoutControlItem32,
            this.layoutControlItem33,
            this.layoutControlItem34,
            this.layoutControlItem35,
            this.layoutControlItem36,
            this.layoutControlItem49,
            this.layoutControlItem50,
            this.labelDescontoOriginal,
            this.layoutControlItem37,
            this.layoutControlItem38,
            this.layoutControlItem39,
            this.layoutControlItem42,
            this.layoutControlItem40,
            this.layoutControlItem41,
            this.layoutControlItem43,
            this.layoutControlItem44,
            this.layoutControlItem45,
            this.layoutControlItem46,
            this.layoutControlItem47,
            this.layoutControlItem48,
            this.layoutControlItem56,
            this.layoutControlGroup3,
            this.layoutControlItem59,
            this.layoutControlItem57,
            this.layoutControlItem58,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1098, 519);
            this.layoutControlGroup1.TextVisible = false;

            this.lciGridPromocoes.Control = this.dgPromocoes;
            this.lciGridPromocoes.Location = new System.Drawing.Point(0, 226);
            this.lciGridPromocoes.MaxSize = new System.Drawing.Size(307, 0);
            this.lciGridPromocoes.MinSize = new System.Drawing.Size(307, 24);
            this.lciGridPromocoes.Name = "lciGridPromocoes";
            this.lciGridPromocoes.Size = new System.Drawing.Size(307, 273);
            this.lciGridPromocoes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciGridPromocoes.TextSize = new System.Drawing.Size(0, 0);
            this.lciGridPromocoes.TextVisible = false;

            this.layoutControlItem67.Control = this.dgcProdutoLoja;
            this.layoutControlItem67.Location = new System.Drawing.Point(307, 226);
            this.layoutControlItem67.Name = "layoutControlItem67";
            this.layoutControlItem67.Size = new System.Drawing.Size(771, 273);
            this.layoutControlItem67.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem67.TextVisible = false;

            this.layoutControlItem29.Control = this.cbbZonaPreco;
            this.layoutControlItem29.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(359, 40);
            this.layoutControlItem29.Text = "ZONA DE PREÇO";
            this.layoutControlItem29.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem29.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem30.Control = this.txtPrecoFabrica;
            this.layoutControlItem30.Location = new System.Drawing.Point(359, 0);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(180, 40);
            this.layoutControlItem30.Text = "PREÇO DE FÁBRICA";
            this.layoutControlItem30.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem30.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem31.Control = this.txtPrecoCusto;
            this.layoutControlItem31.Location = new System.Drawing.Point(539, 0);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(180, 40);
            this.layoutControlItem31.Text = "PREÇO DE CUSTO";
            this.layoutControlItem31.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem31.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem32.Control = this.txtPrecoMaximo;
            this.layoutControlItem32.Location = new System.Drawing.Point(719, 0);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(179, 40);
            this.layoutControlItem32.Text = "PREÇO MÁXIMO";
            this.layoutControlItem32.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem32.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem33.Control = this.txtPrecoVenda;
            this.layoutControlItem33.Location = new System.Drawing.Point(898, 0);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(156, 40);
            this.layoutControlItem33.Text = "PREÇO DE VENDA PRINCIPAL";
            this.layoutControlItem33.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem33.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem34.Control = this.txtPrecoVenda2;
            this.layoutControlItem34.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Size = new System.Drawing.Size(180, 40);
            this.layoutControlItem34.Text = "PREÇO DE VENDA 2";
            this.layoutControlItem34.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem34.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem35.Control = this.txtPrecoVenda3;
            this.layoutControlItem35.Location = new System.Drawing.Point(180, 40);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(180, 40);
            this.layoutControlItem35.Text = "PREÇO DE VENDA 3";
            this.layoutControlItem35.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem35.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem36.Control = this.txtPrecoVenda4;
            this.layoutControlItem36.Location = new System.Drawing.Point(360, 40);
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Size = new System.Drawing.Size(179, 40);
            this.layoutControlItem36.Text = "PREÇO DE VENDA 4";
            this.layoutControlItem36.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem36.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem49.Control = this.txtLucro;
            this.layoutControlItem49.Location = new System.Drawing.Point(539, 40);
            this.layoutControlItem49.Name = "layoutControlItem49";
            this.layoutControlItem49.Size = new System.Drawing.Size(180, 40);
            this.layoutControlItem49.Text = "MARKUP (%)";
            this.layoutControlItem49.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem49.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem50.Control = this.txtDesconto;
            this.layoutControlItem50.Location = new System.Drawing.Point(719, 40);
            this.layoutControlItem50.Name = "layoutControlItem50";
            this.layoutControlItem50.Size = new System.Drawing.Size(179, 40);
            this.layoutControlItem50.Text = "DESCONTO(%)";
            this.layoutControlItem50.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem50.TextSize = new System.Drawing.Size(142, 13);

            this.labelDescontoOriginal.Control = this.txtDescontoOriginal;
            this.labelDescontoOriginal.Location = new System.Drawing.Point(898, 40);
            this.labelDescontoOriginal.Name = "labelDescontoOriginal";
            this.labelDescontoOriginal.Size = new System.Drawing.Size(180, 40);
            this.labelDescontoOriginal.Text = "DESCONTO ORIGINAL(%)";
            this.labelDescontoOriginal.TextLocation = DevExpress.Utils.Locations.Top;
            this.labelDescontoOriginal.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem37.Control = this.txtEstoque;
            this.layoutControlItem37.Location = new System.Drawing.Point(0, 80);
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem37.Size = new System.Drawing.Size(180, 40);
            this.layoutControlItem37.Text = "ESTOQUE";
            this.layoutControlItem37.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem37.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem38.Control = this.txtDemanda;
            this.layoutControlItem38.Location = new System.Drawing.Point(180, 80);
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Size = new System.Drawing.Size(180, 40);
            this.layoutControlItem38.Text = "DEMANDA";
            this.layoutControlItem38.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem38.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem39.Control = this.txtDataRecontagem;
            this.layoutControlItem39.Location = new System.Drawing.Point(360, 80);
            this.layoutControlItem39.Name = "layoutControlItem39";
            this.layoutControlItem39.Size = new System.Drawing.Size(179, 40);
            this.layoutControlItem39.Text = "DATA DE RECONTAGEM";
            this.layoutControlItem39.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem39.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem42.Control = this.cmbClasse;
            this.layoutControlItem42.Location = new System.Drawing.Point(539, 80);
            this.layoutControlItem42.Name = "layoutControlItem42";
            this.layoutControlItem42.Size = new System.Drawing.Size(180, 40);
            this.layoutControlItem42.Text = "CLASSE";
            this.layoutControlItem42.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem42.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem40.Control = this.txtCodSecao;
            this.layoutControlItem40.Location = new System.Drawing.Point(719, 80);
            this.layoutControlItem40.Name = "layoutControlItem40";
            this.layoutControlItem40.Size = new System.Drawing.Size(179, 40);
            this.layoutControlItem40.Text = "CÓD. SEÇÃO";
            this.layoutControlItem40.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem40.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem41.Control = this.cmbStatusLoja;
            this.layoutControlItem41.Location = new System.Drawing.Point(898, 80);
            this.layoutControlItem41.Name = "layoutControlItem41";
            this.layoutControlItem41.Size = new System.Drawing.Size(180, 40);
            this.layoutControlItem41.Text = "STATUS COMPRA";
            this.layoutControlItem41.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem41.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem43.Control = this.cmbTributacao;
            this.layoutControlItem43.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem43.Name = "layoutControlItem43";
            this.layoutControlItem43.Size = new System.Drawing.Size(180, 40);
            this.layoutControlItem43.Text = "TRIBUTAÇÃO";
            this.layoutControlItem43.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem43.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem44.Control = this.txtAliquotaIcms;
            this.layoutControlItem44.Location = new System.Drawing.Point(180, 120);
            this.layoutControlItem44.Name = "layoutControlItem44";
            this.layoutControlItem44.Size = new System.Drawing.Size(180, 40);
            this.layoutControlItem44.Text = "ALÍQUOTA ICMS";
            this.layoutControlItem44.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem44.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem45.Control = this.cmbCstIcms;
            this.layoutControlItem45.Location = new System.Drawing.Point(360, 120);
            this.layoutControlItem45.Name = "layoutControlItem45";
            this.layoutControlItem45.Size = new System.Drawing.Size(179, 40);
            this.layoutControlItem45.Text = "CST ICMS";
            this.layoutControlItem45.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem45.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem46.Control = this.txtPercentualReducaoBIcms;
            this.layoutControlItem46.Location = new System.Drawing.Point(539, 120);
            this.layoutControlItem46.Name = "layoutControlItem46";
            this.layoutControlItem46.Size = new System.Drawing.Size(180, 40);
            this.layoutControlItem46.Text = "PERC. RED. BASE ICMS";
            this.layoutControlItem46.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem46.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem47.Control = this.cmbCstPis;
            this.layoutControlItem47.Location = new System.Drawing.Point(719, 120);
            this.layoutControlItem47.Name = "layoutControlItem47";
            this.layoutControlItem47.Size = new System.Drawing.Size(179, 40);
            this.layoutControlItem47.Text = "CST PIS";
            this.layoutControlItem47.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem47.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem48.Control = this.txtAliquotaIpi;
            this.layoutControlItem48.Location = new System.Drawing.Point(898, 120);
            this.layoutControlItem48.Name = "layoutControlItem48";
            this.layoutControlItem48.Size = new System.Drawing.Size(180, 40);
            this.layoutControlItem48.Text = "ALÍQUOTA IPI";
            this.layoutControlItem48.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem48.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem56.Control = this.chkDemFix;
            this.layoutControlItem56.Location = new System.Drawing.Point(462, 160);
            this.layoutControlItem56.Name = "layoutControlItem56";
            this.layoutControlItem56.Size = new System.Drawing.Size(146, 66);
            this.layoutControlItem56.Text = "USA DEMANDA FIXA ?";
            this.layoutControlItem56.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem56.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem51,
            this.layoutControlItem52,
            this.layoutControlItem53,
            this.layoutControlItem54,
            this.layoutControlItem55,
            this.emptySpaceItem4});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 160);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(462, 66);

            this.layoutControlItem51.Control = this.txtMulPromocao;
            this.layoutControlItem51.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem51.Name = "layoutControlItem51";
            this.layoutControlItem51.Size = new System.Drawing.Size(154, 40);
            this.layoutControlItem51.Text = "PROMOÇÃO";
            this.layoutControlItem51.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem51.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem52.Control = this.txtPrecoPromocao;
            this.layoutControlItem52.Location = new System.Drawing.Point(154, 0);
            this.layoutControlItem52.Name = "layoutControlItem52";
            this.layoutControlItem52.Size = new System.Drawing.Size(154, 40);
            this.layoutControlItem52.Text = "POR";
            this.layoutControlItem52.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem52.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem53.Control = this.txtDataValPromo;
            this.layoutControlItem53.Location = new System.Drawing.Point(308, 0);
            this.layoutControlItem53.Name = "layoutControlItem53";
            this.layoutControlItem53.Size = new System.Drawing.Size(154, 40);
            this.layoutControlItem53.Text = "VALIDADE DA PROMOÇÃO";
            this.layoutControlItem53.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem53.TextSize = new System.Drawing.Size(142, 13);

            this.layoutControlItem54.Control = this.btnAddPromocao;
            this.layoutControlItem54.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem54.Name = "layoutControlItem54";
            this.layoutControlItem54.Size = new System.Drawing.Size(154, 26);
            this.layoutControlItem54.Text = " ";
            this.layoutControlItem54.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem54.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem54.TextVisible = false;

            this.layoutControlItem55.Control = this.btnRemoverPromocao;
            this.layoutControlItem55.Location = new System.Drawing.Point(154, 40);
            this.layoutControlItem55.Name = "layoutControlItem55";
            this.layoutControlItem55.Size = new System.Drawing.Size(154, 26);
            this.layoutControlItem55.Text = " ";
            this.layoutControlItem55.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem55.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem55.TextVisible = false;

            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(308, 40);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(154, 26);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);

            this.layoutControlItem59.Control = this.btnEditarItenLoja;
            this.layoutControlItem59.Location = new System.Drawing.Point(1006, 160);
            this.layoutControlItem59.MaxSize = new System.Drawing.Size(36, 34);
            this.layoutControlItem59.MinSize = new System.Drawing.Size(36, 34);
            this.layoutControlItem59.Name = "layoutControlItem59";
            this.layoutControlItem59.Size = new System.Drawing.Size(36, 66);
            this.layoutControlItem59.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem59.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem59.TextVisible = false;

            this.layoutControlItem57.Control = this.btnRemoverItenLoja;
            this.layoutControlItem57.Location = new System.Drawing.Point(1042, 160);
            this.layoutControlItem57.MaxSize = new System.Drawing.Size(36, 34);
            this.layoutControlItem57.MinSize = new System.Drawing.Size(36, 34);
            this.layoutControlItem57.Name = "layoutControlItem57";
            this.layoutControlItem57.Size = new System.Drawing.Size(36, 66);
            this.layoutControlItem57.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem57.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem57.TextVisible = false;

            this.layoutControlItem58.Control = this.btnIncluirItenLoja;
            this.layoutControlItem58.Location = new System.Drawing.Point(970, 160);
            this.layoutControlItem58.MaxSize = new System.Drawing.Size(36, 34);
            this.layoutControlItem58.MinSize = new System.Drawing.Size(36, 34);
            this.layoutControlItem58.Name = "layoutControlItem58";
            this.layoutControlItem58.Size = new System.Drawing.Size(36, 66);
            this.layoutControlItem58.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem58.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem58.TextVisible = false;

            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(608, 160);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(362, 66);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);

            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(1054, 0);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(24, 0);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(24, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(24, 40);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);

            #endregion LAYOUT_CONTROLGROUP1

            this.cmbConvenioPbm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbConvenioPbm.EnterMoveNextControl = true;
            this.cmbConvenioPbm.Location = new System.Drawing.Point(334, 28);
            this.cmbConvenioPbm.Name = "cmbConvenioPbm";
            this.cmbConvenioPbm.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.cmbConvenioPbm.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbConvenioPbm.Properties.Appearance.Options.UseBackColor = true;
            this.cmbConvenioPbm.Properties.Appearance.Options.UseForeColor = true;
            this.cmbConvenioPbm.Properties.AutoHeight = false;
            this.cmbConvenioPbm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbConvenioPbm.Properties.NullText = "";
            this.cmbConvenioPbm.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.cmbConvenioPbm.Properties.ShowFooter = false;
            this.cmbConvenioPbm.Properties.ShowHeader = false;
            this.cmbConvenioPbm.Properties.ShowPopupShadow = false;
            this.cmbConvenioPbm.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbConvenioPbm.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbConvenioPbm.Size = new System.Drawing.Size(516, 20);
            this.cmbConvenioPbm.TabIndex = 47;

            this.lblConvPbm.AutoSize = true;
            this.lblConvPbm.BackColor = System.Drawing.Color.Transparent;
            this.lblConvPbm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblConvPbm.Location = new System.Drawing.Point(245, 31);
            this.lblConvPbm.Name = "lblConvPbm";
            this.lblConvPbm.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblConvPbm.Size = new System.Drawing.Size(83, 13);
            this.lblConvPbm.TabIndex = 343;
            this.lblConvPbm.Text = "CONVÊNIO PBM";

            this.cmbProgramasPbm.EnterMoveNextControl = true;
            this.cmbProgramasPbm.Location = new System.Drawing.Point(81, 28);
            this.cmbProgramasPbm.Name = "cmbProgramasPbm";
            this.cmbProgramasPbm.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.cmbProgramasPbm.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbProgramasPbm.Properties.Appearance.Options.UseBackColor = true;
            this.cmbProgramasPbm.Properties.Appearance.Options.UseForeColor = true;
            this.cmbProgramasPbm.Properties.AutoHeight = false;
            this.cmbProgramasPbm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbProgramasPbm.Properties.NullText = "";
            this.cmbProgramasPbm.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.cmbProgramasPbm.Properties.ShowFooter = false;
            this.cmbProgramasPbm.Properties.ShowHeader = false;
            this.cmbProgramasPbm.Properties.ShowPopupShadow = false;
            this.cmbProgramasPbm.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbProgramasPbm.Size = new System.Drawing.Size(158, 20);
            this.cmbProgramasPbm.TabIndex = 46;
            this.cmbProgramasPbm.EditValueChanged += new System.EventHandler(this.cmbProgramasPbm_EditValueChanged);

            this.label34.AutoSize = true;
            this.label34.BackColor = System.Drawing.Color.Transparent;
            this.label34.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label34.Location = new System.Drawing.Point(11, 31);
            this.label34.Name = "label34";
            this.label34.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label34.Size = new System.Drawing.Size(64, 13);
            this.label34.TabIndex = 341;
            this.label34.Text = "PROGRAMA";


            this.label33.AutoSize = true;
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label33.Location = new System.Drawing.Point(507, 33);
            this.label33.Name = "label33";
            this.label33.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label33.Size = new System.Drawing.Size(41, 13);
            this.label33.TabIndex = 324;
            this.label33.Text = "PREÇO";

            this.txtQuantEmbFP.AllowDrop = true;
            this.txtQuantEmbFP.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.prodFpopularBindingSource, "QuantEmb", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtQuantEmbFP.EditValue = "1";
            this.txtQuantEmbFP.Enabled = false;
            this.txtQuantEmbFP.EnterMoveNextControl = true;
            this.txtQuantEmbFP.Location = new System.Drawing.Point(253, 30);
            this.txtQuantEmbFP.Name = "txtQuantEmbFP";
            this.txtQuantEmbFP.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtQuantEmbFP.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtQuantEmbFP.Properties.Appearance.Options.UseBackColor = true;
            this.txtQuantEmbFP.Properties.Appearance.Options.UseForeColor = true;
            this.txtQuantEmbFP.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtQuantEmbFP.Properties.Mask.EditMask = "f0";
            this.txtQuantEmbFP.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtQuantEmbFP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtQuantEmbFP.Size = new System.Drawing.Size(33, 20);
            this.txtQuantEmbFP.TabIndex = 49;
            this.txtQuantEmbFP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQuantEmbFP_KeyPress);
            this.txtQuantEmbFP.Leave += new System.EventHandler(this.txtQuantEmbFP_Leave);

            this.prodFpopularBindingSource.DataSource = typeof(Soldaren.Comp.Classes.Produtos.ProdFpopular);
            this.prodFpopularBindingSource.CurrentChanged += new System.EventHandler(this.prodFpopularBindingSource_CurrentChanged);

            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label31.Location = new System.Drawing.Point(146, 33);
            this.label31.Name = "label31";
            this.label31.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label31.Size = new System.Drawing.Size(101, 13);
            this.label31.TabIndex = 321;
            this.label31.Text = "QTDE. EMBALAGEM";


            this.cmbEmbFP.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.prodFpopularBindingSource, "UN", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cmbEmbFP.Enabled = false;
            this.cmbEmbFP.EnterMoveNextControl = true;
            this.cmbEmbFP.Location = new System.Drawing.Point(78, 30);
            this.cmbEmbFP.Name = "cmbEmbFP";
            this.cmbEmbFP.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.cmbEmbFP.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbEmbFP.Properties.Appearance.Options.UseBackColor = true;
            this.cmbEmbFP.Properties.Appearance.Options.UseForeColor = true;
            this.cmbEmbFP.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbEmbFP.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbEmbFP.Properties.NullText = "";
            this.cmbEmbFP.Properties.PopupFormMinSize = new System.Drawing.Size(27, 10);
            this.cmbEmbFP.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.cmbEmbFP.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoSuggest;
            this.cmbEmbFP.Properties.ShowFooter = false;
            this.cmbEmbFP.Properties.ShowHeader = false;
            this.cmbEmbFP.Properties.ShowPopupShadow = false;
            this.cmbEmbFP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbEmbFP.Size = new System.Drawing.Size(62, 20);
            this.cmbEmbFP.TabIndex = 48;

            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label32.Location = new System.Drawing.Point(5, 33);
            this.label32.Name = "label32";
            this.label32.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label32.Size = new System.Drawing.Size(67, 13);
            this.label32.TabIndex = 322;
            this.label32.Text = "EMBALAGEM";


            this.xtcProduto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtcProduto.Location = new System.Drawing.Point(0, 63);
            this.xtcProduto.Name = "xtcProduto";
            this.xtcProduto.SelectedTabPage = this.xtpDadosProduto;
            this.xtcProduto.Size = new System.Drawing.Size(1104, 566);
            this.xtcProduto.TabIndex = 304;
            this.xtcProduto.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtpDadosProduto,
            this.xtpDadosLoja,
            this.xtpPbm,
            this.xtpCorrelacao,
            this.xtpAlteracaoMovimentacao,
            this.xtpDemostrativoCompra});
            this.xtcProduto.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtcProduto_SelectedPageChanged);

            this.xtpDadosProduto.Controls.Add(this.layoutControl1);
            this.xtpDadosProduto.ImageOptions.Image = global::SelroVia.Properties.Resources.pill_32;
            this.xtpDadosProduto.Name = "xtpDadosProduto";
            this.xtpDadosProduto.Size = new System.Drawing.Size(1098, 519);
            this.xtpDadosProduto.Text = "DADOS DO PRODUTO";

            this.xtpDadosLoja.Controls.Add(this.layoutControl2);
            this.xtpDadosLoja.ImageOptions.Image = global::SelroVia.Properties.Resources.loja_32;
            this.xtpDadosLoja.Name = "xtpDadosLoja";
            this.xtpDadosLoja.Size = new System.Drawing.Size(1098, 519);
            this.xtpDadosLoja.Text = "DADOS DA LOJA";

            this.xtpPbm.Controls.Add(this.groupControl1);
            this.xtpPbm.Controls.Add(this.cgFpop);
            this.xtpPbm.ImageOptions.SvgImage = global::SelroVia.Properties.Resources.charttype_bubble;
            this.xtpPbm.Name = "xtpPbm";
            this.xtpPbm.PageEnabled = false;
            this.xtpPbm.Size = new System.Drawing.Size(1098, 519);
            this.xtpPbm.Text = "PBM'S";

            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.lblConvPbm);
            this.groupControl1.Controls.Add(this.label34);
            this.groupControl1.Controls.Add(this.cmbProgramasPbm);
            this.groupControl1.Controls.Add(this.cmbConvenioPbm);
            this.groupControl1.Location = new System.Drawing.Point(14, 4);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(1425, 65);
            this.groupControl1.TabIndex = 22;
            this.groupControl1.Text = "FARMACIA POPULAR";

            this.cgFpop.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cgFpop.Controls.Add(this.btnSalvarProdFp);
            this.cgFpop.Controls.Add(this.btnEditarProdFp);
            this.cgFpop.Controls.Add(this.btnDeletarProdFp);
            this.cgFpop.Controls.Add(this.btnNovoProdFp);
            this.cgFpop.Controls.Add(this.cbbLojaFp);
            this.cgFpop.Controls.Add(this.label2);
            this.cgFpop.Controls.Add(this.dgcFPop);
            this.cgFpop.Controls.Add(this.seValorFP);
            this.cgFpop.Controls.Add(this.label1);
            this.cgFpop.Controls.Add(this.label32);
            this.cgFpop.Controls.Add(this.cmbEmbFP);
            this.cgFpop.Controls.Add(this.label31);
            this.cgFpop.Controls.Add(this.txtQuantEmbFP);
            this.cgFpop.Controls.Add(this.label33);
            this.cgFpop.Controls.Add(this.txtPrecoFP);
            this.cgFpop.Location = new System.Drawing.Point(14, 76);
        }
    }
}
