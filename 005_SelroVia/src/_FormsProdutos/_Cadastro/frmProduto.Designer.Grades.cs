/*
 * Lays out the date-range filter panels, the Janus grids with layouts loaded from resources, and
 * the DevExpress price grid columns.
 */
namespace SelroVia._FormsProdutos._Cadastro
{
    public partial class frmProduto : DevExpress.XtraEditors.XtraForm
    {
        private void InitializeComponentPart4()
        {
            Janus.Windows.GridEX.GridEXLayout specialGridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.Common.Layouts.JanusLayoutReference gridEXLayoutData2_SelectedFormatStyle_BackgroundImage_reference_0 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.SelectedFormatStyle.BackgroundImage");
            Janus.Windows.Common.Layouts.JanusLayoutReference gridEXLayoutData2_SelectedInactiveFormatStyle_BackgroundImage_reference_0 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.SelectedInactiveFormatStyle.BackgroundImage");
            Janus.Windows.GridEX.GridEXLayout specialGridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.Common.Layouts.JanusLayoutReference gridEXLayoutData3_SelectedFormatStyle_BackgroundImage_reference_0 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.SelectedFormatStyle.BackgroundImage");
            Janus.Windows.Common.Layouts.JanusLayoutReference gridEXLayoutData3_SelectedInactiveFormatStyle_BackgroundImage_reference_0 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.SelectedInactiveFormatStyle.BackgroundImage");
            Janus.Windows.GridEX.GridEXLayout specialGridEXLayout3 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.Common.Layouts.JanusLayoutReference gridEXLayoutData4_SelectedFormatStyle_BackgroundImage_reference_0 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.SelectedFormatStyle.BackgroundImage");
            Janus.Windows.Common.Layouts.JanusLayoutReference gridEXLayoutData4_SelectedInactiveFormatStyle_BackgroundImage_reference_0 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.SelectedInactiveFormatStyle.BackgroundImage");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProduto));
            this.panelEx5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx5.Controls.Add(this.btnConsultarAlt);
            this.panelEx5.Controls.Add(this.label78);
            this.panelEx5.Controls.Add(this.dtDataFim);
            this.panelEx5.Controls.Add(this.dtDataIni);
            this.panelEx5.Controls.Add(this.label79);
            this.panelEx5.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx5.Location = new System.Drawing.Point(0, 0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(1092, 65);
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
            this.panelEx5.TabIndex = 314;
            // 
            // btnConsultarAlt
            // 
            this.btnConsultarAlt.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConsultarAlt.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnConsultarAlt.Image = global::SelroVia.Properties.Resources.search_48;
            this.btnConsultarAlt.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.btnConsultarAlt.Location = new System.Drawing.Point(387, 10);
            this.btnConsultarAlt.Name = "btnConsultarAlt";
            this.btnConsultarAlt.Size = new System.Drawing.Size(92, 47);
            this.btnConsultarAlt.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnConsultarAlt.TabIndex = 10017;
            this.btnConsultarAlt.Text = "Consultar";
            this.btnConsultarAlt.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
            this.btnConsultarAlt.Tooltip = "Consultar";
            this.btnConsultarAlt.Click += new System.EventHandler(this.btnConsultarAlt_Click);
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label78.Location = new System.Drawing.Point(195, 24);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(27, 16);
            this.label78.TabIndex = 3;
            this.label78.Text = "ate";
            // 
            // dtDataFim
            // 
            this.dtDataFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDataFim.Location = new System.Drawing.Point(229, 20);
            this.dtDataFim.Name = "dtDataFim";
            this.dtDataFim.Size = new System.Drawing.Size(105, 21);
            this.dtDataFim.TabIndex = 2;
            // 
            // dtDataIni
            // 
            this.dtDataIni.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDataIni.Location = new System.Drawing.Point(84, 20);
            this.dtDataIni.Name = "dtDataIni";
            this.dtDataIni.Size = new System.Drawing.Size(105, 21);
            this.dtDataIni.TabIndex = 1;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label79.Location = new System.Drawing.Point(15, 24);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(63, 16);
            this.label79.TabIndex = 0;
            this.label79.Text = "Periodo";
            // 
            // dgHistMov
            // 
            this.dgHistMov.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dgHistMov.AlternatingColors = true;
            this.dgHistMov.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(239)))), ((int)(((byte)(248)))));
            this.dgHistMov.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgHistMov.DynamicFiltering = true;
            this.dgHistMov.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.MoveToNextControl;
            this.dgHistMov.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.dgHistMov.FilterRowButtonStyle = Janus.Windows.GridEX.FilterRowButtonStyle.ComboBox;
            this.dgHistMov.FilterRowUpdateMode = Janus.Windows.GridEX.FilterRowUpdateMode.WhenValueChanges;
            this.dgHistMov.FocusStyle = Janus.Windows.GridEX.FocusStyle.Dotted;
            this.dgHistMov.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dgHistMov.GridLines = Janus.Windows.GridEX.GridLines.None;
            this.dgHistMov.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
            this.dgHistMov.GroupByBoxVisible = false;
            this.dgHistMov.GroupExpandBoxStyle = Janus.Windows.GridEX.ExpandBoxStyle.Classic;
            this.dgHistMov.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook;
            this.dgHistMov.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            specialGridEXLayout1.Description = "tes";
            specialGridEXLayout1.IsCurrentLayout = true;
            specialGridEXLayout1.Key = "Grid1";
            gridEXLayoutData2_SelectedFormatStyle_BackgroundImage_reference_0.Instance = ((object)(resources.GetObject("dgHistMov_Layout_0_Reference_0.Instance")));
            gridEXLayoutData2_SelectedInactiveFormatStyle_BackgroundImage_reference_0.Instance = ((object)(resources.GetObject("dgHistMov_Layout_0_Reference_1.Instance")));
            specialGridEXLayout1.LayoutReferences.AddRange(new Janus.Windows.Common.Layouts.JanusLayoutReference[] {
            gridEXLayoutData2_SelectedFormatStyle_BackgroundImage_reference_0,
            gridEXLayoutData2_SelectedInactiveFormatStyle_BackgroundImage_reference_0});
            specialGridEXLayout1.LayoutString = ((string)(resources.GetObject("dgHistMov_Layout_0.LayoutString")));
            this.dgHistMov.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            specialGridEXLayout1});
            this.dgHistMov.Location = new System.Drawing.Point(0, 52);
            this.dgHistMov.Name = "dgHistMov";
            this.dgHistMov.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgHistMov.SelectedFormatStyle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dgHistMov.SelectedFormatStyle.BackgroundImage")));
            this.dgHistMov.SelectedFormatStyle.BackgroundImageDrawMode = Janus.Windows.GridEX.BackgroundImageDrawMode.Stretch;
            this.dgHistMov.SelectedFormatStyle.ForeColor = System.Drawing.Color.Blue;
            this.dgHistMov.SelectedInactiveFormatStyle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dgHistMov.SelectedInactiveFormatStyle.BackgroundImage")));
            this.dgHistMov.SelectedInactiveFormatStyle.BackgroundImageDrawMode = Janus.Windows.GridEX.BackgroundImageDrawMode.Stretch;
            this.dgHistMov.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dgHistMov.Size = new System.Drawing.Size(1092, 439);
            this.dgHistMov.TabIndex = 318;
            this.dgHistMov.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgHistMov.TotalRowPosition = Janus.Windows.GridEX.TotalRowPosition.BottomFixed;
            this.dgHistMov.UseGroupRowSelector = true;
            this.dgHistMov.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx4.Controls.Add(this.lblEstoque);
            this.panelEx4.Controls.Add(this.lblAtualizando);
            this.panelEx4.Controls.Add(this.circularProgressAtualizando);
            this.panelEx4.Controls.Add(this.btnConsultarMov);
            this.panelEx4.Controls.Add(this.label84);
            this.panelEx4.Controls.Add(this.dtPerCConvFim);
            this.panelEx4.Controls.Add(this.dtPerCConvIni);
            this.panelEx4.Controls.Add(this.label85);
            this.panelEx4.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(1092, 52);
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx4.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.StyleMouseDown.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.panelEx4.StyleMouseDown.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.panelEx4.StyleMouseDown.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.panelEx4.StyleMouseDown.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.panelEx4.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.StyleMouseOver.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBackground;
            this.panelEx4.StyleMouseOver.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBackground2;
            this.panelEx4.StyleMouseOver.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBorder;
            this.panelEx4.StyleMouseOver.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotText;
            this.panelEx4.TabIndex = 317;
            // 
            // lblEstoque
            // 
            this.lblEstoque.AutoSize = true;
            this.lblEstoque.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstoque.ForeColor = System.Drawing.Color.Red;
            this.lblEstoque.Location = new System.Drawing.Point(510, 22);
            this.lblEstoque.Name = "lblEstoque";
            this.lblEstoque.Size = new System.Drawing.Size(0, 20);
            this.lblEstoque.TabIndex = 10025;
            // 
            // lblAtualizando
            // 
            this.lblAtualizando.BackColor = System.Drawing.Color.Transparent;
            this.lblAtualizando.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAtualizando.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAtualizando.Location = new System.Drawing.Point(844, 19);
            this.lblAtualizando.Name = "lblAtualizando";
            this.lblAtualizando.Size = new System.Drawing.Size(108, 32);
            this.lblAtualizando.TabIndex = 10024;
            this.lblAtualizando.Text = "Atualizando...";
            this.lblAtualizando.TextAlignment = System.Drawing.StringAlignment.Far;
            this.lblAtualizando.Visible = false;
            // 
            // circularProgressAtualizando
            // 
            this.circularProgressAtualizando.BackColor = System.Drawing.Color.Transparent;
            this.circularProgressAtualizando.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.circularProgressAtualizando.Location = new System.Drawing.Point(957, 10);
            this.circularProgressAtualizando.Name = "circularProgressAtualizando";
            this.circularProgressAtualizando.Size = new System.Drawing.Size(44, 48);
            this.circularProgressAtualizando.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.circularProgressAtualizando.TabIndex = 10023;
            this.circularProgressAtualizando.Visible = false;
            // 
            // btnConsultarMov
            // 
            this.btnConsultarMov.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConsultarMov.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnConsultarMov.ImageFixedSize = new System.Drawing.Size(36, 36);
            this.btnConsultarMov.Location = new System.Drawing.Point(378, 10);
            this.btnConsultarMov.Name = "btnConsultarMov";
            this.btnConsultarMov.Size = new System.Drawing.Size(92, 47);
            this.btnConsultarMov.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnConsultarMov.TabIndex = 10017;
            this.btnConsultarMov.Text = "Consultar";
            this.btnConsultarMov.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
            this.btnConsultarMov.Tooltip = "Consultar";
            this.btnConsultarMov.Click += new System.EventHandler(this.btnConsultarMov_Click);
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label84.Location = new System.Drawing.Point(195, 27);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(27, 16);
            this.label84.TabIndex = 3;
            this.label84.Text = "ate";
            // 
            // dtPerCConvFim
            // 
            this.dtPerCConvFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPerCConvFim.Location = new System.Drawing.Point(229, 23);
            this.dtPerCConvFim.Name = "dtPerCConvFim";
            this.dtPerCConvFim.Size = new System.Drawing.Size(105, 21);
            this.dtPerCConvFim.TabIndex = 2;
            // 
            // dtPerCConvIni
            // 
            this.dtPerCConvIni.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPerCConvIni.Location = new System.Drawing.Point(84, 23);
            this.dtPerCConvIni.Name = "dtPerCConvIni";
            this.dtPerCConvIni.Size = new System.Drawing.Size(105, 21);
            this.dtPerCConvIni.TabIndex = 1;
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label85.Location = new System.Drawing.Point(15, 27);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(63, 16);
            this.label85.TabIndex = 0;
            this.label85.Text = "Periodo";
            // 
            // gridProdCorrelacao
            // 
            this.gridProdCorrelacao.AlternatingColors = true;
            this.gridProdCorrelacao.DynamicFiltering = true;
            this.gridProdCorrelacao.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.MoveToNextControl;
            this.gridProdCorrelacao.FilterRowButtonStyle = Janus.Windows.GridEX.FilterRowButtonStyle.ComboBox;
            this.gridProdCorrelacao.FilterRowUpdateMode = Janus.Windows.GridEX.FilterRowUpdateMode.WhenValueChanges;
            this.gridProdCorrelacao.FocusStyle = Janus.Windows.GridEX.FocusStyle.Dotted;
            this.gridProdCorrelacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gridProdCorrelacao.GridLines = Janus.Windows.GridEX.GridLines.None;
            this.gridProdCorrelacao.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
            this.gridProdCorrelacao.GroupByBoxVisible = false;
            this.gridProdCorrelacao.GroupExpandBoxStyle = Janus.Windows.GridEX.ExpandBoxStyle.Classic;
            this.gridProdCorrelacao.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook;
            this.gridProdCorrelacao.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            specialGridEXLayout2.Description = "tes";
            specialGridEXLayout2.IsCurrentLayout = true;
            specialGridEXLayout2.Key = "Grid1";
            gridEXLayoutData3_SelectedFormatStyle_BackgroundImage_reference_0.Instance = ((object)(resources.GetObject("gridProdCorrelacao_Layout_0_Reference_0.Instance")));
            gridEXLayoutData3_SelectedInactiveFormatStyle_BackgroundImage_reference_0.Instance = ((object)(resources.GetObject("gridProdCorrelacao_Layout_0_Reference_1.Instance")));
            specialGridEXLayout2.LayoutReferences.AddRange(new Janus.Windows.Common.Layouts.JanusLayoutReference[] {
            gridEXLayoutData3_SelectedFormatStyle_BackgroundImage_reference_0,
            gridEXLayoutData3_SelectedInactiveFormatStyle_BackgroundImage_reference_0});
            specialGridEXLayout2.LayoutString = ((string)(resources.GetObject("gridProdCorrelacao_Layout_0.LayoutString")));
            this.gridProdCorrelacao.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            specialGridEXLayout2});
            this.gridProdCorrelacao.Location = new System.Drawing.Point(12, 53);
            this.gridProdCorrelacao.Name = "gridProdCorrelacao";
            this.gridProdCorrelacao.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridProdCorrelacao.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
            this.gridProdCorrelacao.SelectedFormatStyle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridProdCorrelacao.SelectedFormatStyle.BackgroundImage")));
            this.gridProdCorrelacao.SelectedFormatStyle.BackgroundImageDrawMode = Janus.Windows.GridEX.BackgroundImageDrawMode.Stretch;
            this.gridProdCorrelacao.SelectedFormatStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.gridProdCorrelacao.SelectedFormatStyle.ForeColor = System.Drawing.Color.Blue;
            this.gridProdCorrelacao.SelectedInactiveFormatStyle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridProdCorrelacao.SelectedInactiveFormatStyle.BackgroundImage")));
            this.gridProdCorrelacao.SelectedInactiveFormatStyle.BackgroundImageDrawMode = Janus.Windows.GridEX.BackgroundImageDrawMode.Stretch;
            this.gridProdCorrelacao.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.gridProdCorrelacao.Size = new System.Drawing.Size(1074, 764);
            this.gridProdCorrelacao.TabIndex = 57;
            this.gridProdCorrelacao.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridProdCorrelacao.TotalRowPosition = Janus.Windows.GridEX.TotalRowPosition.BottomFixed;
            this.gridProdCorrelacao.UseGroupRowSelector = true;
            this.gridProdCorrelacao.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // txtCodProdFornCorrel
            // 
            this.txtCodProdFornCorrel.EnterMoveNextControl = true;
            this.txtCodProdFornCorrel.Location = new System.Drawing.Point(162, 28);
            this.txtCodProdFornCorrel.Name = "txtCodProdFornCorrel";
            this.txtCodProdFornCorrel.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtCodProdFornCorrel.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtCodProdFornCorrel.Properties.Appearance.Options.UseBackColor = true;
            this.txtCodProdFornCorrel.Properties.Appearance.Options.UseForeColor = true;
            this.txtCodProdFornCorrel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCodProdFornCorrel.Size = new System.Drawing.Size(146, 20);
            this.txtCodProdFornCorrel.StyleController = this.layoutControl3;
            this.txtCodProdFornCorrel.TabIndex = 52;
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.btnRemoverCorrelacao);
            this.layoutControl3.Controls.Add(this.btnAddCorrelacao);
            this.layoutControl3.Controls.Add(this.gridProdCorrelacao);
            this.layoutControl3.Controls.Add(this.txtCodProdFornCorrel);
            this.layoutControl3.Controls.Add(this.cmbPessoaCorrel);
            this.layoutControl3.Controls.Add(this.txtEmbalagemCompra);
            this.layoutControl3.Controls.Add(this.txtCodBarraCorrel);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2367, 682, 782, 540);
            this.layoutControl3.Root = this.layoutControlGroup2;
            this.layoutControl3.Size = new System.Drawing.Size(1098, 829);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // btnRemoverCorrelacao
            // 
            this.btnRemoverCorrelacao.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnRemoverCorrelacao.ImageOptions.SvgImage = global::SelroVia.Properties.Resources.delete;
            this.btnRemoverCorrelacao.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.btnRemoverCorrelacao.Location = new System.Drawing.Point(1054, 12);
            this.btnRemoverCorrelacao.Name = "btnRemoverCorrelacao";
            this.btnRemoverCorrelacao.Size = new System.Drawing.Size(32, 30);
            this.btnRemoverCorrelacao.StyleController = this.layoutControl3;
            this.btnRemoverCorrelacao.TabIndex = 59;
            this.btnRemoverCorrelacao.Click += new System.EventHandler(this.btnRemoverCorrelacao_Click);
            // 
            // btnAddCorrelacao
            // 
            this.btnAddCorrelacao.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnAddCorrelacao.ImageOptions.SvgImage = global::SelroVia.Properties.Resources.actions_add;
            this.btnAddCorrelacao.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.btnAddCorrelacao.Location = new System.Drawing.Point(1018, 12);
            this.btnAddCorrelacao.Name = "btnAddCorrelacao";
            this.btnAddCorrelacao.Size = new System.Drawing.Size(32, 30);
            this.btnAddCorrelacao.StyleController = this.layoutControl3;
            this.btnAddCorrelacao.TabIndex = 58;
            this.btnAddCorrelacao.Click += new System.EventHandler(this.btnAddCorrelacao_Click);
            // 
            // cmbPessoaCorrel
            // 
            this.cmbPessoaCorrel.EnterMoveNextControl = true;
            this.cmbPessoaCorrel.Location = new System.Drawing.Point(312, 28);
            this.cmbPessoaCorrel.Name = "cmbPessoaCorrel";
            this.cmbPessoaCorrel.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.cmbPessoaCorrel.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbPessoaCorrel.Properties.Appearance.Options.UseBackColor = true;
            this.cmbPessoaCorrel.Properties.Appearance.Options.UseForeColor = true;
            this.cmbPessoaCorrel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPessoaCorrel.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			    new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nome", "Nome", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbPessoaCorrel.Properties.DisplayMember = "Nome";
            this.cmbPessoaCorrel.Properties.DropDownRows = 20;
            this.cmbPessoaCorrel.Properties.NullText = "";
            this.cmbPessoaCorrel.Properties.PopupFormMinSize = new System.Drawing.Size(40, 40);
            this.cmbPessoaCorrel.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.cmbPessoaCorrel.Properties.PopupSizeable = false;
            this.cmbPessoaCorrel.Properties.ShowFooter = false;
            this.cmbPessoaCorrel.Properties.ShowHeader = false;
            this.cmbPessoaCorrel.Properties.ShowPopupShadow = false;
            this.cmbPessoaCorrel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbPessoaCorrel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbPessoaCorrel.Size = new System.Drawing.Size(554, 20);
            this.cmbPessoaCorrel.StyleController = this.layoutControl3;
            this.cmbPessoaCorrel.TabIndex = 53;
            this.cmbPessoaCorrel.Tag = "NO";
            // 
            // txtEmbalagemCompra
            // 
            this.txtEmbalagemCompra.EditValue = "1";
            this.txtEmbalagemCompra.EnterMoveNextControl = true;
            this.txtEmbalagemCompra.Location = new System.Drawing.Point(870, 28);
            this.txtEmbalagemCompra.Name = "txtEmbalagemCompra";
            this.txtEmbalagemCompra.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtEmbalagemCompra.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtEmbalagemCompra.Properties.Appearance.Options.UseBackColor = true;
            this.txtEmbalagemCompra.Properties.Appearance.Options.UseForeColor = true;
            this.txtEmbalagemCompra.Properties.Mask.EditMask = "n0";
            this.txtEmbalagemCompra.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtEmbalagemCompra.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtEmbalagemCompra.Size = new System.Drawing.Size(144, 20);
            this.txtEmbalagemCompra.StyleController = this.layoutControl3;
            this.txtEmbalagemCompra.TabIndex = 54;
            // 
            // txtCodBarraCorrel
            // 
            this.txtCodBarraCorrel.EditValue = "0";
            this.txtCodBarraCorrel.EnterMoveNextControl = true;
            this.txtCodBarraCorrel.Location = new System.Drawing.Point(12, 28);
            this.txtCodBarraCorrel.Name = "txtCodBarraCorrel";
            this.txtCodBarraCorrel.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtCodBarraCorrel.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtCodBarraCorrel.Properties.Appearance.Options.UseBackColor = true;
            this.txtCodBarraCorrel.Properties.Appearance.Options.UseForeColor = true;
            this.txtCodBarraCorrel.Properties.Mask.EditMask = "n";
            this.txtCodBarraCorrel.Properties.MaxLength = 13;
            this.txtCodBarraCorrel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCodBarraCorrel.Size = new System.Drawing.Size(146, 20);
            this.txtCodBarraCorrel.StyleController = this.layoutControl3;
            this.txtCodBarraCorrel.TabIndex = 51;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem60,
            this.layoutControlItem61,
            this.layoutControlItem62,
            this.layoutControlItem63,
            this.layoutControlItem66,
            this.layoutControlItem65,
            this.layoutControlItem64});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Size = new System.Drawing.Size(1098, 829);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem60
            // 
            this.layoutControlItem60.Control = this.gridProdCorrelacao;
            this.layoutControlItem60.Location = new System.Drawing.Point(0, 41);
            this.layoutControlItem60.Name = "layoutControlItem60";
            this.layoutControlItem60.Size = new System.Drawing.Size(1078, 768);
            this.layoutControlItem60.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem60.TextVisible = false;
            // 
            // layoutControlItem61
            // 
            this.layoutControlItem61.Control = this.txtCodBarraCorrel;
            this.layoutControlItem61.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem61.MaxSize = new System.Drawing.Size(150, 41);
            this.layoutControlItem61.MinSize = new System.Drawing.Size(150, 41);
            this.layoutControlItem61.Name = "layoutControlItem61";
            this.layoutControlItem61.Size = new System.Drawing.Size(150, 41);
            this.layoutControlItem61.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem61.Text = "CÓD. BARRAS";
            this.layoutControlItem61.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem61.TextSize = new System.Drawing.Size(133, 13);
            // 
            // layoutControlItem62
            // 
            this.layoutControlItem62.Control = this.txtCodProdFornCorrel;
            this.layoutControlItem62.Location = new System.Drawing.Point(150, 0);
            this.layoutControlItem62.MaxSize = new System.Drawing.Size(150, 41);
            this.layoutControlItem62.MinSize = new System.Drawing.Size(150, 41);
            this.layoutControlItem62.Name = "layoutControlItem62";
            this.layoutControlItem62.Size = new System.Drawing.Size(150, 41);
            this.layoutControlItem62.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem62.Text = "CÓD. PROD. FORNECEDOR";
            this.layoutControlItem62.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem62.TextSize = new System.Drawing.Size(133, 13);
            // 
            // layoutControlItem63
            // 
            this.layoutControlItem63.Control = this.cmbPessoaCorrel;
            this.layoutControlItem63.Location = new System.Drawing.Point(300, 0);
            this.layoutControlItem63.Name = "layoutControlItem63";
            this.layoutControlItem63.Size = new System.Drawing.Size(558, 41);
            this.layoutControlItem63.Text = "FORNECEDOR";
            this.layoutControlItem63.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem63.TextSize = new System.Drawing.Size(133, 13);
            // 
            // layoutControlItem66
            // 
            this.layoutControlItem66.Control = this.btnRemoverCorrelacao;
            this.layoutControlItem66.Location = new System.Drawing.Point(1042, 0);
            this.layoutControlItem66.MaxSize = new System.Drawing.Size(36, 34);
            this.layoutControlItem66.MinSize = new System.Drawing.Size(36, 34);
            this.layoutControlItem66.Name = "layoutControlItem66";
            this.layoutControlItem66.Size = new System.Drawing.Size(36, 41);
            this.layoutControlItem66.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem66.Text = " ";
            this.layoutControlItem66.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem66.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem66.TextVisible = false;
            // 
            // layoutControlItem65
            // 
            this.layoutControlItem65.Control = this.btnAddCorrelacao;
            this.layoutControlItem65.Location = new System.Drawing.Point(1006, 0);
            this.layoutControlItem65.MaxSize = new System.Drawing.Size(36, 34);
            this.layoutControlItem65.MinSize = new System.Drawing.Size(36, 34);
            this.layoutControlItem65.Name = "layoutControlItem65";
            this.layoutControlItem65.Size = new System.Drawing.Size(36, 41);
            this.layoutControlItem65.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem65.Text = " ";
            this.layoutControlItem65.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem65.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem65.TextVisible = false;
            // 
            // layoutControlItem64
            // 
            this.layoutControlItem64.Control = this.txtEmbalagemCompra;
            this.layoutControlItem64.Location = new System.Drawing.Point(858, 0);
            this.layoutControlItem64.MaxSize = new System.Drawing.Size(148, 40);
            this.layoutControlItem64.MinSize = new System.Drawing.Size(148, 40);
            this.layoutControlItem64.Name = "layoutControlItem64";
            this.layoutControlItem64.Size = new System.Drawing.Size(148, 41);
            this.layoutControlItem64.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem64.Text = "QTDE. EMB.";
            this.layoutControlItem64.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem64.TextSize = new System.Drawing.Size(133, 13);
            // 
            // dgPromocoes
            // 
            this.dgPromocoes.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dgPromocoes.AlternatingColors = true;
            this.dgPromocoes.BackColor = System.Drawing.Color.White;
            this.dgPromocoes.CardViewGridlines = Janus.Windows.GridEX.CardViewGridlines.FieldBoundaries;
            this.dgPromocoes.CardWidth = 200;
            this.dgPromocoes.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.AllCellsAndHeaders;
            this.dgPromocoes.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextCell;
            this.dgPromocoes.ExpandableCards = false;
            this.dgPromocoes.FocusStyle = Janus.Windows.GridEX.FocusStyle.Dotted;
            this.dgPromocoes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dgPromocoes.GridLines = Janus.Windows.GridEX.GridLines.None;
            this.dgPromocoes.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
            this.dgPromocoes.GroupByBoxVisible = false;
            this.dgPromocoes.GroupExpandBoxStyle = Janus.Windows.GridEX.ExpandBoxStyle.Classic;
            this.dgPromocoes.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook;
            specialGridEXLayout3.Description = "tes";
            specialGridEXLayout3.IsCurrentLayout = true;
            specialGridEXLayout3.Key = "Grid1";
            gridEXLayoutData4_SelectedFormatStyle_BackgroundImage_reference_0.Instance = ((object)(resources.GetObject("dgPromocoes_Layout_0_Reference_0.Instance")));
            gridEXLayoutData4_SelectedInactiveFormatStyle_BackgroundImage_reference_0.Instance = ((object)(resources.GetObject("dgPromocoes_Layout_0_Reference_1.Instance")));
            specialGridEXLayout3.LayoutReferences.AddRange(new Janus.Windows.Common.Layouts.JanusLayoutReference[] {
            gridEXLayoutData4_SelectedFormatStyle_BackgroundImage_reference_0,
            gridEXLayoutData4_SelectedInactiveFormatStyle_BackgroundImage_reference_0});
            specialGridEXLayout3.LayoutString = ((string)(resources.GetObject("dgPromocoes_Layout_0.LayoutString")));
            this.dgPromocoes.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            specialGridEXLayout3});
            this.dgPromocoes.Location = new System.Drawing.Point(12, 238);
            this.dgPromocoes.Name = "dgPromocoes";
            this.dgPromocoes.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
            this.dgPromocoes.SelectedFormatStyle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dgPromocoes.SelectedFormatStyle.BackgroundImage")));
            this.dgPromocoes.SelectedFormatStyle.BackgroundImageDrawMode = Janus.Windows.GridEX.BackgroundImageDrawMode.Stretch;
            this.dgPromocoes.SelectedInactiveFormatStyle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dgPromocoes.SelectedInactiveFormatStyle.BackgroundImage")));
            this.dgPromocoes.SelectedInactiveFormatStyle.BackgroundImageDrawMode = Janus.Windows.GridEX.BackgroundImageDrawMode.Stretch;
            this.dgPromocoes.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dgPromocoes.Size = new System.Drawing.Size(303, 269);
            this.dgPromocoes.TabIndex = 402;
            this.dgPromocoes.TotalRowPosition = Janus.Windows.GridEX.TotalRowPosition.BottomFixed;
            this.dgPromocoes.UseGroupRowSelector = true;
            this.dgPromocoes.Visible = false;
            this.dgPromocoes.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dgPromocoes.RecordUpdated += new System.EventHandler(this.dgPromocoes_RecordUpdated);
            this.dgPromocoes.Click += new System.EventHandler(this.dgPromocoes_Click);
            // 
            // chkDemFix
            // 
            this.chkDemFix.EnterMoveNextControl = true;
            this.chkDemFix.Location = new System.Drawing.Point(474, 188);
            this.chkDemFix.Name = "chkDemFix";
            this.chkDemFix.Properties.Caption = "SIM";
            this.chkDemFix.Size = new System.Drawing.Size(142, 19);
            this.chkDemFix.StyleController = this.layoutControl2;
            this.chkDemFix.TabIndex = 373;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.dgcProdutoLoja);
            this.layoutControl2.Controls.Add(this.btnEditarItenLoja);
            this.layoutControl2.Controls.Add(this.btnIncluirItenLoja);
            this.layoutControl2.Controls.Add(this.btnRemoverItenLoja);
            this.layoutControl2.Controls.Add(this.dgPromocoes);
            this.layoutControl2.Controls.Add(this.btnRemoverPromocao);
            this.layoutControl2.Controls.Add(this.chkDemFix);
            this.layoutControl2.Controls.Add(this.btnAddPromocao);
            this.layoutControl2.Controls.Add(this.txtDataValPromo);
            this.layoutControl2.Controls.Add(this.txtMulPromocao);
            this.layoutControl2.Controls.Add(this.cbbZonaPreco);
            this.layoutControl2.Controls.Add(this.cmbStatusLoja);
            this.layoutControl2.Controls.Add(this.cmbCstPis);
            this.layoutControl2.Controls.Add(this.txtEstoque);
            this.layoutControl2.Controls.Add(this.cmbClasse);
            this.layoutControl2.Controls.Add(this.cmbCstIcms);
            this.layoutControl2.Controls.Add(this.txtDemanda);
            this.layoutControl2.Controls.Add(this.txtDataRecontagem);
            this.layoutControl2.Controls.Add(this.txtCodSecao);
            this.layoutControl2.Controls.Add(this.cmbTributacao);
            this.layoutControl2.Controls.Add(this.txtAliquotaIcms);
            this.layoutControl2.Controls.Add(this.txtPercentualReducaoBIcms);
            this.layoutControl2.Controls.Add(this.txtAliquotaIpi);
            this.layoutControl2.Controls.Add(this.txtPrecoFabrica);
            this.layoutControl2.Controls.Add(this.txtPrecoCusto);
            this.layoutControl2.Controls.Add(this.txtPrecoMaximo);
            this.layoutControl2.Controls.Add(this.txtPrecoVenda);
            this.layoutControl2.Controls.Add(this.txtPrecoVenda2);
            this.layoutControl2.Controls.Add(this.txtPrecoVenda3);
            this.layoutControl2.Controls.Add(this.txtPrecoVenda4);
            this.layoutControl2.Controls.Add(this.txtPrecoPromocao);
            this.layoutControl2.Controls.Add(this.txtLucro);
            this.layoutControl2.Controls.Add(this.txtDesconto);
            this.layoutControl2.Controls.Add(this.txtDescontoOriginal);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup1;
            this.layoutControl2.Size = new System.Drawing.Size(1098, 519);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // dgcProdutoLoja
            // 
            this.dgcProdutoLoja.DataSource = this.produtoBaseBindingSource;
            this.dgcProdutoLoja.Location = new System.Drawing.Point(319, 238);
            this.dgcProdutoLoja.MainView = this.dgvProdutoLoja;
            this.dgcProdutoLoja.Name = "dgcProdutoLoja";
            this.dgcProdutoLoja.Size = new System.Drawing.Size(767, 269);
            this.dgcProdutoLoja.TabIndex = 406;
            this.dgcProdutoLoja.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.dgvProdutoLoja});
            // 
            // produtoBaseBindingSource
            // 
            this.produtoBaseBindingSource.DataSource = typeof(Soldaren.Comp.Classes.Produtos.ProdutoBase);
            this.produtoBaseBindingSource.CurrentChanged += new System.EventHandler(this.produtoBaseBindingSource_CurrentChanged);
            // 
            // dgvProdutoLoja
            // 
            this.dgvProdutoLoja.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEmpresa,
            this.colPrFabrica,
            this.colPrCusto,
            this.colPrMaximo,
            this.colPrVenda,
            this.colPrVenda2,
            this.colPrVenda3,
            this.colPrVenda4,
            this.colPrPromocao,
            this.colQtdeEstoque,
            this.colDemanda,
            this.colTributacao,
            this.colAliqIcms,
            this.colCstIcms,
            this.colPerRedBaseIcms,
            this.colAliqIPI,
            this.colSecao,
            this.colDtRecontagem,
            this.colClasse,
            this.colStatusCompra});
            this.dgvProdutoLoja.GridControl = this.dgcProdutoLoja;
            this.dgvProdutoLoja.Name = "dgvProdutoLoja";
            this.dgvProdutoLoja.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.dgvProdutoLoja.OptionsCustomization.AllowSort = false;
            this.dgvProdutoLoja.OptionsDetail.EnableMasterViewMode = false;
            this.dgvProdutoLoja.OptionsMenu.EnableColumnMenu = false;
            this.dgvProdutoLoja.OptionsMenu.EnableFooterMenu = false;
            this.dgvProdutoLoja.OptionsMenu.EnableGroupPanelMenu = false;
            this.dgvProdutoLoja.OptionsView.ColumnAutoWidth = false;
            this.dgvProdutoLoja.OptionsView.ShowGroupPanel = false;
            this.dgvProdutoLoja.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.dgvProdutoLoja_CellValueChanged);
            // 
            // colEmpresa
            // 
            this.colEmpresa.Caption = "EMPRESA";
            this.colEmpresa.FieldName = "BProdLoja.EMPRESA";
            this.colEmpresa.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colEmpresa.Name = "colEmpresa";
            this.colEmpresa.OptionsColumn.AllowEdit = false;
            this.colEmpresa.Visible = true;
            this.colEmpresa.VisibleIndex = 0;
            this.colEmpresa.Width = 177;
            // 
            // colPrFabrica
            // 
            this.colPrFabrica.Caption = "PR. FÁBRICA ";
            this.colPrFabrica.DisplayFormat.FormatString = "C2";
            this.colPrFabrica.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrFabrica.FieldName = "BProdPreco.PrecoFabrica";
            this.colPrFabrica.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("colPrFabrica.ImageOptions.SvgImage")));
            this.colPrFabrica.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.colPrFabrica.Name = "colPrFabrica";
            this.colPrFabrica.Visible = true;
            this.colPrFabrica.VisibleIndex = 1;
            this.colPrFabrica.Width = 63;
            // 
            // colPrCusto
            // 
            this.colPrCusto.Caption = "PR. CUSTO";
            this.colPrCusto.DisplayFormat.FormatString = "C2";
            this.colPrCusto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrCusto.FieldName = "BProdPreco.PrecoCusto";
            this.colPrCusto.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("colPrCusto.ImageOptions.SvgImage")));
            this.colPrCusto.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.colPrCusto.Name = "colPrCusto";
            this.colPrCusto.Visible = true;
            this.colPrCusto.VisibleIndex = 2;
            this.colPrCusto.Width = 63;
            // 
            // colPrMaximo
            // 
            this.colPrMaximo.Caption = "PR. MÁXIMO";
            this.colPrMaximo.DisplayFormat.FormatString = "C2";
            this.colPrMaximo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrMaximo.FieldName = "BProdPreco.PrecoMaximo";
            this.colPrMaximo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("colPrMaximo.ImageOptions.SvgImage")));
            this.colPrMaximo.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.colPrMaximo.Name = "colPrMaximo";
            this.colPrMaximo.Visible = true;
            this.colPrMaximo.VisibleIndex = 3;
            this.colPrMaximo.Width = 63;
            // 
            // colPrVenda
            // 
            this.colPrVenda.Caption = "PR. VENDA";
            this.colPrVenda.DisplayFormat.FormatString = "C2";
            this.colPrVenda.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrVenda.FieldName = "BProdPreco.PrecoVenda";
            this.colPrVenda.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("colPrVenda.ImageOptions.SvgImage")));
            this.colPrVenda.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.colPrVenda.Name = "colPrVenda";
            this.colPrVenda.Visible = true;
            this.colPrVenda.VisibleIndex = 4;
            this.colPrVenda.Width = 63;
            // 
            // colPrVenda2
            // 
            this.colPrVenda2.Caption = "PR. VENDA 2";
            this.colPrVenda2.DisplayFormat.FormatString = "C2";
            this.colPrVenda2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrVenda2.FieldName = "BProdPreco.PrecoVenda2";
            this.colPrVenda2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("colPrVenda2.ImageOptions.SvgImage")));
            this.colPrVenda2.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.colPrVenda2.Name = "colPrVenda2";
            this.colPrVenda2.Visible = true;
            this.colPrVenda2.VisibleIndex = 5;
            this.colPrVenda2.Width = 63;
            // 
            // colPrVenda3
            // 
            this.colPrVenda3.Caption = "PR. VENDA 3";
            this.colPrVenda3.DisplayFormat.FormatString = "C2";
            this.colPrVenda3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrVenda3.FieldName = "BProdPreco.PrecoVenda3";
            this.colPrVenda3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("colPrVenda3.ImageOptions.SvgImage")));
            this.colPrVenda3.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.colPrVenda3.Name = "colPrVenda3";
            this.colPrVenda3.Visible = true;
            this.colPrVenda3.VisibleIndex = 6;
            this.colPrVenda3.Width = 63;
            // 
            // colPrVenda4
            // 
            this.colPrVenda4.Caption = "PR. VENDA 4";
            this.colPrVenda4.DisplayFormat.FormatString = "C2";
            this.colPrVenda4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrVenda4.FieldName = "BProdPreco.PrecoVenda4";
            this.colPrVenda4.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("colPrVenda4.ImageOptions.SvgImage")));
            this.colPrVenda4.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.colPrVenda4.Name = "colPrVenda4";
            this.colPrVenda4.Visible = true;
            this.colPrVenda4.VisibleIndex = 7;
            this.colPrVenda4.Width = 63;
            // 
            // colPrPromocao
            // 
            this.colPrPromocao.Caption = "PR. PROMOCIONAL";
            this.colPrPromocao.DisplayFormat.FormatString = "C2";
            this.colPrPromocao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrPromocao.FieldName = "BProdPreco.PrecoPromocao";
            this.colPrPromocao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("colPrPromocao.ImageOptions.SvgImage")));
            this.colPrPromocao.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.colPrPromocao.Name = "colPrPromocao";
            this.colPrPromocao.Visible = true;
            this.colPrPromocao.VisibleIndex = 8;
            this.colPrPromocao.Width = 63;
            // 
            // colQtdeEstoque
            // 
            this.colQtdeEstoque.Caption = "ESTOQUE";
            this.colQtdeEstoque.FieldName = "BProdEstoque.Quantidade";
            this.colQtdeEstoque.Name = "colQtdeEstoque";
            this.colQtdeEstoque.Visible = true;
            this.colQtdeEstoque.VisibleIndex = 9;
            this.colQtdeEstoque.Width = 63;
            // 
            // colDemanda
            // 
            this.colDemanda.Caption = "DEMANDA";
            this.colDemanda.FieldName = "BProdLoja.Demanda";
            this.colDemanda.Name = "colDemanda";
            this.colDemanda.OptionsColumn.AllowEdit = false;
            this.colDemanda.Visible = true;
            this.colDemanda.VisibleIndex = 10;
            this.colDemanda.Width = 63;
            // 
            // colTributacao
            // 
            this.colTributacao.Caption = "TRIBUTAÇÃO";
            this.colTributacao.FieldName = "BProdTributacao.Tributacao";
        }
    }
}
