namespace DalnoMex
{
    partial class FrmCheque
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
            this.txtCmc7 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtVenc = new System.Windows.Forms.DateTimePicker();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancela = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "CMC7";
            // 
            // txtCmc7
            // 
            this.txtCmc7.Location = new System.Drawing.Point(100, 12);
            this.txtCmc7.MaxLength = 40;
            this.txtCmc7.Name = "txtCmc7";
            this.txtCmc7.Size = new System.Drawing.Size(300, 20);
            this.txtCmc7.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Vencimento";
            // 
            // dtVenc
            // 
            this.dtVenc.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtVenc.Location = new System.Drawing.Point(100, 42);
            this.dtVenc.Name = "dtVenc";
            this.dtVenc.Size = new System.Drawing.Size(120, 20);
            this.dtVenc.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(240, 75);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "&Confirma";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancela
            // 
            this.btnCancela.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancela.Location = new System.Drawing.Point(325, 75);
            this.btnCancela.Name = "btnCancela";
            this.btnCancela.Size = new System.Drawing.Size(75, 23);
            this.btnCancela.TabIndex = 5;
            this.btnCancela.Text = "Canc&ela";
            this.btnCancela.UseVisualStyleBackColor = true;
            // 
            // FrmCheque
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancela;
            this.ClientSize = new System.Drawing.Size(410, 110);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCmc7);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtVenc);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancela);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCheque";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CHEQUE";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCmc7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtVenc;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancela;
    }
}
