using System;
using System.Drawing;
using System.Windows.Forms;
using Soldaren.Comp.Classes.Geral;
using MaximusHelper.Db;
using Soldaren.Comp;
using SelroVia._ClassesUtil;
using SelroVia._FormsUtil;
using SelroVia._FormsCaixa.ClassesAuxiliares;
using System.Collections.Generic;
using MaximusHelper.Util;
using Soldaren.Comp.Classes.Config;
namespace SelroVia._FormsCaixa
{
    partial class FrmEntregas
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgEntregas = new System.Windows.Forms.DataGridView();
            this.Numero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Operador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NroCupom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Entregador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.St = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodPessoa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nroecf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChkSel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Endereco = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataRec_ent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataDesp_ent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Telefone_ent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bairro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Troco = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataHoraVenda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.detLabel3 = new System.Windows.Forms.Label();
            this.gbExtra = new System.Windows.Forms.GroupBox();
            this.btnLoginEntr = new System.Windows.Forms.Button();
            this.btnCancela = new System.Windows.Forms.Button();
            this.detLabel4 = new System.Windows.Forms.Label();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.txtEntregador = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnTransf = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnPesqOpDest = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.txtValorTrans = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtOpDestino = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnCancTransf = new DevComponents.DotNetBar.ButtonX();
            this.btnConfTransf = new DevComponents.DotNetBar.ButtonX();
            this.txtOpOrigem = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.detLabel5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dgFormaPagto = new System.Windows.Forms.DataGridView();
            this.DescFp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValorFp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgItens = new System.Windows.Forms.DataGridView();
            this.Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Descricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Valor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDesconto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtData = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.grpNovaEntr = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
            this.pnTotOp = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnCancTotOp = new DevComponents.DotNetBar.ButtonX();
            this.btnConfTotOp = new DevComponents.DotNetBar.ButtonX();
            this.txtTotOperador = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.buttonX4 = new DevComponents.DotNetBar.ButtonX();
            this.txtTelefone = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtContato = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtEndereco = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.dtDataIni = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblDataDesp = new System.Windows.Forms.Label();
            this.lblDataRec = new System.Windows.Forms.Label();
            this.lblEndereco = new System.Windows.Forms.Label();
            this.lblBairro = new System.Windows.Forms.Label();
            this.pnImprmir = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnFecharImp = new DevComponents.DotNetBar.ButtonX();
            this.btnImprmirCA = new DevComponents.DotNetBar.ButtonX();
            this.txtImpressao = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lblTotSel = new System.Windows.Forms.Label();
            this.bm = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.BtnAddNovo = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnRecarregarInfo = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnAcao = new DevExpress.XtraBars.BarLargeButtonItem();
            this.Pm = new DevExpress.XtraBars.PopupMenu(this.components);
            this.BtnDespachar = new DevExpress.XtraBars.BarButtonItem();
            this.BtnReceber = new DevExpress.XtraBars.BarButtonItem();
            this.BtnNegar = new DevExpress.XtraBars.BarButtonItem();
            this.BtnAgrupar = new DevExpress.XtraBars.BarButtonItem();
            this.BtnTransferir = new DevExpress.XtraBars.BarButtonItem();
            this.BtnTotalOperador = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnImprimir = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tolAprov2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tolDespache2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tolReceber2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tolNegar2 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnTransfEntregador = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgEntregas)).BeginInit();
            this.gbExtra.SuspendLayout();
            this.pnTransf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgFormaPagto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgItens)).BeginInit();
            this.grpNovaEntr.SuspendLayout();
            this.pnTotOp.SuspendLayout();
            this.pnImprmir.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pm)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgEntregas
            // 
            this.dgEntregas.AllowUserToAddRows = false;
            this.dgEntregas.BackgroundColor = System.Drawing.Color.White;
            this.dgEntregas.ColumnHeadersHeight = 29;
            this.dgEntregas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Numero,
            this.Operador,
            this.NroCupom,
            this.Data,
            this.Cliente,
            this.Entregador,
            this.Status,
            this.St,
            this.CodPessoa,
            this.Nroecf,
            this.ChkSel,
            this.Endereco,
            this.DataRec_ent,
            this.DataDesp_ent,
            this.Telefone_ent,
            this.Bairro,
            this.Total,
            this.Troco,
            this.colDataHoraVenda});
            this.dgEntregas.Location = new System.Drawing.Point(14, 158);
            this.dgEntregas.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgEntregas.Name = "dgEntregas";
            this.dgEntregas.RowHeadersWidth = 51;
            this.dgEntregas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgEntregas.Size = new System.Drawing.Size(1147, 271);
            this.dgEntregas.TabIndex = 16;
            this.dgEntregas.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgEntregas_CellFormatting);
            this.dgEntregas.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgEntregas_CellMouseUp);
            this.dgEntregas.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgEntregas_CellValueChanged_1);
            this.dgEntregas.CurrentCellChanged += new System.EventHandler(this.dgEntregas_CurrentCellChanged);
            this.dgEntregas.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgEntregas_RowPrePaint);
            // 
            // Numero
            // 
            this.Numero.DataPropertyName = "Numero_ent";
            this.Numero.HeaderText = "Numero";
            this.Numero.MinimumWidth = 6;
            this.Numero.Name = "Numero";
            this.Numero.ReadOnly = true;
            this.Numero.Width = 60;
            // 
            // Operador
            // 
            this.Operador.DataPropertyName = "CodOperador_ent";
            this.Operador.HeaderText = "Op.";
            this.Operador.MinimumWidth = 6;
            this.Operador.Name = "Operador";
            this.Operador.ReadOnly = true;
            this.Operador.Width = 50;
            // 
            // NroCupom
            // 
            this.NroCupom.DataPropertyName = "NumCupom_Ent";
            this.NroCupom.HeaderText = "Cupom";
            this.NroCupom.MinimumWidth = 6;
            this.NroCupom.Name = "NroCupom";
            this.NroCupom.ReadOnly = true;
            this.NroCupom.Width = 60;
            // 
            // Data
            // 
            this.Data.DataPropertyName = "Data_ent";
            this.Data.HeaderText = "Data";
            this.Data.MinimumWidth = 6;
            this.Data.Name = "Data";
            this.Data.ReadOnly = true;
            this.Data.Width = 80;
            // 
            // Cliente
            // 
            this.Cliente.DataPropertyName = "Nome";
            this.Cliente.HeaderText = "Cliente";
            this.Cliente.MinimumWidth = 6;
            this.Cliente.Name = "Cliente";
            this.Cliente.ReadOnly = true;
            this.Cliente.Width = 300;
            // 
            // Entregador
            // 
            this.Entregador.DataPropertyName = "Entregador_ent";
            this.Entregador.HeaderText = "Entregador";
            this.Entregador.MinimumWidth = 6;
            this.Entregador.Name = "Entregador";
            this.Entregador.ReadOnly = true;
            this.Entregador.Width = 150;
            // 
            // Status
            // 
            this.Status.HeaderText = "Status";
            this.Status.MinimumWidth = 6;
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Width = 200;
            // 
            // St
            // 
            this.St.DataPropertyName = "Status_ent";
            this.St.HeaderText = "St";
            this.St.MinimumWidth = 6;
            this.St.Name = "St";
            this.St.ReadOnly = true;
            this.St.Visible = false;
            this.St.Width = 125;
            // 
            // CodPessoa
            // 
            this.CodPessoa.DataPropertyName = "CodPessoa";
            this.CodPessoa.HeaderText = "CodPes";
            this.CodPessoa.MinimumWidth = 6;
            this.CodPessoa.Name = "CodPessoa";
            this.CodPessoa.ReadOnly = true;
            this.CodPessoa.Visible = false;
            this.CodPessoa.Width = 125;
            // 
            // Nroecf
            // 
            this.Nroecf.DataPropertyName = "NroEcf_ent";
            this.Nroecf.HeaderText = "ECF";
            this.Nroecf.MinimumWidth = 6;
            this.Nroecf.Name = "Nroecf";
            this.Nroecf.ReadOnly = true;
            this.Nroecf.Visible = false;
            this.Nroecf.Width = 125;
            // 
            // ChkSel
            // 
            this.ChkSel.HeaderText = "";
            this.ChkSel.MinimumWidth = 6;
            this.ChkSel.Name = "ChkSel";
            this.ChkSel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ChkSel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ChkSel.Width = 30;
            // 
            // Endereco
            // 
            this.Endereco.DataPropertyName = "Endereco_Ent";
            this.Endereco.HeaderText = "Endereco";
            this.Endereco.MinimumWidth = 6;
            this.Endereco.Name = "Endereco";
            this.Endereco.ReadOnly = true;
            this.Endereco.Visible = false;
            this.Endereco.Width = 125;
            // 
            // DataRec_ent
            // 
            this.DataRec_ent.DataPropertyName = "DataRec_ent";
            this.DataRec_ent.HeaderText = "Data Rec.";
            this.DataRec_ent.MinimumWidth = 6;
            this.DataRec_ent.Name = "DataRec_ent";
            this.DataRec_ent.ReadOnly = true;
            this.DataRec_ent.Visible = false;
            this.DataRec_ent.Width = 125;
            // 
            // DataDesp_ent
            // 
            this.DataDesp_ent.DataPropertyName = "DataDesp_ent";
            this.DataDesp_ent.HeaderText = "Data Desp.";
            this.DataDesp_ent.MinimumWidth = 6;
            this.DataDesp_ent.Name = "DataDesp_ent";
            this.DataDesp_ent.ReadOnly = true;
            this.DataDesp_ent.Visible = false;
            this.DataDesp_ent.Width = 125;
            // 
            // Telefone_ent
            // 
            this.Telefone_ent.DataPropertyName = "Telefone_ent";
            this.Telefone_ent.HeaderText = "Telefone";
            this.Telefone_ent.MinimumWidth = 6;
            this.Telefone_ent.Name = "Telefone_ent";
            this.Telefone_ent.ReadOnly = true;
            this.Telefone_ent.Visible = false;
            this.Telefone_ent.Width = 125;
            // 
            // Bairro
            // 
            this.Bairro.DataPropertyName = "Bairro";
            this.Bairro.HeaderText = "Bairro";
            this.Bairro.MinimumWidth = 6;
            this.Bairro.Name = "Bairro";
            this.Bairro.ReadOnly = true;
            this.Bairro.Width = 125;
            // 
            // Total
            // 
            this.Total.DataPropertyName = "Total";
            this.Total.HeaderText = "Total";
            this.Total.MinimumWidth = 6;
            this.Total.Name = "Total";
            this.Total.ReadOnly = true;
            this.Total.Visible = false;
            this.Total.Width = 125;
            // 
            // Troco
            // 
            this.Troco.DataPropertyName = "Troco";
            this.Troco.HeaderText = "Troco";
            this.Troco.MinimumWidth = 6;
            this.Troco.Name = "Troco";
            this.Troco.ReadOnly = true;
            this.Troco.Visible = false;
            this.Troco.Width = 125;
            // 
            // colDataHoraVenda
            // 
            this.colDataHoraVenda.DataPropertyName = "DataHoraVenda";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Format = "g";
            dataGridViewCellStyle1.NullValue = null;
            this.colDataHoraVenda.DefaultCellStyle = dataGridViewCellStyle1;
            this.colDataHoraVenda.HeaderText = "Data Hora (PreVenda)";
            this.colDataHoraVenda.MinimumWidth = 6;
            this.colDataHoraVenda.Name = "colDataHoraVenda";
            this.colDataHoraVenda.Width = 150;
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Items.AddRange(new object[] {
            "TODOS",
            "AGUARDANDO ENVIO",
            "EM TRANSITO",
            "FINALIZADO"});
            this.cmbStatus.Location = new System.Drawing.Point(841, 129);
            this.cmbStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(319, 24);
            this.cmbStatus.TabIndex = 7;
            this.cmbStatus.SelectedIndexChanged += new System.EventHandler(this.cmbStatus_SelectedIndexChanged);
            // 
            // detLabel3
            // 
            this.detLabel3.AutoSize = true;
            this.detLabel3.Location = new System.Drawing.Point(791, 133);
            this.detLabel3.Name = "detLabel3";
            this.detLabel3.Size = new System.Drawing.Size(47, 17);
            this.detLabel3.TabIndex = 6;
            this.detLabel3.Text = "Status";
            // 
            // gbExtra
            // 
            this.gbExtra.BackColor = System.Drawing.Color.White;
            this.gbExtra.Controls.Add(this.btnLoginEntr);
            this.gbExtra.Controls.Add(this.btnCancela);
            this.gbExtra.Controls.Add(this.detLabel4);
            this.gbExtra.Controls.Add(this.btnConfirma);
            this.gbExtra.Controls.Add(this.txtEntregador);
            this.gbExtra.Controls.Add(this.label2);
            this.gbExtra.Location = new System.Drawing.Point(357, 202);
            this.gbExtra.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbExtra.Name = "gbExtra";
            this.gbExtra.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbExtra.Size = new System.Drawing.Size(492, 183);
            this.gbExtra.TabIndex = 8;
            this.gbExtra.TabStop = false;
            this.gbExtra.Visible = false;
            // 
            // btnLoginEntr
            // 
            this.btnLoginEntr.Image = global::SelroVia.Properties.Resources.LogoutVST;
            this.btnLoginEntr.Location = new System.Drawing.Point(349, 46);
            this.btnLoginEntr.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLoginEntr.Name = "btnLoginEntr";
            this.btnLoginEntr.Size = new System.Drawing.Size(45, 42);
            this.btnLoginEntr.TabIndex = 8;
            this.btnLoginEntr.UseVisualStyleBackColor = true;
            this.btnLoginEntr.Click += new System.EventHandler(this.btnLoginEntr_Click);
            // 
            // btnCancela
            // 
            this.btnCancela.Image = global::SelroVia.Properties.Resources.Error;
            this.btnCancela.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancela.Location = new System.Drawing.Point(349, 122);
            this.btnCancela.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancela.Name = "btnCancela";
            this.btnCancela.Size = new System.Drawing.Size(136, 43);
            this.btnCancela.TabIndex = 6;
            this.btnCancela.Text = "Cancela";
            this.btnCancela.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancela.Click += new System.EventHandler(this.btnCancela_Click);
            // 
            // detLabel4
            // 
            this.detLabel4.BackColor = System.Drawing.SystemColors.Highlight;
            this.detLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.detLabel4.ForeColor = System.Drawing.Color.White;
            this.detLabel4.Location = new System.Drawing.Point(-3, 0);
            this.detLabel4.Name = "detLabel4";
            this.detLabel4.Size = new System.Drawing.Size(496, 33);
            this.detLabel4.TabIndex = 5;
            this.detLabel4.Text = "Dados";
            this.detLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnConfirma
            // 
            this.btnConfirma.Image = global::SelroVia.Properties.Resources.confirmar32_32;
            this.btnConfirma.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirma.Location = new System.Drawing.Point(233, 122);
            this.btnConfirma.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(108, 43);
            this.btnConfirma.TabIndex = 5;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // txtEntregador
            // 
            this.txtEntregador.Enabled = false;
            this.txtEntregador.Location = new System.Drawing.Point(110, 55);
            this.txtEntregador.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtEntregador.Name = "txtEntregador";
            this.txtEntregador.Size = new System.Drawing.Size(231, 23);
            this.txtEntregador.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 17);
            this.label2.TabIndex = 5;
            this.label2.Text = "Entregador";
            // 
            // pnTransf
            // 
            this.pnTransf.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnTransf.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnTransf.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnTransf.Controls.Add(this.btnPesqOpDest);
            this.pnTransf.Controls.Add(this.panelEx1);
            this.pnTransf.Controls.Add(this.txtValorTrans);
            this.pnTransf.Controls.Add(this.label14);
            this.pnTransf.Controls.Add(this.txtOpDestino);
            this.pnTransf.Controls.Add(this.label13);
            this.pnTransf.Controls.Add(this.btnCancTransf);
            this.pnTransf.Controls.Add(this.btnConfTransf);
            this.pnTransf.Controls.Add(this.txtOpOrigem);
            this.pnTransf.Controls.Add(this.label12);
            this.pnTransf.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnTransf.Location = new System.Drawing.Point(364, 186);
            this.pnTransf.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnTransf.Name = "pnTransf";
            this.pnTransf.Size = new System.Drawing.Size(451, 274);
            // 
            // 
            // 
            this.pnTransf.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnTransf.Style.BackColorGradientAngle = 90;
            this.pnTransf.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnTransf.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnTransf.Style.BorderBottomWidth = 1;
            this.pnTransf.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnTransf.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnTransf.Style.BorderLeftWidth = 1;
            this.pnTransf.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnTransf.Style.BorderRightWidth = 1;
            this.pnTransf.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnTransf.Style.BorderTopWidth = 1;
            this.pnTransf.Style.CornerDiameter = 4;
            this.pnTransf.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnTransf.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.pnTransf.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnTransf.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.pnTransf.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.pnTransf.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnTransf.TabIndex = 385;
            this.pnTransf.Visible = false;
            // 
            // btnPesqOpDest
            // 
            this.btnPesqOpDest.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPesqOpDest.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPesqOpDest.ImageFixedSize = new System.Drawing.Size(32, 32);
            this.btnPesqOpDest.Location = new System.Drawing.Point(366, 81);
            this.btnPesqOpDest.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPesqOpDest.Name = "btnPesqOpDest";
            this.btnPesqOpDest.Size = new System.Drawing.Size(27, 27);
            this.btnPesqOpDest.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPesqOpDest.TabIndex = 390;
            this.btnPesqOpDest.Text = "...";
            this.btnPesqOpDest.Click += new System.EventHandler(this.btnPesqOpDest_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(445, 30);
            // 
            // 
            // 
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 389;
            this.panelEx1.Text = "Transferência de Entregas";
            // 
            // txtValorTrans
            // 
            this.txtValorTrans.BackColor = System.Drawing.Color.Red;
            this.txtValorTrans.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtValorTrans.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValorTrans.ForeColor = System.Drawing.Color.White;
            this.txtValorTrans.Location = new System.Drawing.Point(138, 134);
            this.txtValorTrans.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtValorTrans.Name = "txtValorTrans";
            this.txtValorTrans.ReadOnly = true;
            this.txtValorTrans.Size = new System.Drawing.Size(135, 30);
            this.txtValorTrans.TabIndex = 388;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(7, 134);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(124, 75);
            this.label14.TabIndex = 387;
            this.label14.Text = "Valor em dinheiro a ser transferido (Troco)";
            // 
            // txtOpDestino
            // 
            this.txtOpDestino.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOpDestino.Location = new System.Drawing.Point(138, 82);
            this.txtOpDestino.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOpDestino.Name = "txtOpDestino";
            this.txtOpDestino.ReadOnly = true;
            this.txtOpDestino.Size = new System.Drawing.Size(221, 23);
            this.txtOpDestino.TabIndex = 385;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(7, 86);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(127, 23);
            this.label13.TabIndex = 386;
            this.label13.Text = "Operador Destino";
            // 
            // btnCancTransf
            // 
            this.btnCancTransf.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancTransf.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancTransf.Image = global::SelroVia.Properties.Resources.Error;
            this.btnCancTransf.ImageFixedSize = new System.Drawing.Size(32, 32);
            this.btnCancTransf.Location = new System.Drawing.Point(274, 206);
            this.btnCancTransf.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancTransf.Name = "btnCancTransf";
            this.btnCancTransf.Size = new System.Drawing.Size(140, 58);
            this.btnCancTransf.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancTransf.TabIndex = 21;
            this.btnCancTransf.Text = "Cancelar";
            this.btnCancTransf.Tooltip = "Cancelar";
            this.btnCancTransf.Click += new System.EventHandler(this.btnCancTransf_Click);
            // 
            // btnConfTransf
            // 
            this.btnConfTransf.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConfTransf.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnConfTransf.Image = global::SelroVia.Properties.Resources.Confirm;
            this.btnConfTransf.ImageFixedSize = new System.Drawing.Size(32, 32);
            this.btnConfTransf.Location = new System.Drawing.Point(128, 206);
            this.btnConfTransf.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnConfTransf.Name = "btnConfTransf";
            this.btnConfTransf.Size = new System.Drawing.Size(140, 58);
            this.btnConfTransf.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnConfTransf.TabIndex = 20;
            this.btnConfTransf.Text = "Confirmar";
            this.btnConfTransf.Tooltip = "Confirmar";
            this.btnConfTransf.Click += new System.EventHandler(this.btnConfTransf_Click);
            // 
            // txtOpOrigem
            // 
            this.txtOpOrigem.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOpOrigem.Location = new System.Drawing.Point(138, 39);
            this.txtOpOrigem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOpOrigem.Name = "txtOpOrigem";
            this.txtOpOrigem.ReadOnly = true;
            this.txtOpOrigem.Size = new System.Drawing.Size(221, 23);
            this.txtOpOrigem.TabIndex = 14;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(7, 43);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(124, 23);
            this.label12.TabIndex = 384;
            this.label12.Text = "Operador Origem";
            // 
            // detLabel5
            // 
            this.detLabel5.BackColor = System.Drawing.SystemColors.Highlight;
            this.detLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.detLabel5.ForeColor = System.Drawing.Color.White;
            this.detLabel5.Location = new System.Drawing.Point(14, 84);
            this.detLabel5.Name = "detLabel5";
            this.detLabel5.Size = new System.Drawing.Size(1147, 33);
            this.detLabel5.TabIndex = 5;
            this.detLabel5.Text = "Controle de Entregas";
            this.detLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.SystemColors.Highlight;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(1, 535);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(393, 33);
            this.label7.TabIndex = 17;
            this.label7.Text = "Forma Pagto";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.SystemColors.Highlight;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(401, 535);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(769, 33);
            this.label8.TabIndex = 18;
            this.label8.Text = "Itens";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgFormaPagto
            // 
            this.dgFormaPagto.AllowUserToAddRows = false;
            this.dgFormaPagto.BackgroundColor = System.Drawing.Color.White;
            this.dgFormaPagto.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgFormaPagto.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DescFp,
            this.ValorFp});
            this.dgFormaPagto.Location = new System.Drawing.Point(3, 572);
            this.dgFormaPagto.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgFormaPagto.Name = "dgFormaPagto";
            this.dgFormaPagto.RowHeadersWidth = 51;
            this.dgFormaPagto.Size = new System.Drawing.Size(391, 178);
            this.dgFormaPagto.TabIndex = 19;
            // 
            // DescFp
            // 
            this.DescFp.DataPropertyName = "Descricao_fp";
            this.DescFp.HeaderText = "Descrição";
            this.DescFp.MinimumWidth = 6;
            this.DescFp.Name = "DescFp";
            this.DescFp.ReadOnly = true;
            this.DescFp.Width = 150;
            // 
            // ValorFp
            // 
            this.ValorFp.DataPropertyName = "Valor_Cfp";
            this.ValorFp.HeaderText = "Valor";
            this.ValorFp.MinimumWidth = 6;
            this.ValorFp.Name = "ValorFp";
            this.ValorFp.ReadOnly = true;
            this.ValorFp.Width = 125;
            // 
            // dgItens
            // 
            this.dgItens.AllowUserToAddRows = false;
            this.dgItens.BackgroundColor = System.Drawing.Color.White;
            this.dgItens.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgItens.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Codigo,
            this.Descricao,
            this.Quantidade,
            this.Valor,
            this.colDesconto,
            this.colValor});
            this.dgItens.Location = new System.Drawing.Point(401, 572);
            this.dgItens.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgItens.Name = "dgItens";
            this.dgItens.RowHeadersWidth = 51;
            this.dgItens.Size = new System.Drawing.Size(771, 177);
            this.dgItens.TabIndex = 20;
            // 
            // Codigo
            // 
            this.Codigo.DataPropertyName = "CodProduto_cf";
            this.Codigo.HeaderText = "Código";
            this.Codigo.MinimumWidth = 6;
            this.Codigo.Name = "Codigo";
            this.Codigo.ReadOnly = true;
            this.Codigo.Width = 60;
            // 
            // Descricao
            // 
            this.Descricao.DataPropertyName = "Descricao_prod";
            this.Descricao.HeaderText = "Descrição";
            this.Descricao.MinimumWidth = 6;
            this.Descricao.Name = "Descricao";
            this.Descricao.ReadOnly = true;
            this.Descricao.Width = 260;
            // 
            // Quantidade
            // 
            this.Quantidade.DataPropertyName = "Quantidade_cf";
            this.Quantidade.HeaderText = "Quantidade";
            this.Quantidade.MinimumWidth = 6;
            this.Quantidade.Name = "Quantidade";
            this.Quantidade.ReadOnly = true;
            this.Quantidade.Width = 60;
            // 
            // Valor
            // 
            this.Valor.DataPropertyName = "PrecoUnitario_cf";
            this.Valor.HeaderText = "Preço Unitário";
            this.Valor.MinimumWidth = 6;
            this.Valor.Name = "Valor";
            this.Valor.ReadOnly = true;
            this.Valor.Width = 80;
            // 
            // colDesconto
            // 
            this.colDesconto.DataPropertyName = "Desconto_cf";
            this.colDesconto.HeaderText = "Desconto";
            this.colDesconto.MinimumWidth = 6;
            this.colDesconto.Name = "colDesconto";
            this.colDesconto.ReadOnly = true;
            this.colDesconto.Width = 80;
            // 
            // colValor
            // 
            this.colValor.DataPropertyName = "PrecoTotal_Cf";
            this.colValor.HeaderText = "Preço Total";
            this.colValor.MinimumWidth = 6;
            this.colValor.Name = "colValor";
            this.colValor.ReadOnly = true;
            this.colValor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colValor.Width = 80;
            // 
            // dtData
            // 
            this.dtData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtData.Location = new System.Drawing.Point(276, 126);
            this.dtData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtData.Name = "dtData";
            this.dtData.Size = new System.Drawing.Size(168, 23);
            this.dtData.TabIndex = 21;
            this.dtData.ValueChanged += new System.EventHandler(this.dtData_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 129);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 17);
            this.label1.TabIndex = 22;
            this.label1.Text = "Periodo";
            // 
            // grpNovaEntr
            // 
            this.grpNovaEntr.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpNovaEntr.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.grpNovaEntr.Controls.Add(this.buttonX3);
            this.grpNovaEntr.Controls.Add(this.buttonX4);
            this.grpNovaEntr.Controls.Add(this.txtTelefone);
            this.grpNovaEntr.Controls.Add(this.label34);
            this.grpNovaEntr.Controls.Add(this.txtContato);
            this.grpNovaEntr.Controls.Add(this.label35);
            this.grpNovaEntr.Controls.Add(this.txtEndereco);
            this.grpNovaEntr.Controls.Add(this.label36);
            this.grpNovaEntr.DisabledBackColor = System.Drawing.Color.Empty;
            this.grpNovaEntr.Location = new System.Drawing.Point(237, 202);
            this.grpNovaEntr.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpNovaEntr.Name = "grpNovaEntr";
            this.grpNovaEntr.Size = new System.Drawing.Size(723, 258);
            // 
            // 
            // 
            this.grpNovaEntr.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpNovaEntr.Style.BackColorGradientAngle = 90;
            this.grpNovaEntr.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpNovaEntr.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpNovaEntr.Style.BorderBottomWidth = 1;
            this.grpNovaEntr.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpNovaEntr.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpNovaEntr.Style.BorderLeftWidth = 1;
            this.grpNovaEntr.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpNovaEntr.Style.BorderRightWidth = 1;
            this.grpNovaEntr.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpNovaEntr.Style.BorderTopWidth = 1;
            this.grpNovaEntr.Style.CornerDiameter = 4;
            this.grpNovaEntr.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpNovaEntr.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpNovaEntr.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpNovaEntr.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpNovaEntr.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpNovaEntr.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpNovaEntr.TabIndex = 44;
            this.grpNovaEntr.Visible = false;
            // 
            // buttonX3
            // 
            this.buttonX3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX3.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX3.Image = global::SelroVia.Properties.Resources.Error;
            this.buttonX3.ImageFixedSize = new System.Drawing.Size(32, 32);
            this.buttonX3.Location = new System.Drawing.Point(555, 169);
            this.buttonX3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.Size = new System.Drawing.Size(140, 58);
            this.buttonX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX3.TabIndex = 21;
            this.buttonX3.Text = "Cancelar";
            this.buttonX3.Tooltip = "Cancelar";
            this.buttonX3.Click += new System.EventHandler(this.buttonX3_Click);
            // 
            // pnTotOp
            // 
            this.pnTotOp.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnTotOp.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnTotOp.Controls.Add(this.btnCancTotOp);
            this.pnTotOp.Controls.Add(this.btnConfTotOp);
            this.pnTotOp.Controls.Add(this.txtTotOperador);
            this.pnTotOp.Controls.Add(this.label11);
            this.pnTotOp.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnTotOp.Location = new System.Drawing.Point(275, 310);
            this.pnTotOp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnTotOp.Name = "pnTotOp";
            this.pnTotOp.Size = new System.Drawing.Size(451, 143);
            // 
            // 
            // 
            this.pnTotOp.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnTotOp.Style.BackColorGradientAngle = 90;
            this.pnTotOp.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnTotOp.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnTotOp.Style.BorderBottomWidth = 1;
            this.pnTotOp.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnTotOp.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnTotOp.Style.BorderLeftWidth = 1;
            this.pnTotOp.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnTotOp.Style.BorderRightWidth = 1;
            this.pnTotOp.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnTotOp.Style.BorderTopWidth = 1;
            this.pnTotOp.Style.CornerDiameter = 4;
            this.pnTotOp.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnTotOp.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.pnTotOp.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnTotOp.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.pnTotOp.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.pnTotOp.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnTotOp.TabIndex = 54;
            this.pnTotOp.Visible = false;
            // 
            // btnCancTotOp
            // 
            this.btnCancTotOp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancTotOp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancTotOp.Image = global::SelroVia.Properties.Resources.Error;
            this.btnCancTotOp.ImageFixedSize = new System.Drawing.Size(32, 32);
            this.btnCancTotOp.Location = new System.Drawing.Point(274, 49);
            this.btnCancTotOp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancTotOp.Name = "btnCancTotOp";
            this.btnCancTotOp.Size = new System.Drawing.Size(140, 58);
            this.btnCancTotOp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancTotOp.TabIndex = 21;
            this.btnCancTotOp.Text = "Cancelar";
            this.btnCancTotOp.Tooltip = "Cancelar";
            this.btnCancTotOp.Click += new System.EventHandler(this.btnCancTotOp_Click);
            // 
            // btnConfTotOp
            // 
            this.btnConfTotOp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConfTotOp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnConfTotOp.Image = global::SelroVia.Properties.Resources.Confirm;
            this.btnConfTotOp.ImageFixedSize = new System.Drawing.Size(32, 32);
            this.btnConfTotOp.Location = new System.Drawing.Point(129, 49);
            this.btnConfTotOp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnConfTotOp.Name = "btnConfTotOp";
            this.btnConfTotOp.Size = new System.Drawing.Size(140, 58);
            this.btnConfTotOp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnConfTotOp.TabIndex = 20;
            this.btnConfTotOp.Text = "Confirmar";
            this.btnConfTotOp.Tooltip = "Confirmar";
            this.btnConfTotOp.Click += new System.EventHandler(this.btnConfTotOp_Click);
            // 
            // txtTotOperador
            // 
            this.txtTotOperador.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTotOperador.Location = new System.Drawing.Point(89, 17);
            this.txtTotOperador.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTotOperador.Name = "txtTotOperador";
            this.txtTotOperador.Size = new System.Drawing.Size(257, 23);
            this.txtTotOperador.TabIndex = 14;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(10, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 23);
            this.label11.TabIndex = 384;
            this.label11.Text = "Operador";
            // 
            // buttonX4
            // 
            this.buttonX4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX4.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX4.Image = global::SelroVia.Properties.Resources.Confirm;
            this.buttonX4.ImageFixedSize = new System.Drawing.Size(32, 32);
            this.buttonX4.Location = new System.Drawing.Point(411, 169);
            this.buttonX4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonX4.Name = "buttonX4";
            this.buttonX4.Size = new System.Drawing.Size(140, 58);
            this.buttonX4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX4.TabIndex = 20;
            this.buttonX4.Text = "Confirmar";
            this.buttonX4.Tooltip = "Confirmar";
            this.buttonX4.Click += new System.EventHandler(this.buttonX4_Click);
            // 
            // txtTelefone
            // 
            this.txtTelefone.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTelefone.Location = new System.Drawing.Point(490, 17);
            this.txtTelefone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTelefone.Name = "txtTelefone";
            this.txtTelefone.Size = new System.Drawing.Size(205, 23);
            this.txtTelefone.TabIndex = 15;
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.Transparent;
            this.label34.Location = new System.Drawing.Point(433, 21);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(57, 18);
            this.label34.TabIndex = 386;
            this.label34.Text = "Telefone";
            // 
            // txtContato
            // 
            this.txtContato.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtContato.Location = new System.Drawing.Point(59, 17);
            this.txtContato.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtContato.Name = "txtContato";
            this.txtContato.Size = new System.Drawing.Size(352, 23);
            this.txtContato.TabIndex = 14;
            // 
            // label35
            // 
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.Location = new System.Drawing.Point(10, 21);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(54, 20);
            this.label35.TabIndex = 384;
            this.label35.Text = "Contato";
            // 
            // txtEndereco
            // 
            this.txtEndereco.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEndereco.Location = new System.Drawing.Point(14, 79);
            this.txtEndereco.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtEndereco.Multiline = true;
            this.txtEndereco.Name = "txtEndereco";
            this.txtEndereco.Size = new System.Drawing.Size(681, 78);
            this.txtEndereco.TabIndex = 16;
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.Location = new System.Drawing.Point(10, 59);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(101, 17);
            this.label36.TabIndex = 382;
            this.label36.Text = "Endereço Entrega";
            // 
            // dtDataIni
            // 
            this.dtDataIni.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDataIni.Location = new System.Drawing.Point(71, 126);
            this.dtDataIni.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtDataIni.Name = "dtDataIni";
            this.dtDataIni.Size = new System.Drawing.Size(168, 23);
            this.dtDataIni.TabIndex = 21;
            this.dtDataIni.ValueChanged += new System.EventHandler(this.dtData_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(244, 129);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 17);
            this.label3.TabIndex = 45;
            this.label3.Text = "ate";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 469);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 17);
            this.label4.TabIndex = 46;
            this.label4.Text = "Data Despache";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 502);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(121, 17);
            this.label5.TabIndex = 47;
            this.label5.Text = "Data Recebimento";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(329, 469);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 17);
            this.label6.TabIndex = 48;
            this.label6.Text = "Endereço";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(329, 502);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(43, 17);
            this.label9.TabIndex = 49;
            this.label9.Text = "Bairro";
            // 
            // lblDataDesp
            // 
            this.lblDataDesp.AutoSize = true;
            this.lblDataDesp.Location = new System.Drawing.Point(128, 469);
            this.lblDataDesp.Name = "lblDataDesp";
            this.lblDataDesp.Size = new System.Drawing.Size(0, 17);
            this.lblDataDesp.TabIndex = 50;
            // 
            // lblDataRec
            // 
            this.lblDataRec.AutoSize = true;
            this.lblDataRec.Location = new System.Drawing.Point(128, 502);
            this.lblDataRec.Name = "lblDataRec";
            this.lblDataRec.Size = new System.Drawing.Size(0, 17);
            this.lblDataRec.TabIndex = 51;
            // 
            // lblEndereco
            // 
            this.lblEndereco.AutoSize = true;
            this.lblEndereco.Location = new System.Drawing.Point(398, 469);
            this.lblEndereco.Name = "lblEndereco";
            this.lblEndereco.Size = new System.Drawing.Size(0, 17);
            this.lblEndereco.TabIndex = 52;
            // 
            // lblBairro
            // 
            this.lblBairro.AutoSize = true;
            this.lblBairro.Location = new System.Drawing.Point(398, 502);
            this.lblBairro.Name = "lblBairro";
            this.lblBairro.Size = new System.Drawing.Size(0, 17);
            this.lblBairro.TabIndex = 53;
            // 
            // pnImprmir
            // 
            this.pnImprmir.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnImprmir.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnImprmir.Controls.Add(this.btnFecharImp);
            this.pnImprmir.Controls.Add(this.btnImprmirCA);
            this.pnImprmir.Controls.Add(this.txtImpressao);
            this.pnImprmir.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnImprmir.Location = new System.Drawing.Point(677, 15);
            this.pnImprmir.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnImprmir.Name = "pnImprmir";
            this.pnImprmir.Size = new System.Drawing.Size(451, 494);
            // 
            // 
            // 
            this.pnImprmir.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnImprmir.Style.BackColorGradientAngle = 90;
            this.pnImprmir.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnImprmir.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnImprmir.Style.BorderBottomWidth = 1;
            this.pnImprmir.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnImprmir.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnImprmir.Style.BorderLeftWidth = 1;
            this.pnImprmir.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnImprmir.Style.BorderRightWidth = 1;
            this.pnImprmir.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnImprmir.Style.BorderTopWidth = 1;
            this.pnImprmir.Style.CornerDiameter = 4;
            this.pnImprmir.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnImprmir.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.pnImprmir.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnImprmir.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.pnImprmir.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.pnImprmir.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnImprmir.TabIndex = 385;
            this.pnImprmir.Visible = false;
            // 
            // btnFecharImp
            // 
            this.btnFecharImp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFecharImp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFecharImp.Image = global::SelroVia.Properties.Resources.Error;
            this.btnFecharImp.ImageFixedSize = new System.Drawing.Size(32, 32);
            this.btnFecharImp.Location = new System.Drawing.Point(301, 425);
            this.btnFecharImp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnFecharImp.Name = "btnFecharImp";
            this.btnFecharImp.Size = new System.Drawing.Size(140, 58);
            this.btnFecharImp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFecharImp.TabIndex = 21;
            this.btnFecharImp.Text = "Fechar";
            this.btnFecharImp.Tooltip = "Fechar";
            this.btnFecharImp.Click += new System.EventHandler(this.btnFecharImp_Click);
            // 
            // btnImprmirCA
            // 
            this.btnImprmirCA.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnImprmirCA.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnImprmirCA.Image = global::SelroVia.Properties.Resources.Imprimir32_32;
            this.btnImprmirCA.ImageFixedSize = new System.Drawing.Size(32, 32);
            this.btnImprmirCA.Location = new System.Drawing.Point(154, 425);
            this.btnImprmirCA.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnImprmirCA.Name = "btnImprmirCA";
            this.btnImprmirCA.Size = new System.Drawing.Size(140, 58);
            this.btnImprmirCA.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnImprmirCA.TabIndex = 20;
            this.btnImprmirCA.Text = "Imprimir";
            this.btnImprmirCA.Tooltip = "Confirmar";
            this.btnImprmirCA.Click += new System.EventHandler(this.btnImprmirCA_Click);
            // 
            // txtImpressao
            // 
            this.txtImpressao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtImpressao.Location = new System.Drawing.Point(3, 2);
            this.txtImpressao.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtImpressao.Multiline = true;
            this.txtImpressao.Name = "txtImpressao";
            this.txtImpressao.Size = new System.Drawing.Size(437, 414);
            this.txtImpressao.TabIndex = 14;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(863, 502);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(114, 17);
            this.label10.TabIndex = 386;
            this.label10.Text = "Total Selecionado";
            // 
            // lblTotSel
            // 
            this.lblTotSel.AutoSize = true;
            this.lblTotSel.Location = new System.Drawing.Point(969, 502);
            this.lblTotSel.Name = "lblTotSel";
            this.lblTotSel.Size = new System.Drawing.Size(16, 17);
            this.lblTotSel.TabIndex = 387;
            this.lblTotSel.Text = "0";
            // 
            // bm
            // 
            this.bm.AllowCustomization = false;
            this.bm.AllowQuickCustomization = false;
            this.bm.AllowShowToolbarsPopup = false;
            this.bm.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.bm.CloseButtonAffectAllTabs = false;
            this.bm.DockControls.Add(this.barDockControlTop);
            this.bm.DockControls.Add(this.barDockControlBottom);
            this.bm.DockControls.Add(this.barDockControlLeft);
            this.bm.DockControls.Add(this.barDockControlRight);
            this.bm.Form = this;
            this.bm.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barStaticItem1,
            this.BtnAddNovo,
            this.BtnRecarregarInfo,
            this.BtnAcao,
            this.BtnDespachar,
            this.BtnReceber,
            this.BtnNegar,
            this.BtnAgrupar,
            this.BtnTransferir,
            this.BtnTotalOperador,
            this.BtnImprimir,
            this.btnTransfEntregador});
            this.bm.MaxItemId = 19;
            this.bm.OptionsLayout.AllowAddNewItems = false;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BtnAddNovo, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BtnRecarregarInfo, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnAcao),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BtnTotalOperador, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BtnImprimir, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.AutoPopupMode = DevExpress.XtraBars.BarAutoPopupMode.Standalone;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.DrawSizeGrip = true;
            this.bar1.Text = "Tools";
            // 
            // BtnAddNovo
            // 
            this.BtnAddNovo.Caption = "ADICIONAR (F2)";
            this.BtnAddNovo.Id = 8;
            this.BtnAddNovo.ImageOptions.Image = global::SelroVia.Properties.Resources.add_16x16;
            this.BtnAddNovo.ImageOptions.LargeImage = global::SelroVia.Properties.Resources.add_32x32;
            this.BtnAddNovo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F2));
            this.BtnAddNovo.Name = "BtnAddNovo";
            this.BtnAddNovo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnAddNovo_ItemClick);
            // 
            // BtnRecarregarInfo
            // 
            this.BtnRecarregarInfo.Caption = "ATUALIZAR (F5)";
            this.BtnRecarregarInfo.Id = 9;
            this.BtnRecarregarInfo.ImageOptions.Image = global::SelroVia.Properties.Resources.convert_16x16;
            this.BtnRecarregarInfo.ImageOptions.LargeImage = global::SelroVia.Properties.Resources.convert_32x32;
            this.BtnRecarregarInfo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F5));
            this.BtnRecarregarInfo.Name = "BtnRecarregarInfo";
            this.BtnRecarregarInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnRecarregarInfo_ItemClick);
            // 
            // BtnAcao
            // 
            this.BtnAcao.ActAsDropDown = true;
            this.BtnAcao.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.BtnAcao.Caption = "AÇÕES (F6)";
            this.BtnAcao.DropDownControl = this.Pm;
            this.BtnAcao.Id = 10;
            this.BtnAcao.ImageOptions.Image = global::SelroVia.Properties.Resources.movepivottable_16x16;
            this.BtnAcao.ImageOptions.LargeImage = global::SelroVia.Properties.Resources.movepivottable_32x32;
            this.BtnAcao.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F6));
            this.BtnAcao.Name = "BtnAcao";
            this.BtnAcao.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnAcao_ItemClick);
            // 
            // Pm
            // 
            this.Pm.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BtnDespachar, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BtnReceber, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BtnNegar, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BtnAgrupar, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BtnTransferir, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTransfEntregador)});
            this.Pm.Manager = this.bm;
            this.Pm.Name = "Pm";
            // 
            // BtnDespachar
            // 
            this.BtnDespachar.Caption = "DESPACHAR";
            this.BtnDespachar.Id = 11;
            this.BtnDespachar.Name = "BtnDespachar";
            this.BtnDespachar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnDespachar_ItemClick);
            // 
            // BtnReceber
            // 
            this.BtnReceber.Caption = "RECEBER";
            this.BtnReceber.Id = 12;
            this.BtnReceber.Name = "BtnReceber";
            this.BtnReceber.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnReceber_ItemClick);
            // 
            // BtnNegar
            // 
            this.BtnNegar.Caption = "NEGAR";
            this.BtnNegar.Id = 13;
            this.BtnNegar.Name = "BtnNegar";
            this.BtnNegar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnNegar_ItemClick);
            // 
            // BtnAgrupar
            // 
            this.BtnAgrupar.Caption = "AGRUPAR";
            this.BtnAgrupar.Id = 14;
            this.BtnAgrupar.Name = "BtnAgrupar";
            this.BtnAgrupar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnAgrupar_ItemClick);
            // 
            // BtnTransferir
            // 
            this.BtnTransferir.Caption = "TRANSFERIR";
            this.BtnTransferir.Id = 15;
            this.BtnTransferir.Name = "BtnTransferir";
            this.BtnTransferir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnTransferir_ItemClick);
            // 
            // BtnTotalOperador
            // 
            this.BtnTotalOperador.Caption = "TOTAL OPERADOR (F7)";
            this.BtnTotalOperador.Id = 16;
            this.BtnTotalOperador.ImageOptions.Image = global::SelroVia.Properties.Resources.formatnumbercurrency_16x16;
            this.BtnTotalOperador.ImageOptions.LargeImage = global::SelroVia.Properties.Resources.formatnumbercurrency_32x32;
            this.BtnTotalOperador.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F7));
            this.BtnTotalOperador.Name = "BtnTotalOperador";
            this.BtnTotalOperador.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnTotalOperador_ItemClick);
            // 
            // BtnImprimir
            // 
            this.BtnImprimir.Caption = "IMPRIMIR (CTRL+P)";
            this.BtnImprimir.Id = 17;
            this.BtnImprimir.ImageOptions.Image = global::SelroVia.Properties.Resources.printer_16x16;
            this.BtnImprimir.ImageOptions.LargeImage = global::SelroVia.Properties.Resources.printer_32x32;
            this.BtnImprimir.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control));
            this.BtnImprimir.Name = "BtnImprimir";
            this.BtnImprimir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnImprimir_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.bm;
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlTop.Size = new System.Drawing.Size(1175, 80);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 758);
            this.barDockControlBottom.Manager = this.bm;
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlBottom.Size = new System.Drawing.Size(1175, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 80);
            this.barDockControlLeft.Manager = this.bm;
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 678);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1175, 80);
            this.barDockControlRight.Manager = this.bm;
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 678);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "barStaticItem1";
            this.barStaticItem1.Id = 3;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tolAprov2,
            this.tolDespache2,
            this.tolReceber2,
            this.tolNegar2});
            this.contextMenuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(157, 124);
            // 
            // tolAprov2
            // 
            this.tolAprov2.Image = global::SelroVia.Properties.Resources.Confirm;
            this.tolAprov2.Name = "tolAprov2";
            this.tolAprov2.Size = new System.Drawing.Size(156, 30);
            this.tolAprov2.Text = "Aprovar";
            this.tolAprov2.ToolTipText = "Aprovar";
            // 
            // tolDespache2
            // 
            this.tolDespache2.Image = global::SelroVia.Properties.Resources.Gerar32_32;
            this.tolDespache2.Name = "tolDespache2";
            this.tolDespache2.Size = new System.Drawing.Size(156, 30);
            this.tolDespache2.Text = "Despachar";
            this.tolDespache2.ToolTipText = "Despachar";
            this.tolDespache2.Click += new System.EventHandler(this.tolDespache2_Click);
            // 
            // tolReceber2
            // 
            this.tolReceber2.Image = global::SelroVia.Properties.Resources.Pesquisa;
            this.tolReceber2.Name = "tolReceber2";
            this.tolReceber2.Size = new System.Drawing.Size(156, 30);
            this.tolReceber2.Text = "Receber";
            this.tolReceber2.ToolTipText = "Receber";
            this.tolReceber2.Click += new System.EventHandler(this.tolReceber2_Click);
            // 
            // tolNegar2
            // 
            this.tolNegar2.Image = global::SelroVia.Properties.Resources.Error;
            this.tolNegar2.Name = "tolNegar2";
            this.tolNegar2.Size = new System.Drawing.Size(156, 30);
            this.tolNegar2.Text = "Negar";
            this.tolNegar2.ToolTipText = "Negar";
            this.tolNegar2.Click += new System.EventHandler(this.tolNegar2_Click);
            // 
            // btnTransfEntregador
            // 
            this.btnTransfEntregador.Caption = "TRANSF. ENTREGADOR";
            this.btnTransfEntregador.Id = 18;
            this.btnTransfEntregador.Name = "btnTransfEntregador";
            this.btnTransfEntregador.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTransfEntregador_ItemClick);
            // 
            // FrmEntregas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1175, 758);
            this.Controls.Add(this.pnTransf);
            this.Controls.Add(this.pnTotOp);
            this.Controls.Add(this.lblTotSel);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.gbExtra);
            this.Controls.Add(this.pnImprmir);
            this.Controls.Add(this.lblBairro);
            this.Controls.Add(this.lblEndereco);
            this.Controls.Add(this.lblDataRec);
            this.Controls.Add(this.lblDataDesp);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.grpNovaEntr);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtDataIni);
            this.Controls.Add(this.dtData);
            this.Controls.Add(this.dgItens);
            this.Controls.Add(this.dgFormaPagto);
            this.Controls.Add(this.detLabel5);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbStatus);
            this.Controls.Add(this.dgEntregas);
            this.Controls.Add(this.detLabel3);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEntregas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CONTROLE DE ENTREGAS";
            this.Load += new System.EventHandler(this.FrmTransferencia_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgEntregas)).EndInit();
            this.gbExtra.ResumeLayout(false);
            this.gbExtra.PerformLayout();
            this.pnTransf.ResumeLayout(false);
            this.pnTransf.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgFormaPagto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgItens)).EndInit();
            this.grpNovaEntr.ResumeLayout(false);
            this.grpNovaEntr.PerformLayout();
            this.pnTotOp.ResumeLayout(false);
            this.pnTotOp.PerformLayout();
            this.pnImprmir.ResumeLayout(false);
            this.pnImprmir.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pm)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DataGridView dgEntregas;
        private Label detLabel3;
        private ComboBox cmbStatus;
        private GroupBox gbExtra;
        private Button btnCancela;
        private Button btnConfirma;
        private Label detLabel5;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tolAprov2;
        private ToolStripMenuItem tolDespache2;
        private ToolStripMenuItem tolReceber2;
        private ToolStripMenuItem tolNegar2;
        private Label label7;
        private Label label8;
        private DataGridView dgFormaPagto;
        private DataGridView dgItens;
        private Label detLabel4;
        private TextBox txtEntregador;
        private Label label2;
        private DateTimePicker dtData;
        private Label label1;
        private Button btnLoginEntr;
        private DevComponents.DotNetBar.Controls.GroupPanel grpNovaEntr;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        private DevComponents.DotNetBar.ButtonX buttonX4;
        private TextBox txtTelefone;
        private Label label34;
        private TextBox txtContato;
        private Label label35;
        private TextBox txtEndereco;
        private Label label36;
        private DateTimePicker dtDataIni;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label9;
        private Label lblDataDesp;
        private Label lblDataRec;
        private Label lblEndereco;
        private Label lblBairro;
        private DevComponents.DotNetBar.Controls.GroupPanel pnTotOp;
        private DevComponents.DotNetBar.ButtonX btnCancTotOp;
        private DevComponents.DotNetBar.ButtonX btnConfTotOp;
        private TextBox txtTotOperador;
        private Label label11;
        private DevComponents.DotNetBar.Controls.GroupPanel pnImprmir;
        private DevComponents.DotNetBar.ButtonX btnFecharImp;
        private DevComponents.DotNetBar.ButtonX btnImprmirCA;
        private TextBox txtImpressao;
        private Label label10;
        private Label lblTotSel;
        private DevComponents.DotNetBar.Controls.GroupPanel pnTransf;
        private DevComponents.DotNetBar.ButtonX btnPesqOpDest;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private TextBox txtValorTrans;
        private Label label14;
        private TextBox txtOpDestino;
        private Label label13;
        private DevComponents.DotNetBar.ButtonX btnCancTransf;
        private DevComponents.DotNetBar.ButtonX btnConfTransf;
        private TextBox txtOpOrigem;
        private Label label12;
        private DevExpress.XtraBars.BarManager bm;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarLargeButtonItem BtnAddNovo;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarLargeButtonItem BtnRecarregarInfo;
        private DevExpress.XtraBars.BarLargeButtonItem BtnAcao;
        private DevExpress.XtraBars.PopupMenu Pm;
        private DevExpress.XtraBars.BarButtonItem BtnDespachar;
        private DevExpress.XtraBars.BarButtonItem BtnReceber;
        private DevExpress.XtraBars.BarButtonItem BtnNegar;
        private DevExpress.XtraBars.BarButtonItem BtnAgrupar;
        private DevExpress.XtraBars.BarButtonItem BtnTransferir;
        private DevExpress.XtraBars.BarLargeButtonItem BtnTotalOperador;
        private DevExpress.XtraBars.BarLargeButtonItem BtnImprimir;

        private DataGridViewTextBoxColumn DescFp;
        private DataGridViewTextBoxColumn ValorFp;
        private DataGridViewTextBoxColumn Codigo;
        private DataGridViewTextBoxColumn Descricao;
        private DataGridViewTextBoxColumn Quantidade;
        private DataGridViewTextBoxColumn Valor;
        private DataGridViewTextBoxColumn colDesconto;
        private DataGridViewTextBoxColumn colValor;
        private int CodOperador = 0, StatusExtra = 0;
        private DataGridViewTextBoxColumn Numero;
        private DataGridViewTextBoxColumn Operador;
        private DataGridViewTextBoxColumn NroCupom;
        private DataGridViewTextBoxColumn Data;
        private DataGridViewTextBoxColumn Cliente;
        private DataGridViewTextBoxColumn Entregador;
        private DataGridViewTextBoxColumn Status;
        private DataGridViewTextBoxColumn St;
        private DataGridViewTextBoxColumn CodPessoa;
        private DataGridViewTextBoxColumn Nroecf;
        private DataGridViewCheckBoxColumn ChkSel;
        private DataGridViewTextBoxColumn Endereco;
        private DataGridViewTextBoxColumn DataRec_ent;
        private DataGridViewTextBoxColumn DataDesp_ent;
        private DataGridViewTextBoxColumn Telefone_ent;
        private DataGridViewTextBoxColumn Bairro;
        private DataGridViewTextBoxColumn Total;
        private DataGridViewTextBoxColumn Troco;
        private DataGridViewTextBoxColumn colDataHoraVenda;

        private object FrmChamou = null;
        private bool PermiteGerarMovimentoEntrega = false;
        private DevExpress.XtraBars.BarButtonItem btnTransfEntregador;
        private string novoEntregador = "";
    }
}
