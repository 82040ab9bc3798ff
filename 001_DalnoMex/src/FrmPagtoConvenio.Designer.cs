namespace DalnoMex
{
    partial class FrmPagtoConvenio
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
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.lblConveniado = new System.Windows.Forms.Label();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.colSelecionado = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colAutorizacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParcela = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotParc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataVencimento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodEmpresa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblSelecionado = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numDesc = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbForma = new System.Windows.Forms.ComboBox();
            this.btnReceber = new System.Windows.Forms.Button();
            this.btnReceberPos = new System.Windows.Forms.Button();
            this.btnExtrato = new System.Windows.Forms.Button();
            this.btnCompra = new System.Windows.Forms.Button();
            this.btnFechar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDesc)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Conveniado";
            // 
            // txtCodigo
            // 
            this.txtCodigo.Location = new System.Drawing.Point(90, 12);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(90, 20);
            this.txtCodigo.TabIndex = 1;
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.Location = new System.Drawing.Point(185, 11);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(30, 23);
            this.btnPesquisar.TabIndex = 2;
            this.btnPesquisar.Text = "...";
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // lblConveniado
            // 
            this.lblConveniado.AutoSize = true;
            this.lblConveniado.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblConveniado.Location = new System.Drawing.Point(230, 15);
            this.lblConveniado.Name = "lblConveniado";
            this.lblConveniado.TabIndex = 3;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AutoGenerateColumns = false;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelecionado,
            this.colAutorizacao,
            this.colParcela,
            this.colTotParc,
            this.colData,
            this.colDataVencimento,
            this.colValor,
            this.colStatus,
            this.colCodEmpresa});
            this.dgv.Location = new System.Drawing.Point(10, 45);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(740, 300);
            this.dgv.TabIndex = 4;
            this.dgv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            this.dgv.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgv_RowPrePaint);
            // 
            // colSelecionado
            // 
            this.colSelecionado.DataPropertyName = "Selecionado";
            this.colSelecionado.HeaderText = "";
            this.colSelecionado.Name = "colSelecionado";
            this.colSelecionado.Width = 30;
            // 
            // colAutorizacao
            // 
            this.colAutorizacao.DataPropertyName = "Autorizacao";
            this.colAutorizacao.HeaderText = "Autorização";
            this.colAutorizacao.Name = "colAutorizacao";
            this.colAutorizacao.Width = 100;
            // 
            // colParcela
            // 
            this.colParcela.DataPropertyName = "Parcela";
            this.colParcela.HeaderText = "Parc.";
            this.colParcela.Name = "colParcela";
            this.colParcela.Width = 50;
            // 
            // colTotParc
            // 
            this.colTotParc.DataPropertyName = "TotParc";
            this.colTotParc.HeaderText = "De";
            this.colTotParc.Name = "colTotParc";
            this.colTotParc.Width = 50;
            // 
            // colData
            // 
            this.colData.DataPropertyName = "Data";
            this.colData.HeaderText = "Compra";
            this.colData.Name = "colData";
            this.colData.Width = 110;
            // 
            // colDataVencimento
            // 
            this.colDataVencimento.DataPropertyName = "DataVencimento";
            dataGridViewCellStyle1.Format = "d";
            this.colDataVencimento.DefaultCellStyle = dataGridViewCellStyle1;
            this.colDataVencimento.HeaderText = "Vencimento";
            this.colDataVencimento.Name = "colDataVencimento";
            this.colDataVencimento.Width = 90;
            // 
            // colValor
            // 
            this.colValor.DataPropertyName = "Valor";
            dataGridViewCellStyle2.Format = "N2";
            this.colValor.DefaultCellStyle = dataGridViewCellStyle2;
            this.colValor.HeaderText = "Valor";
            this.colValor.Name = "colValor";
            this.colValor.Width = 90;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "Status";
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.Width = 50;
            // 
            // colCodEmpresa
            // 
            this.colCodEmpresa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCodEmpresa.DataPropertyName = "CodEmpresa";
            this.colCodEmpresa.HeaderText = "Loja";
            this.colCodEmpresa.Name = "colCodEmpresa";
            // 
            // lblSelecionado
            // 
            this.lblSelecionado.AutoSize = true;
            this.lblSelecionado.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblSelecionado.Location = new System.Drawing.Point(10, 360);
            this.lblSelecionado.Name = "lblSelecionado";
            this.lblSelecionado.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(270, 360);
            this.label2.Name = "label2";
            this.label2.TabIndex = 6;
            this.label2.Text = "Desconto";
            // 
            // numDesc
            // 
            this.numDesc.DecimalPlaces = 2;
            this.numDesc.Location = new System.Drawing.Point(330, 357);
            this.numDesc.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numDesc.Name = "numDesc";
            this.numDesc.Size = new System.Drawing.Size(100, 20);
            this.numDesc.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(455, 360);
            this.label3.Name = "label3";
            this.label3.TabIndex = 8;
            this.label3.Text = "Forma";
            // 
            // cmbForma
            // 
            this.cmbForma.DisplayMember = "Value";
            this.cmbForma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbForma.Location = new System.Drawing.Point(500, 357);
            this.cmbForma.Name = "cmbForma";
            this.cmbForma.Size = new System.Drawing.Size(170, 21);
            this.cmbForma.TabIndex = 9;
            // 
            // btnReceber
            // 
            this.btnReceber.Location = new System.Drawing.Point(10, 395);
            this.btnReceber.Name = "btnReceber";
            this.btnReceber.Size = new System.Drawing.Size(110, 23);
            this.btnReceber.TabIndex = 10;
            this.btnReceber.Text = "F5 Receber";
            this.btnReceber.Click += new System.EventHandler(this.btnReceber_Click);
            // 
            // btnReceberPos
            // 
            this.btnReceberPos.Location = new System.Drawing.Point(125, 395);
            this.btnReceberPos.Name = "btnReceberPos";
            this.btnReceberPos.Size = new System.Drawing.Size(110, 23);
            this.btnReceberPos.TabIndex = 11;
            this.btnReceberPos.Text = "F6 Receber POS";
            this.btnReceberPos.Click += new System.EventHandler(this.btnReceberPos_Click);
            // 
            // btnExtrato
            // 
            this.btnExtrato.Location = new System.Drawing.Point(240, 395);
            this.btnExtrato.Name = "btnExtrato";
            this.btnExtrato.Size = new System.Drawing.Size(110, 23);
            this.btnExtrato.TabIndex = 12;
            this.btnExtrato.Text = "F7 Extrato";
            this.btnExtrato.Click += new System.EventHandler(this.btnExtrato_Click);
            // 
            // btnCompra
            // 
            this.btnCompra.Location = new System.Drawing.Point(355, 395);
            this.btnCompra.Name = "btnCompra";
            this.btnCompra.Size = new System.Drawing.Size(110, 23);
            this.btnCompra.TabIndex = 13;
            this.btnCompra.Text = "F8 Comp. Compra";
            this.btnCompra.Click += new System.EventHandler(this.btnCompra_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(640, 395);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(110, 23);
            this.btnFechar.TabIndex = 14;
            this.btnFechar.Text = "Esc Fechar";
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // FrmPagtoConvenio
            // 
            this.ClientSize = new System.Drawing.Size(760, 430);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.btnPesquisar);
            this.Controls.Add(this.lblConveniado);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.lblSelecionado);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numDesc);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbForma);
            this.Controls.Add(this.btnReceber);
            this.Controls.Add(this.btnReceberPos);
            this.Controls.Add(this.btnExtrato);
            this.Controls.Add(this.btnCompra);
            this.Controls.Add(this.btnFechar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPagtoConvenio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RECEBIMENTO DE CONVÊNIO";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPagtoConvenio_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDesc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.Label lblConveniado;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelecionado;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAutorizacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParcela;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotParc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataVencimento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodEmpresa;
        private System.Windows.Forms.Label lblSelecionado;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numDesc;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbForma;
        private System.Windows.Forms.Button btnReceber;
        private System.Windows.Forms.Button btnReceberPos;
        private System.Windows.Forms.Button btnExtrato;
        private System.Windows.Forms.Button btnCompra;
        private System.Windows.Forms.Button btnFechar;
    }
}
