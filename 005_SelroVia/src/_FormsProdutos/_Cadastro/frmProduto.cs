/*
 * Configures the product form's editors and layout items, keeps the controlled-drug group hidden,
 * and builds a read-only change-history grid.
 */
using DevComponents.DotNetBar.Validator;
using DevExpress.XtraEditors;
using Soldaren.Comp.Classes.Produtos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SelroVia._FormsProdutos._Cadastro
{
    public partial class frmProduto : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Both format rules tint the new value red when it rose and green when it fell.
        /// </summary>
        private void InitializeComponentPart3()
        {
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue2 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            // 
            // txtEmbCompraQtd
            // 
            this.txtEmbCompraQtd.Properties.Appearance.Options.UseForeColor = true;
            this.txtEmbCompraQtd.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEmbCompraQtd.Properties.Mask.EditMask = "f0";
            this.txtEmbCompraQtd.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtEmbCompraQtd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtEmbCompraQtd.Size = new System.Drawing.Size(226, 20);
            this.txtEmbCompraQtd.StyleController = this.layoutControl1;
            this.txtEmbCompraQtd.TabIndex = 15;
            // 
            // txtDataCadastro
            // 
            this.txtDataCadastro.EditValue = null;
            this.txtDataCadastro.Enabled = false;
            this.txtDataCadastro.EnterMoveNextControl = true;
            this.txtDataCadastro.Location = new System.Drawing.Point(911, 228);
            this.txtDataCadastro.Name = "txtDataCadastro";
            this.txtDataCadastro.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtDataCadastro.Properties.Appearance.Options.UseBackColor = true;
            this.txtDataCadastro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDataCadastro.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDataCadastro.Properties.Mask.IgnoreMaskBlank = false;
            this.txtDataCadastro.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.txtDataCadastro.Properties.Mask.ShowPlaceHolders = false;
            this.txtDataCadastro.Properties.MaxValue = new System.DateTime(9999, 12, 31, 0, 0, 0, 0);
            this.txtDataCadastro.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txtDataCadastro.Size = new System.Drawing.Size(175, 20);
            this.txtDataCadastro.StyleController = this.layoutControl1;
            this.txtDataCadastro.TabIndex = 367;
            this.txtDataCadastro.Tag = "DO";
            // 
            // cmbEmbVendaTipo
            // 
            this.cmbEmbVendaTipo.EnterMoveNextControl = true;
            this.cmbEmbVendaTipo.Location = new System.Drawing.Point(783, 188);
            this.cmbEmbVendaTipo.Name = "cmbEmbVendaTipo";
            this.cmbEmbVendaTipo.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.cmbEmbVendaTipo.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbEmbVendaTipo.Properties.Appearance.Options.UseBackColor = true;
            this.cmbEmbVendaTipo.Properties.Appearance.Options.UseForeColor = true;
            this.cmbEmbVendaTipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbEmbVendaTipo.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbEmbVendaTipo.Properties.NullText = "";
            this.cmbEmbVendaTipo.Properties.PopupFormMinSize = new System.Drawing.Size(27, 10);
            this.cmbEmbVendaTipo.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.cmbEmbVendaTipo.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.cmbEmbVendaTipo.Properties.ShowFooter = false;
            this.cmbEmbVendaTipo.Properties.ShowHeader = false;
            this.cmbEmbVendaTipo.Properties.ShowPopupShadow = false;
            this.cmbEmbVendaTipo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbEmbVendaTipo.Size = new System.Drawing.Size(149, 20);
            this.cmbEmbVendaTipo.StyleController = this.layoutControl1;
            this.cmbEmbVendaTipo.TabIndex = 16;
            // 
            // cmbGrupoPreco
            // 
            this.cmbGrupoPreco.EnterMoveNextControl = true;
            this.cmbGrupoPreco.Location = new System.Drawing.Point(12, 228);
            this.cmbGrupoPreco.Name = "cmbGrupoPreco";
            this.cmbGrupoPreco.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.cmbGrupoPreco.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbGrupoPreco.Properties.Appearance.Options.UseBackColor = true;
            this.cmbGrupoPreco.Properties.Appearance.Options.UseForeColor = true;
            this.cmbGrupoPreco.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbGrupoPreco.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CodGrupoPreco", "Código"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descricao", "Nome", 80, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbGrupoPreco.Properties.DisplayMember = "Descricao";
            this.cmbGrupoPreco.Properties.NullText = "";
            this.cmbGrupoPreco.Properties.ShowFooter = false;
            this.cmbGrupoPreco.Properties.ShowHeader = false;
            this.cmbGrupoPreco.Properties.ShowPopupShadow = false;
            this.cmbGrupoPreco.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbGrupoPreco.Properties.ValueMember = "CodGrupoPreco";
            this.cmbGrupoPreco.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbGrupoPreco.Size = new System.Drawing.Size(447, 20);
            this.cmbGrupoPreco.StyleController = this.layoutControl1;
            this.cmbGrupoPreco.TabIndex = 369;
            // 
            // txtEmbVendaQtd
            // 
            this.txtEmbVendaQtd.EditValue = "1";
            this.txtEmbVendaQtd.EnterMoveNextControl = true;
            this.txtEmbVendaQtd.Location = new System.Drawing.Point(936, 188);
            this.txtEmbVendaQtd.Name = "txtEmbVendaQtd";
            this.txtEmbVendaQtd.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtEmbVendaQtd.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtEmbVendaQtd.Properties.Appearance.Options.UseBackColor = true;
            this.txtEmbVendaQtd.Properties.Appearance.Options.UseForeColor = true;
            this.txtEmbVendaQtd.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEmbVendaQtd.Properties.Mask.EditMask = "f0";
            this.txtEmbVendaQtd.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtEmbVendaQtd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtEmbVendaQtd.Size = new System.Drawing.Size(150, 20);
            this.txtEmbVendaQtd.StyleController = this.layoutControl1;
            this.txtEmbVendaQtd.TabIndex = 17;
            // 
            // txtTexto
            // 
            this.txtTexto.EnterMoveNextControl = true;
            this.txtTexto.Location = new System.Drawing.Point(12, 268);
            this.txtTexto.Name = "txtTexto";
            this.txtTexto.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtTexto.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTexto.Properties.Appearance.Options.UseBackColor = true;
            this.txtTexto.Properties.Appearance.Options.UseForeColor = true;
            this.txtTexto.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTexto.Properties.MaxLength = 100;
            this.txtTexto.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTexto.Size = new System.Drawing.Size(1074, 20);
            this.txtTexto.StyleController = this.layoutControl1;
            this.txtTexto.TabIndex = 19;
            this.txtTexto.ToolTipIconType = DevExpress.Utils.ToolTipIconType.None;
            // 
            // cmbCodNCM
            // 
            this.cmbCodNCM.EnterMoveNextControl = true;
            this.cmbCodNCM.Location = new System.Drawing.Point(781, 308);
            this.cmbCodNCM.Name = "cmbCodNCM";
            this.cmbCodNCM.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.cmbCodNCM.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCodNCM.Properties.Appearance.Options.UseBackColor = true;
            this.cmbCodNCM.Properties.Appearance.Options.UseForeColor = true;
            this.cmbCodNCM.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCodNCM.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CodNCM", "NCM", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descricao", "DESCRIÇÃO", 250, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cmbCodNCM.Properties.DataSource = this.prodNCMBindingSource;
            this.cmbCodNCM.Properties.DisplayMember = "CodNCM";
            this.cmbCodNCM.Properties.NullText = "";
            this.cmbCodNCM.Properties.PopupFormMinSize = new System.Drawing.Size(10, 0);
            this.cmbCodNCM.Properties.ShowFooter = false;
            this.cmbCodNCM.Properties.ShowHeader = false;
            this.cmbCodNCM.Properties.ShowPopupShadow = false;
            this.cmbCodNCM.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbCodNCM.Properties.ValueMember = "CodNCM";
            this.cmbCodNCM.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbCodNCM.Size = new System.Drawing.Size(150, 20);
            this.cmbCodNCM.StyleController = this.layoutControl1;
            this.cmbCodNCM.TabIndex = 4;
            this.cmbCodNCM.Tag = "NO";
            // 
            // prodNCMBindingSource
            // 
            this.prodNCMBindingSource.DataSource = typeof(Soldaren.Comp.Classes.Produtos.ProdNCM);
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(322, 577);
            this.textEdit1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEdit1.MenuManager = this.barManagerComandos;
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(356, 20);
            this.textEdit1.StyleController = this.layoutControl1;
            this.textEdit1.TabIndex = 461;
            // 
            // txtDcb
            // 
            this.txtDcb.Location = new System.Drawing.Point(687, 418);
            this.txtDcb.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtDcb.MenuManager = this.barManagerComandos;
            this.txtDcb.Name = "txtDcb";
            this.txtDcb.Properties.Mask.EditMask = "([1-9][0-9]*)";
            this.txtDcb.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDcb.Properties.MaxLength = 15;
            this.txtDcb.Size = new System.Drawing.Size(387, 20);
            this.txtDcb.StyleController = this.layoutControl1;
            this.txtDcb.TabIndex = 463;
            // 
            // cmbClasseTerapeutica
            // 
            this.cmbClasseTerapeutica.EditValue = "ANTIMICROBIANOS";
            this.cmbClasseTerapeutica.Location = new System.Drawing.Point(342, 378);
            this.cmbClasseTerapeutica.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbClasseTerapeutica.MenuManager = this.barManagerComandos;
            this.cmbClasseTerapeutica.Name = "cmbClasseTerapeutica";
            this.cmbClasseTerapeutica.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbClasseTerapeutica.Properties.Items.AddRange(new object[] {
            "ANTIMICROBIANOS",
            "CONTROLE ESPECIAL"});
            this.cmbClasseTerapeutica.Properties.NullText = "[EditValue is null]";
            this.cmbClasseTerapeutica.Properties.PopupSizeable = true;
            this.cmbClasseTerapeutica.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbClasseTerapeutica.Size = new System.Drawing.Size(341, 20);
            this.cmbClasseTerapeutica.StyleController = this.layoutControl1;
            this.cmbClasseTerapeutica.TabIndex = 458;
            // 
            // cmbLista
            // 
            this.cmbLista.EditValue = "A1";
            this.cmbLista.Location = new System.Drawing.Point(687, 378);
            this.cmbLista.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbLista.MenuManager = this.barManagerComandos;
            this.cmbLista.Name = "cmbLista";
            this.cmbLista.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbLista.Properties.Items.AddRange(new object[] {
            "A1",
            "A2",
            "A3",
            "B1",
            "B2",
            "C1",
            "C2",
            "C3",
            "C4",
            "C5"});
            this.cmbLista.Properties.NullText = "[EditValue is null]";
            this.cmbLista.Properties.PopupSizeable = true;
            this.cmbLista.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbLista.Size = new System.Drawing.Size(387, 20);
            this.cmbLista.StyleController = this.layoutControl1;
            this.cmbLista.TabIndex = 459;
            // 
            // layoutControlItem74
            // 
            this.layoutControlItem74.Control = this.textEdit1;
            this.layoutControlItem74.Location = new System.Drawing.Point(364, 679);
            this.layoutControlItem74.Name = "layoutControlItem74";
            this.layoutControlItem74.Size = new System.Drawing.Size(419, 45);
            this.layoutControlItem74.Text = "CÓDIGO DCB";
            this.layoutControlItem74.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem74.TextSize = new System.Drawing.Size(151, 13);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem5,
            this.layoutControlItem8,
            this.layoutControlItem4,
            this.layoutControlItem9,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem16,
            this.layoutControlItem15,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItem7,
            this.layoutControlItem6,
            this.layoutControlItem12,
            this.layoutControlItem11,
            this.layoutControlItem10,
            this.layoutControlItem20,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.layoutControlItem24,
            this.layoutControlItem25,
            this.layoutControlItem26,
            this.layoutControlItem27,
            this.layoutControlItem28,
            this.layoutControlItem3,
            this.layoutControlItem23,
            this.layoutControlItem68,
            this.layoutControlItem69,
            this.layoutControlItem70,
            this.emptySpaceItem5,
            this.groupControlado});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1098, 519);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txtCodProduto;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(337, 40);
            this.layoutControlItem1.Text = "CÓDIGO";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.txtCodBarra;
            this.layoutControlItem2.Location = new System.Drawing.Point(337, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(338, 40);
            this.layoutControlItem2.Text = "CÓD. BARRAS";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.txtDescricaoProduto;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(1078, 40);
            this.layoutControlItem5.Text = "DESCRIÇÃO";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.cmbGrupoProd;
            this.layoutControlItem8.Location = new System.Drawing.Point(771, 80);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(153, 40);
            this.layoutControlItem8.Text = "GRUPO";
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cmbTipoProduto;
            this.layoutControlItem4.Location = new System.Drawing.Point(541, 80);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(230, 40);
            this.layoutControlItem4.Text = "TIPO";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.cmbProdPbm;
            this.layoutControlItem9.Location = new System.Drawing.Point(925, 120);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(153, 40);
            this.layoutControlItem9.Text = "MEDICAMENTO PBM";
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.txtNumRegMS;
            this.layoutControlItem13.Location = new System.Drawing.Point(675, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(250, 40);
            this.layoutControlItem13.Text = "REGISTRO MIN. SAÚDE";
            this.layoutControlItem13.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.checkFracionado;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 160);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(271, 40);
            this.layoutControlItem14.Text = "PRODUTO FRACIONADO ?";
            this.layoutControlItem14.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.txtEmbCompraQtd;
            this.layoutControlItem16.Location = new System.Drawing.Point(541, 160);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(230, 40);
            this.layoutControlItem16.Text = "QTDE. EMB. COMPRA";
            this.layoutControlItem16.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.cmbEmbCompTipo;
            this.layoutControlItem15.Location = new System.Drawing.Point(271, 160);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(270, 40);
            this.layoutControlItem15.Text = "EMB. COMPRA";
            this.layoutControlItem15.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.cmbEmbVendaTipo;
            this.layoutControlItem17.Location = new System.Drawing.Point(771, 160);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(153, 40);
            this.layoutControlItem17.Text = "EMB. VENDA";
            this.layoutControlItem17.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.txtEmbVendaQtd;
            this.layoutControlItem18.Location = new System.Drawing.Point(924, 160);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(154, 40);
            this.layoutControlItem18.Text = "QTDE. EMB. VENDA";
            this.layoutControlItem18.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.txtTexto;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 240);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(1078, 40);
            this.layoutControlItem19.Text = "TEXTO DE OBSERVAÇÃO";
            this.layoutControlItem19.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.cmbLinhaProd;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 80);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(271, 40);
            this.layoutControlItem7.Text = "LINHA";
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cmbPrecificacao;
            this.layoutControlItem6.Location = new System.Drawing.Point(271, 80);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(270, 40);
            this.layoutControlItem6.Text = "PRECIFICAÇÃO";
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.cmbPrincipioAtivo;
            this.layoutControlItem12.Location = new System.Drawing.Point(337, 120);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(338, 40);
            this.layoutControlItem12.Text = "PRINCIPIO ATIVO";
            this.layoutControlItem12.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.cmbFabricante;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(337, 40);
            this.layoutControlItem11.Text = "FABRICANTE";
            this.layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.cmbMedControlado;
            this.layoutControlItem10.Location = new System.Drawing.Point(675, 120);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(250, 40);
            this.layoutControlItem10.Text = "MED. CONTROLE";
            this.layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.cmbGrupoPreco;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 200);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(451, 40);
            this.layoutControlItem20.Text = "GRUPO DE PREÇO";
            this.layoutControlItem20.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.cmbListaPosNeg;
            this.layoutControlItem21.Location = new System.Drawing.Point(451, 200);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(448, 40);
            this.layoutControlItem21.Text = "LISTA";
            this.layoutControlItem21.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem21.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.txtDataCadastro;
            this.layoutControlItem22.Location = new System.Drawing.Point(899, 200);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(179, 40);
            this.layoutControlItem22.Text = "DATA CADASTRO";
            this.layoutControlItem22.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem22.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.checkConsideraIpi;
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 280);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(154, 40);
            this.layoutControlItem24.Text = "CONSIDERAR IPI ?";
            this.layoutControlItem24.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem24.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.cmbCodNCM;
            this.layoutControlItem25.Location = new System.Drawing.Point(769, 280);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(154, 40);
            this.layoutControlItem25.Text = "CÓDIGO NCM";
            this.layoutControlItem25.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem25.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.cmbCodCEST;
            this.layoutControlItem26.Location = new System.Drawing.Point(923, 280);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(155, 40);
            this.layoutControlItem26.Text = "CÓDIGO CEST";
            this.layoutControlItem26.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem26.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.checkConsideraFrete;
            this.layoutControlItem27.Location = new System.Drawing.Point(154, 280);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(154, 40);
            this.layoutControlItem27.Text = "CONSIDERAR FRETE ?";
            this.layoutControlItem27.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem27.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.gridCodBarra;
            this.layoutControlItem28.ImageOptions.SvgImage = global::SelroVia.Properties.Resources.barcode;
            this.layoutControlItem28.Location = new System.Drawing.Point(0, 320);
            this.layoutControlItem28.MaxSize = new System.Drawing.Size(318, 139);
            this.layoutControlItem28.MinSize = new System.Drawing.Size(318, 139);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(318, 167);
            this.layoutControlItem28.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem28.Text = "CÓD. BARRAS EXTRAS";
            this.layoutControlItem28.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem28.TextSize = new System.Drawing.Size(147, 32);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cmbPisCofins;
            this.layoutControlItem3.Location = new System.Drawing.Point(615, 280);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(154, 40);
            this.layoutControlItem3.Text = "PIS-COFINS";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.cmbStatusProd;
            this.layoutControlItem23.Location = new System.Drawing.Point(925, 0);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(153, 40);
            this.layoutControlItem23.Text = "STATUS";
            this.layoutControlItem23.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem23.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem68
            // 
            this.layoutControlItem68.Control = this.checkGeraEtiqueta;
            this.layoutControlItem68.Location = new System.Drawing.Point(308, 280);
            this.layoutControlItem68.Name = "layoutControlItem68";
            this.layoutControlItem68.Size = new System.Drawing.Size(154, 40);
            this.layoutControlItem68.Text = "GERA ETIQUETA?";
            this.layoutControlItem68.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem68.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem69
            // 
            this.layoutControlItem69.Control = this.cbbMolecula;
            this.layoutControlItem69.Location = new System.Drawing.Point(924, 80);
            this.layoutControlItem69.Name = "layoutControlItem69";
            this.layoutControlItem69.Size = new System.Drawing.Size(154, 40);
            this.layoutControlItem69.Text = "Molecula";
            this.layoutControlItem69.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem69.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem70
            // 
            this.layoutControlItem70.Control = this.chkPagaComissao;
            this.layoutControlItem70.Location = new System.Drawing.Point(462, 280);
            this.layoutControlItem70.Name = "layoutControlItem70";
            this.layoutControlItem70.Size = new System.Drawing.Size(153, 40);
            this.layoutControlItem70.Text = "PAGA COMISSÃO";
            this.layoutControlItem70.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem70.TextSize = new System.Drawing.Size(147, 13);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 487);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(1078, 12);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // groupControlado
            // 
            this.groupControlado.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.groupControlado.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem71,
            this.layoutControlItem72,
            this.layoutControlItem73,
            this.layoutControlItem75,
            this.simpleLabelItem1,
            this.layoutControlItem76});
            this.groupControlado.Location = new System.Drawing.Point(318, 320);
            this.groupControlado.Name = "groupControlado";
            this.groupControlado.Size = new System.Drawing.Size(760, 167);
            this.groupControlado.Text = "INFORMAÇÕES CONTROLADO";
            this.groupControlado.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem71
            // 
            this.layoutControlItem71.Control = this.cmbClasseTerapeutica;
            this.layoutControlItem71.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem71.Name = "layoutControlItem71";
            this.layoutControlItem71.Size = new System.Drawing.Size(345, 40);
            this.layoutControlItem71.Text = "CLASSE TERAPÊUTICA";
            this.layoutControlItem71.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem71.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem72
            // 
            this.layoutControlItem72.Control = this.cmbLista;
            this.layoutControlItem72.Location = new System.Drawing.Point(345, 0);
            this.layoutControlItem72.Name = "layoutControlItem72";
            this.layoutControlItem72.Size = new System.Drawing.Size(391, 40);
            this.layoutControlItem72.Text = "LISTA";
            this.layoutControlItem72.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem72.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem73
            // 
            this.layoutControlItem73.Control = this.loeTipoReceita;
            this.layoutControlItem73.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem73.Name = "layoutControlItem73";
            this.layoutControlItem73.Size = new System.Drawing.Size(345, 40);
            this.layoutControlItem73.Text = "TIPO DE RECEITA";
            this.layoutControlItem73.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem73.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem75
            // 
            this.layoutControlItem75.Control = this.tsApresentacaoBalancete;
            this.layoutControlItem75.Location = new System.Drawing.Point(0, 97);
            this.layoutControlItem75.Name = "layoutControlItem75";
            this.layoutControlItem75.Size = new System.Drawing.Size(736, 28);
            this.layoutControlItem75.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem75.TextVisible = false;
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AllowHotTrack = false;
            this.simpleLabelItem1.Location = new System.Drawing.Point(0, 80);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(736, 17);
            this.simpleLabelItem1.Text = "APRESENTAÇÃO BALANCETE";
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(147, 13);
            // 
            // layoutControlItem76
            // 
            this.layoutControlItem76.Control = this.txtDcb;
            this.layoutControlItem76.Location = new System.Drawing.Point(345, 40);
            this.layoutControlItem76.Name = "layoutControlItem76";
            this.layoutControlItem76.Size = new System.Drawing.Size(391, 40);
            this.layoutControlItem76.Text = "CÓDIGO DCB";
            this.layoutControlItem76.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem76.TextSize = new System.Drawing.Size(147, 13);
            // 
            // requiredFieldValidator2
            // 
            this.requiredFieldValidator2.ErrorMessage = "Your error message here.";
            this.requiredFieldValidator2.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            // 
            // requiredFieldValidator3
            // 
            this.requiredFieldValidator3.ErrorMessage = "Your error message here.";
            this.requiredFieldValidator3.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            // 
            // requiredFieldValidator1
            // 
            this.requiredFieldValidator1.ErrorMessage = "Your error message here.";
            this.requiredFieldValidator1.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            // 
            // requiredFieldValidator4
            // 
            this.requiredFieldValidator4.ErrorMessage = "Your error message here.";
            this.requiredFieldValidator4.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // dgcAlteracaoProduto
            // 
            this.dgcAlteracaoProduto.DataSource = this.alteracoesProdBindingSource;
            this.dgcAlteracaoProduto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgcAlteracaoProduto.Location = new System.Drawing.Point(0, 65);
            this.dgcAlteracaoProduto.MainView = this.dgvAlteracaoProduto;
            this.dgcAlteracaoProduto.Name = "dgcAlteracaoProduto";
            this.dgcAlteracaoProduto.Size = new System.Drawing.Size(1092, 426);
            this.dgcAlteracaoProduto.TabIndex = 319;
            this.dgcAlteracaoProduto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvAlteracaoProduto});
            // 
            // alteracoesProdBindingSource
            // 
            this.alteracoesProdBindingSource.DataSource = typeof(Soldaren.Comp.Classes.Produtos.AlteracoesProd);
            // 
            // dgvAlteracaoProduto
            // 
            this.dgvAlteracaoProduto.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNumLanc,
            this.colCodEmpresa,
            this.colNumNF,
            this.colDataAlt,
            this.colHoraAlt,
            this.colUsuarioAlt,
            this.colDescCampo,
            this.colValorAntigo,
            this.colValorNovo});
            gridFormatRule1.Column = this.colValorNovo;
            gridFormatRule1.ColumnApplyTo = this.colValorNovo;
            gridFormatRule1.Name = "FormatoMenos";
            formatConditionRuleValue1.Appearance.BackColor = System.Drawing.Color.White;
            formatConditionRuleValue1.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            formatConditionRuleValue1.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
            formatConditionRuleValue1.Expression = "[ValorNovo] > [ValorAntigo]";
            gridFormatRule1.Rule = formatConditionRuleValue1;
            gridFormatRule2.Column = this.colValorNovo;
            gridFormatRule2.ColumnApplyTo = this.colValorNovo;
            gridFormatRule2.Name = "FormatMais";
            formatConditionRuleValue2.Appearance.BackColor = System.Drawing.Color.White;
            formatConditionRuleValue2.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            formatConditionRuleValue2.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue2.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
            formatConditionRuleValue2.Expression = "[ValorNovo] < [ValorAntigo]";
            gridFormatRule2.Rule = formatConditionRuleValue2;
            this.dgvAlteracaoProduto.FormatRules.Add(gridFormatRule1);
            this.dgvAlteracaoProduto.FormatRules.Add(gridFormatRule2);
            this.dgvAlteracaoProduto.GridControl = this.dgcAlteracaoProduto;
            this.dgvAlteracaoProduto.Name = "dgvAlteracaoProduto";
            this.dgvAlteracaoProduto.OptionsBehavior.Editable = false;
            this.dgvAlteracaoProduto.OptionsView.ShowGroupPanel = false;
            // 
            // colNumLanc
            // 
            this.colNumLanc.Caption = "N° LANÇ.";
            this.colNumLanc.FieldName = "NumLanc";
            this.colNumLanc.Name = "colNumLanc";
            this.colNumLanc.ToolTip = "NUMERO DE LANÇAMENTO";
            this.colNumLanc.Visible = true;
            this.colNumLanc.VisibleIndex = 0;
            // 
            // colCodEmpresa
            // 
            this.colCodEmpresa.Caption = "LOJA";
            this.colCodEmpresa.FieldName = "CodEmpresa";
            this.colCodEmpresa.Name = "colCodEmpresa";
            this.colCodEmpresa.Visible = true;
            this.colCodEmpresa.VisibleIndex = 1;
            // 
            // colNumNF
            // 
            this.colNumNF.Caption = "N° NFe";
            this.colNumNF.FieldName = "NumNF";
            this.colNumNF.Name = "colNumNF";
            this.colNumNF.Visible = true;
            this.colNumNF.VisibleIndex = 8;
            // 
            // colDataAlt
            // 
            this.colDataAlt.Caption = "D. ALTERAÇÃO";
            this.colDataAlt.FieldName = "DataAlt";
            this.colDataAlt.Name = "colDataAlt";
            this.colDataAlt.ToolTip = "DATA DE ALTERAÇÃO";
            this.colDataAlt.Visible = true;
            this.colDataAlt.VisibleIndex = 2;
            // 
            // colHoraAlt
            // 
            this.colHoraAlt.Caption = "H. ALTERAÇÃO";
            this.colHoraAlt.FieldName = "HoraAlt";
            this.colHoraAlt.Name = "colHoraAlt";
            this.colHoraAlt.ToolTip = "HORA DE ALTERAÇÃO";
            this.colHoraAlt.Visible = true;
            this.colHoraAlt.VisibleIndex = 3;
            // 
            // colUsuarioAlt
            // 
            this.colUsuarioAlt.Caption = "USUÁRIO";
            this.colUsuarioAlt.FieldName = "UsuarioAlt";
            this.colUsuarioAlt.Name = "colUsuarioAlt";
            this.colUsuarioAlt.Visible = true;
            this.colUsuarioAlt.VisibleIndex = 7;
            // 
            // colDescCampo
            // 
            this.colDescCampo.Caption = "CAMPO";
            this.colDescCampo.FieldName = "DescCampo";
            this.colDescCampo.Name = "colDescCampo";
            this.colDescCampo.Visible = true;
            this.colDescCampo.VisibleIndex = 4;
            // 
            // colValorAntigo
            // 
            this.colValorAntigo.Caption = "V. ANTIGO";
            this.colValorAntigo.FieldName = "ValorAntigo";
            this.colValorAntigo.Name = "colValorAntigo";
            this.colValorAntigo.ToolTip = "VALOR ANTIGO";
            this.colValorAntigo.Visible = true;
            this.colValorAntigo.VisibleIndex = 5;
            // 
            // panelEx5
            // 
            this.panelEx5.CanvasColor = System.Drawing.SystemColors.Control;
        }
    }
}
