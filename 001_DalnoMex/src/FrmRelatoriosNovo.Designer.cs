namespace DalnoMex
{
    partial class FrmRelatoriosNovo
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.dtInicial = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtFinal = new System.Windows.Forms.DateTimePicker();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.dgvTurnos = new System.Windows.Forms.DataGridView();
            this.colDataAbertura = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataFechamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodTerminal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnFechamento = new System.Windows.Forms.Button();
            this.btnVendas = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTurnos)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 17);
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
            this.label2.Size = new System.Drawing.Size(21, 17);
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
            this.btnPesquisar.Size = new System.Drawing.Size(95, 23);
            this.btnPesquisar.TabIndex = 4;
            this.btnPesquisar.Text = "&Pesquisar";
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // dgvTurnos
            // 
            this.dgvTurnos.AllowUserToAddRows = false;
            this.dgvTurnos.AllowUserToDeleteRows = false;
            this.dgvTurnos.AutoGenerateColumns = false;
            this.dgvTurnos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDataAbertura,
            this.colDataFechamento,
            this.colCodTerminal});
            this.dgvTurnos.Location = new System.Drawing.Point(10, 40);
            this.dgvTurnos.MultiSelect = false;
            this.dgvTurnos.Name = "dgvTurnos";
            this.dgvTurnos.ReadOnly = true;
            this.dgvTurnos.RowHeadersVisible = false;
            this.dgvTurnos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTurnos.Size = new System.Drawing.Size(430, 220);
            this.dgvTurnos.TabIndex = 5;
            // 
            // colDataAbertura
            // 
            this.colDataAbertura.DataPropertyName = "DataAbertura";
            dataGridViewCellStyle1.Format = "dd/MM/yyyy HH:mm:ss";
            this.colDataAbertura.DefaultCellStyle = dataGridViewCellStyle1;
            this.colDataAbertura.HeaderText = "Abertura";
            this.colDataAbertura.Name = "colDataAbertura";
            this.colDataAbertura.Width = 150;
            // 
            // colDataFechamento
            // 
            this.colDataFechamento.DataPropertyName = "DataFechamento";
            dataGridViewCellStyle2.Format = "dd/MM/yyyy HH:mm:ss";
            this.colDataFechamento.DefaultCellStyle = dataGridViewCellStyle2;
            this.colDataFechamento.HeaderText = "Fechamento";
            this.colDataFechamento.Name = "colDataFechamento";
            this.colDataFechamento.Width = 150;
            // 
            // colCodTerminal
            // 
            this.colCodTerminal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCodTerminal.DataPropertyName = "CodTerminal";
            this.colCodTerminal.HeaderText = "Terminal";
            this.colCodTerminal.Name = "colCodTerminal";
            // 
            // btnFechamento
            // 
            this.btnFechamento.Location = new System.Drawing.Point(10, 270);
            this.btnFechamento.Name = "btnFechamento";
            this.btnFechamento.Size = new System.Drawing.Size(110, 25);
            this.btnFechamento.TabIndex = 6;
            this.btnFechamento.Text = "&Fechamento";
            this.btnFechamento.Click += new System.EventHandler(this.btnFechamento_Click);
            // 
            // btnVendas
            // 
            this.btnVendas.Location = new System.Drawing.Point(125, 270);
            this.btnVendas.Name = "btnVendas";
            this.btnVendas.Size = new System.Drawing.Size(140, 25);
            this.btnVendas.TabIndex = 7;
            this.btnVendas.Text = "&Vendas por vendedor";
            this.btnVendas.Click += new System.EventHandler(this.btnVendas_Click);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(360, 270);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(80, 25);
            this.btnSair.TabIndex = 8;
            this.btnSair.Text = "&Sair";
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // FrmRelatoriosNovo
            // 
            this.AcceptButton = this.btnPesquisar;
            this.CancelButton = this.btnSair;
            this.ClientSize = new System.Drawing.Size(450, 305);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtInicial);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtFinal);
            this.Controls.Add(this.btnPesquisar);
            this.Controls.Add(this.dgvTurnos);
            this.Controls.Add(this.btnFechamento);
            this.Controls.Add(this.btnVendas);
            this.Controls.Add(this.btnSair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRelatoriosNovo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RELATÓRIOS DO OPERADOR - TURNOS";
            this.Load += new System.EventHandler(this.FrmRelatoriosNovo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTurnos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtInicial;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtFinal;
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.DataGridView dgvTurnos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataAbertura;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataFechamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodTerminal;
        private System.Windows.Forms.Button btnFechamento;
        private System.Windows.Forms.Button btnVendas;
        private System.Windows.Forms.Button btnSair;
    }
}
