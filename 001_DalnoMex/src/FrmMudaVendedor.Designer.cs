namespace DalnoMex
{
    partial class FrmMudaVendedor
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
            this.soldarenLabel5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCodVend = new System.Windows.Forms.TextBox();
            this.cmbVendedor = new System.Windows.Forms.ComboBox();
            this.cmdCancela = new System.Windows.Forms.Button();
            this.cmdConfirma = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // soldarenLabel5
            // 
            this.soldarenLabel5.BackColor = System.Drawing.SystemColors.Highlight;
            this.soldarenLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.soldarenLabel5.ForeColor = System.Drawing.Color.White;
            this.soldarenLabel5.Location = new System.Drawing.Point(-1, -2);
            this.soldarenLabel5.Name = "soldarenLabel5";
            this.soldarenLabel5.Size = new System.Drawing.Size(521, 27);
            this.soldarenLabel5.TabIndex = 6;
            this.soldarenLabel5.Text = "Alterar Vendedor";
            this.soldarenLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Vendedor";
            // 
            // txtCodVend
            // 
            this.txtCodVend.Enabled = false;
            this.txtCodVend.Location = new System.Drawing.Point(72, 37);
            this.txtCodVend.Name = "txtCodVend";
            this.txtCodVend.Size = new System.Drawing.Size(70, 20);
            this.txtCodVend.TabIndex = 8;
            this.txtCodVend.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodVend_KeyPress);
            // 
            // cmbVendedor
            // 
            this.cmbVendedor.FormattingEnabled = true;
            this.cmbVendedor.Location = new System.Drawing.Point(148, 37);
            this.cmbVendedor.Name = "cmbVendedor";
            this.cmbVendedor.Size = new System.Drawing.Size(337, 21);
            this.cmbVendedor.TabIndex = 9;
            this.cmbVendedor.SelectedIndexChanged += new System.EventHandler(this.cmbVendedor_SelectedIndexChanged);
            // 
            // cmdCancela
            // 
            this.cmdCancela.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCancela.Image = global::DalnoMex.Properties.Resources.excluir32_32;
            this.cmdCancela.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCancela.Location = new System.Drawing.Point(391, 90);
            this.cmdCancela.Name = "cmdCancela";
            this.cmdCancela.Size = new System.Drawing.Size(94, 38);
            this.cmdCancela.TabIndex = 21;
            this.cmdCancela.Text = "Canc&ela";
            this.cmdCancela.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdCancela.UseVisualStyleBackColor = true;
            this.cmdCancela.Click += new System.EventHandler(this.cmdCancela_Click);
            // 
            // cmdConfirma
            // 
            this.cmdConfirma.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdConfirma.Image = global::DalnoMex.Properties.Resources.confirmar32_32;
            this.cmdConfirma.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdConfirma.Location = new System.Drawing.Point(292, 90);
            this.cmdConfirma.Name = "cmdConfirma";
            this.cmdConfirma.Size = new System.Drawing.Size(93, 38);
            this.cmdConfirma.TabIndex = 20;
            this.cmdConfirma.Text = "&Confirma";
            this.cmdConfirma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdConfirma.UseVisualStyleBackColor = true;
            this.cmdConfirma.Click += new System.EventHandler(this.cmdConfirma_Click);
            // 
            // FrmMudaVendedor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(520, 154);
            this.Controls.Add(this.cmdCancela);
            this.Controls.Add(this.cmdConfirma);
            this.Controls.Add(this.cmbVendedor);
            this.Controls.Add(this.txtCodVend);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.soldarenLabel5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMudaVendedor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmMudaVendedor";
            this.Load += new System.EventHandler(this.FrmMudaVendedor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label soldarenLabel5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCodVend;
        private System.Windows.Forms.ComboBox cmbVendedor;
        internal System.Windows.Forms.Button cmdCancela;
        internal System.Windows.Forms.Button cmdConfirma;
    }
}
