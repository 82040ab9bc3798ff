namespace DalnoMex
{
    partial class FrmPreVenda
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
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.finalizarVendaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imprimirListaSepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adicionarItensToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblTotSel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.grpFinaliza = new System.Windows.Forms.GroupBox();
            this.Button2 = new System.Windows.Forms.Button();
            this.BtnConfirma = new System.Windows.Forms.Button();
            this.txtVRest = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtTotalFinal = new System.Windows.Forms.TextBox();
            this.cmbTipoFinal = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.bm = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.BtnSelecionarPrevenda = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnRecarregarGrid = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnGerenciarPBM = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnRecebimentoConvenio = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnRecargaCelular = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnControleEntrega = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnMovimentacao = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnConsultarNfce = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.gpEntrega = new System.Windows.Forms.GroupBox();
            this.btnFechar = new System.Windows.Forms.Button();
            this.txtTaxaEntr = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtTrocoEnt = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbTipoPagEntr = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtTelEntr = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtContEntr = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtEndEntr = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.DgcItens = new DevExpress.XtraGrid.GridControl();
            this.prodAutorizacaoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.DgvItens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCodigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValorSubs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValorLiq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblTotalSelecionado = new DevExpress.XtraEditors.LabelControl();
            this.dgcPrincipalPreVenda = new DevExpress.XtraGrid.GridControl();
            this.dgvPrincipalPreVenda = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNumPrevenda = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumeroAutorizacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumeroVendedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValorTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colData = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtNumCesta = new DevExpress.XtraEditors.TextEdit();
            this.lblNumCesta = new DevExpress.XtraEditors.LabelControl();
            this.contextMenuStrip1.SuspendLayout();
            this.grpFinaliza.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bm)).BeginInit();
            this.gpEntrega.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgcItens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prodAutorizacaoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvItens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcPrincipalPreVenda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrincipalPreVenda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumCesta.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.finalizarVendaToolStripMenuItem,
            this.imprimirListaSepToolStripMenuItem,
            this.adicionarItensToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(198, 114);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(197, 22);
            this.toolStripMenuItem1.Text = "Detalhar";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // finalizarVendaToolStripMenuItem
            // 
            this.finalizarVendaToolStripMenuItem.Name = "finalizarVendaToolStripMenuItem";
            this.finalizarVendaToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.finalizarVendaToolStripMenuItem.Text = "Finalizar Venda";
            this.finalizarVendaToolStripMenuItem.Click += new System.EventHandler(this.finalizarVendaToolStripMenuItem_Click);
            // 
            // imprimirListaSepToolStripMenuItem
            // 
            this.imprimirListaSepToolStripMenuItem.Name = "imprimirListaSepToolStripMenuItem";
            this.imprimirListaSepToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F11;
            this.imprimirListaSepToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.imprimirListaSepToolStripMenuItem.Text = "Imprimir Lista Sep.";
            this.imprimirListaSepToolStripMenuItem.Click += new System.EventHandler(this.imprimirListaSepToolStripMenuItem_Click);
            // 
            // adicionarItensToolStripMenuItem
            // 
            this.adicionarItensToolStripMenuItem.Name = "adicionarItensToolStripMenuItem";
            this.adicionarItensToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.adicionarItensToolStripMenuItem.Text = "Adicionar Itens";
            this.adicionarItensToolStripMenuItem.Visible = false;
            this.adicionarItensToolStripMenuItem.Click += new System.EventHandler(this.adicionarItensToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 30000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblTotSel
            // 
            this.lblTotSel.AutoSize = true;
            this.lblTotSel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotSel.Location = new System.Drawing.Point(835, 4);
            this.lblTotSel.Name = "lblTotSel";
            this.lblTotSel.Size = new System.Drawing.Size(41, 13);
            this.lblTotSel.TabIndex = 1;
            this.lblTotSel.Text = "label4";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Total Selecionado";
            // 
            // grpFinaliza
            // 
            this.grpFinaliza.BackColor = System.Drawing.Color.White;
            this.grpFinaliza.Controls.Add(this.Button2);
            this.grpFinaliza.Controls.Add(this.BtnConfirma);
            this.grpFinaliza.Controls.Add(this.txtVRest);
            this.grpFinaliza.Controls.Add(this.label29);
            this.grpFinaliza.Controls.Add(this.txtTotalFinal);
            this.grpFinaliza.Controls.Add(this.cmbTipoFinal);
            this.grpFinaliza.Controls.Add(this.label4);
            this.grpFinaliza.Location = new System.Drawing.Point(216, 120);
            this.grpFinaliza.Name = "grpFinaliza";
            this.grpFinaliza.Size = new System.Drawing.Size(490, 137);
            this.grpFinaliza.TabIndex = 34;
            this.grpFinaliza.TabStop = false;
            this.grpFinaliza.Visible = false;
            // 
            // Button2
            // 
            this.Button2.BackColor = System.Drawing.Color.White;
            this.Button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button2.Image = global::DalnoMex.Properties.Resources.cancel_32x32;
            this.Button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button2.Location = new System.Drawing.Point(371, 68);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(113, 48);
            this.Button2.TabIndex = 408;
            this.Button2.Text = "Canc&elar";
            this.Button2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button2.UseVisualStyleBackColor = false;
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            // 
            // BtnConfirma
            // 
            this.BtnConfirma.BackColor = System.Drawing.Color.White;
            this.BtnConfirma.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnConfirma.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnConfirma.Image = global::DalnoMex.Properties.Resources.apply_32x32;
            this.BtnConfirma.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnConfirma.Location = new System.Drawing.Point(238, 68);
            this.BtnConfirma.Name = "BtnConfirma";
            this.BtnConfirma.Size = new System.Drawing.Size(127, 48);
            this.BtnConfirma.TabIndex = 407;
            this.BtnConfirma.Text = "&Confirma";
            this.BtnConfirma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnConfirma.UseVisualStyleBackColor = false;
            this.BtnConfirma.Click += new System.EventHandler(this.BtnConfirma_Click);
            // 
            // txtVRest
            // 
            this.txtVRest.BackColor = System.Drawing.Color.Red;
            this.txtVRest.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtVRest.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVRest.ForeColor = System.Drawing.Color.White;
            this.txtVRest.Location = new System.Drawing.Point(374, 34);
            this.txtVRest.Name = "txtVRest";
            this.txtVRest.ReadOnly = true;
            this.txtVRest.Size = new System.Drawing.Size(91, 22);
            this.txtVRest.TabIndex = 406;
            this.txtVRest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(380, 16);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(50, 13);
            this.label29.TabIndex = 405;
            this.label29.Text = "Restante";
            // 
            // txtTotalFinal
            // 
            this.txtTotalFinal.Location = new System.Drawing.Point(50, 35);
            this.txtTotalFinal.Name = "txtTotalFinal";
            this.txtTotalFinal.Size = new System.Drawing.Size(65, 21);
            this.txtTotalFinal.TabIndex = 404;
            this.txtTotalFinal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTotalFinal_KeyPress);
            // 
            // cmbTipoFinal
            // 
            this.cmbTipoFinal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoFinal.FormattingEnabled = true;
            this.cmbTipoFinal.Location = new System.Drawing.Point(121, 34);
            this.cmbTipoFinal.Name = "cmbTipoFinal";
            this.cmbTipoFinal.Size = new System.Drawing.Size(248, 21);
            this.cmbTipoFinal.TabIndex = 402;
            this.cmbTipoFinal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTipoFinal_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 403;
            this.label4.Text = "Total";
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
            this.BtnRecarregarGrid,
            this.BtnSelecionarPrevenda,
            this.BtnGerenciarPBM,
            this.barStaticItem1,
            this.BtnRecebimentoConvenio,
            this.BtnRecargaCelular,
            this.BtnControleEntrega,
            this.BtnConsultarNfce,
            this.BtnMovimentacao});
            this.bm.MaxItemId = 10;
            this.bm.OptionsLayout.AllowAddNewItems = false;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BtnSelecionarPrevenda, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BtnRecarregarGrid, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BtnGerenciarPBM, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BtnRecebimentoConvenio, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BtnRecargaCelular, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BtnControleEntrega, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BtnMovimentacao, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BtnConsultarNfce, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.AutoPopupMode = DevExpress.XtraBars.BarAutoPopupMode.OnlyMenus;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawBorder = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.DrawSizeGrip = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // BtnSelecionarPrevenda
            // 
            this.BtnSelecionarPrevenda.Caption = "SELECIONAR (F2)";
            this.BtnSelecionarPrevenda.Id = 1;
            this.BtnSelecionarPrevenda.ImageOptions.Image = global::DalnoMex.Properties.Resources.apply_16x16;
            this.BtnSelecionarPrevenda.ImageOptions.LargeImage = global::DalnoMex.Properties.Resources.apply_32x321;
            this.BtnSelecionarPrevenda.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F2);
            this.BtnSelecionarPrevenda.Name = "BtnSelecionarPrevenda";
            this.BtnSelecionarPrevenda.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnSelecionarPrevenda_ItemClick);
            // 
            // BtnRecarregarGrid
            // 
            this.BtnRecarregarGrid.Caption = "ATUALIZAR (F5)";
            this.BtnRecarregarGrid.Id = 0;
            this.BtnRecarregarGrid.ImageOptions.Image = global::DalnoMex.Properties.Resources.convert_16x16;
            this.BtnRecarregarGrid.ImageOptions.LargeImage = global::DalnoMex.Properties.Resources.convert_32x321;
            this.BtnRecarregarGrid.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.BtnRecarregarGrid.Name = "BtnRecarregarGrid";
            this.BtnRecarregarGrid.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnRecarregarGrid_ItemClick);
            // 
            // BtnGerenciarPBM
            // 
            this.BtnGerenciarPBM.Caption = "GERENCIAR PBM (F8)";
            this.BtnGerenciarPBM.Id = 2;
            this.BtnGerenciarPBM.ImageOptions.Image = global::DalnoMex.Properties.Resources.botask_16x16;
            this.BtnGerenciarPBM.ImageOptions.LargeImage = global::DalnoMex.Properties.Resources.botask_32x32;
            this.BtnGerenciarPBM.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F8);
            this.BtnGerenciarPBM.Name = "BtnGerenciarPBM";
            this.BtnGerenciarPBM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnGerenciarPBM_ItemClick);
            // 
            // BtnRecebimentoConvenio
            // 
            this.BtnRecebimentoConvenio.Caption = "CONVENIO (F12)";
            this.BtnRecebimentoConvenio.Id = 4;
            this.BtnRecebimentoConvenio.ImageOptions.Image = global::DalnoMex.Properties.Resources.historyitem_16x16;
            this.BtnRecebimentoConvenio.ImageOptions.LargeImage = global::DalnoMex.Properties.Resources.historyitem_32x32;
            this.BtnRecebimentoConvenio.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F12);
            this.BtnRecebimentoConvenio.Name = "BtnRecebimentoConvenio";
            this.BtnRecebimentoConvenio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnRecebimentoConvenio_ItemClick);
            // 
            // BtnRecargaCelular
            // 
            this.BtnRecargaCelular.Caption = "RECARGA (F9)";
            this.BtnRecargaCelular.Id = 5;
            this.BtnRecargaCelular.ImageOptions.Image = global::DalnoMex.Properties.Resources.phone_16x16;
            this.BtnRecargaCelular.ImageOptions.LargeImage = global::DalnoMex.Properties.Resources.phone_32x32;
            this.BtnRecargaCelular.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F9);
            this.BtnRecargaCelular.Name = "BtnRecargaCelular";
            this.BtnRecargaCelular.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnRecargaCelular_ItemClick);
            // 
            // BtnControleEntrega
            // 
            this.BtnControleEntrega.Caption = "ENTREGAS (CTRL+E)";
            this.BtnControleEntrega.Id = 7;
            this.BtnControleEntrega.ImageOptions.LargeImage = global::DalnoMex.Properties.Resources.delivery;
            this.BtnControleEntrega.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control));
            this.BtnControleEntrega.Name = "BtnControleEntrega";
            this.BtnControleEntrega.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnControleEntrega_ItemClick);
            // 
            // BtnMovimentacao
            // 
            this.BtnMovimentacao.Caption = "MOV (CTRL+M)";
            this.BtnMovimentacao.Id = 9;
            this.BtnMovimentacao.ImageOptions.Image = global::DalnoMex.Properties.Resources.bosale_16x16;
            this.BtnMovimentacao.ImageOptions.LargeImage = global::DalnoMex.Properties.Resources.bosale_32x32;
            this.BtnMovimentacao.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control));
            this.BtnMovimentacao.Name = "BtnMovimentacao";
            toolTipItem1.Text = "MOVIMENTAÇÕES";
            superToolTip1.Items.Add(toolTipItem1);
            this.BtnMovimentacao.SuperTip = superToolTip1;
            this.BtnMovimentacao.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnMovimentacao_ItemClick);
            // 
            // BtnConsultarNfce
            // 
            this.BtnConsultarNfce.Caption = "CONS. NFC-e (CTRL+N)";
            this.BtnConsultarNfce.Id = 8;
            this.BtnConsultarNfce.ImageOptions.Image = global::DalnoMex.Properties.Resources.printpreviewbrowser_16x16;
            this.BtnConsultarNfce.ImageOptions.LargeImage = global::DalnoMex.Properties.Resources.printpreviewbrowser_32x32;
            this.BtnConsultarNfce.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control));
            this.BtnConsultarNfce.Name = "BtnConsultarNfce";
            toolTipItem2.Text = "CONSULTA NFC-e";
            superToolTip2.Items.Add(toolTipItem2);
            this.BtnConsultarNfce.SuperTip = superToolTip2;
            this.BtnConsultarNfce.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnConsultarNfce_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.bm;
            this.barDockControlTop.Size = new System.Drawing.Size(984, 63);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 586);
            this.barDockControlBottom.Manager = this.bm;
            this.barDockControlBottom.Size = new System.Drawing.Size(984, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 63);
            this.barDockControlLeft.Manager = this.bm;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 523);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(984, 63);
            this.barDockControlRight.Manager = this.bm;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 523);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "barStaticItem1";
            this.barStaticItem1.Id = 3;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // gpEntrega
            // 
            this.gpEntrega.BackColor = System.Drawing.Color.White;
            this.gpEntrega.Controls.Add(this.btnFechar);
            this.gpEntrega.Controls.Add(this.txtTaxaEntr);
            this.gpEntrega.Controls.Add(this.label25);
            this.gpEntrega.Controls.Add(this.txtTrocoEnt);
            this.gpEntrega.Controls.Add(this.label24);
            this.gpEntrega.Controls.Add(this.cmbTipoPagEntr);
            this.gpEntrega.Controls.Add(this.label23);
            this.gpEntrega.Controls.Add(this.txtTelEntr);
            this.gpEntrega.Controls.Add(this.label22);
            this.gpEntrega.Controls.Add(this.txtContEntr);
            this.gpEntrega.Controls.Add(this.label7);
            this.gpEntrega.Controls.Add(this.txtEndEntr);
            this.gpEntrega.Controls.Add(this.label6);
            this.gpEntrega.Location = new System.Drawing.Point(241, 108);
            this.gpEntrega.Name = "gpEntrega";
            this.gpEntrega.Size = new System.Drawing.Size(613, 222);
            this.gpEntrega.TabIndex = 32;
            this.gpEntrega.TabStop = false;
            this.gpEntrega.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFechar.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFechar.Image = global::DalnoMex.Properties.Resources.cancel_32x32;
            this.btnFechar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFechar.Location = new System.Drawing.Point(491, 173);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(109, 43);
            this.btnFechar.TabIndex = 404;
            this.btnFechar.Text = "FECHAR";
            this.btnFechar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFechar.UseVisualStyleBackColor = true;
            this.btnFechar.Click += new System.EventHandler(this.button1_Click);
            this.btnFechar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button1_KeyDown);
            // 
            // txtTaxaEntr
            // 
            this.txtTaxaEntr.Enabled = false;
            this.txtTaxaEntr.Location = new System.Drawing.Point(84, 185);
            this.txtTaxaEntr.Name = "txtTaxaEntr";
            this.txtTaxaEntr.Size = new System.Drawing.Size(65, 21);
            this.txtTaxaEntr.TabIndex = 398;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(7, 188);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(72, 13);
            this.label25.TabIndex = 403;
            this.label25.Text = "Taxa Entrega";
            // 
            // txtTrocoEnt
            // 
            this.txtTrocoEnt.Enabled = false;
            this.txtTrocoEnt.Location = new System.Drawing.Point(241, 185);
            this.txtTrocoEnt.Name = "txtTrocoEnt";
            this.txtTrocoEnt.Size = new System.Drawing.Size(65, 21);
            this.txtTrocoEnt.TabIndex = 399;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(185, 188);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(47, 13);
            this.label24.TabIndex = 402;
            this.label24.Text = "Troco P/";
            // 
            // cmbTipoPagEntr
            // 
            this.cmbTipoPagEntr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoPagEntr.Enabled = false;
            this.cmbTipoPagEntr.FormattingEnabled = true;
            this.cmbTipoPagEntr.Location = new System.Drawing.Point(74, 149);
            this.cmbTipoPagEntr.Name = "cmbTipoPagEntr";
            this.cmbTipoPagEntr.Size = new System.Drawing.Size(248, 21);
            this.cmbTipoPagEntr.TabIndex = 396;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(7, 152);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(61, 13);
            this.label23.TabIndex = 401;
            this.label23.Text = "Pagamento";
            // 
            // txtTelEntr
            // 
            this.txtTelEntr.Enabled = false;
            this.txtTelEntr.Location = new System.Drawing.Point(438, 19);
            this.txtTelEntr.Name = "txtTelEntr";
            this.txtTelEntr.Size = new System.Drawing.Size(162, 21);
            this.txtTelEntr.TabIndex = 393;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(375, 22);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(49, 13);
            this.label22.TabIndex = 400;
            this.label22.Text = "Telefone";
            // 
            // txtContEntr
            // 
            this.txtContEntr.Enabled = false;
            this.txtContEntr.Location = new System.Drawing.Point(65, 19);
            this.txtContEntr.Name = "txtContEntr";
            this.txtContEntr.Size = new System.Drawing.Size(292, 21);
            this.txtContEntr.TabIndex = 392;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 13);
            this.label7.TabIndex = 397;
            this.label7.Text = "Contato";
            // 
            // txtEndEntr
            // 
            this.txtEndEntr.Enabled = false;
            this.txtEndEntr.Location = new System.Drawing.Point(7, 69);
            this.txtEndEntr.Multiline = true;
            this.txtEndEntr.Name = "txtEndEntr";
            this.txtEndEntr.Size = new System.Drawing.Size(593, 64);
            this.txtEndEntr.TabIndex = 395;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(93, 13);
            this.label6.TabIndex = 394;
            this.label6.Text = "Endereço Entrega";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Image = global::DalnoMex.Properties.Resources.boproductgroup_32x32;
            this.labelControl1.Appearance.Options.UseBackColor = true;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseImage = true;
            this.labelControl1.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl1.Location = new System.Drawing.Point(216, 347);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(185, 36);
            this.labelControl1.TabIndex = 41;
            this.labelControl1.Text = "ITENS E PRODUTOS";
            // 
            // DgcItens
            // 
            this.DgcItens.DataSource = this.prodAutorizacaoBindingSource;
            this.DgcItens.Location = new System.Drawing.Point(12, 389);
            this.DgcItens.MainView = this.DgvItens;
            this.DgcItens.MenuManager = this.bm;
            this.DgcItens.Name = "DgcItens";
            this.DgcItens.Size = new System.Drawing.Size(960, 185);
            this.DgcItens.TabIndex = 46;
            this.DgcItens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.DgvItens});
            // 
            // prodAutorizacaoBindingSource
            // 
            this.prodAutorizacaoBindingSource.DataSource = typeof(DalnoMex.ApiWsPbmCaixa.ProdAutorizacao);
            // 
            // DgvItens
            // 
            this.DgvItens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCodigo,
            this.colDescricao,
            this.colQuantidade,
            this.colValorSubs,
            this.colValorLiq,
            this.colTotal});
            this.DgvItens.GridControl = this.DgcItens;
            this.DgvItens.Name = "DgvItens";
            this.DgvItens.OptionsBehavior.Editable = false;
            this.DgvItens.OptionsView.ShowGroupPanel = false;
            this.DgvItens.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.DgvItens_PopupMenuShowing);
            // 
            // colCodigo
            // 
            this.colCodigo.Caption = "C. PROD";
            this.colCodigo.FieldName = "Codigo";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.Visible = true;
            this.colCodigo.VisibleIndex = 0;
            this.colCodigo.Width = 68;
            // 
            // colDescricao
            // 
            this.colDescricao.Caption = "DESCRIÇÃO";
            this.colDescricao.FieldName = "Descricao";
            this.colDescricao.Name = "colDescricao";
            this.colDescricao.Visible = true;
            this.colDescricao.VisibleIndex = 1;
            this.colDescricao.Width = 169;
            // 
            // colQuantidade
            // 
            this.colQuantidade.Caption = "QTDE. PROD.";
            this.colQuantidade.FieldName = "Quantidade";
            this.colQuantidade.Name = "colQuantidade";
            this.colQuantidade.Visible = true;
            this.colQuantidade.VisibleIndex = 3;
            this.colQuantidade.Width = 139;
            // 
            // colValorSubs
            // 
            this.colValorSubs.Caption = "DESC. POR PROD.";
            this.colValorSubs.DisplayFormat.FormatString = "C";
            this.colValorSubs.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colValorSubs.FieldName = "ValorSubs";
            this.colValorSubs.Name = "colValorSubs";
            this.colValorSubs.Visible = true;
            this.colValorSubs.VisibleIndex = 2;
            this.colValorSubs.Width = 139;
            // 
            // colValorLiq
            // 
            this.colValorLiq.Caption = "V. LIQ POR PROD.";
            this.colValorLiq.DisplayFormat.FormatString = "C";
            this.colValorLiq.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colValorLiq.FieldName = "ValorLiq";
            this.colValorLiq.Name = "colValorLiq";
            this.colValorLiq.Visible = true;
            this.colValorLiq.VisibleIndex = 4;
            this.colValorLiq.Width = 139;
            // 
            // colTotal
            // 
            this.colTotal.Caption = "TOTAL";
            this.colTotal.DisplayFormat.FormatString = "C";
            this.colTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotal.FieldName = "Total";
            this.colTotal.Name = "colTotal";
            this.colTotal.Visible = true;
            this.colTotal.VisibleIndex = 5;
            this.colTotal.Width = 149;
            // 
            // lblTotalSelecionado
            // 
            this.lblTotalSelecionado.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalSelecionado.Appearance.Image = global::DalnoMex.Properties.Resources.formatnumbercurrency_32x32;
            this.lblTotalSelecionado.Appearance.Options.UseFont = true;
            this.lblTotalSelecionado.Appearance.Options.UseImage = true;
            this.lblTotalSelecionado.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTotalSelecionado.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblTotalSelecionado.Location = new System.Drawing.Point(589, 347);
            this.lblTotalSelecionado.Name = "lblTotalSelecionado";
            this.lblTotalSelecionado.Size = new System.Drawing.Size(383, 36);
            this.lblTotalSelecionado.TabIndex = 51;
            this.lblTotalSelecionado.Text = "TOTAL SELECIONADO:";
            // 
            // dgcPrincipalPreVenda
            // 
            this.dgcPrincipalPreVenda.ContextMenuStrip = this.contextMenuStrip1;
            this.dgcPrincipalPreVenda.Location = new System.Drawing.Point(12, 94);
            this.dgcPrincipalPreVenda.MainView = this.dgvPrincipalPreVenda;
            this.dgcPrincipalPreVenda.MenuManager = this.bm;
            this.dgcPrincipalPreVenda.Name = "dgcPrincipalPreVenda";
            this.dgcPrincipalPreVenda.Size = new System.Drawing.Size(960, 247);
            this.dgcPrincipalPreVenda.TabIndex = 56;
            this.dgcPrincipalPreVenda.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvPrincipalPreVenda});
            this.dgcPrincipalPreVenda.DataSourceChanged += new System.EventHandler(this.dgcPrincipalPreVenda_DataSourceChanged);
            this.dgcPrincipalPreVenda.Click += new System.EventHandler(this.dgcPrincipalPreVenda_Click);
            this.dgcPrincipalPreVenda.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgcPrincipalPreVenda_KeyDown);
            // 
            // dgvPrincipalPreVenda
            // 
            this.dgvPrincipalPreVenda.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNumPrevenda,
            this.colCliente,
            this.colNumeroAutorizacao,
            this.colNumeroVendedor,
            this.colValorTotal,
            this.colData});
            this.dgvPrincipalPreVenda.CustomizationFormBounds = new System.Drawing.Rectangle(779, 274, 260, 232);
            this.dgvPrincipalPreVenda.GridControl = this.dgcPrincipalPreVenda;
            this.dgvPrincipalPreVenda.Name = "dgvPrincipalPreVenda";
            this.dgvPrincipalPreVenda.OptionsBehavior.Editable = false;
            this.dgvPrincipalPreVenda.OptionsMenu.EnableColumnMenu = false;
            this.dgvPrincipalPreVenda.OptionsSelection.CheckBoxSelectorColumnWidth = 40;
            this.dgvPrincipalPreVenda.OptionsSelection.MultiSelect = true;
            this.dgvPrincipalPreVenda.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.dgvPrincipalPreVenda.OptionsView.ShowGroupPanel = false;
            this.dgvPrincipalPreVenda.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.dgvPrincipalPreVenda_RowStyle);
            this.dgvPrincipalPreVenda.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.DgvPrincipalPreVenda_SelectionChanged);
            this.dgvPrincipalPreVenda.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.dgvPrincipalPreVenda_FocusedRowChanged);
            this.dgvPrincipalPreVenda.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvPrincipalPreVenda_KeyDown);
            // 
            // colNumPrevenda
            // 
            this.colNumPrevenda.Caption = "N° PREVENDA";
            this.colNumPrevenda.FieldName = "Numero";
            this.colNumPrevenda.Name = "colNumPrevenda";
            this.colNumPrevenda.Visible = true;
            this.colNumPrevenda.VisibleIndex = 1;
            // 
            // colCliente
            // 
            this.colCliente.Caption = "CLIENTE";
            this.colCliente.FieldName = "NomePac";
            this.colCliente.Name = "colCliente";
            this.colCliente.Visible = true;
            this.colCliente.VisibleIndex = 2;
            // 
            // colNumeroAutorizacao
            // 
            this.colNumeroAutorizacao.Caption = "N° AUTORIZAÇÃO PBM";
            this.colNumeroAutorizacao.FieldName = "NumCartao";
            this.colNumeroAutorizacao.Name = "colNumeroAutorizacao";
            this.colNumeroAutorizacao.Visible = true;
            this.colNumeroAutorizacao.VisibleIndex = 3;
            // 
            // colNumeroVendedor
            // 
            this.colNumeroVendedor.Caption = "N° VENDEDOR";
            this.colNumeroVendedor.FieldName = "NumVendedorPv";
            this.colNumeroVendedor.Name = "colNumeroVendedor";
            this.colNumeroVendedor.Visible = true;
            this.colNumeroVendedor.VisibleIndex = 5;
            // 
            // colValorTotal
            // 
            this.colValorTotal.AppearanceCell.Options.UseTextOptions = true;
            this.colValorTotal.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colValorTotal.Caption = "TOTAL";
            this.colValorTotal.DisplayFormat.FormatString = "C2";
            this.colValorTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colValorTotal.FieldName = "Aux";
            this.colValorTotal.Name = "colValorTotal";
            this.colValorTotal.Visible = true;
            this.colValorTotal.VisibleIndex = 6;
            // 
            // colData
            // 
            this.colData.Caption = "CRIAÇÃO";
            this.colData.DisplayFormat.FormatString = "g";
            this.colData.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colData.FieldName = "Data";
            this.colData.Name = "colData";
            this.colData.Visible = true;
            this.colData.VisibleIndex = 4;
            // 
            // txtNumCesta
            // 
            this.txtNumCesta.Location = new System.Drawing.Point(125, 67);
            this.txtNumCesta.MenuManager = this.bm;
            this.txtNumCesta.Name = "txtNumCesta";
            this.txtNumCesta.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumCesta.Properties.Appearance.Options.UseFont = true;
            this.txtNumCesta.Size = new System.Drawing.Size(133, 24);
            this.txtNumCesta.TabIndex = 61;
            this.txtNumCesta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumCesta_KeyDown);
            // 
            // lblNumCesta
            // 
            this.lblNumCesta.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumCesta.Appearance.Options.UseFont = true;
            this.lblNumCesta.Location = new System.Drawing.Point(12, 70);
            this.lblNumCesta.Name = "lblNumCesta";
            this.lblNumCesta.Size = new System.Drawing.Size(108, 16);
            this.lblNumCesta.TabIndex = 62;
            this.lblNumCesta.Text = "Nº CESTA (ALT+E)";
            // 
            // FrmPreVenda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 586);
            this.Controls.Add(this.lblNumCesta);
            this.Controls.Add(this.txtNumCesta);
            this.Controls.Add(this.lblTotalSelecionado);
            this.Controls.Add(this.DgcItens);
            this.Controls.Add(this.grpFinaliza);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.gpEntrega);
            this.Controls.Add(this.dgcPrincipalPreVenda);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPreVenda";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PRÉ-VENDA";
            this.Load += new System.EventHandler(this.FrmPreVenda_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.grpFinaliza.ResumeLayout(false);
            this.grpFinaliza.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bm)).EndInit();
            this.gpEntrega.ResumeLayout(false);
            this.gpEntrega.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgcItens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prodAutorizacaoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvItens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcPrincipalPreVenda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrincipalPreVenda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumCesta.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblTotSel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem finalizarVendaToolStripMenuItem;
        private System.Windows.Forms.GroupBox grpFinaliza;
        private System.Windows.Forms.TextBox txtVRest;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtTotalFinal;
        private System.Windows.Forms.ComboBox cmbTipoFinal;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Button Button2;
        internal System.Windows.Forms.Button BtnConfirma;
        private System.Windows.Forms.ToolStripMenuItem imprimirListaSepToolStripMenuItem;
        private DevExpress.XtraBars.BarManager bm;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarLargeButtonItem BtnRecarregarGrid;
        private DevExpress.XtraBars.BarLargeButtonItem BtnSelecionarPrevenda;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarLargeButtonItem BtnGerenciarPBM;
        private System.Windows.Forms.GroupBox gpEntrega;
        private System.Windows.Forms.Button btnFechar;
        private System.Windows.Forms.TextBox txtTaxaEntr;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtTrocoEnt;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cmbTipoPagEntr;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtTelEntr;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtContEntr;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtEndEntr;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraBars.BarLargeButtonItem BtnRecebimentoConvenio;
        private DevExpress.XtraBars.BarLargeButtonItem BtnRecargaCelular;
        private DevExpress.XtraBars.BarLargeButtonItem BtnControleEntrega;
        private DevExpress.XtraGrid.GridControl DgcItens;
        private DevExpress.XtraGrid.Views.Grid.GridView DgvItens;
        private System.Windows.Forms.BindingSource prodAutorizacaoBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colCodigo;
        private DevExpress.XtraGrid.Columns.GridColumn colDescricao;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantidade;
        private DevExpress.XtraGrid.Columns.GridColumn colValorSubs;
        private DevExpress.XtraGrid.Columns.GridColumn colValorLiq;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal;
        private DevExpress.XtraBars.BarLargeButtonItem BtnConsultarNfce;
        private DevExpress.XtraBars.BarLargeButtonItem BtnMovimentacao;
        private DevExpress.XtraEditors.LabelControl lblTotalSelecionado;
        private DevExpress.XtraGrid.GridControl dgcPrincipalPreVenda;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvPrincipalPreVenda;
        private DevExpress.XtraGrid.Columns.GridColumn colNumPrevenda;
        private DevExpress.XtraGrid.Columns.GridColumn colCliente;
        private DevExpress.XtraGrid.Columns.GridColumn colNumeroAutorizacao;
        private DevExpress.XtraGrid.Columns.GridColumn colNumeroVendedor;
        private DevExpress.XtraGrid.Columns.GridColumn colValorTotal;
        private System.Windows.Forms.ToolStripMenuItem adicionarItensToolStripMenuItem;
        private DevExpress.XtraEditors.TextEdit txtNumCesta;
        private DevExpress.XtraEditors.LabelControl lblNumCesta;
        private DevExpress.XtraGrid.Columns.GridColumn colData;
    }
}
