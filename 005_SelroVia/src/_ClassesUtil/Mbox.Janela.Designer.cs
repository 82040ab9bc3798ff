namespace SelroVia._ClassesUtil
{
    static partial class Mbox
    {
        partial class Janela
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
                this.picIcone = new System.Windows.Forms.PictureBox();
                this.pnlTexto = new System.Windows.Forms.Panel();
                this.lblTexto = new System.Windows.Forms.Label();
                this.btnSim = new System.Windows.Forms.Button();
                this.btnNao = new System.Windows.Forms.Button();
                this.btnOK = new System.Windows.Forms.Button();
                ((System.ComponentModel.ISupportInitialize)(this.picIcone)).BeginInit();
                this.pnlTexto.SuspendLayout();
                this.SuspendLayout();
                // 
                // picIcone
                // 
                this.picIcone.Location = new System.Drawing.Point(12, 12);
                this.picIcone.Name = "picIcone";
                this.picIcone.Size = new System.Drawing.Size(32, 32);
                this.picIcone.TabIndex = 0;
                // 
                // pnlTexto
                // 
                this.pnlTexto.AutoScroll = true;
                this.pnlTexto.Controls.Add(this.lblTexto);
                this.pnlTexto.Location = new System.Drawing.Point(56, 12);
                this.pnlTexto.Name = "pnlTexto";
                this.pnlTexto.Size = new System.Drawing.Size(392, 32);
                this.pnlTexto.TabIndex = 1;
                // 
                // lblTexto
                // 
                this.lblTexto.Location = new System.Drawing.Point(0, 0);
                this.lblTexto.Name = "lblTexto";
                this.lblTexto.Size = new System.Drawing.Size(376, 17);
                this.lblTexto.TabIndex = 0;
                // 
                // btnSim
                // 
                this.btnSim.DialogResult = System.Windows.Forms.DialogResult.Yes;
                this.btnSim.Location = new System.Drawing.Point(256, 56);
                this.btnSim.Name = "btnSim";
                this.btnSim.Size = new System.Drawing.Size(90, 30);
                this.btnSim.TabIndex = 2;
                this.btnSim.Text = "Sim";
                // 
                // btnNao
                // 
                this.btnNao.DialogResult = System.Windows.Forms.DialogResult.No;
                this.btnNao.Location = new System.Drawing.Point(358, 56);
                this.btnNao.Name = "btnNao";
                this.btnNao.Size = new System.Drawing.Size(90, 30);
                this.btnNao.TabIndex = 3;
                this.btnNao.Text = "Não";
                // 
                // btnOK
                // 
                this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.btnOK.Location = new System.Drawing.Point(358, 56);
                this.btnOK.Name = "btnOK";
                this.btnOK.Size = new System.Drawing.Size(90, 30);
                this.btnOK.TabIndex = 4;
                this.btnOK.Text = "OK";
                // 
                // Janela
                // 
                this.ClientSize = new System.Drawing.Size(460, 98);
                this.ControlBox = false;
                this.Controls.Add(this.picIcone);
                this.Controls.Add(this.pnlTexto);
                this.Controls.Add(this.btnSim);
                this.Controls.Add(this.btnNao);
                this.Controls.Add(this.btnOK);
                this.Font = new System.Drawing.Font("Tahoma", 10F);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.Name = "Janela";
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.TopMost = true;
                ((System.ComponentModel.ISupportInitialize)(this.picIcone)).EndInit();
                this.pnlTexto.ResumeLayout(false);
                this.ResumeLayout(false);
            }

            private System.Windows.Forms.PictureBox picIcone;
            private System.Windows.Forms.Panel pnlTexto;
            private System.Windows.Forms.Label lblTexto;
            private System.Windows.Forms.Button btnSim;
            private System.Windows.Forms.Button btnNao;
            private System.Windows.Forms.Button btnOK;
        }
    }
}
