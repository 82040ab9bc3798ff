namespace DalnoMex
{
    partial class FrmPrincipal
    {
        // `components` and Dispose are in the code parts (FrmPrincipal.Produto.cs and FrmPrincipal.Menus.cs).

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MenuPrincipal = new System.Windows.Forms.MenuStrip();
            this.MenuOperador = new System.Windows.Forms.ToolStripMenuItem();
            this.OperadorAbertura = new System.Windows.Forms.ToolStripMenuItem();
            this.OperadorFechamento = new System.Windows.Forms.ToolStripMenuItem();
            this.OperadorRelatorios = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMovimentacoes = new System.Windows.Forms.ToolStripMenuItem();
            this.parametrosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AtualizarCadastros = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuVenda = new System.Windows.Forms.ToolStripMenuItem();
            this.VendaAbertura = new System.Windows.Forms.ToolStripMenuItem();
            this.VendaConsultar = new System.Windows.Forms.ToolStripMenuItem();
            this.VendaFechamento = new System.Windows.Forms.ToolStripMenuItem();
            this.TolCancelarItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TolCancelarVenda = new System.Windows.Forms.ToolStripMenuItem();
            this.VendaConsultaPreco = new System.Windows.Forms.ToolStripMenuItem();
            this.mudarVendedorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnOrcamentos = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuUtilitarios = new System.Windows.Forms.ToolStripMenuItem();
            this.RecebimentoConv = new System.Windows.Forms.ToolStripMenuItem();
            this.recargaCelularToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gerenciarPBMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.impressoesPendetesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alterarFormaDePagamentoDevoluçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alterarFormaDePagamentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.formasPagamentoDevolucoesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.administracaoRecargasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuECF = new System.Windows.Forms.ToolStripMenuItem();
            this.ECFLeituraX = new System.Windows.Forms.ToolStripMenuItem();
            this.ECFReducaoZ = new System.Windows.Forms.ToolStripMenuItem();
            this.mnGeradorSintegra = new System.Windows.Forms.ToolStripMenuItem();
            this.nFCEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.consultarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inutilizarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuTEF = new System.Windows.Forms.ToolStripMenuItem();
            this.verificarTEFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testeTefToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurarSitefToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listarSiTEFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reimpressaoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imprimirUltimoComprovanteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFiscal = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuAjuda = new System.Windows.Forms.ToolStripMenuItem();
            this.suporteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TcCaixa = new System.Windows.Forms.TabControl();
            this.tpCaixaAberto = new System.Windows.Forms.TabPage();
            this.Label3 = new DevExpress.XtraEditors.LabelControl();
            this.ListBox1 = new DevExpress.XtraEditors.ListBoxControl();
            this.lblQuantidade = new System.Windows.Forms.Label();
            this.TxtQuantidade = new DevExpress.XtraEditors.TextEdit();
            this.lblCodigoProduto = new System.Windows.Forms.Label();
            this.TxtCodigoProduto = new DevExpress.XtraEditors.TextEdit();
            this.lblPUnit = new System.Windows.Forms.Label();
            this.txtPUnit = new DevExpress.XtraEditors.TextEdit();
            this.lblPTotal = new System.Windows.Forms.Label();
            this.txtPTotal = new DevExpress.XtraEditors.TextEdit();
            this.lblItens = new System.Windows.Forms.Label();
            this.LblQtdeItens = new DevExpress.XtraEditors.LabelControl();
            this.lblSubTotalTitulo = new System.Windows.Forms.Label();
            this.LblSubTotal = new DevExpress.XtraEditors.LabelControl();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.LblInfoVendas = new DevExpress.XtraEditors.LabelControl();
            this.tpCaixaFechado = new System.Windows.Forms.TabPage();
            this.lblCaixaFechado = new System.Windows.Forms.Label();
            this.pnlRodape = new System.Windows.Forms.Panel();
            this.lblOperador = new DevExpress.XtraEditors.LabelControl();
            this.lblTerminal = new DevExpress.XtraEditors.LabelControl();
            this.lblCertificadoDigital = new DevExpress.XtraEditors.LabelControl();
            this.lblContigencia = new DevExpress.XtraEditors.LabelControl();
            this.lblRelogio = new DevExpress.XtraEditors.LabelControl();
            this.tmrRelogio = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.TmMensagem = new System.Windows.Forms.Timer(this.components);
            this.TmVersao = new System.Windows.Forms.Timer(this.components);
            this.tmrContigencia = new System.Windows.Forms.Timer(this.components);
            this.tmrRecarga = new System.Windows.Forms.Timer(this.components);
            this.MenuPrincipal.SuspendLayout();
            this.TcCaixa.SuspendLayout();
            this.tpCaixaAberto.SuspendLayout();
            this.tpCaixaFechado.SuspendLayout();
            this.pnlRodape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // MenuPrincipal
            // 
            this.MenuPrincipal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuOperador,
            this.MenuVenda,
            this.MenuUtilitarios,
            this.MenuECF,
            this.nFCEToolStripMenuItem,
            this.MenuTEF,
            this.menuFiscal,
            this.MenuAjuda});
            this.MenuPrincipal.Location = new System.Drawing.Point(0, 0);
            this.MenuPrincipal.Name = "MenuPrincipal";
            this.MenuPrincipal.Size = new System.Drawing.Size(1024, 24);
            this.MenuPrincipal.TabIndex = 0;
            // 
            // MenuOperador
            // 
            this.MenuOperador.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OperadorAbertura,
            this.OperadorFechamento,
            this.OperadorRelatorios,
            this.TolMovimentacoes,
            this.parametrosToolStripMenuItem,
            this.AtualizarCadastros});
            this.MenuOperador.Name = "MenuOperador";
            this.MenuOperador.Text = "&Operador";
            this.OperadorAbertura.Name = "OperadorAbertura";
            this.OperadorAbertura.Text = "Abrir operador";
            this.OperadorAbertura.Click += new System.EventHandler(this.OperadorAbertura_Click);
            this.OperadorFechamento.Name = "OperadorFechamento";
            this.OperadorFechamento.Text = "Fechar operador";
            this.OperadorFechamento.Click += new System.EventHandler(this.OperadorFechamento_Click);
            this.OperadorRelatorios.Name = "OperadorRelatorios";
            this.OperadorRelatorios.Text = "Relatórios";
            this.OperadorRelatorios.Click += new System.EventHandler(this.OperadorRelatorios_Click);
            this.TolMovimentacoes.Name = "TolMovimentacoes";
            this.TolMovimentacoes.Text = "Movimentações (sangria / suprimento)";
            this.TolMovimentacoes.Click += new System.EventHandler(this.TolMovimentacoes_Click);
            this.parametrosToolStripMenuItem.Name = "parametrosToolStripMenuItem";
            this.parametrosToolStripMenuItem.Text = "Parâmetros";
            this.parametrosToolStripMenuItem.Click += new System.EventHandler(this.parametrosToolStripMenuItem_Click);
            this.AtualizarCadastros.Name = "AtualizarCadastros";
            this.AtualizarCadastros.Text = "Atualizar cadastros";
            this.AtualizarCadastros.Click += new System.EventHandler(this.AtualizarCadastros_Click);
            // 
            // MenuVenda
            // 
            this.MenuVenda.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.VendaAbertura,
            this.VendaConsultar,
            this.VendaFechamento,
            this.TolCancelarItem,
            this.TolCancelarVenda,
            this.VendaConsultaPreco,
            this.mudarVendedorToolStripMenuItem,
            this.mnOrcamentos});
            this.MenuVenda.Enabled = false;
            this.MenuVenda.Name = "MenuVenda";
            this.MenuVenda.Text = "&Venda";
            this.VendaAbertura.Name = "VendaAbertura";
            this.VendaAbertura.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.VendaAbertura.Text = "Abrir venda";
            this.VendaAbertura.Click += new System.EventHandler(this.VendaAbertura_Click);
            this.VendaConsultar.Name = "VendaConsultar";
            this.VendaConsultar.Text = "Pesquisar produto";
            this.VendaConsultar.Click += new System.EventHandler(this.VendaConsultar_Click);
            this.VendaFechamento.Name = "VendaFechamento";
            this.VendaFechamento.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.VendaFechamento.Text = "Fechar venda";
            this.VendaFechamento.Click += new System.EventHandler(this.VendaFechamento_Click);
            this.TolCancelarItem.Name = "TolCancelarItem";
            this.TolCancelarItem.Text = "Cancelar item";
            this.TolCancelarItem.Click += new System.EventHandler(this.TolCancelarItem_Click);
            this.TolCancelarVenda.Name = "TolCancelarVenda";
            this.TolCancelarVenda.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.TolCancelarVenda.Text = "Cancelar cupom";
            this.TolCancelarVenda.Click += new System.EventHandler(this.TolCancelarVenda_Click);
            this.VendaConsultaPreco.Name = "VendaConsultaPreco";
            this.VendaConsultaPreco.Text = "Consulta de preço";
            this.VendaConsultaPreco.Click += new System.EventHandler(this.VendaConsultaPreco_Click);
            this.mudarVendedorToolStripMenuItem.Name = "mudarVendedorToolStripMenuItem";
            this.mudarVendedorToolStripMenuItem.Text = "Mudar vendedor";
            this.mudarVendedorToolStripMenuItem.Click += new System.EventHandler(this.mudarVendedorToolStripMenuItem_Click);
            this.mnOrcamentos.Name = "mnOrcamentos";
            this.mnOrcamentos.Text = "Orçamentos";
            this.mnOrcamentos.Click += new System.EventHandler(this.mnOrcamentos_Click);
            // 
            // MenuUtilitarios
            // 
            this.MenuUtilitarios.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RecebimentoConv,
            this.recargaCelularToolStripMenuItem,
            this.administracaoRecargasToolStripMenuItem,
            this.gerenciarPBMToolStripMenuItem,
            this.impressoesPendetesToolStripMenuItem,
            this.alterarFormaDePagamentoToolStripMenuItem,
            this.alterarFormaDePagamentoDevoluçãoToolStripMenuItem,
            this.formasPagamentoDevolucoesToolStripMenuItem});
            this.MenuUtilitarios.Name = "MenuUtilitarios";
            this.MenuUtilitarios.Text = "&Utilitários";
            this.RecebimentoConv.Name = "RecebimentoConv";
            this.RecebimentoConv.Text = "Recebimento de convênio";
            this.RecebimentoConv.Click += new System.EventHandler(this.RecebimentoConv_Click);
            this.recargaCelularToolStripMenuItem.Name = "recargaCelularToolStripMenuItem";
            this.recargaCelularToolStripMenuItem.Text = "Recarga de celular";
            this.recargaCelularToolStripMenuItem.Click += new System.EventHandler(this.recargaCelularToolStripMenuItem_Click);
            this.gerenciarPBMToolStripMenuItem.Name = "gerenciarPBMToolStripMenuItem";
            this.gerenciarPBMToolStripMenuItem.Text = "Gerenciar PBM";
            this.gerenciarPBMToolStripMenuItem.Click += new System.EventHandler(this.gerenciarPBMToolStripMenuItem_Click);
            this.impressoesPendetesToolStripMenuItem.Name = "impressoesPendetesToolStripMenuItem";
            this.impressoesPendetesToolStripMenuItem.Text = "Impressões pendentes";
            this.impressoesPendetesToolStripMenuItem.Click += new System.EventHandler(this.impressoesPendetesToolStripMenuItem_Click);
            this.alterarFormaDePagamentoDevoluçãoToolStripMenuItem.Name = "alterarFormaDePagamentoDevoluçãoToolStripMenuItem";
            this.alterarFormaDePagamentoDevoluçãoToolStripMenuItem.Text = "Alterar forma de pagamento da devolução";
            this.alterarFormaDePagamentoDevoluçãoToolStripMenuItem.Click += new System.EventHandler(this.alterarFormaDePagamentoDevoluçãoToolStripMenuItem_Click);
            this.alterarFormaDePagamentoToolStripMenuItem.Name = "alterarFormaDePagamentoToolStripMenuItem";
            this.alterarFormaDePagamentoToolStripMenuItem.Text = "Alterar forma de pagamento";
            this.alterarFormaDePagamentoToolStripMenuItem.Click += new System.EventHandler(this.alterarFormaDePagamentoToolStripMenuItem_Click);
            this.formasPagamentoDevolucoesToolStripMenuItem.Name = "formasPagamentoDevolucoesToolStripMenuItem";
            this.formasPagamentoDevolucoesToolStripMenuItem.Text = "Formas de pagamento das devoluções";
            this.formasPagamentoDevolucoesToolStripMenuItem.Click += new System.EventHandler(this.formasPagamentoDevolucoesToolStripMenuItem_Click);
            this.administracaoRecargasToolStripMenuItem.Name = "administracaoRecargasToolStripMenuItem";
            this.administracaoRecargasToolStripMenuItem.Text = "Administração de recargas";
            this.administracaoRecargasToolStripMenuItem.Click += new System.EventHandler(this.administracaoRecargasToolStripMenuItem_Click);
            // 
            // MenuECF
            // 
            this.MenuECF.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ECFLeituraX,
            this.ECFReducaoZ,
            this.mnGeradorSintegra});
            this.MenuECF.Name = "MenuECF";
            this.MenuECF.Text = "&ECF";
            this.ECFLeituraX.Name = "ECFLeituraX";
            this.ECFLeituraX.Text = "Leitura X";
            this.ECFLeituraX.Click += new System.EventHandler(this.ECFLeituraX_Click);
            this.ECFReducaoZ.Name = "ECFReducaoZ";
            this.ECFReducaoZ.Text = "Redução Z";
            this.ECFReducaoZ.Click += new System.EventHandler(this.ECFReducaoZ_Click);
            this.mnGeradorSintegra.Name = "mnGeradorSintegra";
            this.mnGeradorSintegra.Text = "Gerador Sintegra";
            this.mnGeradorSintegra.Click += new System.EventHandler(this.mnGeradorSintegra_Click);
            // 
            // nFCEToolStripMenuItem
            // 
            this.nFCEToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.consultarToolStripMenuItem,
            this.inutilizarToolStripMenuItem});
            this.nFCEToolStripMenuItem.Name = "nFCEToolStripMenuItem";
            this.nFCEToolStripMenuItem.Text = "&NFC-e";
            this.consultarToolStripMenuItem.Name = "consultarToolStripMenuItem";
            this.consultarToolStripMenuItem.Text = "Consultar";
            this.consultarToolStripMenuItem.Click += new System.EventHandler(this.consultarToolStripMenuItem_Click);
            this.inutilizarToolStripMenuItem.Name = "inutilizarToolStripMenuItem";
            this.inutilizarToolStripMenuItem.Text = "Inutilizar numeração";
            this.inutilizarToolStripMenuItem.Click += new System.EventHandler(this.inutilizarToolStripMenuItem_Click);
            // 
            // MenuTEF
            // 
            this.MenuTEF.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.verificarTEFToolStripMenuItem,
            this.testeTefToolStripMenuItem,
            this.configurarSitefToolStripMenuItem,
            this.reimpressaoToolStripMenuItem});
            this.MenuTEF.Name = "MenuTEF";
            this.MenuTEF.Text = "&TEF";
            this.verificarTEFToolStripMenuItem.Name = "verificarTEFToolStripMenuItem";
            this.verificarTEFToolStripMenuItem.Text = "Verificar TEF";
            this.verificarTEFToolStripMenuItem.Click += new System.EventHandler(this.verificarTEFToolStripMenuItem_Click);
            this.testeTefToolStripMenuItem.Name = "testeTefToolStripMenuItem";
            this.testeTefToolStripMenuItem.Text = "Teste TEF";
            this.testeTefToolStripMenuItem.Click += new System.EventHandler(this.testeTefToolStripMenuItem_Click);
            // SiTef only: shown by Form1_Load when SiTef is the TEF manager.
            this.configurarSitefToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.listarSiTEFToolStripMenuItem});
            this.configurarSitefToolStripMenuItem.Name = "configurarSitefToolStripMenuItem";
            this.configurarSitefToolStripMenuItem.Text = "SiTef";
            this.configurarSitefToolStripMenuItem.Visible = false;
            this.listarSiTEFToolStripMenuItem.Name = "listarSiTEFToolStripMenuItem";
            this.listarSiTEFToolStripMenuItem.Text = "Listar transações";
            this.listarSiTEFToolStripMenuItem.Click += new System.EventHandler(this.listarSiTEFToolStripMenuItem_Click);
            this.reimpressaoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.imprimirUltimoComprovanteToolStripMenuItem});
            this.reimpressaoToolStripMenuItem.Name = "reimpressaoToolStripMenuItem";
            this.reimpressaoToolStripMenuItem.Text = "Reimpressão";
            this.imprimirUltimoComprovanteToolStripMenuItem.Name = "imprimirUltimoComprovanteToolStripMenuItem";
            this.imprimirUltimoComprovanteToolStripMenuItem.Text = "Último comprovante";
            this.imprimirUltimoComprovanteToolStripMenuItem.Visible = false;
            this.imprimirUltimoComprovanteToolStripMenuItem.Click += new System.EventHandler(this.imprimirUltimoComprovanteToolStripMenuItem_Click);
            // 
            // menuFiscal
            // 
            this.menuFiscal.Name = "menuFiscal";
            this.menuFiscal.Text = "Menu &Fiscal";
            this.menuFiscal.Click += new System.EventHandler(this.menuFiscal_Click);
            // 
            // MenuAjuda
            // 
            this.MenuAjuda.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.suporteToolStripMenuItem});
            this.MenuAjuda.Name = "MenuAjuda";
            this.MenuAjuda.Text = "A&juda";
            this.suporteToolStripMenuItem.Name = "suporteToolStripMenuItem";
            this.suporteToolStripMenuItem.Text = "Suporte";
            this.suporteToolStripMenuItem.Click += new System.EventHandler(this.suporteToolStripMenuItem_Click);
            // 
            // TcCaixa: tab 0 is the sale screen of an open shift, tab 1 the closed shift (CaixaAberto
            // selects them); the tab headers are hidden so only the program switches them.
            // 
            this.TcCaixa.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.TcCaixa.Controls.Add(this.tpCaixaAberto);
            this.TcCaixa.Controls.Add(this.tpCaixaFechado);
            this.TcCaixa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TcCaixa.ItemSize = new System.Drawing.Size(0, 1);
            this.TcCaixa.Location = new System.Drawing.Point(0, 24);
            this.TcCaixa.Name = "TcCaixa";
            this.TcCaixa.SelectedIndex = 1;
            this.TcCaixa.Size = new System.Drawing.Size(1024, 646);
            this.TcCaixa.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.TcCaixa.TabIndex = 1;
            this.TcCaixa.TabStop = false;
            // 
            // tpCaixaAberto
            // 
            this.tpCaixaAberto.Controls.Add(this.Label3);
            this.tpCaixaAberto.Controls.Add(this.ListBox1);
            this.tpCaixaAberto.Controls.Add(this.lblQuantidade);
            this.tpCaixaAberto.Controls.Add(this.TxtQuantidade);
            this.tpCaixaAberto.Controls.Add(this.lblCodigoProduto);
            this.tpCaixaAberto.Controls.Add(this.TxtCodigoProduto);
            this.tpCaixaAberto.Controls.Add(this.lblPUnit);
            this.tpCaixaAberto.Controls.Add(this.txtPUnit);
            this.tpCaixaAberto.Controls.Add(this.lblPTotal);
            this.tpCaixaAberto.Controls.Add(this.txtPTotal);
            this.tpCaixaAberto.Controls.Add(this.lblItens);
            this.tpCaixaAberto.Controls.Add(this.LblQtdeItens);
            this.tpCaixaAberto.Controls.Add(this.lblSubTotalTitulo);
            this.tpCaixaAberto.Controls.Add(this.LblSubTotal);
            this.tpCaixaAberto.Controls.Add(this.pbLogo);
            this.tpCaixaAberto.Controls.Add(this.LblInfoVendas);
            this.tpCaixaAberto.Location = new System.Drawing.Point(4, 4);
            this.tpCaixaAberto.Name = "tpCaixaAberto";
            this.tpCaixaAberto.Size = new System.Drawing.Size(1017, 638);
            this.tpCaixaAberto.Text = "Caixa aberto";
            // 
            // Label3: the message line, blinked by TmMensagem
            // 
            this.Label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Label3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.Label3.BackColor = System.Drawing.Color.Blue;
            this.Label3.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.Label3.ForeColor = System.Drawing.Color.White;
            this.Label3.Location = new System.Drawing.Point(8, 8);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(1000, 32);
            // 
            // ListBox1: the coupon's items, two lines each, in columns
            // 
            this.ListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.ListBox1.Font = new System.Drawing.Font("Courier New", 10F);
            this.ListBox1.Location = new System.Drawing.Point(8, 48);
            this.ListBox1.Name = "ListBox1";
            this.ListBox1.Size = new System.Drawing.Size(620, 500);
            this.ListBox1.TabStop = false;
            // 
            // TxtQuantidade: the quantity, or "qty*barcode", or a barcode alone
            // 
            this.lblQuantidade.AutoSize = true;
            this.lblQuantidade.Location = new System.Drawing.Point(640, 48);
            this.lblQuantidade.Name = "lblQuantidade";
            this.lblQuantidade.Text = "Quantidade";
            this.TxtQuantidade.Font = new System.Drawing.Font("Tahoma", 14F);
            this.TxtQuantidade.Location = new System.Drawing.Point(640, 66);
            this.TxtQuantidade.Name = "TxtQuantidade";
            this.TxtQuantidade.Size = new System.Drawing.Size(360, 30);
            this.TxtQuantidade.TabIndex = 0;
            this.TxtQuantidade.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.TxtQuantidade_Properties_BeforeShowMenu);
            this.TxtQuantidade.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtQuantidade_KeyPress);
            // 
            // TxtCodigoProduto
            // 
            this.lblCodigoProduto.AutoSize = true;
            this.lblCodigoProduto.Location = new System.Drawing.Point(640, 104);
            this.lblCodigoProduto.Name = "lblCodigoProduto";
            this.lblCodigoProduto.Text = "Código do produto / código de barras";
            this.TxtCodigoProduto.Font = new System.Drawing.Font("Tahoma", 14F);
            this.TxtCodigoProduto.Location = new System.Drawing.Point(640, 122);
            this.TxtCodigoProduto.Name = "TxtCodigoProduto";
            this.TxtCodigoProduto.Size = new System.Drawing.Size(360, 30);
            this.TxtCodigoProduto.TabIndex = 1;
            this.TxtCodigoProduto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCodigoProduto_KeyPress);
            // 
            // txtPUnit, txtPTotal: the last item's prices
            // 
            this.lblPUnit.AutoSize = true;
            this.lblPUnit.Location = new System.Drawing.Point(640, 160);
            this.lblPUnit.Name = "lblPUnit";
            this.lblPUnit.Text = "Preço unitário";
            this.txtPUnit.Font = new System.Drawing.Font("Tahoma", 14F);
            this.txtPUnit.Location = new System.Drawing.Point(640, 178);
            this.txtPUnit.Name = "txtPUnit";
            this.txtPUnit.Properties.ReadOnly = true;
            this.txtPUnit.Size = new System.Drawing.Size(175, 30);
            this.txtPUnit.TabStop = false;
            this.lblPTotal.AutoSize = true;
            this.lblPTotal.Location = new System.Drawing.Point(825, 160);
            this.lblPTotal.Name = "lblPTotal";
            this.lblPTotal.Text = "Preço total";
            this.txtPTotal.Font = new System.Drawing.Font("Tahoma", 14F);
            this.txtPTotal.Location = new System.Drawing.Point(825, 178);
            this.txtPTotal.Name = "txtPTotal";
            this.txtPTotal.Properties.ReadOnly = true;
            this.txtPTotal.Size = new System.Drawing.Size(175, 30);
            this.txtPTotal.TabStop = false;
            // 
            // LblQtdeItens, LblSubTotal: the coupon's totals
            // 
            this.lblItens.AutoSize = true;
            this.lblItens.Location = new System.Drawing.Point(640, 226);
            this.lblItens.Name = "lblItens";
            this.lblItens.Text = "Quantidade de itens";
            this.LblQtdeItens.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.LblQtdeItens.Location = new System.Drawing.Point(640, 244);
            this.LblQtdeItens.Name = "LblQtdeItens";
            this.LblQtdeItens.Text = "0";
            this.lblSubTotalTitulo.AutoSize = true;
            this.lblSubTotalTitulo.Location = new System.Drawing.Point(640, 290);
            this.lblSubTotalTitulo.Name = "lblSubTotalTitulo";
            this.lblSubTotalTitulo.Text = "Subtotal";
            this.LblSubTotal.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Bold);
            this.LblSubTotal.ForeColor = System.Drawing.Color.Navy;
            this.LblSubTotal.Location = new System.Drawing.Point(640, 308);
            this.LblSubTotal.Name = "LblSubTotal";
            this.LblSubTotal.Text = "R$ 0,00";
            // 
            // pbLogo: the store's logo (logoEmpresa.jpg), shown by Form1_Load when the file exists
            // 
            this.pbLogo.Location = new System.Drawing.Point(640, 380);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(360, 160);
            this.pbLogo.TabStop = false;
            this.pbLogo.Visible = false;
            // 
            // LblInfoVendas: the last item, or what the operator is doing
            // 
            this.LblInfoVendas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LblInfoVendas.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.LblInfoVendas.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.LblInfoVendas.Location = new System.Drawing.Point(8, 556);
            this.LblInfoVendas.Name = "LblInfoVendas";
            this.LblInfoVendas.Size = new System.Drawing.Size(1000, 30);
            // 
            // tpCaixaFechado
            // 
            this.tpCaixaFechado.Controls.Add(this.lblCaixaFechado);
            this.tpCaixaFechado.Location = new System.Drawing.Point(4, 4);
            this.tpCaixaFechado.Name = "tpCaixaFechado";
            this.tpCaixaFechado.Size = new System.Drawing.Size(1017, 638);
            this.tpCaixaFechado.Text = "Caixa fechado";
            this.lblCaixaFechado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaixaFechado.Font = new System.Drawing.Font("Tahoma", 28F, System.Drawing.FontStyle.Bold);
            this.lblCaixaFechado.ForeColor = System.Drawing.Color.Gray;
            this.lblCaixaFechado.Name = "lblCaixaFechado";
            this.lblCaixaFechado.Text = "CAIXA FECHADO\r\n\r\nOperador > Abrir operador";
            this.lblCaixaFechado.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlRodape: operator, terminal, certificate, contingency and clock
            // 
            this.pnlRodape.BackColor = System.Drawing.Color.SteelBlue;
            this.pnlRodape.Controls.Add(this.lblOperador);
            this.pnlRodape.Controls.Add(this.lblTerminal);
            this.pnlRodape.Controls.Add(this.lblCertificadoDigital);
            this.pnlRodape.Controls.Add(this.lblContigencia);
            this.pnlRodape.Controls.Add(this.lblRelogio);
            this.pnlRodape.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRodape.ForeColor = System.Drawing.Color.White;
            this.pnlRodape.Location = new System.Drawing.Point(0, 670);
            this.pnlRodape.Name = "pnlRodape";
            this.pnlRodape.Size = new System.Drawing.Size(1024, 30);
            this.lblOperador.Location = new System.Drawing.Point(8, 8);
            this.lblOperador.Name = "lblOperador";
            this.lblTerminal.Location = new System.Drawing.Point(280, 8);
            this.lblTerminal.Name = "lblTerminal";
            this.lblCertificadoDigital.Location = new System.Drawing.Point(450, 8);
            this.lblCertificadoDigital.Name = "lblCertificadoDigital";
            this.lblContigencia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblContigencia.BackColor = System.Drawing.Color.Red;
            this.lblContigencia.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblContigencia.Location = new System.Drawing.Point(730, 8);
            this.lblContigencia.Name = "lblContigencia";
            this.lblContigencia.Text = "NFC-e EM CONTINGÊNCIA";
            this.lblContigencia.Visible = false;
            this.lblRelogio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRelogio.Location = new System.Drawing.Point(880, 8);
            this.lblRelogio.Name = "lblRelogio";
            // 
            // timers
            // 
            this.tmrRelogio.Enabled = true;
            this.tmrRelogio.Interval = 1000;
            this.tmrRelogio.Tick += new System.EventHandler(this.tmrRelogio_Tick);
            // timer1 and TmVersao start with the first sale (AtivarTimers); Form1_Load runs the
            // first version check by hand.
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.TmVersao.Interval = 600000;
            this.TmVersao.Tick += new System.EventHandler(this.TmVersao_Tick);
            this.TmMensagem.Interval = 500;
            this.TmMensagem.Tick += new System.EventHandler(this.TmMensagem_Tick);
            // Enabled by Form1_Load.
            this.tmrContigencia.Interval = 60000;
            this.tmrContigencia.Tick += new System.EventHandler(this.tmrContigencia_Tick);
            // Enabled while the external top-up program runs (REDEFLEX).
            this.tmrRecarga.Interval = 1000;
            this.tmrRecarga.Tick += new System.EventHandler(this.tmrRecarga_Tick);
            // 
            // FrmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.TcCaixa);
            this.Controls.Add(this.pnlRodape);
            this.Controls.Add(this.MenuPrincipal);
            this.KeyPreview = true;
            this.MainMenuStrip = this.MenuPrincipal;
            this.Name = "FrmPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PDV";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPrincipal_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPrincipal_KeyDown);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.MenuPrincipal.ResumeLayout(false);
            this.MenuPrincipal.PerformLayout();
            this.TcCaixa.ResumeLayout(false);
            this.tpCaixaAberto.ResumeLayout(false);
            this.tpCaixaAberto.PerformLayout();
            this.tpCaixaFechado.ResumeLayout(false);
            this.pnlRodape.ResumeLayout(false);
            this.pnlRodape.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip MenuPrincipal;
        private System.Windows.Forms.ToolStripMenuItem MenuOperador;
        private System.Windows.Forms.ToolStripMenuItem OperadorAbertura;
        private System.Windows.Forms.ToolStripMenuItem OperadorFechamento;
        private System.Windows.Forms.ToolStripMenuItem OperadorRelatorios;
        private System.Windows.Forms.ToolStripMenuItem TolMovimentacoes;
        private System.Windows.Forms.ToolStripMenuItem parametrosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AtualizarCadastros;
        private System.Windows.Forms.ToolStripMenuItem VendaAbertura;
        private System.Windows.Forms.ToolStripMenuItem VendaConsultar;
        private System.Windows.Forms.ToolStripMenuItem TolCancelarItem;
        private System.Windows.Forms.ToolStripMenuItem TolCancelarVenda;
        private System.Windows.Forms.ToolStripMenuItem VendaConsultaPreco;
        private System.Windows.Forms.ToolStripMenuItem mudarVendedorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnOrcamentos;
        private System.Windows.Forms.ToolStripMenuItem MenuUtilitarios;
        private System.Windows.Forms.ToolStripMenuItem RecebimentoConv;
        private System.Windows.Forms.ToolStripMenuItem recargaCelularToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gerenciarPBMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem impressoesPendetesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alterarFormaDePagamentoDevoluçãoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alterarFormaDePagamentoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem formasPagamentoDevolucoesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem administracaoRecargasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuECF;
        private System.Windows.Forms.ToolStripMenuItem ECFLeituraX;
        private System.Windows.Forms.ToolStripMenuItem ECFReducaoZ;
        private System.Windows.Forms.ToolStripMenuItem mnGeradorSintegra;
        private System.Windows.Forms.ToolStripMenuItem nFCEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem consultarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inutilizarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuTEF;
        private System.Windows.Forms.ToolStripMenuItem verificarTEFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testeTefToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configurarSitefToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listarSiTEFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reimpressaoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imprimirUltimoComprovanteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuFiscal;
        private System.Windows.Forms.ToolStripMenuItem MenuAjuda;
        private System.Windows.Forms.ToolStripMenuItem suporteToolStripMenuItem;
        private System.Windows.Forms.TabPage tpCaixaAberto;
        private System.Windows.Forms.Label lblQuantidade;
        private DevExpress.XtraEditors.TextEdit TxtQuantidade;
        private System.Windows.Forms.Label lblCodigoProduto;
        private DevExpress.XtraEditors.TextEdit TxtCodigoProduto;
        private System.Windows.Forms.Label lblPUnit;
        private System.Windows.Forms.Label lblPTotal;
        private System.Windows.Forms.Label lblItens;
        private System.Windows.Forms.Label lblSubTotalTitulo;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.TabPage tpCaixaFechado;
        private System.Windows.Forms.Label lblCaixaFechado;
        private System.Windows.Forms.Panel pnlRodape;
        private DevExpress.XtraEditors.LabelControl lblOperador;
        private DevExpress.XtraEditors.LabelControl lblTerminal;
        private DevExpress.XtraEditors.LabelControl lblCertificadoDigital;
        private System.Windows.Forms.Timer tmrRelogio;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer TmVersao;
        private System.Windows.Forms.Timer tmrContigencia;
    }
}
