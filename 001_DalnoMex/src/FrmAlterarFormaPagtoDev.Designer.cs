namespace DalnoMex
{
    partial class FrmAlterarFormaPagtoDev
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
            this.txtNumCupom = new System.Windows.Forms.TextBox();
            this.btnConsultar = new System.Windows.Forms.Button();
            this.dgvFormas = new System.Windows.Forms.DataGridView();
            this.colValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colForma = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbFormaPagto = new System.Windows.Forms.ComboBox();
            this.btnAlterar = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormas)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nº devolução";
            // 
            // txtNumCupom
            // 
            this.txtNumCupom.Location = new System.Drawing.Point(90, 10);
            this.txtNumCupom.Name = "txtNumCupom";
            this.txtNumCupom.Size = new System.Drawing.Size(110, 20);
            this.txtNumCupom.TabIndex = 1;
            this.txtNumCupom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumCupom_KeyDown);
            // 
            // btnConsultar
            // 
            this.btnConsultar.Location = new System.Drawing.Point(205, 9);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new System.Drawing.Size(30, 23);
            this.btnConsultar.TabIndex = 2;
            this.btnConsultar.Text = "...";
            this.btnConsultar.UseVisualStyleBackColor = true;
            this.btnConsultar.Click += new System.EventHandler(this.btnConsultar_Click);
            // 
            // dgvFormas
            // 
            this.dgvFormas.AllowUserToAddRows = false;
            this.dgvFormas.AllowUserToDeleteRows = false;
            this.dgvFormas.AutoGenerateColumns = false;
            this.dgvFormas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colForma,
            this.colValor,
            this.colData});
            this.dgvFormas.Location = new System.Drawing.Point(10, 40);
            this.dgvFormas.MultiSelect = false;
            this.dgvFormas.Name = "dgvFormas";
            this.dgvFormas.ReadOnly = true;
            this.dgvFormas.RowHeadersVisible = false;
            this.dgvFormas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFormas.Size = new System.Drawing.Size(460, 170);
            this.dgvFormas.TabIndex = 3;
            // 
            // colValor
            // 
            this.colValor.DataPropertyName = "ValorDevolvido";
            dataGridViewCellStyle1.Format = "N2";
            this.colValor.DefaultCellStyle = dataGridViewCellStyle1;
            this.colValor.HeaderText = "Valor";
            this.colValor.Name = "colValor";
            this.colValor.Width = 90;
            // 
            // colData
            // 
            this.colData.DataPropertyName = "DataDevolucao";
            dataGridViewCellStyle2.Format = "dd/MM/yyyy HH:mm";
            this.colData.DefaultCellStyle = dataGridViewCellStyle2;
            this.colData.HeaderText = "Data";
            this.colData.Name = "colData";
            this.colData.Width = 120;
            // 
            // colForma
            // 
            this.colForma.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colForma.DataPropertyName = "Descricao";
            this.colForma.HeaderText = "Forma";
            this.colForma.Name = "colForma";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 224);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Nova forma";
            // 
            // cmbFormaPagto
            // 
            this.cmbFormaPagto.DisplayMember = "Descricao";
            this.cmbFormaPagto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormaPagto.Location = new System.Drawing.Point(120, 220);
            this.cmbFormaPagto.Name = "cmbFormaPagto";
            this.cmbFormaPagto.Size = new System.Drawing.Size(250, 21);
            this.cmbFormaPagto.TabIndex = 5;
            this.cmbFormaPagto.ValueMember = "Codigo";
            // 
            // btnAlterar
            // 
            this.btnAlterar.Location = new System.Drawing.Point(305, 252);
            this.btnAlterar.Name = "btnAlterar";
            this.btnAlterar.Size = new System.Drawing.Size(80, 25);
            this.btnAlterar.TabIndex = 6;
            this.btnAlterar.Text = "&Alterar";
            this.btnAlterar.UseVisualStyleBackColor = true;
            this.btnAlterar.Click += new System.EventHandler(this.btnAlterar_Click);
            // 
            // btnSair
            // 
            this.btnSair.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSair.Location = new System.Drawing.Point(390, 252);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(80, 25);
            this.btnSair.TabIndex = 7;
            this.btnSair.Text = "&Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            // 
            // FrmAlterarFormaPagtoDev
            // 
            this.CancelButton = this.btnSair;
            this.ClientSize = new System.Drawing.Size(480, 285);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtNumCupom);
            this.Controls.Add(this.btnConsultar);
            this.Controls.Add(this.dgvFormas);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbFormaPagto);
            this.Controls.Add(this.btnAlterar);
            this.Controls.Add(this.btnSair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAlterarFormaPagtoDev";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ALTERAR FORMA DE PAGAMENTO DA DEVOLUÇÃO";
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtNumCupom;
        private System.Windows.Forms.Button btnConsultar;
        private System.Windows.Forms.DataGridView dgvFormas;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colForma;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbFormaPagto;
        private System.Windows.Forms.Button btnAlterar;
        private System.Windows.Forms.Button btnSair;
    }
}
