namespace Soldaren.Comp.Forms.BALCAO
{
    partial class frmNFeConfig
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
            this.dgvCertificados = new System.Windows.Forms.DataGridView();
            this.btnSelecionar = new System.Windows.Forms.Button();
            this.btnCancela = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCertificados)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCertificados
            // 
            this.dgvCertificados.AllowUserToAddRows = false;
            this.dgvCertificados.AllowUserToDeleteRows = false;
            this.dgvCertificados.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCertificados.Location = new System.Drawing.Point(10, 10);
            this.dgvCertificados.MultiSelect = false;
            this.dgvCertificados.Name = "dgvCertificados";
            this.dgvCertificados.ReadOnly = true;
            this.dgvCertificados.RowHeadersVisible = false;
            this.dgvCertificados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCertificados.Size = new System.Drawing.Size(640, 250);
            this.dgvCertificados.TabIndex = 0;
            this.dgvCertificados.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCertificados_CellDoubleClick);
            // 
            // btnSelecionar
            // 
            this.btnSelecionar.Location = new System.Drawing.Point(480, 270);
            this.btnSelecionar.Name = "btnSelecionar";
            this.btnSelecionar.Size = new System.Drawing.Size(80, 25);
            this.btnSelecionar.TabIndex = 1;
            this.btnSelecionar.Text = "&Selecionar";
            this.btnSelecionar.Click += new System.EventHandler(this.btnSelecionar_Click);
            // 
            // btnCancela
            // 
            this.btnCancela.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancela.Location = new System.Drawing.Point(570, 270);
            this.btnCancela.Name = "btnCancela";
            this.btnCancela.Size = new System.Drawing.Size(80, 25);
            this.btnCancela.TabIndex = 2;
            this.btnCancela.Text = "Canc&ela";
            // 
            // frmNFeConfig
            // 
            this.AcceptButton = this.btnSelecionar;
            this.CancelButton = this.btnCancela;
            this.ClientSize = new System.Drawing.Size(660, 305);
            this.Controls.Add(this.dgvCertificados);
            this.Controls.Add(this.btnSelecionar);
            this.Controls.Add(this.btnCancela);
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNFeConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SELECIONAR CERTIFICADO DIGITAL";
            this.Load += new System.EventHandler(this.frmNFeConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCertificados)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvCertificados;
        private System.Windows.Forms.Button btnSelecionar;
        private System.Windows.Forms.Button btnCancela;
    }
}
