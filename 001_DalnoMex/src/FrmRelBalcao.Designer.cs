namespace DalnoMex
{
    partial class FrmRelBalcao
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvImpressoes = new System.Windows.Forms.DataGridView();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtRelatorio = new System.Windows.Forms.TextBox();
            this.btnAtualizar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnTodas = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvImpressoes)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvImpressoes
            // 
            this.dgvImpressoes.AllowUserToAddRows = false;
            this.dgvImpressoes.AllowUserToDeleteRows = false;
            this.dgvImpressoes.AutoGenerateColumns = false;
            this.dgvImpressoes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colData});
            this.dgvImpressoes.Location = new System.Drawing.Point(10, 10);
            this.dgvImpressoes.MultiSelect = false;
            this.dgvImpressoes.Name = "dgvImpressoes";
            this.dgvImpressoes.ReadOnly = true;
            this.dgvImpressoes.RowHeadersVisible = false;
            this.dgvImpressoes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvImpressoes.Size = new System.Drawing.Size(250, 390);
            this.dgvImpressoes.TabIndex = 0;
            this.dgvImpressoes.SelectionChanged += new System.EventHandler(this.dgvImpressoes_SelectionChanged);
            // 
            // colData
            // 
            this.colData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colData.DataPropertyName = "Data";
            dataGridViewCellStyle1.Format = "dd/MM/yyyy HH:mm:ss";
            this.colData.DefaultCellStyle = dataGridViewCellStyle1;
            this.colData.HeaderText = "Data";
            this.colData.Name = "colData";
            // 
            // txtRelatorio
            // 
            this.txtRelatorio.BackColor = System.Drawing.Color.White;
            this.txtRelatorio.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRelatorio.Location = new System.Drawing.Point(270, 10);
            this.txtRelatorio.Multiline = true;
            this.txtRelatorio.Name = "txtRelatorio";
            this.txtRelatorio.ReadOnly = true;
            this.txtRelatorio.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtRelatorio.Size = new System.Drawing.Size(420, 390);
            this.txtRelatorio.TabIndex = 1;
            this.txtRelatorio.WordWrap = false;
            // 
            // btnAtualizar
            // 
            this.btnAtualizar.Location = new System.Drawing.Point(10, 410);
            this.btnAtualizar.Name = "btnAtualizar";
            this.btnAtualizar.Size = new System.Drawing.Size(80, 25);
            this.btnAtualizar.TabIndex = 2;
            this.btnAtualizar.Text = "&Atualizar";
            this.btnAtualizar.Click += new System.EventHandler(this.btnAtualizar_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new System.Drawing.Point(430, 410);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(80, 25);
            this.btnImprimir.TabIndex = 3;
            this.btnImprimir.Text = "&Imprimir";
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnTodas
            // 
            this.btnTodas.Location = new System.Drawing.Point(515, 410);
            this.btnTodas.Name = "btnTodas";
            this.btnTodas.Size = new System.Drawing.Size(90, 25);
            this.btnTodas.TabIndex = 4;
            this.btnTodas.Text = "Imprimir &todas";
            this.btnTodas.Click += new System.EventHandler(this.btnTodas_Click);
            // 
            // btnSair
            // 
            this.btnSair.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSair.Location = new System.Drawing.Point(610, 410);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(80, 25);
            this.btnSair.TabIndex = 5;
            this.btnSair.Text = "&Sair";
            // 
            // FrmRelBalcao
            // 
            this.CancelButton = this.btnSair;
            this.ClientSize = new System.Drawing.Size(700, 445);
            this.Controls.Add(this.dgvImpressoes);
            this.Controls.Add(this.txtRelatorio);
            this.Controls.Add(this.btnAtualizar);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.btnTodas);
            this.Controls.Add(this.btnSair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRelBalcao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IMPRESSÕES PENDENTES";
            this.Load += new System.EventHandler(this.FrmRelBalcao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvImpressoes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvImpressoes;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData;
        private System.Windows.Forms.TextBox txtRelatorio;
        private System.Windows.Forms.Button btnAtualizar;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnTodas;
        private System.Windows.Forms.Button btnSair;
    }
}
