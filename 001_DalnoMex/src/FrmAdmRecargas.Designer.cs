namespace DalnoMex
{
    partial class FrmAdmRecargas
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.TxtValorBoletoAtual = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.LblValorSaldoAtual = new DevExpress.XtraEditors.LabelControl();
            this.BtnGerarBoletoAvulso = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.BtnVendaPorProduto = new DevExpress.XtraEditors.SimpleButton();
            this.BtnVendaDetalhada = new DevExpress.XtraEditors.SimpleButton();
            this.BtnResumoVenda = new DevExpress.XtraEditors.SimpleButton();
            this.BtnTotalDia = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.RgLocalImpressao = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.DtpDataConsulta = new DevExpress.XtraEditors.DateEdit();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.BtnGerarBoleto = new DevExpress.XtraEditors.SimpleButton();
            this.DgcBoleto = new DevExpress.XtraGrid.GridControl();
            this.DgvBoleto = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCodigoBoleto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVencimentoBoleto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValorBoleto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusImpressao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gbPendentes = new DevExpress.XtraEditors.GroupControl();
            this.DgcPendentes = new DevExpress.XtraGrid.GridControl();
            this.DgvPendentes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colData = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValorPendente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BtnConfirmarPendente = new DevExpress.XtraEditors.SimpleButton();
            this.BtnDesfazerPendente = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.TxtValorBoletoAtual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RgLocalImpressao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpDataConsulta.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpDataConsulta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgcBoleto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvBoleto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPendentes)).BeginInit();
            this.gbPendentes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgcPendentes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvPendentes)).BeginInit();
            this.SuspendLayout();
            // 
            // TxtValorBoletoAtual
            // 
            this.TxtValorBoletoAtual.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.TxtValorBoletoAtual.Location = new System.Drawing.Point(54, 23);
            this.TxtValorBoletoAtual.Name = "TxtValorBoletoAtual";
            this.TxtValorBoletoAtual.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtValorBoletoAtual.Properties.Appearance.Options.UseFont = true;
            this.TxtValorBoletoAtual.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TxtValorBoletoAtual.Properties.Mask.EditMask = "c";
            this.TxtValorBoletoAtual.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.TxtValorBoletoAtual.Size = new System.Drawing.Size(209, 26);
            this.TxtValorBoletoAtual.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(5, 26);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(43, 19);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Valor:";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(5, 116);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(111, 19);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Saldo Atual: R$";
            // 
            // LblValorSaldoAtual
            // 
            this.LblValorSaldoAtual.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblValorSaldoAtual.Appearance.Options.UseFont = true;
            this.LblValorSaldoAtual.Location = new System.Drawing.Point(122, 116);
            this.LblValorSaldoAtual.Name = "LblValorSaldoAtual";
            this.LblValorSaldoAtual.Size = new System.Drawing.Size(32, 19);
            this.LblValorSaldoAtual.TabIndex = 4;
            this.LblValorSaldoAtual.Text = "0,00";
            // 
            // BtnGerarBoletoAvulso
            // 
            this.BtnGerarBoletoAvulso.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnGerarBoletoAvulso.Appearance.Options.UseFont = true;
            this.BtnGerarBoletoAvulso.ImageOptions.Image = global::DalnoMex.Properties.Resources.viewmergeddata_32x32;
            this.BtnGerarBoletoAvulso.Location = new System.Drawing.Point(5, 55);
            this.BtnGerarBoletoAvulso.Name = "BtnGerarBoletoAvulso";
            this.BtnGerarBoletoAvulso.Size = new System.Drawing.Size(258, 48);
            this.BtnGerarBoletoAvulso.TabIndex = 2;
            this.BtnGerarBoletoAvulso.Text = "GERAR BOLETO AVULSO";
            this.BtnGerarBoletoAvulso.Click += new System.EventHandler(this.BtnGerarBoletoAvulso_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.BtnGerarBoletoAvulso);
            this.groupControl1.Controls.Add(this.TxtValorBoletoAtual);
            this.groupControl1.Controls.Add(this.LblValorSaldoAtual);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Location = new System.Drawing.Point(389, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(268, 142);
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = "BOLETOS AVULSOS";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.BtnVendaPorProduto);
            this.groupControl2.Controls.Add(this.BtnVendaDetalhada);
            this.groupControl2.Controls.Add(this.BtnResumoVenda);
            this.groupControl2.Controls.Add(this.BtnTotalDia);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.RgLocalImpressao);
            this.groupControl2.Controls.Add(this.labelControl1);
            this.groupControl2.Controls.Add(this.DtpDataConsulta);
            this.groupControl2.Location = new System.Drawing.Point(389, 160);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(268, 190);
            this.groupControl2.TabIndex = 3;
            this.groupControl2.Text = "CONSULTAS";
            // 
            // BtnVendaPorProduto
            // 
            this.BtnVendaPorProduto.Location = new System.Drawing.Point(136, 152);
            this.BtnVendaPorProduto.Name = "BtnVendaPorProduto";
            this.BtnVendaPorProduto.Size = new System.Drawing.Size(127, 23);
            this.BtnVendaPorProduto.TabIndex = 7;
            this.BtnVendaPorProduto.Text = "VENDA POR PRODUTO";
            this.BtnVendaPorProduto.Click += new System.EventHandler(this.BtnVendaPorProduto_Click);
            // 
            // BtnVendaDetalhada
            // 
            this.BtnVendaDetalhada.Location = new System.Drawing.Point(136, 123);
            this.BtnVendaDetalhada.Name = "BtnVendaDetalhada";
            this.BtnVendaDetalhada.Size = new System.Drawing.Size(127, 23);
            this.BtnVendaDetalhada.TabIndex = 6;
            this.BtnVendaDetalhada.Text = "VENDA DETALHADA";
            this.BtnVendaDetalhada.Click += new System.EventHandler(this.BtnVendaDetalhada_Click);
            // 
            // BtnResumoVenda
            // 
            this.BtnResumoVenda.Location = new System.Drawing.Point(10, 152);
            this.BtnResumoVenda.Name = "BtnResumoVenda";
            this.BtnResumoVenda.Size = new System.Drawing.Size(120, 23);
            this.BtnResumoVenda.TabIndex = 5;
            this.BtnResumoVenda.Text = "RESUMO VENDA";
            this.BtnResumoVenda.Click += new System.EventHandler(this.BtnResumoVenda_Click);
            // 
            // BtnTotalDia
            // 
            this.BtnTotalDia.Location = new System.Drawing.Point(10, 123);
            this.BtnTotalDia.Name = "BtnTotalDia";
            this.BtnTotalDia.Size = new System.Drawing.Size(120, 23);
            this.BtnTotalDia.TabIndex = 4;
            this.BtnTotalDia.Text = "TOTAL DO DIA";
            this.BtnTotalDia.Click += new System.EventHandler(this.BtnTotalDia_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(10, 57);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(135, 19);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "Local da impressão";
            // 
            // RgLocalImpressao
            // 
            this.RgLocalImpressao.EditValue = false;
            this.RgLocalImpressao.Location = new System.Drawing.Point(10, 82);
            this.RgLocalImpressao.Name = "RgLocalImpressao";
            this.RgLocalImpressao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RgLocalImpressao.Properties.Appearance.Options.UseFont = true;
            this.RgLocalImpressao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Impressora"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Tela")});
            this.RgLocalImpressao.Size = new System.Drawing.Size(253, 34);
            this.RgLocalImpressao.TabIndex = 3;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(10, 28);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(38, 19);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Data:";
            // 
            // DtpDataConsulta
            // 
            this.DtpDataConsulta.EditValue = null;
            this.DtpDataConsulta.Location = new System.Drawing.Point(54, 25);
            this.DtpDataConsulta.Name = "DtpDataConsulta";
            this.DtpDataConsulta.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DtpDataConsulta.Properties.Appearance.Options.UseFont = true;
            this.DtpDataConsulta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DtpDataConsulta.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DtpDataConsulta.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.DtpDataConsulta.Size = new System.Drawing.Size(209, 26);
            this.DtpDataConsulta.TabIndex = 1;
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.BtnGerarBoleto);
            this.groupControl3.Controls.Add(this.DgcBoleto);
            this.groupControl3.Location = new System.Drawing.Point(13, 12);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(370, 224);
            this.groupControl3.TabIndex = 0;
            this.groupControl3.Text = "BOLETOS";
            // 
            // BtnGerarBoleto
            // 
            this.BtnGerarBoleto.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnGerarBoleto.Appearance.Options.UseFont = true;
            this.BtnGerarBoleto.ImageOptions.Image = global::DalnoMex.Properties.Resources.viewmergeddata_32x32;
            this.BtnGerarBoleto.Location = new System.Drawing.Point(197, 171);
            this.BtnGerarBoleto.Name = "BtnGerarBoleto";
            this.BtnGerarBoleto.Size = new System.Drawing.Size(168, 48);
            this.BtnGerarBoleto.TabIndex = 1;
            this.BtnGerarBoleto.Text = "GERAR BOLETO";
            this.BtnGerarBoleto.Click += new System.EventHandler(this.BtnGerarBoleto_Click);
            // 
            // DgcBoleto
            // 
            this.DgcBoleto.Location = new System.Drawing.Point(5, 23);
            this.DgcBoleto.MainView = this.DgvBoleto;
            this.DgcBoleto.Name = "DgcBoleto";
            this.DgcBoleto.Size = new System.Drawing.Size(360, 142);
            this.DgcBoleto.TabIndex = 0;
            this.DgcBoleto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.DgvBoleto});
            // 
            // DgvBoleto
            // 
            this.DgvBoleto.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCodigoBoleto,
            this.colVencimentoBoleto,
            this.colValorBoleto,
            this.colStatusImpressao});
            this.DgvBoleto.GridControl = this.DgcBoleto;
            this.DgvBoleto.Name = "DgvBoleto";
            this.DgvBoleto.OptionsBehavior.Editable = false;
            this.DgvBoleto.OptionsView.ShowGroupPanel = false;
            // 
            // colCodigoBoleto
            // 
            this.colCodigoBoleto.Caption = "CÓDIGO";
            this.colCodigoBoleto.FieldName = "codigo";
            this.colCodigoBoleto.Name = "colCodigoBoleto";
            this.colCodigoBoleto.Visible = true;
            this.colCodigoBoleto.VisibleIndex = 0;
            // 
            // colVencimentoBoleto
            // 
            this.colVencimentoBoleto.Caption = "VENCIMENTO";
            this.colVencimentoBoleto.DisplayFormat.FormatString = "d";
            this.colVencimentoBoleto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colVencimentoBoleto.FieldName = "vencimento";
            this.colVencimentoBoleto.Name = "colVencimentoBoleto";
            this.colVencimentoBoleto.Visible = true;
            this.colVencimentoBoleto.VisibleIndex = 1;
            // 
            // colValorBoleto
            // 
            this.colValorBoleto.Caption = "VALOR";
            this.colValorBoleto.DisplayFormat.FormatString = "c";
            this.colValorBoleto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colValorBoleto.FieldName = "valor";
            this.colValorBoleto.Name = "colValorBoleto";
            this.colValorBoleto.Visible = true;
            this.colValorBoleto.VisibleIndex = 2;
            // 
            // colStatusImpressao
            // 
            this.colStatusImpressao.Caption = "STATUS";
            this.colStatusImpressao.FieldName = "status_impressao";
            this.colStatusImpressao.Name = "colStatusImpressao";
            this.colStatusImpressao.Visible = true;
            this.colStatusImpressao.VisibleIndex = 3;
            // 
            // gbPendentes
            // 
            this.gbPendentes.Controls.Add(this.DgcPendentes);
            this.gbPendentes.Location = new System.Drawing.Point(13, 242);
            this.gbPendentes.Name = "gbPendentes";
            this.gbPendentes.Size = new System.Drawing.Size(370, 154);
            this.gbPendentes.TabIndex = 1;
            this.gbPendentes.Text = "PENDENTES";
            // 
            // DgcPendentes
            // 
            this.DgcPendentes.Location = new System.Drawing.Point(5, 23);
            this.DgcPendentes.MainView = this.DgvPendentes;
            this.DgcPendentes.Name = "DgcPendentes";
            this.DgcPendentes.Size = new System.Drawing.Size(360, 126);
            this.DgcPendentes.TabIndex = 0;
            this.DgcPendentes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.DgvPendentes});
            // 
            // DgvPendentes
            // 
            this.DgvPendentes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Id,
            this.colData,
            this.colValorPendente});
            this.DgvPendentes.GridControl = this.DgcPendentes;
            this.DgvPendentes.Name = "DgvPendentes";
            this.DgvPendentes.OptionsBehavior.Editable = false;
            this.DgvPendentes.OptionsView.ShowGroupPanel = false;
            // 
            // Id
            // 
            this.Id.Caption = "CÓDIGO";
            this.Id.FieldName = "Id";
            this.Id.Name = "Id";
            this.Id.Visible = true;
            this.Id.VisibleIndex = 0;
            // 
            // colData
            // 
            this.colData.Caption = "DATA";
            this.colData.FieldName = "Data";
            this.colData.Name = "colData";
            this.colData.Visible = true;
            this.colData.VisibleIndex = 1;
            // 
            // colValorPendente
            // 
            this.colValorPendente.Caption = "VALOR";
            this.colValorPendente.FieldName = "Valor";
            this.colValorPendente.Name = "colValorPendente";
            this.colValorPendente.Visible = true;
            this.colValorPendente.VisibleIndex = 2;
            // 
            // BtnConfirmarPendente
            // 
            this.BtnConfirmarPendente.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnConfirmarPendente.Appearance.Options.UseFont = true;
            this.BtnConfirmarPendente.ImageOptions.Image = global::DalnoMex.Properties.Resources.apply_32x32;
            this.BtnConfirmarPendente.Location = new System.Drawing.Point(389, 356);
            this.BtnConfirmarPendente.Name = "BtnConfirmarPendente";
            this.BtnConfirmarPendente.Size = new System.Drawing.Size(134, 40);
            this.BtnConfirmarPendente.TabIndex = 4;
            this.BtnConfirmarPendente.Text = "CONFIRMAR";
            this.BtnConfirmarPendente.Click += new System.EventHandler(this.BtnConfirmarPendente_Click);
            // 
            // BtnDesfazerPendente
            // 
            this.BtnDesfazerPendente.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDesfazerPendente.Appearance.Options.UseFont = true;
            this.BtnDesfazerPendente.ImageOptions.Image = global::DalnoMex.Properties.Resources.cancel_32x32;
            this.BtnDesfazerPendente.Location = new System.Drawing.Point(529, 356);
            this.BtnDesfazerPendente.Name = "BtnDesfazerPendente";
            this.BtnDesfazerPendente.Size = new System.Drawing.Size(128, 40);
            this.BtnDesfazerPendente.TabIndex = 5;
            this.BtnDesfazerPendente.Text = "DESFAZER";
            this.BtnDesfazerPendente.Click += new System.EventHandler(this.BtnDesfazerPendente_Click);
            // 
            // FrmAdmRecargas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(669, 406);
            this.Controls.Add(this.BtnDesfazerPendente);
            this.Controls.Add(this.BtnConfirmarPendente);
            this.Controls.Add(this.gbPendentes);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmAdmRecargas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ADMINISTRAÇÃO DE RECARGAS";
            this.Load += new System.EventHandler(this.frmAdmRecargas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.TxtValorBoletoAtual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RgLocalImpressao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpDataConsulta.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpDataConsulta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgcBoleto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvBoleto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPendentes)).EndInit();
            this.gbPendentes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgcPendentes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvPendentes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SpinEdit TxtValorBoletoAtual;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl LblValorSaldoAtual;
        private DevExpress.XtraEditors.SimpleButton BtnGerarBoletoAvulso;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SimpleButton BtnVendaPorProduto;
        private DevExpress.XtraEditors.SimpleButton BtnVendaDetalhada;
        private DevExpress.XtraEditors.SimpleButton BtnResumoVenda;
        private DevExpress.XtraEditors.SimpleButton BtnTotalDia;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.RadioGroup RgLocalImpressao;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit DtpDataConsulta;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.SimpleButton BtnGerarBoleto;
        private DevExpress.XtraGrid.GridControl DgcBoleto;
        private DevExpress.XtraGrid.Views.Grid.GridView DgvBoleto;
        private DevExpress.XtraGrid.Columns.GridColumn colCodigoBoleto;
        private DevExpress.XtraGrid.Columns.GridColumn colVencimentoBoleto;
        private DevExpress.XtraGrid.Columns.GridColumn colValorBoleto;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusImpressao;
        private DevExpress.XtraEditors.GroupControl gbPendentes;
        private DevExpress.XtraGrid.GridControl DgcPendentes;
        private DevExpress.XtraGrid.Views.Grid.GridView DgvPendentes;
        private DevExpress.XtraGrid.Columns.GridColumn Id;
        private DevExpress.XtraGrid.Columns.GridColumn colData;
        private DevExpress.XtraGrid.Columns.GridColumn colValorPendente;
        private DevExpress.XtraEditors.SimpleButton BtnConfirmarPendente;
        private DevExpress.XtraEditors.SimpleButton BtnDesfazerPendente;
    }
}
