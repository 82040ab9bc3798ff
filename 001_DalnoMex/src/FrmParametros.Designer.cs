namespace DalnoMex
{
    partial class FrmParametros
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
            this.tabPaginas = new System.Windows.Forms.TabControl();
            this.tabNFCe = new System.Windows.Forms.TabPage();
            this.tabWebservices = new System.Windows.Forms.TabPage();
            this.tabWsdl = new System.Windows.Forms.TabPage();
            this.tabUFs = new System.Windows.Forms.TabPage();
            this.tabPaginas.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPaginas
            // 
            this.tabPaginas.Controls.Add(this.tabNFCe);
            this.tabPaginas.Controls.Add(this.tabWebservices);
            this.tabPaginas.Controls.Add(this.tabWsdl);
            this.tabPaginas.Controls.Add(this.tabUFs);
            this.tabPaginas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPaginas.Location = new System.Drawing.Point(0, 0);
            this.tabPaginas.Name = "tabPaginas";
            this.tabPaginas.SelectedIndex = 0;
            this.tabPaginas.Size = new System.Drawing.Size(900, 620);
            this.tabPaginas.TabIndex = 0;
            this.tabPaginas.SelectedIndexChanged += new System.EventHandler(this.tabPaginas_SelectedIndexChanged);
            // 
            // tabNFCe
            // 
            this.tabNFCe.Name = "tabNFCe";
            this.tabNFCe.TabIndex = 0;
            this.tabNFCe.Text = "NFC-e";
            // 
            // tabWebservices
            // 
            this.tabWebservices.Name = "tabWebservices";
            this.tabWebservices.TabIndex = 1;
            this.tabWebservices.Text = "Webservices";
            // 
            // tabWsdl
            // 
            this.tabWsdl.Name = "tabWsdl";
            this.tabWsdl.TabIndex = 2;
            this.tabWsdl.Text = "WSDL";
            // 
            // tabUFs
            // 
            this.tabUFs.Name = "tabUFs";
            this.tabUFs.TabIndex = 3;
            this.tabUFs.Text = "UFs";
            // 
            // FrmParametros
            // 
            this.ClientSize = new System.Drawing.Size(900, 620);
            this.Controls.Add(this.tabPaginas);
            this.Name = "FrmParametros";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PARÂMETROS DO TERMINAL";
            this.Load += new System.EventHandler(this.FrmParametros_Load);
            this.tabPaginas.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabPaginas;
        private System.Windows.Forms.TabPage tabNFCe;
        private System.Windows.Forms.TabPage tabWebservices;
        private System.Windows.Forms.TabPage tabWsdl;
        private System.Windows.Forms.TabPage tabUFs;
    }
}
