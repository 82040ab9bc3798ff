namespace DalnoMex
{
    partial class FrmFechamentoOperador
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
            this.BtnConfirma = new DevExpress.XtraEditors.SimpleButton();
            this.BtnCancela = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.dgcEntrada = new DevExpress.XtraGrid.GridControl();
            this.movimentacaoBindingSource = new System.Windows.Forms.BindingSource();
            this.dgvEntrada = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCodigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dgcSaida = new DevExpress.XtraGrid.GridControl();
            this.dgvSaida = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dgcFormaPagamento = new DevExpress.XtraGrid.GridControl();
            this.dgvFormaPagamento = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCodigoFp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescricaoFp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQtdeCupons = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValorFp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalFp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblEntradasAvista = new DevExpress.XtraEditors.LabelControl();
            this.lblEntradaAprazo = new DevExpress.XtraEditors.LabelControl();
            this.lblSaidas = new DevExpress.XtraEditors.LabelControl();
            this.lblLancamentos = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalRecargas = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.dgcEntrada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.movimentacaoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEntrada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcSaida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSaida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcFormaPagamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormaPagamento)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnConfirma
            // 
            this.BtnConfirma.ImageOptions.Image = global::DalnoMex.Properties.Resources.apply_32x32;
            this.BtnConfirma.Location = new System.Drawing.Point(775, 495);
            this.BtnConfirma.Name = "BtnConfirma";
            this.BtnConfirma.Size = new System.Drawing.Size(117, 38);
            this.BtnConfirma.TabIndex = 62;
            this.BtnConfirma.Text = "&CONFIRMAR";
            this.BtnConfirma.Click += new System.EventHandler(this.BtnConfirma_Click);
            // 
            // BtnCancela
            // 
            this.BtnCancela.ImageOptions.Image = global::DalnoMex.Properties.Resources.cancel_32x32;
            this.BtnCancela.Location = new System.Drawing.Point(898, 495);
            this.BtnCancela.Name = "BtnCancela";
            this.BtnCancela.Size = new System.Drawing.Size(100, 38);
            this.BtnCancela.TabIndex = 61;
            this.BtnCancela.Text = "CANC&ELAR";
            this.BtnCancela.Click += new System.EventHandler(this.BtnCancela_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.Red;
            this.labelControl1.Appearance.BackColor2 = System.Drawing.Color.Blue;
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl1.Appearance.Options.UseBackColor = true;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(504, 264);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(494, 30);
            this.labelControl1.TabIndex = 63;
            this.labelControl1.Text = "MOVIMENTO DE ENTRADA";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = System.Drawing.Color.Red;
            this.labelControl2.Appearance.BackColor2 = System.Drawing.Color.Blue;
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl2.Appearance.Options.UseBackColor = true;
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Location = new System.Drawing.Point(504, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(494, 30);
            this.labelControl2.TabIndex = 64;
            this.labelControl2.Text = "MOVIMENTO DE SAIDA";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.BackColor = System.Drawing.Color.Red;
            this.labelControl3.Appearance.BackColor2 = System.Drawing.Color.Blue;
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl3.Appearance.Options.UseBackColor = true;
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Location = new System.Drawing.Point(12, 41);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(486, 30);
            this.labelControl3.TabIndex = 65;
            this.labelControl3.Text = "TOTAIS GERAIS";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.BackColor = System.Drawing.Color.Red;
            this.labelControl4.Appearance.BackColor2 = System.Drawing.Color.Blue;
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl4.Appearance.Options.UseBackColor = true;
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.Location = new System.Drawing.Point(12, 5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(986, 30);
            this.labelControl4.TabIndex = 66;
            this.labelControl4.Text = "FECHAMENTO DE OPERADOR";
            // 
            // dgcEntrada
            // 
            this.dgcEntrada.DataSource = this.movimentacaoBindingSource;
            this.dgcEntrada.Location = new System.Drawing.Point(504, 300);
            this.dgcEntrada.MainView = this.dgvEntrada;
            this.dgcEntrada.Name = "dgcEntrada";
            this.dgcEntrada.Size = new System.Drawing.Size(494, 189);
            this.dgcEntrada.TabIndex = 67;
            this.dgcEntrada.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvEntrada});
            // 
            // movimentacaoBindingSource
            // 
            this.movimentacaoBindingSource.DataSource = typeof(Movimentacao);
            // 
            // dgvEntrada
            // 
            this.dgvEntrada.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCodigo,
            this.colDescricao,
            this.colValor});
            this.dgvEntrada.GridControl = this.dgcEntrada;
            this.dgvEntrada.Name = "dgvEntrada";
            this.dgvEntrada.OptionsBehavior.Editable = false;
            this.dgvEntrada.OptionsMenu.EnableColumnMenu = false;
            this.dgvEntrada.OptionsView.ShowGroupPanel = false;
            this.dgvEntrada.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.dgvEntrada_RowCellStyle);
            // 
            // colCodigo
            // 
            this.colCodigo.FieldName = "Codigo";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.Visible = true;
            this.colCodigo.VisibleIndex = 0;
            this.colCodigo.Width = 55;
            // 
            // colDescricao
            // 
            this.colDescricao.FieldName = "Descricao";
            this.colDescricao.Name = "colDescricao";
            this.colDescricao.Visible = true;
            this.colDescricao.VisibleIndex = 1;
            this.colDescricao.Width = 284;
            // 
            // colValor
            // 
            this.colValor.DisplayFormat.FormatString = "C";
            this.colValor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colValor.FieldName = "Valor";
            this.colValor.Name = "colValor";
            this.colValor.Visible = true;
            this.colValor.VisibleIndex = 2;
            this.colValor.Width = 137;
            // 
            // dgcSaida
            // 
            this.dgcSaida.DataSource = this.movimentacaoBindingSource;
            this.dgcSaida.Location = new System.Drawing.Point(504, 77);
            this.dgcSaida.MainView = this.dgvSaida;
            this.dgcSaida.Name = "dgcSaida";
            this.dgcSaida.Size = new System.Drawing.Size(494, 181);
            this.dgcSaida.TabIndex = 68;
            this.dgcSaida.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvSaida});
            // 
            // dgvSaida
            // 
            this.dgvSaida.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.dgvSaida.GridControl = this.dgcSaida;
            this.dgvSaida.Name = "dgvSaida";
            this.dgvSaida.OptionsBehavior.Editable = false;
            this.dgvSaida.OptionsMenu.EnableColumnMenu = false;
            this.dgvSaida.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.FieldName = "Codigo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 55;
            // 
            // gridColumn2
            // 
            this.gridColumn2.FieldName = "Descricao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 284;
            // 
            // gridColumn3
            // 
            this.gridColumn3.DisplayFormat.FormatString = "C";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "Valor";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 137;
            // 
            // dgcFormaPagamento
            // 
            this.dgcFormaPagamento.Location = new System.Drawing.Point(12, 77);
            this.dgcFormaPagamento.MainView = this.dgvFormaPagamento;
            this.dgcFormaPagamento.Name = "dgcFormaPagamento";
            this.dgcFormaPagamento.Size = new System.Drawing.Size(486, 331);
            this.dgcFormaPagamento.TabIndex = 69;
            this.dgcFormaPagamento.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvFormaPagamento});
            // 
            // dgvFormaPagamento
            // 
            this.dgvFormaPagamento.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCodigoFp,
            this.colDescricaoFp,
            this.colQtdeCupons,
            this.colValorFp,
            this.colTotalFp});
            this.dgvFormaPagamento.GridControl = this.dgcFormaPagamento;
            this.dgvFormaPagamento.Name = "dgvFormaPagamento";
            this.dgvFormaPagamento.OptionsMenu.EnableColumnMenu = false;
            this.dgvFormaPagamento.OptionsView.ShowGroupPanel = false;
            this.dgvFormaPagamento.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.dgvFormaPagamento_RowStyle);
            // 
            // colCodigoFp
            // 
            this.colCodigoFp.Caption = "CÓDIGO";
            this.colCodigoFp.FieldName = "Codigo";
            this.colCodigoFp.Name = "colCodigoFp";
            this.colCodigoFp.Visible = true;
            this.colCodigoFp.VisibleIndex = 0;
            // 
            // colDescricaoFp
            // 
            this.colDescricaoFp.Caption = "DESCRIÇÃO";
            this.colDescricaoFp.FieldName = "Formapagto";
            this.colDescricaoFp.Name = "colDescricaoFp";
            this.colDescricaoFp.Visible = true;
            this.colDescricaoFp.VisibleIndex = 1;
            // 
            // colQtdeCupons
            // 
            this.colQtdeCupons.Caption = "CUPONS";
            this.colQtdeCupons.FieldName = "Cupons";
            this.colQtdeCupons.Name = "colQtdeCupons";
            this.colQtdeCupons.Visible = true;
            this.colQtdeCupons.VisibleIndex = 2;
            // 
            // colValorFp
            // 
            this.colValorFp.Caption = "VALOR";
            this.colValorFp.FieldName = "Valor";
            this.colValorFp.Name = "colValorFp";
            this.colValorFp.Visible = true;
            this.colValorFp.VisibleIndex = 3;
            // 
            // colTotalFp
            // 
            this.colTotalFp.Caption = "TOTAL";
            this.colTotalFp.FieldName = "Total";
            this.colTotalFp.Name = "colTotalFp";
            // 
            // lblEntradasAvista
            // 
            this.lblEntradasAvista.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEntradasAvista.Appearance.Options.UseFont = true;
            this.lblEntradasAvista.Location = new System.Drawing.Point(12, 466);
            this.lblEntradasAvista.Name = "lblEntradasAvista";
            this.lblEntradasAvista.Size = new System.Drawing.Size(308, 19);
            this.lblEntradasAvista.TabIndex = 70;
            this.lblEntradasAvista.Text = "TOTAL DE ENTRADAS (À VISTA)............:";
            // 
            // lblEntradaAprazo
            // 
            this.lblEntradaAprazo.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEntradaAprazo.Appearance.Options.UseFont = true;
            this.lblEntradaAprazo.Location = new System.Drawing.Point(12, 491);
            this.lblEntradaAprazo.Name = "lblEntradaAprazo";
            this.lblEntradaAprazo.Size = new System.Drawing.Size(307, 19);
            this.lblEntradaAprazo.TabIndex = 71;
            this.lblEntradaAprazo.Text = "TOTAL DE ENTRADAS (PRAZO)..............:";
            // 
            // lblSaidas
            // 
            this.lblSaidas.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaidas.Appearance.Options.UseFont = true;
            this.lblSaidas.Location = new System.Drawing.Point(12, 441);
            this.lblSaidas.Name = "lblSaidas";
            this.lblSaidas.Size = new System.Drawing.Size(309, 19);
            this.lblSaidas.TabIndex = 72;
            this.lblSaidas.Text = "TOTAL DE SAIDAS.................................:";
            // 
            // lblLancamentos
            // 
            this.lblLancamentos.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLancamentos.Appearance.Options.UseFont = true;
            this.lblLancamentos.Location = new System.Drawing.Point(12, 416);
            this.lblLancamentos.Name = "lblLancamentos";
            this.lblLancamentos.Size = new System.Drawing.Size(311, 19);
            this.lblLancamentos.TabIndex = 73;
            this.lblLancamentos.Text = "TOTAL DE LANÇAMENTOS......................:";
            // 
            // lblTotalRecargas
            // 
            this.lblTotalRecargas.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRecargas.Appearance.Options.UseFont = true;
            this.lblTotalRecargas.Location = new System.Drawing.Point(12, 516);
            this.lblTotalRecargas.Name = "lblTotalRecargas";
            this.lblTotalRecargas.Size = new System.Drawing.Size(308, 19);
            this.lblTotalRecargas.TabIndex = 74;
            this.lblTotalRecargas.Text = "TOTAL DE RECARGAS............................:";
            // 
            // FrmFechamentoOperador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1006, 545);
            this.Controls.Add(this.lblTotalRecargas);
            this.Controls.Add(this.lblLancamentos);
            this.Controls.Add(this.lblSaidas);
            this.Controls.Add(this.lblEntradaAprazo);
            this.Controls.Add(this.lblEntradasAvista);
            this.Controls.Add(this.dgcFormaPagamento);
            this.Controls.Add(this.dgcSaida);
            this.Controls.Add(this.dgcEntrada);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.BtnConfirma);
            this.Controls.Add(this.BtnCancela);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFechamentoOperador";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FECHAMENTO DE OPERADOR";
            this.Load += new System.EventHandler(this.FrmFechamentoOperador_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgcEntrada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.movimentacaoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEntrada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcSaida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSaida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcFormaPagamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormaPagamento)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.SimpleButton BtnConfirma;
        private DevExpress.XtraEditors.SimpleButton BtnCancela;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraGrid.GridControl dgcEntrada;
        private System.Windows.Forms.BindingSource movimentacaoBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvEntrada;
        private DevExpress.XtraGrid.Columns.GridColumn colCodigo;
        private DevExpress.XtraGrid.Columns.GridColumn colDescricao;
        private DevExpress.XtraGrid.Columns.GridColumn colValor;
        private DevExpress.XtraGrid.GridControl dgcSaida;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvSaida;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.GridControl dgcFormaPagamento;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvFormaPagamento;
        private DevExpress.XtraGrid.Columns.GridColumn colCodigoFp;
        private DevExpress.XtraGrid.Columns.GridColumn colDescricaoFp;
        private DevExpress.XtraGrid.Columns.GridColumn colQtdeCupons;
        private DevExpress.XtraGrid.Columns.GridColumn colValorFp;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalFp;
        private DevExpress.XtraEditors.LabelControl lblEntradasAvista;
        private DevExpress.XtraEditors.LabelControl lblEntradaAprazo;
        private DevExpress.XtraEditors.LabelControl lblSaidas;
        private DevExpress.XtraEditors.LabelControl lblLancamentos;
        private DevExpress.XtraEditors.LabelControl lblTotalRecargas;
    }
}
