namespace DalnoMex
{
    partial class FrmListarSiTEF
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
            this.dtData = new System.Windows.Forms.DateTimePicker();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.dgvTransacoes = new System.Windows.Forms.DataGridView();
            this.btnVia1 = new System.Windows.Forms.Button();
            this.btnVia2 = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransacoes)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Data";
            // 
            // dtData
            // 
            this.dtData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtData.Location = new System.Drawing.Point(50, 10);
            this.dtData.Name = "dtData";
            this.dtData.Size = new System.Drawing.Size(110, 20);
            this.dtData.TabIndex = 1;
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.Location = new System.Drawing.Point(170, 9);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(85, 23);
            this.btnPesquisar.TabIndex = 2;
            this.btnPesquisar.Text = "&Pesquisar";
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // dgvTransacoes
            // 
            this.dgvTransacoes.AllowUserToAddRows = false;
            this.dgvTransacoes.AllowUserToDeleteRows = false;
            this.dgvTransacoes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgvTransacoes.Location = new System.Drawing.Point(10, 40);
            this.dgvTransacoes.MultiSelect = false;
            this.dgvTransacoes.Name = "dgvTransacoes";
            this.dgvTransacoes.ReadOnly = true;
            this.dgvTransacoes.RowHeadersVisible = false;
            this.dgvTransacoes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTransacoes.Size = new System.Drawing.Size(760, 360);
            this.dgvTransacoes.TabIndex = 3;
            // 
            // btnVia1
            // 
            this.btnVia1.Location = new System.Drawing.Point(510, 410);
            this.btnVia1.Name = "btnVia1";
            this.btnVia1.Size = new System.Drawing.Size(80, 25);
            this.btnVia1.TabIndex = 4;
            this.btnVia1.Text = "&1ª via";
            this.btnVia1.Click += new System.EventHandler(this.btnVia1_Click);
            // 
            // btnVia2
            // 
            this.btnVia2.Location = new System.Drawing.Point(600, 410);
            this.btnVia2.Name = "btnVia2";
            this.btnVia2.Size = new System.Drawing.Size(80, 25);
            this.btnVia2.TabIndex = 5;
            this.btnVia2.Text = "&2ª via";
            this.btnVia2.Click += new System.EventHandler(this.btnVia2_Click);
            // 
            // btnSair
            // 
            this.btnSair.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSair.Location = new System.Drawing.Point(690, 410);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(80, 25);
            this.btnSair.TabIndex = 6;
            this.btnSair.Text = "&Sair";
            // 
            // FrmListarSiTEF
            // 
            this.AcceptButton = this.btnPesquisar;
            this.CancelButton = this.btnSair;
            this.ClientSize = new System.Drawing.Size(780, 445);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtData);
            this.Controls.Add(this.btnPesquisar);
            this.Controls.Add(this.dgvTransacoes);
            this.Controls.Add(this.btnVia1);
            this.Controls.Add(this.btnVia2);
            this.Controls.Add(this.btnSair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmListarSiTEF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TRANSAÇÕES SITEF";
            this.Load += new System.EventHandler(this.FrmListarSiTEF_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransacoes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtData;
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.DataGridView dgvTransacoes;
        private System.Windows.Forms.Button btnVia1;
        private System.Windows.Forms.Button btnVia2;
        private System.Windows.Forms.Button btnSair;
    }
}
