namespace DalnoMex
{
    partial class FrmPrintOrcamento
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.dtInicial = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtFinal = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNumero = new System.Windows.Forms.TextBox();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.dgvOrcamentos = new System.Windows.Forms.DataGridView();
            this.colNumOrcamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataOrcamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNomeCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNomeVendedor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotalOrcamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvProdutos = new System.Windows.Forms.DataGridView();
            this.colCodProduto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValorProduto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValorDesconto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValorTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrcamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProdutos)).BeginInit();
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
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(345, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "Nº orçamento";
            // 
            // txtNumero
            // 
            this.txtNumero.Location = new System.Drawing.Point(425, 10);
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.Size = new System.Drawing.Size(90, 20);
            this.txtNumero.TabIndex = 5;
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.Location = new System.Drawing.Point(525, 9);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(85, 23);
            this.btnPesquisar.TabIndex = 6;
            this.btnPesquisar.Text = "&Pesquisar";
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // dgvOrcamentos
            // 
            this.dgvOrcamentos.AllowUserToAddRows = false;
            this.dgvOrcamentos.AllowUserToDeleteRows = false;
            this.dgvOrcamentos.AutoGenerateColumns = false;
            this.dgvOrcamentos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNumOrcamento,
            this.colDataOrcamento,
            this.colNomeCliente,
            this.colNomeVendedor,
            this.colTotalOrcamento});
            this.dgvOrcamentos.Location = new System.Drawing.Point(10, 40);
            this.dgvOrcamentos.MultiSelect = false;
            this.dgvOrcamentos.Name = "dgvOrcamentos";
            this.dgvOrcamentos.ReadOnly = true;
            this.dgvOrcamentos.RowHeadersVisible = false;
            this.dgvOrcamentos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrcamentos.Size = new System.Drawing.Size(700, 180);
            this.dgvOrcamentos.TabIndex = 7;
            this.dgvOrcamentos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrcamentos_CellDoubleClick);
            this.dgvOrcamentos.SelectionChanged += new System.EventHandler(this.dgvOrcamentos_SelectionChanged);
            // 
            // colNumOrcamento
            // 
            this.colNumOrcamento.DataPropertyName = "NumOrcamento";
            this.colNumOrcamento.HeaderText = "Número";
            this.colNumOrcamento.Name = "colNumOrcamento";
            this.colNumOrcamento.Width = 80;
            // 
            // colDataOrcamento
            // 
            this.colDataOrcamento.DataPropertyName = "DataOrcamento";
            dataGridViewCellStyle1.Format = "dd/MM/yyyy HH:mm";
            this.colDataOrcamento.DefaultCellStyle = dataGridViewCellStyle1;
            this.colDataOrcamento.HeaderText = "Data";
            this.colDataOrcamento.Name = "colDataOrcamento";
            this.colDataOrcamento.Width = 120;
            // 
            // colNomeCliente
            // 
            this.colNomeCliente.DataPropertyName = "NomeCliente";
            this.colNomeCliente.HeaderText = "Cliente";
            this.colNomeCliente.Name = "colNomeCliente";
            this.colNomeCliente.Width = 220;
            // 
            // colNomeVendedor
            // 
            this.colNomeVendedor.DataPropertyName = "NomeVendedor";
            this.colNomeVendedor.HeaderText = "Vendedor";
            this.colNomeVendedor.Name = "colNomeVendedor";
            this.colNomeVendedor.Width = 160;
            // 
            // colTotalOrcamento
            // 
            this.colTotalOrcamento.DataPropertyName = "TotalOrcamento";
            dataGridViewCellStyle2.Format = "N2";
            this.colTotalOrcamento.DefaultCellStyle = dataGridViewCellStyle2;
            this.colTotalOrcamento.HeaderText = "Total";
            this.colTotalOrcamento.Name = "colTotalOrcamento";
            this.colTotalOrcamento.Width = 90;
            // 
            // dgvProdutos
            // 
            this.dgvProdutos.AllowUserToAddRows = false;
            this.dgvProdutos.AllowUserToDeleteRows = false;
            this.dgvProdutos.AutoGenerateColumns = false;
            this.dgvProdutos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCodProduto,
            this.colDescricao,
            this.colQuantidade,
            this.colValorProduto,
            this.colValorDesconto,
            this.colValorTotal});
            this.dgvProdutos.Location = new System.Drawing.Point(10, 230);
            this.dgvProdutos.MultiSelect = false;
            this.dgvProdutos.Name = "dgvProdutos";
            this.dgvProdutos.ReadOnly = true;
            this.dgvProdutos.RowHeadersVisible = false;
            this.dgvProdutos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProdutos.Size = new System.Drawing.Size(700, 170);
            this.dgvProdutos.TabIndex = 8;
            // 
            // colCodProduto
            // 
            this.colCodProduto.DataPropertyName = "CodProduto";
            this.colCodProduto.HeaderText = "Código";
            this.colCodProduto.Name = "colCodProduto";
            this.colCodProduto.Width = 80;
            // 
            // colDescricao
            // 
            this.colDescricao.DataPropertyName = "Descricao";
            this.colDescricao.HeaderText = "Descrição";
            this.colDescricao.Name = "colDescricao";
            this.colDescricao.Width = 250;
            // 
            // colQuantidade
            // 
            this.colQuantidade.DataPropertyName = "Quantidade";
            this.colQuantidade.HeaderText = "Qtde";
            this.colQuantidade.Name = "colQuantidade";
            this.colQuantidade.Width = 50;
            // 
            // colValorProduto
            // 
            this.colValorProduto.DataPropertyName = "ValorProduto";
            dataGridViewCellStyle3.Format = "N2";
            this.colValorProduto.DefaultCellStyle = dataGridViewCellStyle3;
            this.colValorProduto.HeaderText = "V. produto";
            this.colValorProduto.Name = "colValorProduto";
            this.colValorProduto.Width = 90;
            // 
            // colValorDesconto
            // 
            this.colValorDesconto.DataPropertyName = "ValorDesconto";
            dataGridViewCellStyle4.Format = "N2";
            this.colValorDesconto.DefaultCellStyle = dataGridViewCellStyle4;
            this.colValorDesconto.HeaderText = "V. desconto";
            this.colValorDesconto.Name = "colValorDesconto";
            this.colValorDesconto.Width = 90;
            // 
            // colValorTotal
            // 
            this.colValorTotal.DataPropertyName = "ValorTotal";
            dataGridViewCellStyle5.Format = "N2";
            this.colValorTotal.DefaultCellStyle = dataGridViewCellStyle5;
            this.colValorTotal.HeaderText = "V. total";
            this.colValorTotal.Name = "colValorTotal";
            this.colValorTotal.Width = 90;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new System.Drawing.Point(540, 408);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(80, 25);
            this.btnImprimir.TabIndex = 9;
            this.btnImprimir.Text = "&Imprimir";
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnSair
            // 
            this.btnSair.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSair.Location = new System.Drawing.Point(630, 408);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(80, 25);
            this.btnSair.TabIndex = 10;
            this.btnSair.Text = "&Sair";
            // 
            // FrmPrintOrcamento
            // 
            this.AcceptButton = this.btnPesquisar;
            this.CancelButton = this.btnSair;
            this.ClientSize = new System.Drawing.Size(720, 440);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtInicial);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtFinal);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtNumero);
            this.Controls.Add(this.btnPesquisar);
            this.Controls.Add(this.dgvOrcamentos);
            this.Controls.Add(this.dgvProdutos);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.btnSair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrintOrcamento";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IMPRIMIR ORÇAMENTO";
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrcamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProdutos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtInicial;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtFinal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtNumero;
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.DataGridView dgvOrcamentos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumOrcamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataOrcamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNomeCliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNomeVendedor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotalOrcamento;
        private System.Windows.Forms.DataGridView dgvProdutos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodProduto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValorProduto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValorDesconto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValorTotal;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnSair;
    }
}
