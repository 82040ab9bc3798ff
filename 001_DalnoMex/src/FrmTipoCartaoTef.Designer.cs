namespace DalnoMex
{
    partial class FrmTipoCartaoTef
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
            this.btnDebito = new System.Windows.Forms.Button();
            this.btnCredito = new System.Windows.Forms.Button();
            this.btnCarteira = new System.Windows.Forms.Button();
            this.btnCancela = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnDebito
            // 
            this.btnDebito.Location = new System.Drawing.Point(10, 10);
            this.btnDebito.Name = "btnDebito";
            this.btnDebito.Size = new System.Drawing.Size(100, 45);
            this.btnDebito.TabIndex = 0;
            this.btnDebito.Text = "&1 - DÉBITO";
            this.btnDebito.Click += new System.EventHandler(this.btnDebito_Click);
            // 
            // btnCredito
            // 
            this.btnCredito.Location = new System.Drawing.Point(115, 10);
            this.btnCredito.Name = "btnCredito";
            this.btnCredito.Size = new System.Drawing.Size(100, 45);
            this.btnCredito.TabIndex = 1;
            this.btnCredito.Text = "&2 - CRÉDITO";
            this.btnCredito.Click += new System.EventHandler(this.btnCredito_Click);
            // 
            // btnCarteira
            // 
            this.btnCarteira.Location = new System.Drawing.Point(220, 10);
            this.btnCarteira.Name = "btnCarteira";
            this.btnCarteira.Size = new System.Drawing.Size(100, 45);
            this.btnCarteira.TabIndex = 2;
            this.btnCarteira.Text = "&3 - CARTEIRA / PIX";
            this.btnCarteira.Click += new System.EventHandler(this.btnCarteira_Click);
            // 
            // btnCancela
            // 
            this.btnCancela.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancela.Location = new System.Drawing.Point(220, 60);
            this.btnCancela.Name = "btnCancela";
            this.btnCancela.Size = new System.Drawing.Size(100, 25);
            this.btnCancela.TabIndex = 3;
            this.btnCancela.Text = "Canc&ela";
            // 
            // FrmTipoCartaoTef
            // 
            this.CancelButton = this.btnCancela;
            this.ClientSize = new System.Drawing.Size(330, 90);
            this.Controls.Add(this.btnDebito);
            this.Controls.Add(this.btnCredito);
            this.Controls.Add(this.btnCarteira);
            this.Controls.Add(this.btnCancela);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTipoCartaoTef";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TIPO DE CARTÃO";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmTipoCartaoTef_KeyDown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnDebito;
        private System.Windows.Forms.Button btnCredito;
        private System.Windows.Forms.Button btnCarteira;
        private System.Windows.Forms.Button btnCancela;
    }
}
