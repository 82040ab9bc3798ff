namespace DalnoMex
{
    partial class FrmGerPbm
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
            this.dtInicial = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtFinal = new System.Windows.Forms.DateTimePicker();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.dgvPreVendas = new System.Windows.Forms.DataGridView();
            this.colNumero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodPBM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNomePac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAutorizada = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colMensagem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnReimprimir = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPreVendas)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Período de";
            // 
            // dtInicial
            // 
            this.dtInicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtInicial.Location = new System.Drawing.Point(80, 10);
            this.dtInicial.Name = "dtInicial";
            this.dtInicial.Size = new System.Drawing.Size(110, 20);
            this.dtInicial.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(198, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "até";
            // 
            // dtFinal
            // 
            this.dtFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFinal.Location = new System.Drawing.Point(225, 10);
            this.dtFinal.Name = "dtFinal";
            this.dtFinal.Size = new System.Drawing.Size(110, 20);
            this.dtFinal.TabIndex = 3;
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.Location = new System.Drawing.Point(345, 9);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(85, 23);
            this.btnPesquisar.TabIndex = 4;
            this.btnPesquisar.Text = "&Pesquisar";
            this.btnPesquisar.UseVisualStyleBackColor = true;
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // dgvPreVendas
            // 
            this.dgvPreVendas.AllowUserToAddRows = false;
            this.dgvPreVendas.AllowUserToDeleteRows = false;
            this.dgvPreVendas.AutoGenerateColumns = false;
            this.dgvPreVendas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNumero,
            this.colCodPBM,
            this.colNomePac,
            this.colData,
            this.colStatus,
            this.colAutorizada,
            this.colMensagem});
            this.dgvPreVendas.Location = new System.Drawing.Point(10, 40);
            this.dgvPreVendas.MultiSelect = false;
            this.dgvPreVendas.Name = "dgvPreVendas";
            this.dgvPreVendas.ReadOnly = true;
            this.dgvPreVendas.RowHeadersVisible = false;
            this.dgvPreVendas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPreVendas.Size = new System.Drawing.Size(760, 350);
            this.dgvPreVendas.TabIndex = 5;
            this.dgvPreVendas.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvPreVendas_CellFormatting);
            // 
            // colNumero
            // 
            this.colNumero.DataPropertyName = "Numero";
            this.colNumero.HeaderText = "Pré-venda";
            this.colNumero.Name = "colNumero";
            this.colNumero.Width = 80;
            // 
            // colCodPBM
            // 
            this.colCodPBM.DataPropertyName = "CodPBM";
            this.colCodPBM.HeaderText = "PBM";
            this.colCodPBM.Name = "colCodPBM";
            this.colCodPBM.Width = 130;
            // 
            // colNomePac
            // 
            this.colNomePac.DataPropertyName = "NomePac";
            this.colNomePac.HeaderText = "Paciente";
            this.colNomePac.Name = "colNomePac";
            this.colNomePac.Width = 180;
            // 
            // colData
            // 
            this.colData.DataPropertyName = "Data";
            dataGridViewCellStyle1.Format = "dd/MM/yyyy HH:mm";
            this.colData.DefaultCellStyle = dataGridViewCellStyle1;
            this.colData.HeaderText = "Data";
            this.colData.Name = "colData";
            this.colData.Width = 110;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "Status";
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.Width = 50;
            // 
            // colAutorizada
            // 
            this.colAutorizada.DataPropertyName = "Autorizada";
            this.colAutorizada.HeaderText = "Autorizada";
            this.colAutorizada.Name = "colAutorizada";
            this.colAutorizada.Width = 70;
            // 
            // colMensagem
            // 
            this.colMensagem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMensagem.DataPropertyName = "Mensagem";
            this.colMensagem.HeaderText = "Mensagem";
            this.colMensagem.Name = "colMensagem";
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(455, 400);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(130, 25);
            this.btnCancelar.TabIndex = 6;
            this.btnCancelar.Text = "&Cancelar autorização";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnReimprimir
            // 
            this.btnReimprimir.Location = new System.Drawing.Point(595, 400);
            this.btnReimprimir.Name = "btnReimprimir";
            this.btnReimprimir.Size = new System.Drawing.Size(85, 25);
            this.btnReimprimir.TabIndex = 7;
            this.btnReimprimir.Text = "&Reimprimir";
            this.btnReimprimir.UseVisualStyleBackColor = true;
            this.btnReimprimir.Click += new System.EventHandler(this.btnReimprimir_Click);
            // 
            // btnSair
            // 
            this.btnSair.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSair.Location = new System.Drawing.Point(690, 400);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(80, 25);
            this.btnSair.TabIndex = 8;
            this.btnSair.Text = "&Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            // 
            // FrmGerPbm
            // 
            this.AcceptButton = this.btnPesquisar;
            this.CancelButton = this.btnSair;
            this.ClientSize = new System.Drawing.Size(780, 435);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtInicial);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtFinal);
            this.Controls.Add(this.btnPesquisar);
            this.Controls.Add(this.dgvPreVendas);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnReimprimir);
            this.Controls.Add(this.btnSair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmGerPbm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GERENCIAR PBM";
            this.Shown += new System.EventHandler(this.FrmGerPbm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPreVendas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtInicial;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtFinal;
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.DataGridView dgvPreVendas;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumero;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodPBM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNomePac;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAutorizada;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMensagem;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnReimprimir;
        private System.Windows.Forms.Button btnSair;
    }
}
