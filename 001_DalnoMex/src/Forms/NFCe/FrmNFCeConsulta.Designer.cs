namespace DalnoMex.Forms.NFCe
{
    partial class FrmNFCeConsulta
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNFCeConsulta));
            this.barTop = new DevComponents.DotNetBar.Bar();
            this.panelStatusBar = new DevComponents.DotNetBar.LabelX();
            this.btnConsultarNota = new DevComponents.DotNetBar.ButtonItem();
            this.btnImprimirDanfe = new DevComponents.DotNetBar.ButtonItem();
            this.btnEnviarSefaz = new DevComponents.DotNetBar.ButtonItem();
            this.btnEnviarContigencias = new DevComponents.DotNetBar.ButtonItem();
            this.btnCancelarNFCe = new DevComponents.DotNetBar.ButtonItem();
            this.txtNFCeMotivoCanc = new DevComponents.DotNetBar.TextBoxItem();
            this.btnSair = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.txtDataFinal = new DevExpress.XtraEditors.DateEdit();
            this.txtDataInicial = new DevExpress.XtraEditors.DateEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dgc = new DevExpress.XtraGrid.GridControl();
            this.nfceCabBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNomePessoa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataEmissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumNF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumLanc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChaveNFe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusNFCe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalNF = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.barTop)).BeginInit();
            this.barTop.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataFinal.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataFinal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataInicial.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataInicial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nfceCabBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // barTop
            // 
            this.barTop.AccessibleDescription = "Navigation (bar3)";
            this.barTop.AccessibleName = "Navigation";
            this.barTop.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barTop.Controls.Add(this.panelStatusBar);
            this.barTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barTop.DockLine = 1;
            this.barTop.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.barTop.IsMaximized = false;
            this.barTop.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnConsultarNota,
            this.btnImprimirDanfe,
            this.btnEnviarSefaz,
            this.btnEnviarContigencias,
            this.btnCancelarNFCe,
            this.btnSair});
            this.barTop.Location = new System.Drawing.Point(0, 0);
            this.barTop.Name = "barTop";
            
            this.barTop.Size = new System.Drawing.Size(1014, 57);
            this.barTop.Stretch = true;
            this.barTop.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.barTop.TabIndex = 297;
            this.barTop.TabStop = false;
            this.barTop.Text = "Navigation";
            // 
            // panelStatusBar
            // 
            this.panelStatusBar.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.panelStatusBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelStatusBar.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelStatusBar.Location = new System.Drawing.Point(702, 3);
            this.panelStatusBar.Name = "panelStatusBar";
            this.panelStatusBar.Size = new System.Drawing.Size(300, 51);
            this.panelStatusBar.TabIndex = 0;
            // 
            // btnConsultarNota
            // 
            this.btnConsultarNota.BeginGroup = true;
            this.btnConsultarNota.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnConsultarNota.GlobalName = "bStop";
            this.btnConsultarNota.Image = ((System.Drawing.Image)(resources.GetObject("btnConsultarNota.Image")));
            this.btnConsultarNota.ImageFixedSize = new System.Drawing.Size(48, 48);
            this.btnConsultarNota.Name = "btnConsultarNota";
            this.btnConsultarNota.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F7);
            this.btnConsultarNota.Text = "Consulta\r\nNFC-e";
            this.btnConsultarNota.Click += new System.EventHandler(this.btnConsultarNota_Click);
            // 
            // btnImprimirDanfe
            // 
            this.btnImprimirDanfe.BeginGroup = true;
            this.btnImprimirDanfe.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnImprimirDanfe.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimirDanfe.Image")));
            this.btnImprimirDanfe.ImageFixedSize = new System.Drawing.Size(48, 48);
            this.btnImprimirDanfe.Name = "btnImprimirDanfe";
            this.btnImprimirDanfe.Text = "Imprimir\r\nDanfe";
            this.btnImprimirDanfe.Click += new System.EventHandler(this.btnImprimirDanfe_Click);
            // 
            // btnEnviarSefaz
            // 
            this.btnEnviarSefaz.BeginGroup = true;
            this.btnEnviarSefaz.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnEnviarSefaz.Image = ((System.Drawing.Image)(resources.GetObject("btnEnviarSefaz.Image")));
            this.btnEnviarSefaz.Name = "btnEnviarSefaz";
            this.btnEnviarSefaz.Text = "Autorização\r\nNFC-e Sefaz";
            this.btnEnviarSefaz.Click += new System.EventHandler(this.btnEnviarSefaz_Click);
            // 
            // btnEnviarContigencias
            // 
            this.btnEnviarContigencias.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnEnviarContigencias.Image = global::DalnoMex.Properties.Resources.NFCe;
            this.btnEnviarContigencias.Name = "btnEnviarContigencias";
            this.btnEnviarContigencias.Text = "Enviar\r\nContigências";
            this.btnEnviarContigencias.Click += new System.EventHandler(this.btnEnviarContigencias_Click);
            // 
            // btnCancelarNFCe
            // 
            this.btnCancelarNFCe.BeginGroup = true;
            this.btnCancelarNFCe.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCancelarNFCe.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelarNFCe.Image")));
            this.btnCancelarNFCe.ImageFixedSize = new System.Drawing.Size(48, 48);
            this.btnCancelarNFCe.Name = "btnCancelarNFCe";
            this.btnCancelarNFCe.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.txtNFCeMotivoCanc});
            this.btnCancelarNFCe.Text = "Cancelar\r\nNFC-e";
            this.btnCancelarNFCe.Click += new System.EventHandler(this.btnCancelarNFCe_Click);
            // 
            // txtNFCeMotivoCanc
            // 
            this.txtNFCeMotivoCanc.Caption = "Motivo";
            this.txtNFCeMotivoCanc.MaxLength = 60;
            this.txtNFCeMotivoCanc.Name = "txtNFCeMotivoCanc";
            this.txtNFCeMotivoCanc.TextBoxWidth = 400;
            this.txtNFCeMotivoCanc.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // btnSair
            // 
            this.btnSair.BeginGroup = true;
            this.btnSair.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSair.Image = ((System.Drawing.Image)(resources.GetObject("btnSair.Image")));
            this.btnSair.Name = "btnSair";
            this.btnSair.Text = "Sair";
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.panelEx1.Controls.Add(this.txtDataFinal);
            this.panelEx1.Controls.Add(this.txtDataInicial);
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 57);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1014, 36);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 298;
            // 
            // txtDataFinal
            // 
            this.txtDataFinal.EditValue = null;
            this.txtDataFinal.EnterMoveNextControl = true;
            this.txtDataFinal.Location = new System.Drawing.Point(198, 9);
            this.txtDataFinal.Name = "txtDataFinal";
            this.txtDataFinal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDataFinal.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDataFinal.Properties.Mask.IgnoreMaskBlank = false;
            this.txtDataFinal.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.txtDataFinal.Properties.Mask.ShowPlaceHolders = false;
            this.txtDataFinal.Properties.MaxValue = new System.DateTime(9999, 12, 31, 0, 0, 0, 0);
            this.txtDataFinal.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txtDataFinal.Size = new System.Drawing.Size(106, 20);
            this.txtDataFinal.TabIndex = 1;
            this.txtDataFinal.Tag = "DO";
            // 
            // txtDataInicial
            // 
            this.txtDataInicial.EditValue = null;
            this.txtDataInicial.EnterMoveNextControl = true;
            this.txtDataInicial.Location = new System.Drawing.Point(66, 9);
            this.txtDataInicial.Name = "txtDataInicial";
            this.txtDataInicial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDataInicial.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDataInicial.Properties.Mask.IgnoreMaskBlank = false;
            this.txtDataInicial.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.txtDataInicial.Properties.Mask.ShowPlaceHolders = false;
            this.txtDataInicial.Properties.MaxValue = new System.DateTime(9999, 12, 31, 0, 0, 0, 0);
            this.txtDataInicial.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txtDataInicial.Size = new System.Drawing.Size(106, 20);
            this.txtDataInicial.TabIndex = 0;
            this.txtDataInicial.Tag = "DO";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(175, 11);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label4.Size = new System.Drawing.Size(23, 17);
            this.label4.TabIndex = 288;
            this.label4.Text = "até";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(9, 11);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label2.Size = new System.Drawing.Size(65, 17);
            this.label2.TabIndex = 287;
            this.label2.Text = "Data Nota";
            // 
            // dgc
            // 
            this.dgc.DataSource = this.nfceCabBindingSource;
            this.dgc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgc.Location = new System.Drawing.Point(0, 93);
            this.dgc.MainView = this.dgv;
            this.dgc.Name = "dgc";
            this.dgc.Size = new System.Drawing.Size(1014, 575);
            this.dgc.TabIndex = 319;
            this.dgc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv});
            // 
            // nfceCabBindingSource
            // 
            this.nfceCabBindingSource.DataSource = typeof(DalnoMex.NFCeClasses.NFCeCab);
            // 
            // dgv
            // 
            this.dgv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNomePessoa,
            this.colDataEmissao,
            this.colNumNF,
            this.colNumLanc,
            this.colChaveNFe,
            this.colStatus,
            this.colStatusNFCe,
            this.colTotalNF});
            this.dgv.GridControl = this.dgc;
            this.dgv.Name = "dgv";
            this.dgv.OptionsBehavior.Editable = false;
            this.dgv.OptionsView.ShowAutoFilterRow = true;
            this.dgv.OptionsView.ShowGroupPanel = false;
            // 
            // colNomePessoa
            // 
            this.colNomePessoa.Caption = "CLIENTE";
            this.colNomePessoa.FieldName = "NomePessoa";
            this.colNomePessoa.Name = "colNomePessoa";
            this.colNomePessoa.Visible = true;
            this.colNomePessoa.VisibleIndex = 0;
            this.colNomePessoa.Width = 368;
            // 
            // colDataEmissao
            // 
            this.colDataEmissao.Caption = "DATA EMISSÃO";
            this.colDataEmissao.FieldName = "DataEmissao";
            this.colDataEmissao.MaxWidth = 100;
            this.colDataEmissao.Name = "colDataEmissao";
            this.colDataEmissao.Visible = true;
            this.colDataEmissao.VisibleIndex = 1;
            this.colDataEmissao.Width = 100;
            // 
            // colNumNF
            // 
            this.colNumNF.Caption = "N° NFC-e";
            this.colNumNF.FieldName = "NumNF";
            this.colNumNF.MaxWidth = 150;
            this.colNumNF.Name = "colNumNF";
            this.colNumNF.Visible = true;
            this.colNumNF.VisibleIndex = 2;
            this.colNumNF.Width = 150;
            // 
            // colNumLanc
            // 
            this.colNumLanc.Caption = "N° LANÇAMENTO";
            this.colNumLanc.FieldName = "NumLanc";
            this.colNumLanc.MaxWidth = 100;
            this.colNumLanc.Name = "colNumLanc";
            this.colNumLanc.Visible = true;
            this.colNumLanc.VisibleIndex = 3;
            this.colNumLanc.Width = 100;
            // 
            // colChaveNFe
            // 
            this.colChaveNFe.Caption = "CHAVE NFC-e";
            this.colChaveNFe.FieldName = "ChaveNFe";
            this.colChaveNFe.MaxWidth = 350;
            this.colChaveNFe.Name = "colChaveNFe";
            this.colChaveNFe.Visible = true;
            this.colChaveNFe.VisibleIndex = 4;
            this.colChaveNFe.Width = 350;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "STATUS";
            this.colStatus.FieldName = "Status";
            this.colStatus.MaxWidth = 80;
            this.colStatus.Name = "colStatus";
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 5;
            this.colStatus.Width = 80;
            // 
            // colStatusNFCe
            // 
            this.colStatusNFCe.Caption = "STATUS NFC-e";
            this.colStatusNFCe.FieldName = "StatusNFCe";
            this.colStatusNFCe.MaxWidth = 80;
            this.colStatusNFCe.Name = "colStatusNFCe";
            this.colStatusNFCe.Visible = true;
            this.colStatusNFCe.VisibleIndex = 6;
            this.colStatusNFCe.Width = 80;
            // 
            // colTotalNF
            // 
            this.colTotalNF.Caption = "TOTAL NFC-e";
            this.colTotalNF.DisplayFormat.FormatString = "C2";
            this.colTotalNF.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalNF.FieldName = "TotalNF";
            this.colTotalNF.MaxWidth = 200;
            this.colTotalNF.Name = "colTotalNF";
            this.colTotalNF.Visible = true;
            this.colTotalNF.VisibleIndex = 7;
            this.colTotalNF.Width = 200;
            // 
            // FrmNFCeConsulta
            // 
            this.CancelButton = this.panelEx1;
            this.ClientSize = new System.Drawing.Size(1014, 668);
            this.Controls.Add(this.dgc);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.barTop);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 700);
            this.Name = "FrmNFCeConsulta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CONSULTA NFC-e";
            this.Load += new System.EventHandler(this.FrmNFCeConsulta_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barTop)).EndInit();
            this.barTop.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDataFinal.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataFinal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataInicial.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataInicial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nfceCabBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Bar barTop;
        private DevComponents.DotNetBar.LabelX panelStatusBar;
        private DevComponents.DotNetBar.ButtonItem btnConsultarNota;
        private DevComponents.DotNetBar.ButtonItem btnImprimirDanfe;
        private DevComponents.DotNetBar.ButtonItem btnCancelarNFCe;
        private DevComponents.DotNetBar.TextBoxItem txtNFCeMotivoCanc;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        public DevExpress.XtraEditors.DateEdit txtDataFinal;
        public DevExpress.XtraEditors.DateEdit txtDataInicial;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.ButtonItem btnSair;
        private DevComponents.DotNetBar.ButtonItem btnEnviarSefaz;
        private DevExpress.XtraGrid.GridControl dgc;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        private System.Windows.Forms.BindingSource nfceCabBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colNomePessoa;
        private DevExpress.XtraGrid.Columns.GridColumn colDataEmissao;
        private DevExpress.XtraGrid.Columns.GridColumn colNumNF;
        private DevExpress.XtraGrid.Columns.GridColumn colNumLanc;
        private DevExpress.XtraGrid.Columns.GridColumn colChaveNFe;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusNFCe;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalNF;
        private DevComponents.DotNetBar.ButtonItem btnEnviarContigencias;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
    }
}
