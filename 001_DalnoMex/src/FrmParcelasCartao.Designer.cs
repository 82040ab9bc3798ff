namespace DalnoMex
{
    partial class FrmParcelasCartao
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
            this.lblFormaPagto = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNsu = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numParc = new System.Windows.Forms.NumericUpDown();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnCancela = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numParc)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFormaPagto
            // 
            this.lblFormaPagto.AutoSize = true;
            this.lblFormaPagto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormaPagto.Location = new System.Drawing.Point(10, 12);
            this.lblFormaPagto.Name = "lblFormaPagto";
            this.lblFormaPagto.Size = new System.Drawing.Size(0, 16);
            this.lblFormaPagto.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "NSU";
            // 
            // txtNsu
            // 
            this.txtNsu.Location = new System.Drawing.Point(100, 42);
            this.txtNsu.MaxLength = 20;
            this.txtNsu.Name = "txtNsu";
            this.txtNsu.Size = new System.Drawing.Size(160, 20);
            this.txtNsu.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "Parcelas";
            // 
            // numParc
            // 
            this.numParc.Location = new System.Drawing.Point(100, 72);
            this.numParc.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numParc.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numParc.Name = "numParc";
            this.numParc.Size = new System.Drawing.Size(60, 20);
            this.numParc.TabIndex = 4;
            this.numParc.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(180, 105);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(75, 23);
            this.btnConfirma.TabIndex = 5;
            this.btnConfirma.Text = "&Confirma";
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // btnCancela
            // 
            this.btnCancela.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancela.Location = new System.Drawing.Point(265, 105);
            this.btnCancela.Name = "btnCancela";
            this.btnCancela.Size = new System.Drawing.Size(75, 23);
            this.btnCancela.TabIndex = 6;
            this.btnCancela.Text = "Canc&ela";
            // 
            // FrmParcelasCartao
            // 
            this.AcceptButton = this.btnConfirma;
            this.CancelButton = this.btnCancela;
            this.ClientSize = new System.Drawing.Size(350, 140);
            this.Controls.Add(this.lblFormaPagto);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtNsu);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numParc);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.btnCancela);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmParcelasCartao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CARTÃO - POS";
            ((System.ComponentModel.ISupportInitialize)(this.numParc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFormaPagto;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtNsu;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numParc;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Button btnCancela;
    }
}
