namespace NFCe.Forms
{
    partial class FrmNFeConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.btnGravar = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.btnPesquisar = new DevComponents.DotNetBar.ButtonItem();
            this.panelDados = new DevComponents.DotNetBar.PanelEx();
            this.txtIdCSC = new DevExpress.XtraEditors.TextEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.txtTerminal = new DevExpress.XtraEditors.TextEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnSelecionarCertDig = new DevComponents.DotNetBar.ButtonX();
            this.txtCodSegContribuinte = new DevExpress.XtraEditors.TextEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.txtMsgContribuinte = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtValorMaxVendaSemDest = new DevExpress.XtraEditors.TextEdit();
            this.txtUrlSefazQrCode = new DevExpress.XtraEditors.TextEdit();
            this.txtJustificativaContigencia = new DevExpress.XtraEditors.TextEdit();
            this.txtSenhaCertificado = new DevExpress.XtraEditors.TextEdit();
            this.cmbIWebService = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAmbiente = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTimeoutWS = new DevExpress.XtraEditors.TextEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.txtSerieNF = new DevExpress.XtraEditors.TextEdit();
            this.txtVersaoProc = new DevExpress.XtraEditors.TextEdit();
            this.SkinLabel6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.panelDados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIdCSC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodSegContribuinte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValorMaxVendaSemDest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrlSefazQrCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJustificativaContigencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSenhaCertificado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmbiente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeoutWS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieNF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVersaoProc.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // controlContainerItem2
            // 
            this.controlContainerItem2.AllowItemResize = false;
            this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem2.Name = "controlContainerItem2";
            // 
            // bar3
            // 
            this.bar3.AccessibleDescription = "Navigation (bar3)";
            this.bar3.AccessibleName = "Navigation";
            this.bar3.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar3.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar3.DockLine = 1;
            this.bar3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar3.IsMaximized = false;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnGravar,
            this.labelItem3,
            this.btnPesquisar});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(912, 57);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 294;
            this.bar3.TabStop = false;
            this.bar3.Text = "Navigation";
            // 
            // btnGravar
            // 
            this.btnGravar.BeginGroup = true;
            this.btnGravar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnGravar.GlobalName = "bBack";
            this.btnGravar.Image = global::DalnoMex.Properties.Resources.Save48x48;
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Text = "Gravar";
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // labelItem3
            // 
            this.labelItem3.BeginGroup = true;
            this.labelItem3.Name = "labelItem3";
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPesquisar.Image = global::DalnoMex.Properties.Resources.Pesquisa;
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // panelDados
            // 
            this.panelDados.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDados.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDados.Controls.Add(this.txtIdCSC);
            this.panelDados.Controls.Add(this.label12);
            this.panelDados.Controls.Add(this.txtTerminal);
            this.panelDados.Controls.Add(this.label11);
            this.panelDados.Controls.Add(this.label10);
            this.panelDados.Controls.Add(this.btnSelecionarCertDig);
            this.panelDados.Controls.Add(this.txtCodSegContribuinte);
            this.panelDados.Controls.Add(this.label9);
            this.panelDados.Controls.Add(this.txtMsgContribuinte);
            this.panelDados.Controls.Add(this.txtValorMaxVendaSemDest);
            this.panelDados.Controls.Add(this.txtUrlSefazQrCode);
            this.panelDados.Controls.Add(this.txtJustificativaContigencia);
            this.panelDados.Controls.Add(this.txtSenhaCertificado);
            this.panelDados.Controls.Add(this.cmbIWebService);
            this.panelDados.Controls.Add(this.label1);
            this.panelDados.Controls.Add(this.txtAmbiente);
            this.panelDados.Controls.Add(this.label5);
            this.panelDados.Controls.Add(this.txtTimeoutWS);
            this.panelDados.Controls.Add(this.label13);
            this.panelDados.Controls.Add(this.txtSerieNF);
            this.panelDados.Controls.Add(this.txtVersaoProc);
            this.panelDados.Controls.Add(this.SkinLabel6);
            this.panelDados.Controls.Add(this.label2);
            this.panelDados.Controls.Add(this.label8);
            this.panelDados.Controls.Add(this.label4);
            this.panelDados.Controls.Add(this.label6);
            this.panelDados.Controls.Add(this.label3);
            this.panelDados.Controls.Add(this.label7);
            this.panelDados.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDados.Location = new System.Drawing.Point(0, 57);
            this.panelDados.Name = "panelDados";
            this.panelDados.Size = new System.Drawing.Size(912, 436);
            // 
            // 
            // 
            this.panelDados.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDados.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDados.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelDados.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDados.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDados.Style.GradientAngle = 90;
            this.panelDados.TabIndex = 295;
            // 
            // txtIdCSC
            // 
            this.txtIdCSC.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIdCSC.EnterMoveNextControl = true;
            this.txtIdCSC.Location = new System.Drawing.Point(660, 54);
            this.txtIdCSC.Name = "txtIdCSC";
            this.txtIdCSC.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtIdCSC.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtIdCSC.Properties.Appearance.Options.UseBackColor = true;
            this.txtIdCSC.Properties.Appearance.Options.UseForeColor = true;
            this.txtIdCSC.Properties.MaxLength = 100;
            this.txtIdCSC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtIdCSC.Size = new System.Drawing.Size(104, 20);
            this.txtIdCSC.TabIndex = 10059;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Cursor = System.Windows.Forms.Cursors.Default;
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(535, 57);
            this.label12.Name = "label12";
            this.label12.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label12.Size = new System.Drawing.Size(119, 13);
            this.label12.TabIndex = 10060;
            this.label12.Text = "Id Cód.Seg.Contribuinte";
            // 
            // txtTerminal
            // 
            this.txtTerminal.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTerminal.EditValue = "0";
            this.txtTerminal.EnterMoveNextControl = true;
            this.txtTerminal.Location = new System.Drawing.Point(9, 33);
            this.txtTerminal.Name = "txtTerminal";
            // 
            // 
            // 
            this.txtTerminal.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtTerminal.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTerminal.Properties.Appearance.Options.UseBackColor = true;
            this.txtTerminal.Properties.Appearance.Options.UseForeColor = true;
            this.txtTerminal.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTerminal.Properties.Mask.EditMask = "f0";
            this.txtTerminal.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtTerminal.Properties.MaxLength = 14;
            this.txtTerminal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTerminal.Size = new System.Drawing.Size(72, 20);
            this.txtTerminal.TabIndex = 10057;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Cursor = System.Windows.Forms.Cursors.Default;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(6, 17);
            this.label11.Name = "label11";
            this.label11.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label11.Size = new System.Drawing.Size(47, 13);
            this.label11.TabIndex = 10058;
            this.label11.Text = "Terminal";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(24, 395);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(140, 16);
            this.label10.TabIndex = 10056;
            this.label10.Text = "Buscar Certificado";
            // 
            // btnSelecionarCertDig
            // 
            this.btnSelecionarCertDig.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelecionarCertDig.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSelecionarCertDig.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelecionarCertDig.Location = new System.Drawing.Point(182, 380);
            this.btnSelecionarCertDig.Name = "btnSelecionarCertDig";
            this.btnSelecionarCertDig.Size = new System.Drawing.Size(35, 44);
            this.btnSelecionarCertDig.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnSelecionarCertDig.TabIndex = 10055;
            this.btnSelecionarCertDig.Text = "...";
            this.btnSelecionarCertDig.Click += new System.EventHandler(this.btnSelecionarCertDig_Click);
            // 
            // txtCodSegContribuinte
            // 
            this.txtCodSegContribuinte.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCodSegContribuinte.EnterMoveNextControl = true;
            this.txtCodSegContribuinte.Location = new System.Drawing.Point(660, 33);
            this.txtCodSegContribuinte.Name = "txtCodSegContribuinte";
            this.txtCodSegContribuinte.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtCodSegContribuinte.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCodSegContribuinte.Properties.Appearance.Options.UseBackColor = true;
            this.txtCodSegContribuinte.Properties.Appearance.Options.UseForeColor = true;
            this.txtCodSegContribuinte.Properties.MaxLength = 100;
            this.txtCodSegContribuinte.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCodSegContribuinte.Size = new System.Drawing.Size(104, 20);
            this.txtCodSegContribuinte.TabIndex = 6;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Cursor = System.Windows.Forms.Cursors.Default;
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(657, 17);
            this.label9.Name = "label9";
            this.label9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label9.Size = new System.Drawing.Size(107, 13);
            this.label9.TabIndex = 10054;
            this.label9.Text = "Cód.Seg.Contribuinte";
            // 
            // txtMsgContribuinte
            // 
            // 
            // 
            // 
            this.txtMsgContribuinte.Border.Class = "TextBoxBorder";
            this.txtMsgContribuinte.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMsgContribuinte.Location = new System.Drawing.Point(9, 222);
            this.txtMsgContribuinte.MaxLength = 1000;
            this.txtMsgContribuinte.Multiline = true;
            this.txtMsgContribuinte.Name = "txtMsgContribuinte";
            this.txtMsgContribuinte.Size = new System.Drawing.Size(755, 141);
            this.txtMsgContribuinte.TabIndex = 10;
            // 
            // txtValorMaxVendaSemDest
            // 
            this.txtValorMaxVendaSemDest.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtValorMaxVendaSemDest.EditValue = "0,00";
            this.txtValorMaxVendaSemDest.EnterMoveNextControl = true;
            this.txtValorMaxVendaSemDest.Location = new System.Drawing.Point(508, 33);
            this.txtValorMaxVendaSemDest.Name = "txtValorMaxVendaSemDest";
            this.txtValorMaxVendaSemDest.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtValorMaxVendaSemDest.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtValorMaxVendaSemDest.Properties.Appearance.Options.UseBackColor = true;
            this.txtValorMaxVendaSemDest.Properties.Appearance.Options.UseForeColor = true;
            this.txtValorMaxVendaSemDest.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtValorMaxVendaSemDest.Properties.Mask.EditMask = "f2";
            this.txtValorMaxVendaSemDest.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtValorMaxVendaSemDest.Properties.MaxLength = 14;
            this.txtValorMaxVendaSemDest.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtValorMaxVendaSemDest.Size = new System.Drawing.Size(146, 20);
            this.txtValorMaxVendaSemDest.TabIndex = 5;
            // 
            // txtUrlSefazQrCode
            // 
            this.txtUrlSefazQrCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtUrlSefazQrCode.EnterMoveNextControl = true;
            this.txtUrlSefazQrCode.Location = new System.Drawing.Point(9, 80);
            this.txtUrlSefazQrCode.Name = "txtUrlSefazQrCode";
            this.txtUrlSefazQrCode.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtUrlSefazQrCode.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtUrlSefazQrCode.Properties.Appearance.Options.UseBackColor = true;
            this.txtUrlSefazQrCode.Properties.Appearance.Options.UseForeColor = true;
            this.txtUrlSefazQrCode.Properties.MaxLength = 150;
            this.txtUrlSefazQrCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtUrlSefazQrCode.Size = new System.Drawing.Size(755, 20);
            this.txtUrlSefazQrCode.TabIndex = 7;
            // 
            // txtJustificativaContigencia
            // 
            this.txtJustificativaContigencia.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtJustificativaContigencia.EnterMoveNextControl = true;
            this.txtJustificativaContigencia.Location = new System.Drawing.Point(9, 129);
            this.txtJustificativaContigencia.Name = "txtJustificativaContigencia";
            this.txtJustificativaContigencia.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtJustificativaContigencia.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtJustificativaContigencia.Properties.Appearance.Options.UseBackColor = true;
            this.txtJustificativaContigencia.Properties.Appearance.Options.UseForeColor = true;
            this.txtJustificativaContigencia.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtJustificativaContigencia.Properties.MaxLength = 100;
            this.txtJustificativaContigencia.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtJustificativaContigencia.Size = new System.Drawing.Size(755, 20);
            this.txtJustificativaContigencia.TabIndex = 8;
            // 
            // txtSenhaCertificado
            // 
            this.txtSenhaCertificado.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSenhaCertificado.EnterMoveNextControl = true;
            this.txtSenhaCertificado.Location = new System.Drawing.Point(383, 33);
            this.txtSenhaCertificado.Name = "txtSenhaCertificado";
            this.txtSenhaCertificado.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtSenhaCertificado.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSenhaCertificado.Properties.Appearance.Options.UseBackColor = true;
            this.txtSenhaCertificado.Properties.Appearance.Options.UseForeColor = true;
            this.txtSenhaCertificado.Properties.MaxLength = 100;
            this.txtSenhaCertificado.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSenhaCertificado.Size = new System.Drawing.Size(119, 20);
            this.txtSenhaCertificado.TabIndex = 4;
            // 
            // cmbIWebService
            // 
            this.cmbIWebService.DisplayMember = "Text";
            this.cmbIWebService.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbIWebService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIWebService.FocusCuesEnabled = false;
            this.cmbIWebService.FormattingEnabled = true;
            this.cmbIWebService.ItemHeight = 14;
            this.cmbIWebService.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2});
            this.cmbIWebService.Location = new System.Drawing.Point(9, 174);
            this.cmbIWebService.Name = "cmbIWebService";
            this.cmbIWebService.Size = new System.Drawing.Size(755, 20);
            this.cmbIWebService.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbIWebService.TabIndex = 9;
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "NFCe.Classes.NFE.WebServices.WebRequestWS";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "NFCe.Classes.NFE.WebServices.DynamicWS";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(10, 158);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 16);
            this.label1.TabIndex = 10042;
            this.label1.Text = "Interface WebService";
            // 
            // txtAmbiente
            // 
            this.txtAmbiente.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAmbiente.EditValue = "0";
            this.txtAmbiente.EnterMoveNextControl = true;
            this.txtAmbiente.Location = new System.Drawing.Point(87, 33);
            this.txtAmbiente.Name = "txtAmbiente";
            this.txtAmbiente.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtAmbiente.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAmbiente.Properties.Appearance.Options.UseBackColor = true;
            this.txtAmbiente.Properties.Appearance.Options.UseForeColor = true;
            this.txtAmbiente.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAmbiente.Properties.Mask.EditMask = "f0";
            this.txtAmbiente.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtAmbiente.Properties.MaxLength = 14;
            this.txtAmbiente.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAmbiente.Size = new System.Drawing.Size(58, 20);
            this.txtAmbiente.TabIndex = 10037;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Cursor = System.Windows.Forms.Cursors.Default;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(84, 17);
            this.label5.Name = "label5";
            this.label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 10038;
            this.label5.Text = "Ambiente";
            // 
            // txtTimeoutWS
            // 
            this.txtTimeoutWS.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTimeoutWS.EditValue = "90000";
            this.txtTimeoutWS.EnterMoveNextControl = true;
            this.txtTimeoutWS.Location = new System.Drawing.Point(243, 33);
            this.txtTimeoutWS.Name = "txtTimeoutWS";
            this.txtTimeoutWS.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtTimeoutWS.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTimeoutWS.Properties.Appearance.Options.UseBackColor = true;
            this.txtTimeoutWS.Properties.Appearance.Options.UseForeColor = true;
            this.txtTimeoutWS.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTimeoutWS.Properties.Mask.EditMask = "f0";
            this.txtTimeoutWS.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtTimeoutWS.Properties.MaxLength = 8;
            this.txtTimeoutWS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTimeoutWS.Size = new System.Drawing.Size(68, 20);
            this.txtTimeoutWS.TabIndex = 2;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Cursor = System.Windows.Forms.Cursors.Default;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(240, 17);
            this.label13.Name = "label13";
            this.label13.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label13.Size = new System.Drawing.Size(66, 13);
            this.label13.TabIndex = 10036;
            this.label13.Text = "Timeout WS";
            // 
            // txtSerieNF
            // 
            this.txtSerieNF.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSerieNF.EnterMoveNextControl = true;
            this.txtSerieNF.Location = new System.Drawing.Point(317, 33);
            this.txtSerieNF.Name = "txtSerieNF";
            this.txtSerieNF.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtSerieNF.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSerieNF.Properties.Appearance.Options.UseBackColor = true;
            this.txtSerieNF.Properties.Appearance.Options.UseForeColor = true;
            this.txtSerieNF.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSerieNF.Properties.MaxLength = 14;
            this.txtSerieNF.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSerieNF.Size = new System.Drawing.Size(60, 20);
            this.txtSerieNF.TabIndex = 3;
            // 
            // txtVersaoProc
            // 
            this.txtVersaoProc.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtVersaoProc.EnterMoveNextControl = true;
            this.txtVersaoProc.Location = new System.Drawing.Point(151, 33);
            this.txtVersaoProc.Name = "txtVersaoProc";
            this.txtVersaoProc.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtVersaoProc.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtVersaoProc.Properties.Appearance.Options.UseBackColor = true;
            this.txtVersaoProc.Properties.Appearance.Options.UseForeColor = true;
            this.txtVersaoProc.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVersaoProc.Properties.MaxLength = 14;
            this.txtVersaoProc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtVersaoProc.Size = new System.Drawing.Size(86, 20);
            this.txtVersaoProc.TabIndex = 1;
            // 
            // SkinLabel6
            // 
            this.SkinLabel6.AutoSize = true;
            this.SkinLabel6.BackColor = System.Drawing.Color.Transparent;
            this.SkinLabel6.Cursor = System.Windows.Forms.Cursors.Default;
            this.SkinLabel6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SkinLabel6.Location = new System.Drawing.Point(148, 17);
            this.SkinLabel6.Name = "SkinLabel6";
            this.SkinLabel6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SkinLabel6.Size = new System.Drawing.Size(89, 13);
            this.SkinLabel6.TabIndex = 10016;
            this.SkinLabel6.Text = "Versão Aplicativo";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(380, 17);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label2.Size = new System.Drawing.Size(123, 13);
            this.label2.TabIndex = 10044;
            this.label2.Text = "Senha Certificado Digital";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Cursor = System.Windows.Forms.Cursors.Default;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(505, 17);
            this.label8.Name = "label8";
            this.label8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label8.Size = new System.Drawing.Size(151, 13);
            this.label8.TabIndex = 10052;
            this.label8.Text = "Valor Máximo Venda sem Dest";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(314, 17);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 10018;
            this.label4.Text = "Série NFC-e";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Cursor = System.Windows.Forms.Cursors.Default;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(10, 64);
            this.label6.Name = "label6";
            this.label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label6.Size = new System.Drawing.Size(170, 17);
            this.label6.TabIndex = 10048;
            this.label6.Text = "Url Sefaz Qrcode";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(10, 112);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label3.Size = new System.Drawing.Size(170, 17);
            this.label3.TabIndex = 10046;
            this.label3.Text = "Justificativa Contigência NFC-e";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Cursor = System.Windows.Forms.Cursors.Default;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(12, 206);
            this.label7.Name = "label7";
            this.label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label7.Size = new System.Drawing.Size(173, 17);
            this.label7.TabIndex = 10050;
            this.label7.Text = "Mensagem Danfe NFC-e";
            // 
            // FrmNFeConfig
            // 
            this.ClientSize = new System.Drawing.Size(912, 493);
            this.Controls.Add(this.panelDados);
            this.Controls.Add(this.bar3);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNFeConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuração NFe";
            this.Load += new System.EventHandler(this.frmNFeConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.panelDados.ResumeLayout(false);
            this.panelDados.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIdCSC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodSegContribuinte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValorMaxVendaSemDest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrlSefazQrCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJustificativaContigencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSenhaCertificado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmbiente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeoutWS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieNF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVersaoProc.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem btnGravar;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.PanelEx panelDados;
        public System.Windows.Forms.Label label4;
        public DevExpress.XtraEditors.TextEdit txtVersaoProc;
        public System.Windows.Forms.Label SkinLabel6;
        public DevExpress.XtraEditors.TextEdit txtTimeoutWS;
        public System.Windows.Forms.Label label13;
        public DevExpress.XtraEditors.TextEdit txtAmbiente;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label3;
        public DevExpress.XtraEditors.TextEdit txtJustificativaContigencia;
        public System.Windows.Forms.Label label2;
        public DevExpress.XtraEditors.TextEdit txtSenhaCertificado;
        public System.Windows.Forms.Label label8;
        public DevExpress.XtraEditors.TextEdit txtValorMaxVendaSemDest;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label label6;
        public DevExpress.XtraEditors.TextEdit txtUrlSefazQrCode;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMsgContribuinte;
        public DevExpress.XtraEditors.TextEdit txtCodSegContribuinte;
        public System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private DevComponents.DotNetBar.ButtonX btnSelecionarCertDig;
        public DevExpress.XtraEditors.TextEdit txtTerminal;
        public System.Windows.Forms.Label label11;
        private DevComponents.DotNetBar.ButtonItem btnPesquisar;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbIWebService;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        public DevExpress.XtraEditors.TextEdit txtSerieNF;
        public DevExpress.XtraEditors.TextEdit txtIdCSC;
        public System.Windows.Forms.Label label12;
    }
}
