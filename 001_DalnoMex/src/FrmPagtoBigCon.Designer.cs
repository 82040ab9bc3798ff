namespace DalnoMex
{
    partial class FrmPagtoBigCon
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
            this.lstFormas = new System.Windows.Forms.ListBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numConv = new System.Windows.Forms.NumericUpDown();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnCancela = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numConv)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(172, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Formas de pagamento do PBM";
            // 
            // lstFormas
            // 
            this.lstFormas.Location = new System.Drawing.Point(10, 30);
            this.lstFormas.Name = "lstFormas";
            this.lstFormas.Size = new System.Drawing.Size(330, 110);
            this.lstFormas.TabIndex = 1;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(10, 150);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(0, 16);
            this.lblTotal.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 178);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "Valor do convênio";
            // 
            // numConv
            // 
            this.numConv.DecimalPlaces = 2;
            this.numConv.Location = new System.Drawing.Point(160, 175);
            this.numConv.Name = "numConv";
            this.numConv.Size = new System.Drawing.Size(120, 20);
            this.numConv.TabIndex = 4;
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(180, 210);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(75, 23);
            this.btnConfirma.TabIndex = 5;
            this.btnConfirma.Text = "&Confirma";
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // btnCancela
            // 
            this.btnCancela.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancela.Location = new System.Drawing.Point(265, 210);
            this.btnCancela.Name = "btnCancela";
            this.btnCancela.Size = new System.Drawing.Size(75, 23);
            this.btnCancela.TabIndex = 6;
            this.btnCancela.Text = "Canc&ela";
            // 
            // FrmPagtoBigCon
            // 
            this.AcceptButton = this.btnConfirma;
            this.CancelButton = this.btnCancela;
            this.ClientSize = new System.Drawing.Size(350, 245);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lstFormas);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numConv);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.btnCancela);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPagtoBigCon";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PBM - FORMA DE PAGAMENTO";
            this.Load += new System.EventHandler(this.FrmPagtoBigCon_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numConv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lstFormas;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numConv;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Button btnCancela;
    }
}
