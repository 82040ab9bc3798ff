namespace DalnoMex
{
    partial class FrmNFCeInutilizacao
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSerie = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numInicial = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numFinal = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.txtJustificativa = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dtInicial = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.dtFinal = new System.Windows.Forms.DateTimePicker();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.dgvInutilizadas = new System.Windows.Forms.DataGridView();
            this.colDataLanc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSerieNF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNumNF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNumProtAut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJustificativa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnInutilizar = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numInicial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFinal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInutilizadas)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Série";
            // 
            // txtSerie
            // 
            this.txtSerie.Location = new System.Drawing.Point(60, 10);
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.Size = new System.Drawing.Size(50, 20);
            this.txtSerie.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(115, 14);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Nº inicial";
            // 
            // numInicial
            // 
            this.numInicial.Location = new System.Drawing.Point(170, 10);
            this.numInicial.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numInicial.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numInicial.Name = "numInicial";
            this.numInicial.Size = new System.Drawing.Size(90, 20);
            this.numInicial.TabIndex = 3;
            this.numInicial.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numInicial.ValueChanged += new System.EventHandler(this.numInicial_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(270, 14);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Nº final";
            // 
            // numFinal
            // 
            this.numFinal.Location = new System.Drawing.Point(320, 10);
            this.numFinal.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numFinal.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFinal.Name = "numFinal";
            this.numFinal.Size = new System.Drawing.Size(90, 20);
            this.numFinal.TabIndex = 5;
            this.numFinal.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 44);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "Justificativa";
            // 
            // txtJustificativa
            // 
            this.txtJustificativa.Location = new System.Drawing.Point(90, 40);
            this.txtJustificativa.MaxLength = 255;
            this.txtJustificativa.Name = "txtJustificativa";
            this.txtJustificativa.Size = new System.Drawing.Size(520, 20);
            this.txtJustificativa.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 79);
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            this.label5.Text = "Inutilizadas de";
            // 
            // dtInicial
            // 
            this.dtInicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtInicial.Location = new System.Drawing.Point(90, 75);
            this.dtInicial.Name = "dtInicial";
            this.dtInicial.Size = new System.Drawing.Size(110, 20);
            this.dtInicial.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(208, 79);
            this.label6.Name = "label6";
            this.label6.TabIndex = 10;
            this.label6.Text = "até";
            // 
            // dtFinal
            // 
            this.dtFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFinal.Location = new System.Drawing.Point(235, 75);
            this.dtFinal.Name = "dtFinal";
            this.dtFinal.Size = new System.Drawing.Size(110, 20);
            this.dtFinal.TabIndex = 11;
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.Location = new System.Drawing.Point(355, 74);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(85, 23);
            this.btnPesquisar.TabIndex = 12;
            this.btnPesquisar.Text = "&Pesquisar";
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // colDataLanc
            // 
            this.colDataLanc.DataPropertyName = "DataLanc";
            dataGridViewCellStyle1.Format = "dd/MM/yyyy HH:mm";
            this.colDataLanc.DefaultCellStyle = dataGridViewCellStyle1;
            this.colDataLanc.HeaderText = "Data";
            this.colDataLanc.Name = "colDataLanc";
            this.colDataLanc.Width = 120;
            // 
            // colSerieNF
            // 
            this.colSerieNF.DataPropertyName = "SerieNF";
            this.colSerieNF.HeaderText = "Série";
            this.colSerieNF.Name = "colSerieNF";
            this.colSerieNF.Width = 50;
            // 
            // colNumNF
            // 
            this.colNumNF.DataPropertyName = "NumNF";
            this.colNumNF.HeaderText = "Número";
            this.colNumNF.Name = "colNumNF";
            this.colNumNF.Width = 80;
            // 
            // colNumProtAut
            // 
            this.colNumProtAut.DataPropertyName = "NumProtAut";
            this.colNumProtAut.HeaderText = "Protocolo";
            this.colNumProtAut.Name = "colNumProtAut";
            this.colNumProtAut.Width = 130;
            // 
            // colJustificativa
            // 
            this.colJustificativa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colJustificativa.DataPropertyName = "Justificativa";
            this.colJustificativa.HeaderText = "Justificativa";
            this.colJustificativa.Name = "colJustificativa";
            this.colJustificativa.Width = 200;
            // 
            // dgvInutilizadas
            // 
            this.dgvInutilizadas.AllowUserToAddRows = false;
            this.dgvInutilizadas.AllowUserToDeleteRows = false;
            this.dgvInutilizadas.AutoGenerateColumns = false;
            this.dgvInutilizadas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDataLanc,
            this.colSerieNF,
            this.colNumNF,
            this.colNumProtAut,
            this.colJustificativa});
            this.dgvInutilizadas.Location = new System.Drawing.Point(10, 105);
            this.dgvInutilizadas.Name = "dgvInutilizadas";
            this.dgvInutilizadas.ReadOnly = true;
            this.dgvInutilizadas.RowHeadersVisible = false;
            this.dgvInutilizadas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInutilizadas.Size = new System.Drawing.Size(600, 250);
            this.dgvInutilizadas.TabIndex = 13;
            // 
            // btnInutilizar
            // 
            this.btnInutilizar.Location = new System.Drawing.Point(440, 365);
            this.btnInutilizar.Name = "btnInutilizar";
            this.btnInutilizar.Size = new System.Drawing.Size(80, 25);
            this.btnInutilizar.TabIndex = 14;
            this.btnInutilizar.Text = "&Inutilizar";
            this.btnInutilizar.Click += new System.EventHandler(this.btnInutilizar_Click);
            // 
            // btnSair
            // 
            this.btnSair.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSair.Location = new System.Drawing.Point(530, 365);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(80, 25);
            this.btnSair.TabIndex = 15;
            this.btnSair.Text = "&Sair";
            // 
            // FrmNFCeInutilizacao
            // 
            this.CancelButton = this.btnSair;
            this.ClientSize = new System.Drawing.Size(620, 400);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSerie);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numInicial);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numFinal);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtJustificativa);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dtInicial);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dtFinal);
            this.Controls.Add(this.btnPesquisar);
            this.Controls.Add(this.dgvInutilizadas);
            this.Controls.Add(this.btnInutilizar);
            this.Controls.Add(this.btnSair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNFCeInutilizacao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "INUTILIZAÇÃO DE NÚMEROS NFC-e";
            this.Load += new System.EventHandler(this.FrmNFCeInutilizacao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numInicial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFinal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInutilizadas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSerie;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numInicial;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numFinal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtJustificativa;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dtInicial;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtFinal;
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.DataGridView dgvInutilizadas;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataLanc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSerieNF;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumNF;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumProtAut;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJustificativa;
        private System.Windows.Forms.Button btnInutilizar;
        private System.Windows.Forms.Button btnSair;
    }
}
