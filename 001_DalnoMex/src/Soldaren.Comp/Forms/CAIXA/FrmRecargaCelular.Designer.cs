namespace Soldaren.Comp.Forms.CAIXA
{
    partial class FrmRecargaCelular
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
            this.label1 = new System.Windows.Forms.Label();
            this.cmbOperadora = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbValor = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDDD = new System.Windows.Forms.TextBox();
            this.txtFone = new System.Windows.Forms.TextBox();
            this.btnRecarregar = new System.Windows.Forms.Button();
            this.btnFechar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Operadora";
            // 
            // cmbOperadora
            // 
            this.cmbOperadora.DisplayMember = "nome";
            this.cmbOperadora.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperadora.Location = new System.Drawing.Point(90, 10);
            this.cmbOperadora.Name = "cmbOperadora";
            this.cmbOperadora.Size = new System.Drawing.Size(220, 21);
            this.cmbOperadora.TabIndex = 1;
            this.cmbOperadora.SelectedIndexChanged += new System.EventHandler(this.cmbOperadora_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "Valor";
            // 
            // cmbValor
            // 
            this.cmbValor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbValor.Location = new System.Drawing.Point(90, 40);
            this.cmbValor.Name = "cmbValor";
            this.cmbValor.Size = new System.Drawing.Size(220, 21);
            this.cmbValor.TabIndex = 3;
            this.cmbValor.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbValor_Format);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "DDD / Fone";
            // 
            // txtDDD
            // 
            this.txtDDD.Location = new System.Drawing.Point(90, 70);
            this.txtDDD.MaxLength = 2;
            this.txtDDD.Name = "txtDDD";
            this.txtDDD.Size = new System.Drawing.Size(35, 20);
            this.txtDDD.TabIndex = 5;
            // 
            // txtFone
            // 
            this.txtFone.Location = new System.Drawing.Point(135, 70);
            this.txtFone.MaxLength = 9;
            this.txtFone.Name = "txtFone";
            this.txtFone.Size = new System.Drawing.Size(110, 20);
            this.txtFone.TabIndex = 6;
            // 
            // btnRecarregar
            // 
            this.btnRecarregar.Location = new System.Drawing.Point(140, 105);
            this.btnRecarregar.Name = "btnRecarregar";
            this.btnRecarregar.Size = new System.Drawing.Size(85, 25);
            this.btnRecarregar.TabIndex = 7;
            this.btnRecarregar.Text = "&Recarregar";
            this.btnRecarregar.Click += new System.EventHandler(this.btnRecarregar_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFechar.Location = new System.Drawing.Point(230, 105);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(80, 25);
            this.btnFechar.TabIndex = 8;
            this.btnFechar.Text = "&Fechar";
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // FrmRecargaCelular
            // 
            this.AcceptButton = this.btnRecarregar;
            this.CancelButton = this.btnFechar;
            this.ClientSize = new System.Drawing.Size(325, 140);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbOperadora);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbValor);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDDD);
            this.Controls.Add(this.txtFone);
            this.Controls.Add(this.btnRecarregar);
            this.Controls.Add(this.btnFechar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRecargaCelular";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RECARGA CELULAR";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmRecargaCelular_FormClosed);
            this.Load += new System.EventHandler(this.FrmRecargaCelular_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbOperadora;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbValor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDDD;
        private System.Windows.Forms.TextBox txtFone;
        private System.Windows.Forms.Button btnRecarregar;
        private System.Windows.Forms.Button btnFechar;
    }
}
