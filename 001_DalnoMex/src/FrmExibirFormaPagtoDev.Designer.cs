namespace DalnoMex
{
    partial class FrmExibirFormaPagtoDev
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExibirFormaPagtoDev));
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.dgcFormaPagto = new DevExpress.XtraGrid.GridControl();
            this.dgvFormaPagto = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCodFp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescricaoFpDev = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantidadeFpDev = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValorFpDev = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dtPesquisa = new DevExpress.XtraEditors.DateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnPesquisar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgcFormaPagto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormaPagto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPesquisa.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPesquisa.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.BackColor = System.Drawing.Color.Red;
            this.labelControl4.Appearance.BackColor2 = System.Drawing.Color.Blue;
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl4.Appearance.Options.UseBackColor = true;
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl4.Location = new System.Drawing.Point(7, 4);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(641, 26);
            this.labelControl4.TabIndex = 67;
            this.labelControl4.Text = "FORMAS DE PAGAMENTOS DEVOLUÇÕES";
            // 
            // dgcFormaPagto
            // 
            this.dgcFormaPagto.Location = new System.Drawing.Point(7, 97);
            this.dgcFormaPagto.MainView = this.dgvFormaPagto;
            this.dgcFormaPagto.Name = "dgcFormaPagto";
            this.dgcFormaPagto.Size = new System.Drawing.Size(641, 416);
            this.dgcFormaPagto.TabIndex = 68;
            this.dgcFormaPagto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvFormaPagto});
            // 
            // dgvFormaPagto
            // 
            this.dgvFormaPagto.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCodFp,
            this.colDescricaoFpDev,
            this.colQuantidadeFpDev,
            this.colValorFpDev});
            this.dgvFormaPagto.GridControl = this.dgcFormaPagto;
            this.dgvFormaPagto.Name = "dgvFormaPagto";
            this.dgvFormaPagto.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.dgvFormaPagto.OptionsView.ShowGroupPanel = false;
            this.dgvFormaPagto.DoubleClick += new System.EventHandler(this.dgvFormaPagto_DoubleClick);
            // 
            // colCodFp
            // 
            this.colCodFp.Caption = "CÓDIGO FP";
            this.colCodFp.FieldName = "CodigoFp";
            this.colCodFp.MinWidth = 25;
            this.colCodFp.Name = "colCodFp";
            this.colCodFp.OptionsColumn.AllowEdit = false;
            this.colCodFp.Visible = true;
            this.colCodFp.VisibleIndex = 0;
            this.colCodFp.Width = 81;
            // 
            // colDescricaoFpDev
            // 
            this.colDescricaoFpDev.Caption = "DESCRIÇÃO FORMA PAGTO";
            this.colDescricaoFpDev.FieldName = "DescricaoFpDev";
            this.colDescricaoFpDev.MinWidth = 25;
            this.colDescricaoFpDev.Name = "colDescricaoFpDev";
            this.colDescricaoFpDev.OptionsColumn.AllowEdit = false;
            this.colDescricaoFpDev.Visible = true;
            this.colDescricaoFpDev.VisibleIndex = 1;
            this.colDescricaoFpDev.Width = 245;
            // 
            // colQuantidadeFpDev
            // 
            this.colQuantidadeFpDev.Caption = "QTD DEVOLUÇÕES";
            this.colQuantidadeFpDev.FieldName = "QuantidadeFpDev";
            this.colQuantidadeFpDev.MinWidth = 25;
            this.colQuantidadeFpDev.Name = "colQuantidadeFpDev";
            this.colQuantidadeFpDev.OptionsColumn.AllowEdit = false;
            this.colQuantidadeFpDev.Visible = true;
            this.colQuantidadeFpDev.VisibleIndex = 2;
            this.colQuantidadeFpDev.Width = 127;
            // 
            // colValorFpDev
            // 
            this.colValorFpDev.Caption = "VALOR FORMA PAGTO";
            this.colValorFpDev.FieldName = "ValorFpDev";
            this.colValorFpDev.MinWidth = 25;
            this.colValorFpDev.Name = "colValorFpDev";
            this.colValorFpDev.OptionsColumn.AllowEdit = false;
            this.colValorFpDev.Visible = true;
            this.colValorFpDev.VisibleIndex = 3;
            this.colValorFpDev.Width = 168;
            // 
            // dtPesquisa
            // 
            this.dtPesquisa.EditValue = null;
            this.dtPesquisa.Location = new System.Drawing.Point(7, 60);
            this.dtPesquisa.Name = "dtPesquisa";
            this.dtPesquisa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtPesquisa.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtPesquisa.Size = new System.Drawing.Size(125, 22);
            this.dtPesquisa.TabIndex = 69;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(7, 38);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(100, 16);
            this.labelControl1.TabIndex = 70;
            this.labelControl1.Text = "DATA PESQUISA:";
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisar.ImageOptions.Image")));
            this.btnPesquisar.Location = new System.Drawing.Point(138, 58);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(112, 26);
            this.btnPesquisar.TabIndex = 71;
            this.btnPesquisar.Text = "PESQUISAR";
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // FrmExibirFormaPagtoDev
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 525);
            this.Controls.Add(this.btnPesquisar);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.dtPesquisa);
            this.Controls.Add(this.dgcFormaPagto);
            this.Controls.Add(this.labelControl4);
            this.Name = "FrmExibirFormaPagtoDev";
            this.Text = "ALTERAR FORMA DE PAGAMENTO DEVOLUÇÃO";
            this.Load += new System.EventHandler(this.FrmExibirFormaPagtoDev_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgcFormaPagto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormaPagto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPesquisa.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPesquisa.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Windows Form Designer generated code

        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraGrid.GridControl dgcFormaPagto;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvFormaPagto;
        private DevExpress.XtraGrid.Columns.GridColumn colCodFp;
        private DevExpress.XtraGrid.Columns.GridColumn colDescricaoFpDev;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantidadeFpDev;
        private DevExpress.XtraGrid.Columns.GridColumn colValorFpDev;
        private DevExpress.XtraEditors.DateEdit dtPesquisa;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnPesquisar;
    }
}
