namespace TestesSitef
{
    partial class FrmTestesSitef
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnProcessar = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BtnMsgPinpad = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.CmbFuncoes = new System.Windows.Forms.ComboBox();
            this.CmbOperacoes = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panelDadosAutorizacao = new System.Windows.Forms.Panel();
            this.TxtOperador = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TxtCupom = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtValorPagto = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtComprovante = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.panelDadosAutorizacao.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnProcessar
            // 
            this.BtnProcessar.Location = new System.Drawing.Point(583, 9);
            this.BtnProcessar.Name = "BtnProcessar";
            this.BtnProcessar.Size = new System.Drawing.Size(119, 30);
            this.BtnProcessar.TabIndex = 0;
            this.BtnProcessar.Text = "Processar Função";
            this.BtnProcessar.UseVisualStyleBackColor = true;
            this.BtnProcessar.Click += new System.EventHandler(this.BtnProcessar_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BtnMsgPinpad);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.CmbFuncoes);
            this.panel1.Controls.Add(this.CmbOperacoes);
            this.panel1.Controls.Add(this.BtnProcessar);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(832, 46);
            this.panel1.TabIndex = 18;
            // 
            // BtnMsgPinpad
            // 
            this.BtnMsgPinpad.Location = new System.Drawing.Point(708, 9);
            this.BtnMsgPinpad.Name = "BtnMsgPinpad";
            this.BtnMsgPinpad.Size = new System.Drawing.Size(119, 30);
            this.BtnMsgPinpad.TabIndex = 7;
            this.BtnMsgPinpad.Text = "Mensagem Pinpad";
            this.BtnMsgPinpad.UseVisualStyleBackColor = true;
            this.BtnMsgPinpad.Click += new System.EventHandler(this.BtnMsgPinpad_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(298, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Funções";
            // 
            // CmbFuncoes
            // 
            this.CmbFuncoes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbFuncoes.FormattingEnabled = true;
            this.CmbFuncoes.Location = new System.Drawing.Point(348, 15);
            this.CmbFuncoes.Name = "CmbFuncoes";
            this.CmbFuncoes.Size = new System.Drawing.Size(220, 21);
            this.CmbFuncoes.TabIndex = 5;
            // 
            // CmbOperacoes
            // 
            this.CmbOperacoes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbOperacoes.FormattingEnabled = true;
            this.CmbOperacoes.Items.AddRange(new object[] {
            "1 - Autorização Tef",
            "2 - Cancelamento Tef",
            "3 - Reimpressão Tef"});
            this.CmbOperacoes.Location = new System.Drawing.Point(64, 15);
            this.CmbOperacoes.Name = "CmbOperacoes";
            this.CmbOperacoes.Size = new System.Drawing.Size(217, 21);
            this.CmbOperacoes.TabIndex = 3;
            this.CmbOperacoes.SelectedIndexChanged += new System.EventHandler(this.CmbOperacoes_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Operações";
            // 
            // panelDadosAutorizacao
            // 
            this.panelDadosAutorizacao.Controls.Add(this.TxtOperador);
            this.panelDadosAutorizacao.Controls.Add(this.label5);
            this.panelDadosAutorizacao.Controls.Add(this.TxtCupom);
            this.panelDadosAutorizacao.Controls.Add(this.label2);
            this.panelDadosAutorizacao.Controls.Add(this.TxtValorPagto);
            this.panelDadosAutorizacao.Controls.Add(this.label1);
            this.panelDadosAutorizacao.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDadosAutorizacao.Location = new System.Drawing.Point(0, 46);
            this.panelDadosAutorizacao.Name = "panelDadosAutorizacao";
            this.panelDadosAutorizacao.Size = new System.Drawing.Size(832, 41);
            this.panelDadosAutorizacao.TabIndex = 19;
            // 
            // TxtOperador
            // 
            this.TxtOperador.Location = new System.Drawing.Point(613, 4);
            this.TxtOperador.Name = "TxtOperador";
            this.TxtOperador.Size = new System.Drawing.Size(214, 20);
            this.TxtOperador.TabIndex = 8;
            this.TxtOperador.Text = "OPERADOR";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(561, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Operador";
            // 
            // TxtCupom
            // 
            this.TxtCupom.Location = new System.Drawing.Point(342, 4);
            this.TxtCupom.Name = "TxtCupom";
            this.TxtCupom.Size = new System.Drawing.Size(207, 20);
            this.TxtCupom.TabIndex = 6;
            this.TxtCupom.Text = "1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(300, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Cupom";
            // 
            // TxtValorPagto
            // 
            this.TxtValorPagto.Location = new System.Drawing.Point(64, 4);
            this.TxtValorPagto.Name = "TxtValorPagto";
            this.TxtValorPagto.Size = new System.Drawing.Size(226, 20);
            this.TxtValorPagto.TabIndex = 0;
            this.TxtValorPagto.Text = "10,00";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Valor Pagto";
            // 
            // TxtComprovante
            // 
            this.TxtComprovante.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtComprovante.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtComprovante.Location = new System.Drawing.Point(0, 87);
            this.TxtComprovante.Multiline = true;
            this.TxtComprovante.Name = "TxtComprovante";
            this.TxtComprovante.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxtComprovante.Size = new System.Drawing.Size(832, 456);
            this.TxtComprovante.TabIndex = 20;
            // 
            // FrmTestesSitef
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 543);
            this.Controls.Add(this.TxtComprovante);
            this.Controls.Add(this.panelDadosAutorizacao);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmTestesSitef";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Testes Sitef";
            this.Load += new System.EventHandler(this.FrmTestesSitef_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelDadosAutorizacao.ResumeLayout(false);
            this.panelDadosAutorizacao.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button BtnProcessar;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox CmbFuncoes;
        private System.Windows.Forms.ComboBox CmbOperacoes;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button BtnMsgPinpad;
        private System.Windows.Forms.TextBox TxtOperador;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox TxtCupom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtValorPagto;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelDadosAutorizacao;
        private System.Windows.Forms.TextBox TxtComprovante;
    }
}
