namespace DalnoMex
{
    partial class FrmMensProgTEF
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
            this.components = new System.ComponentModel.Container();
            this.lblMensagem = new System.Windows.Forms.Label();
            this.tmrFim = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblMensagem
            // 
            this.lblMensagem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMensagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensagem.Location = new System.Drawing.Point(0, 0);
            this.lblMensagem.Name = "lblMensagem";
            this.lblMensagem.Size = new System.Drawing.Size(420, 90);
            this.lblMensagem.TabIndex = 0;
            this.lblMensagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tmrFim
            // 
            this.tmrFim.Enabled = true;
            this.tmrFim.Interval = 200;
            this.tmrFim.Tick += new System.EventHandler(this.tmrFim_Tick);
            // 
            // FrmMensProgTEF
            // 
            this.ControlBox = false;
            this.Controls.Add(this.lblMensagem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmMensProgTEF";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aguarde";
            this.ClientSize = new System.Drawing.Size(420, 90);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblMensagem;
        private System.Windows.Forms.Timer tmrFim;
    }
}
