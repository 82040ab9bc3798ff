namespace DalnoMex
{
    partial class FrmPesquisaProdutosVendas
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
            this.txtPesquisa = new System.Windows.Forms.TextBox();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.colCodProduto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescricaoProduto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPreco = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // txtPesquisa
            // 
            this.txtPesquisa.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtPesquisa.Location = new System.Drawing.Point(0, 0);
            this.txtPesquisa.Name = "txtPesquisa";
            this.txtPesquisa.Size = new System.Drawing.Size(700, 20);
            this.txtPesquisa.TabIndex = 1;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AutoGenerateColumns = false;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCodProduto,
            this.colDescricaoProduto,
            this.colPreco});
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(0, 20);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.TabIndex = 0;
            this.dgv.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellDoubleClick);
            // 
            // colCodProduto
            // 
            this.colCodProduto.DataPropertyName = "CodProduto";
            this.colCodProduto.HeaderText = "Código";
            this.colCodProduto.Name = "colCodProduto";
            this.colCodProduto.Width = 80;
            // 
            // colDescricaoProduto
            // 
            this.colDescricaoProduto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescricaoProduto.DataPropertyName = "DescricaoProduto";
            this.colDescricaoProduto.HeaderText = "Descrição";
            this.colDescricaoProduto.Name = "colDescricaoProduto";
            // 
            // colPreco
            // 
            this.colPreco.DataPropertyName = "Preco";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N2";
            this.colPreco.DefaultCellStyle = dataGridViewCellStyle1;
            this.colPreco.HeaderText = "Preço";
            this.colPreco.Name = "colPreco";
            this.colPreco.Width = 90;
            // 
            // FrmPesquisaProdutosVendas
            // 
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.txtPesquisa);
            this.KeyPreview = true;
            this.Name = "FrmPesquisaProdutosVendas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PESQUISA DE PRODUTOS";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPesquisaProdutosVendas_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtPesquisa;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodProduto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescricaoProduto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPreco;
    }
}
