namespace DalnoMex
{
    partial class FrmAssociacaoFormaPagamento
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
            this.cmbFormaPagto = new System.Windows.Forms.ComboBox();
            this.lstAssociadas = new System.Windows.Forms.ListBox();
            this.btnRemover = new System.Windows.Forms.Button();
            this.cmbBandeira = new System.Windows.Forms.ComboBox();
            this.btnAssociar = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.btnIncluir = new System.Windows.Forms.Button();
            this.btnExcluir = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmbFormaPagto
            // 
            this.cmbFormaPagto.DisplayMember = "Descricao";
            this.cmbFormaPagto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormaPagto.Location = new System.Drawing.Point(10, 10);
            this.cmbFormaPagto.Name = "cmbFormaPagto";
            this.cmbFormaPagto.Size = new System.Drawing.Size(300, 21);
            this.cmbFormaPagto.TabIndex = 0;
            this.cmbFormaPagto.ValueMember = "Codigo";
            // 
            // lstAssociadas
            // 
            this.lstAssociadas.DisplayMember = "Descricao";
            this.lstAssociadas.Location = new System.Drawing.Point(10, 40);
            this.lstAssociadas.Name = "lstAssociadas";
            this.lstAssociadas.Size = new System.Drawing.Size(400, 200);
            this.lstAssociadas.TabIndex = 1;
            // 
            // btnRemover
            // 
            this.btnRemover.Location = new System.Drawing.Point(420, 40);
            this.btnRemover.Name = "btnRemover";
            this.btnRemover.Size = new System.Drawing.Size(80, 23);
            this.btnRemover.TabIndex = 2;
            this.btnRemover.Text = "&Remover";
            this.btnRemover.UseVisualStyleBackColor = true;
            this.btnRemover.Click += new System.EventHandler(this.btnRemover_Click);
            // 
            // cmbBandeira
            // 
            this.cmbBandeira.DisplayMember = "Descricao";
            this.cmbBandeira.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBandeira.Location = new System.Drawing.Point(10, 250);
            this.cmbBandeira.Name = "cmbBandeira";
            this.cmbBandeira.Size = new System.Drawing.Size(300, 21);
            this.cmbBandeira.TabIndex = 3;
            // 
            // btnAssociar
            // 
            this.btnAssociar.Location = new System.Drawing.Point(320, 249);
            this.btnAssociar.Name = "btnAssociar";
            this.btnAssociar.Size = new System.Drawing.Size(90, 23);
            this.btnAssociar.TabIndex = 4;
            this.btnAssociar.Text = "&Associar";
            this.btnAssociar.UseVisualStyleBackColor = true;
            this.btnAssociar.Click += new System.EventHandler(this.btnAssociar_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 295);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Nova bandeira da loja";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 323);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Código";
            // 
            // txtCodigo
            // 
            this.txtCodigo.Location = new System.Drawing.Point(70, 320);
            this.txtCodigo.MaxLength = 5;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(60, 20);
            this.txtCodigo.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(140, 323);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Descrição";
            // 
            // txtDescricao
            // 
            this.txtDescricao.Location = new System.Drawing.Point(200, 320);
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(210, 20);
            this.txtDescricao.TabIndex = 9;
            // 
            // btnIncluir
            // 
            this.btnIncluir.Location = new System.Drawing.Point(420, 319);
            this.btnIncluir.Name = "btnIncluir";
            this.btnIncluir.Size = new System.Drawing.Size(80, 23);
            this.btnIncluir.TabIndex = 10;
            this.btnIncluir.Text = "&Incluir";
            this.btnIncluir.UseVisualStyleBackColor = true;
            this.btnIncluir.Click += new System.EventHandler(this.btnIncluir_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Location = new System.Drawing.Point(10, 355);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new System.Drawing.Size(110, 25);
            this.btnExcluir.TabIndex = 11;
            this.btnExcluir.Text = "E&xcluir bandeira";
            this.btnExcluir.UseVisualStyleBackColor = true;
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // btnSair
            // 
            this.btnSair.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSair.Location = new System.Drawing.Point(420, 355);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(80, 25);
            this.btnSair.TabIndex = 12;
            this.btnSair.Text = "&Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            // 
            // FrmAssociacaoFormaPagamento
            // 
            this.CancelButton = this.btnSair;
            this.ClientSize = new System.Drawing.Size(510, 390);
            this.Controls.Add(this.cmbFormaPagto);
            this.Controls.Add(this.lstAssociadas);
            this.Controls.Add(this.btnRemover);
            this.Controls.Add(this.cmbBandeira);
            this.Controls.Add(this.btnAssociar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDescricao);
            this.Controls.Add(this.btnIncluir);
            this.Controls.Add(this.btnExcluir);
            this.Controls.Add(this.btnSair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAssociacaoFormaPagamento";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ASSOCIAÇÃO DE BANDEIRAS SITEF ÀS FORMAS DE PAGAMENTO";
            this.Load += new System.EventHandler(this.FrmAssociacaoFormaPagamento_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cmbFormaPagto;
        private System.Windows.Forms.ListBox lstAssociadas;
        private System.Windows.Forms.Button btnRemover;
        private System.Windows.Forms.ComboBox cmbBandeira;
        private System.Windows.Forms.Button btnAssociar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDescricao;
        private System.Windows.Forms.Button btnIncluir;
        private System.Windows.Forms.Button btnExcluir;
        private System.Windows.Forms.Button btnSair;
    }
}
