namespace DalnoMex
{
    partial class FrmTipoSaidaMF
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
            this.rbImpressora = new System.Windows.Forms.RadioButton();
            this.rbArquivo = new System.Windows.Forms.RadioButton();
            this.rbTipo2 = new System.Windows.Forms.RadioButton();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnCancela = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbImpressora
            // 
            this.rbImpressora.Checked = true;
            this.rbImpressora.Location = new System.Drawing.Point(15, 10);
            this.rbImpressora.Name = "rbImpressora";
            this.rbImpressora.Size = new System.Drawing.Size(380, 22);
            this.rbImpressora.TabIndex = 0;
            this.rbImpressora.TabStop = true;
            this.rbImpressora.Text = "&Impressora";
            // 
            // rbArquivo
            // 
            this.rbArquivo.Location = new System.Drawing.Point(15, 35);
            this.rbArquivo.Name = "rbArquivo";
            this.rbArquivo.Size = new System.Drawing.Size(380, 22);
            this.rbArquivo.TabIndex = 1;
            this.rbArquivo.Text = "&Arquivo";
            // 
            // rbTipo2
            // 
            this.rbTipo2.Location = new System.Drawing.Point(15, 60);
            this.rbTipo2.Name = "rbTipo2";
            this.rbTipo2.Size = new System.Drawing.Size(380, 36);
            this.rbTipo2.TabIndex = 2;
            this.rbTipo2.Visible = false;
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(240, 102);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(75, 23);
            this.btnConfirma.TabIndex = 3;
            this.btnConfirma.Text = "&Confirma";
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // btnCancela
            // 
            this.btnCancela.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancela.Location = new System.Drawing.Point(325, 102);
            this.btnCancela.Name = "btnCancela";
            this.btnCancela.Size = new System.Drawing.Size(75, 23);
            this.btnCancela.TabIndex = 4;
            this.btnCancela.Text = "Canc&ela";
            // 
            // FrmTipoSaidaMF
            // 
            this.AcceptButton = this.btnConfirma;
            this.CancelButton = this.btnCancela;
            this.ClientSize = new System.Drawing.Size(410, 135);
            this.Controls.Add(this.rbImpressora);
            this.Controls.Add(this.rbArquivo);
            this.Controls.Add(this.rbTipo2);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.btnCancela);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTipoSaidaMF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SAÍDA DO RELATÓRIO";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RadioButton rbImpressora;
        private System.Windows.Forms.RadioButton rbArquivo;
        private System.Windows.Forms.RadioButton rbTipo2;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Button btnCancela;
    }
}
