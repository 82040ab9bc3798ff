namespace DalnoMex
{
    partial class FrmConsultarFormaPagtosDev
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConsultarFormaPagtosDev));
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.dgcFormaPagto = new DevExpress.XtraGrid.GridControl();
            this.dgvFormaPagto = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNumCupomFormaPagtoDev = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescricaoFormaPagtoDev = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataFormaPagtoDev = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.colNumCupomFormaPagtoDev,
            this.colDescricaoFormaPagtoDev,
            this.colDataFormaPagtoDev});
            this.dgvFormaPagto.GridControl = this.dgcFormaPagto;
            this.dgvFormaPagto.Name = "dgvFormaPagto";
            this.dgvFormaPagto.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.dgvFormaPagto.OptionsView.ShowGroupPanel = false;
            this.dgvFormaPagto.DoubleClick += new System.EventHandler(this.dgvFormaPagto_DoubleClick);
            this.dgvFormaPagto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvFormaPagto_KeyDown);
            // 
            // colNumCupomFormaPagtoDev
            // 
            this.colNumCupomFormaPagtoDev.Caption = "NÚM. CUPOM";
            this.colNumCupomFormaPagtoDev.FieldName = "NumCupomFormaPagtoDev";
            this.colNumCupomFormaPagtoDev.MinWidth = 25;
            this.colNumCupomFormaPagtoDev.Name = "colNumCupomFormaPagtoDev";
            this.colNumCupomFormaPagtoDev.OptionsColumn.AllowEdit = false;
            this.colNumCupomFormaPagtoDev.Visible = true;
            this.colNumCupomFormaPagtoDev.VisibleIndex = 0;
            this.colNumCupomFormaPagtoDev.Width = 143;
            // 
            // colDescricaoFormaPagtoDev
            // 
            this.colDescricaoFormaPagtoDev.Caption = "DESCRIÇÃO FORMA PAGTO DEV";
            this.colDescricaoFormaPagtoDev.FieldName = "DescricaoFormaPagtoDev";
            this.colDescricaoFormaPagtoDev.MinWidth = 25;
            this.colDescricaoFormaPagtoDev.Name = "colDescricaoFormaPagtoDev";
            this.colDescricaoFormaPagtoDev.OptionsColumn.AllowEdit = false;
            this.colDescricaoFormaPagtoDev.Visible = true;
            this.colDescricaoFormaPagtoDev.VisibleIndex = 1;
            this.colDescricaoFormaPagtoDev.Width = 313;
            // 
            // colDataFormaPagtoDev
            // 
            this.colDataFormaPagtoDev.Caption = "DATA DEVOLUÇÃO";
            this.colDataFormaPagtoDev.FieldName = "DataFormaPagtoDev";
            this.colDataFormaPagtoDev.MinWidth = 25;
            this.colDataFormaPagtoDev.Name = "colDataFormaPagtoDev";
            this.colDataFormaPagtoDev.OptionsColumn.AllowEdit = false;
            this.colDataFormaPagtoDev.Visible = true;
            this.colDataFormaPagtoDev.VisibleIndex = 2;
            this.colDataFormaPagtoDev.Width = 165;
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
            // FrmConsultarFormaPagtosDev
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 525);
            this.Controls.Add(this.btnPesquisar);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.dtPesquisa);
            this.Controls.Add(this.dgcFormaPagto);
            this.Controls.Add(this.labelControl4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmConsultarFormaPagtosDev";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CONSULTAR CUPONS FORMA DE PAGAMENTO DEVOLVIDAS";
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
        private DevExpress.XtraGrid.Columns.GridColumn colNumCupomFormaPagtoDev;
        private DevExpress.XtraGrid.Columns.GridColumn colDescricaoFormaPagtoDev;
        private DevExpress.XtraGrid.Columns.GridColumn colDataFormaPagtoDev;
        private DevExpress.XtraEditors.DateEdit dtPesquisa;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnPesquisar;
    }
}
