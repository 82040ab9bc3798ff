namespace DalnoMex.Sintegra
{
    partial class FrmVendasPeriodo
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
            this.dtInicial = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtFinal = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbConvenio = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbNatureza = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbFinalidade = new System.Windows.Forms.ComboBox();
            this.btnGerar = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Período de";
            // 
            // dtInicial
            // 
            this.dtInicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtInicial.Location = new System.Drawing.Point(110, 10);
            this.dtInicial.Name = "dtInicial";
            this.dtInicial.Size = new System.Drawing.Size(110, 20);
            this.dtInicial.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(255, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "até";
            // 
            // dtFinal
            // 
            this.dtFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFinal.Location = new System.Drawing.Point(290, 10);
            this.dtFinal.Name = "dtFinal";
            this.dtFinal.Size = new System.Drawing.Size(110, 20);
            this.dtFinal.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "Convênio";
            // 
            // cmbConvenio
            // 
            this.cmbConvenio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConvenio.Items.AddRange(new object[] {
            "1 - Convênio 57/95 versão 31/99",
            "2 - Convênio 57/95 versão 69/02 e 142/02",
            "3 - Convênio 57/95 versão 76/03"});
            this.cmbConvenio.Location = new System.Drawing.Point(110, 40);
            this.cmbConvenio.Name = "cmbConvenio";
            this.cmbConvenio.Size = new System.Drawing.Size(290, 21);
            this.cmbConvenio.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 74);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 17);
            this.label4.TabIndex = 6;
            this.label4.Text = "Natureza";
            // 
            // cmbNatureza
            // 
            this.cmbNatureza.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNatureza.Items.AddRange(new object[] {
            "1 - Interestaduais, somente com substituição tributária",
            "2 - Interestaduais, com ou sem substituição tributária",
            "3 - Totalidade das operações do informante"});
            this.cmbNatureza.Location = new System.Drawing.Point(110, 70);
            this.cmbNatureza.Name = "cmbNatureza";
            this.cmbNatureza.Size = new System.Drawing.Size(290, 21);
            this.cmbNatureza.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 17);
            this.label5.TabIndex = 8;
            this.label5.Text = "Finalidade";
            // 
            // cmbFinalidade
            // 
            this.cmbFinalidade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFinalidade.Items.AddRange(new object[] {
            "1 - Normal",
            "2 - Retificação total de arquivo",
            "3 - Retificação aditiva de arquivo",
            "5 - Desfazimento"});
            this.cmbFinalidade.Location = new System.Drawing.Point(110, 100);
            this.cmbFinalidade.Name = "cmbFinalidade";
            this.cmbFinalidade.Size = new System.Drawing.Size(290, 21);
            this.cmbFinalidade.TabIndex = 9;
            // 
            // btnGerar
            // 
            this.btnGerar.Location = new System.Drawing.Point(240, 135);
            this.btnGerar.Name = "btnGerar";
            this.btnGerar.Size = new System.Drawing.Size(75, 23);
            this.btnGerar.TabIndex = 10;
            this.btnGerar.Text = "&Gerar";
            this.btnGerar.Click += new System.EventHandler(this.btnGerar_Click);
            // 
            // btnSair
            // 
            this.btnSair.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSair.Location = new System.Drawing.Point(325, 135);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(75, 23);
            this.btnSair.TabIndex = 11;
            this.btnSair.Text = "&Sair";
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // FrmVendasPeriodo
            // 
            this.AcceptButton = this.btnGerar;
            this.CancelButton = this.btnSair;
            this.ClientSize = new System.Drawing.Size(420, 170);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtInicial);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtFinal);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbConvenio);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbNatureza);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbFinalidade);
            this.Controls.Add(this.btnGerar);
            this.Controls.Add(this.btnSair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmVendasPeriodo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SINTEGRA - VENDAS NO PERÍODO";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtInicial;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtFinal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbConvenio;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbNatureza;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbFinalidade;
        private System.Windows.Forms.Button btnGerar;
        private System.Windows.Forms.Button btnSair;
    }
}
