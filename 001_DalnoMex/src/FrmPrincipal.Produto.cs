/*
 * Handles product entry into the selected pre-sale on the main point-of-sale form, plus recharge
 * receipts, the open or closed till state, timers and version registration. The quantity box
 * filters keystrokes and, on Enter or Tab, either reads a short quantity or splits a longer
 * "qty*code" or bare code into the two boxes. It then calls the code box's Enter handler directly.
 * That handler checks the sale rules, prices the item for the current customer and any promotion,
 * and merges or adds the line in the pre-sale. It writes the line through the pre-sale web
 * service, then calls DescarregarEstrutura and LimparProduto. Shared state runs through the
 * Quantidade member, the static Geral and _PreVenda.PreVendaAtual, and the cancelar flag.
 */
using Soldaren.Comp;
using Soldaren.Comp.Classes.Config;
using Soldaren.Comp.Classes.Geral;
using Soldaren.Comp.Classes.Produtos;
using Soldaren.Comp.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using NFCe.Classes.Config;
using DalnoMex.ApiWsPbmCaixa;
using DalnoMex.Gerenciadores;
using MaximusHelper;
using MaximusHelper.Util;
using BRINOFEN.Tef;
using BRINOFEN.Tef.SiTef;
using SelroVia._ClassesUtil;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using static DalnoMex.UDataEcf;
using static DalnoMex.UDataTef;

namespace DalnoMex
{
    public partial class FrmPrincipal : XtraForm, EasyTEF.IEasyTEFDiscadoEvents
    {
        /// <summary>
        /// Read once when the form is built; only the value "1" turns on blocking of sales above
        /// stock.
        /// </summary>
        private readonly bool BloqueiaNegativo = ConfiguracaoGeral.W_BLOQVENDANEGATIVO == "1";
        private int cookie = -1;
        public string NumeroCupom = "";
        private ProdutoGeral2 pro = new ProdutoGeral2();
        private bool RegistroAut = false;
        /// <summary>
        /// Read once when the form is built; with "1", a sale above stock may go ahead after a
        /// confirmation and a permission check.
        /// </summary>
        private readonly bool SenhaNegativo = ConfiguracaoGeral.W_SENHANEGATIVO == "1";
        private bool _isFirstLoad = true;
        /// <summary>
        /// These forms are created once with FrmPrincipal and reused; CupomRecarga closes
        /// _frmInfo's screens when it is open.
        /// </summary>
        private FrmConsulta<ProdutoGeral2> _frmcon = new FrmConsulta<ProdutoGeral2>();
        private FrmInformacoes _frmInfo = new FrmInformacoes();
        private FrmFechamento _frmFecha = new FrmFechamento();
        private readonly FrmLogin _frm = new FrmLogin();
        private IContainer components = null;

        public FrmPrincipal()
        {
            InitializeComponent();
            Icon = Properties.Resources.Maximus_CAIXA_Cor_Forte;
        }

        /// <summary>
        /// Gerencia os produtos da uma promoção
        /// </summary>
        /// <param name="produto"></param>
        private void Promo(ProdutoGeral2 produto)
        {
            // The search is by store and product; with no promotion found, the product is left
            // unchanged.
            var pg = ProdPromocaoMult.BuscarProdutoPromocao(GerenciadorStatico.NumeroLoja, produto.CodProduto);

            if (pg.Count > 0)
            {
                var args = new XtraInputBoxArgs()
                {
                    Caption = @"PROMOÇÃO",
                    Prompt = @"EXISTE PROMOÇÃO ATIVA PARA O PRODUTO SELECIONADO."
                };

                args.DefaultButtonIndex = 0;
                var t = new LookUpEdit();
                // The lookup's value is the promotion's multiple, so the chosen multiple
                // identifies the row, and the Find below takes the first row when two promotions
                // share a multiple.
                t.Properties.DataSource = pg.OrderBy(o => o.PPromMultiplo).ToList();
                t.Properties.DisplayMember = "DescricaoPromocao";
                t.Properties.ValueMember = "PPromMultiplo";
                t.ItemIndex = 0;
                if (t.EditValue != null)
                    Mbox.Show("Selecione alguma promoção.", MboxImg.Aviso, MboxTamanho.Maior);
                t.Properties.Columns.Add(new LookUpColumnInfo() { FieldName = "DescricaoPromocao", Caption = "Promoção" });
                t.Properties.NullValuePrompt = @"SELECIONE UMA PROMOÇÃO AQUI";
                t.Properties.NullText = @"SELECIONE UMA PROMOÇÃO AQUI";

                args.Editor = t;
                args.Editor.Properties.NullText = @"SELECIONE UMA PROMOÇÃO AQUI";
                var result = XtraInputBox.Show(args);

                // A cancelled box gives null and a zero value gives no change; otherwise the
                // promotion price is spread over its multiple, e.g. multiple 3 at 30.00 gives
                // quantity 3 at 10.00 each.
                if (result != null && result.ToInt32() > 0)
                {
                    var p = ((List<ProdPromocaoMult>)t.Properties.DataSource).Find(o => o.PPromMultiplo == (int)result);
                    produto.Quantidade = p.PPromMultiplo;

                    // para NÂO aplicar o valor no preço
                    Quantidade = p.PPromMultiplo;
                    produto.PrecoLiquido = p.PrecoPromocao.ToDecimal() / p.PPromMultiplo;
                    produto.Preco = p.PrecoPromocao.ToDecimal() / p.PPromMultiplo;
                }
            }
        }

        /// <summary>
        /// Acts only on Enter, whether typed or sent by TxtQuantidade_KeyPress; every early return
        /// leaves the typed code in place except the direct-sale, controlled-medicine and stock
        /// rejections, which clear it.
        /// </summary>
        private void TxtCodigoProduto_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)13) return;
            if (!_Terminal.NPVendaDireta)
            {
                Mbox.Show(@"Não é permitido venda direta!", MboxBtn.Ok, MboxImg.Aviso);
                LimparProduto();
                return;
            }

            if (string.IsNullOrEmpty(Geral.NumeroVenda))
            {
                Mbox.Show(@"Pré-Venda não selecionada.", MboxTamanho.Maior);
                return;
            }

            // Geral.NumeroVenda can hold several numbers split by ';', and only the first is used,
            // e.g. "1520;1521" gives 1520.
            var numPrevenda = Geral.NumeroVenda.Contains(";")
                ? Geral.NumeroVenda.Substring(0, Geral.NumeroVenda.IndexOf(';')).ToInt64()
                : Geral.NumeroVenda.ToInt64();

            var autorizacao = _PreVenda.PreVendaAtual.Find(o => o.Numero == numPrevenda);

            // A pre-sale whose payment list already has a CONVENIO entry takes no new products.
            if (autorizacao.Fechamento != null)
                if (autorizacao.Fechamento.FindIndex(o => o.Descricao == "CONVENIO") > -1)
                {
                    Mbox.Show(@"Não é possível adicionar produtos em pré venda(s) quando a forma de pagamento for convênio.", MboxTamanho.Maior);
                    return;
                }

            if (string.IsNullOrEmpty(Convert.ToString(TxtCodigoProduto.EditValue).Trim())) return;

            ProdutoGeral2 produto = null;
            try
            {
                // The code is first looked up as a number, with "0" in front; the text lookup runs
                // only when the numeric lookup returns null.
                produto = _Produtos.Buscar(Convert.ToInt64("0" + Convert.ToString(TxtCodigoProduto.EditValue)))
                          ?? _Produtos.Buscar(Convert.ToString(TxtCodigoProduto.EditValue));
            }
            catch
            {
                Mbox.Show(@"Não foi possivel pesquisar o produto.", MboxTamanho.Maior);
            }

            if (produto == null)
            {
                Mbox.Show(@"Codigo não cadastrado", MboxTamanho.Maior);
            }
            else
            {
                // Controlled medicines are refused here and can only come in through a pre-sale.
                if (produto.MedControlado == "S")
                {
                    Mbox.Show(@"Medicamento Controlado, so pode ser registrado por prevenda!", MboxBtn.Ok, MboxImg.Erro, MboxTamanho.Maior);
                    LimparProduto();
                    return;
                }

                produto.CodComissao = Geral.Vendedor;
                produto.CodPrincipioAtivo = 0;
                produto.CodVendedor = Geral.Vendedor;
                produto.NumPrevenda = numPrevenda;

                // With a "*" the quantity is the part before it, e.g. "3*7891" gives 3.
                if (TxtQuantidade.EditValue.ToString().Contains("*"))
                    Quantidade = TxtQuantidade.EditValue.ToString().Substring(0, TxtQuantidade.EditValue.ToString().IndexOf('*')).ToInt32();
                // Without a "*" the full text is the quantity, and anything that is not a plain
                // integer falls back to 1.
                else
                    Quantidade = int.TryParse(TxtQuantidade.Text, out var quant) ? Convert.ToInt32(quant) : 1;

                var devebloq = false;

                // && binds tighter than ||, so with BloqueiaNegativo set the stock check runs even
                // when cancelar is true, while SenhaNegativo alone applies only when cancelar is
                // false.
                if (BloqueiaNegativo || SenhaNegativo && !cancelar)
                {
                    var estoque = ProdEstoque.Buscar(Convert.ToInt64(produto.CodProduto), _Terminal.NumLoja);

                    // With no stock record the sale is never blocked; with stock 2 and quantity 3
                    // it is.
                    if (estoque != null)
                        if (Quantidade > estoque.Quantidade)
                            devebloq = true;

                    // The user must answer Yes and an approver must pass ConfigPermissao.Validar;
                    // if the approval fails, devebloq stays true and the block below applies.
                    if (SenhaNegativo && devebloq)
                    {
                        var msgBox = "Este produto está com estoque negativo.\r\n\r\ndeseja continuar?";
                        if (Mbox.Show(msgBox.ToUpper(), MboxBtn.YesNo, MboxImg.Interrogacao) != DialogResult.Yes)
                        {
                            LimparProduto();
                            return;
                        }

                        if (ConfigPermissao.Validar("PREVENDA", "VENDAITEMNEGATIVO", out var usuaprovado))
                        {
                            devebloq = false;
                            LogSistema.GravaLog("VENDAITEMNEGATIVO", usuaprovado.Login, "PREVENDA", "", 0);
                        }
                    }

                    if (devebloq)
                    {
                        Mbox.Show(@"Este produto está com quantidade de venda maior que o estoque, venda proibida!".ToUpper(), MboxBtn.Ok, MboxImg.Erro, MboxTamanho.Maior);
                        LimparProduto();
                        return;
                    }
                }

                try
                {
                    // Without a registered price, the sale price serves as PrecoCad.
                    if (produto.PrecoCad <= 0)
                        produto.PrecoCad = produto.Preco;

                    // For a benefit customer, Desconto is the gap to table 2 (TipoPreco 2) or
                    // table 3 (any other positive value), e.g. Preco 10.00 and table price 8.00
                    // give 2.00. DescAdicional is then applied as a percentage to the price left
                    // after that gap.
                    if (_Cliente.CliAtual.CliBeneficio)
                    {
                        if (_Cliente.CliAtual.TipoPreco > 0)
                        {
                            produto.Desconto = produto.Preco - (_Cliente.CliAtual.TipoPreco == 2 ? produto.PrecoTabela2 : produto.PrecoTabela3);
                            // The stored price type is one less than the customer's, so 2 becomes
                            // 1 and 3 becomes 2.
                            produto.TipoPreco = _Cliente.CliAtual.TipoPreco - 1;
                            produto.PrecoCad = _Cliente.CliAtual.TipoPreco == 2 ? produto.PrecoTabela2 : produto.PrecoTabela3;
                        }

                        if (_Cliente.CliAtual.DescAdicional > 0)
                            produto.Desconto += (produto.Preco - produto.Desconto) * (_Cliente.CliAtual.DescAdicional / 100);

                        produto.PrecoLiquido = produto.Preco - produto.Desconto;
                        // Up to here Desconto is per unit; this turns it into the total for the
                        // quantity, while PrecoLiquido stays per unit.
                        produto.Desconto = produto.Desconto * Quantidade;
                    }

                    produto.Quantidade = Quantidade;

                    // Promo may still replace the quantity and prices set above, but it leaves the
                    // Desconto already computed.
                    Promo(produto);
                    // The line sent to the pre-sale always has TipoPreco 1 and takes PrecoCad and
                    // ValorBase from PrecoVenda.
                    var prod = new ProdAutorizacao
                    {
                        Quantidade = produto.Quantidade,
                        ValorLiq = produto.PrecoLiquido,
                        ValorSubs = produto.Desconto,
                        Codigo = produto.CodProduto.ToString(),
                        QuantAut = 0,
                        PrecoCad = produto.PrecoVenda,
                        CodPrecificacao = produto.CodPrecificacao ?? Geral.Vendedor,
                        Ean = produto.CodBarra,
                        Lote = string.Empty,
                        CodVendedor = Geral.Vendedor,
                        TipoPreco = 1,
                        ValorBase = produto.PrecoVenda
                    };

                    // Null when the pre-sale has no products yet; the list is a copy, so
                    // autorizacao.Produtos changes only when it is reassigned.
                    var prods = autorizacao.Produtos?.ToList();

                    Geral.obj.AddProdutoCupom(produto);

                    if (prods == null)
                        prods = new List<ProdAutorizacao> { prod };
                    else
                    {
                        var i = prods.Find(o => o.Codigo == prod.Codigo);
                        // The merge keeps the values of the line already in the pre-sale and adds
                        // the quantities. For example, an existing 2 units with ValorSubs 1.50
                        // plus 1 new unit gives quantity 3 and Desconto 4.50.
                        if (i != null && !cancelar)
                        {
                            produto.PrecoLiquido = i.ValorLiq;
                            produto.Desconto = i.ValorSubs;
                            prod.ValorLiq = i.ValorLiq;
                            prod.ValorSubs = i.ValorSubs;

                            //Não adicionar descontos novamente. Descontos já estão contemplados no i (ProdAutorizacao)

                            produto.Quantidade += i.Quantidade;
                            prod.Quantidade += i.Quantidade;

                            produto.Desconto = i.ValorSubs * produto.Quantidade;

                            Geral.obj.AtualizaProdutoCupom(produto);

                            // The old entry is removed before the merged one is added, so each
                            // product code appears once in the list.
                            prods.Remove(o => o.Codigo == prod.Codigo);

                            prods.Add(prod);

                            // The merge sends only this line through AtualizaProdutoPreVenda and
                            // returns before GravaProdPreVenda, so it clears the boxes itself
                            // here.
                            _PreVenda.apiWsPbm.AtualizaProdutoPreVenda(numPrevenda, prod);

                            autorizacao.Produtos = prods.ToArray();

                            DescarregarEstrutura(produto);

                            LimparProduto();
                            return;
                        }

                        // With cancelar set, an existing line is dropped from the list. With
                        // cancelar set and no existing line, the else branch adds the product.
                        if (i != null && cancelar)
                            prods.Remove(o => o.Codigo == prod.Codigo);
                        else
                        {
                            prods.Add(prod);
                            Geral.obj.AddProdutoCupom(produto);
                        }
                    }

                    // Every other path writes the whole product list for the pre-sale.
                    _PreVenda.apiWsPbm.GravaProdPreVenda(numPrevenda, prods.ToArray());

                    // The in-memory pre-sale is updated as well, so the next entry finds this line
                    // when it merges.
                    autorizacao.Produtos = prods.ToArray();

                    DescarregarEstrutura(produto);
                }
                catch (Exception ex)
                {
                    // Errors in pricing or saving are only logged, with no message to the user;
                    // the boxes are still cleared below.
                    Log.GerarLog(ex, Name, "ADD PRODUTO LISTA OBJETO-PRODUTO");
                }
            }

            LimparProduto();
        }

        private void TxtQuantidade_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Holds the text as it was before this key.
            var entrada = TxtQuantidade.EditValue?.ToString() ?? "";

            // | evaluates every operand. A key is swallowed when it is a second '*', when the text
            // is empty, or when the text is already longer than three characters.
            if (e.KeyChar == '*' && entrada.Contains("*") |
                entrada.Length < 1 | entrada.Length > 3)
            {
                e.Handled = true;
                return;
            }

            // Only digits, Enter, Tab, '*', backspace and '.' get through to the box.
            if (!int.TryParse(e.KeyChar.ToString(), out _)
                && e.KeyChar != '\r'
                && e.KeyChar != '\t'
                && e.KeyChar != '*'
                && e.KeyChar != (char)8
                && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }

            // Only Enter and Tab go on to read the quantity; other allowed keys just edit the
            // text.
            if (e.KeyChar != '\r' && e.KeyChar != '\t') return;

            if (!string.IsNullOrEmpty(TxtQuantidade.EditValue?.ToString()))
            {
                // Text longer than six characters is taken as a product code typed or scanned into
                // the quantity box.
                if (TxtQuantidade.EditValue.ToString().Length > 6)
                {
                    if (TxtQuantidade.EditValue.ToString().Contains("*"))
                    {
                        var par = TxtQuantidade.EditValue.ToString();

                        // Everything after the '*' becomes the code, e.g. "2*7891234" gives code
                        // 7891234 and, on the next line, quantity 2.
                        TxtCodigoProduto.EditValue = TxtQuantidade.EditValue?.ToString().Substring(par.IndexOf("*", StringComparison.Ordinal), par.Length - par.IndexOf("*", StringComparison.Ordinal)).Replace("*", "");

                        TxtQuantidade.EditValue = TxtQuantidade.EditValue?.ToString().Substring(0, TxtQuantidade.EditValue.ToString().IndexOf("*", StringComparison.Ordinal));

                        // A quantity of zero or below becomes 1.
                        if (TxtQuantidade.EditValue.ToInt32() <= 0)
                            TxtQuantidade.EditValue = 1;

                        Quantidade = TxtQuantidade.EditValue.ToInt32();

                        // The code box's handler is called straight away with an Enter key, so the
                        // product is added without another keystroke.
                        TxtCodigoProduto_KeyPress(TxtCodigoProduto, new KeyPressEventArgs('\r'));
                    }
                    else
                    {
                        // With no '*' the whole text is the code and the quantity is 1.
                        TxtCodigoProduto.EditValue = TxtQuantidade.EditValue?.ToString();
                        TxtQuantidade.EditValue = "1";
                        Quantidade = 1;
                        TxtCodigoProduto_KeyPress(TxtCodigoProduto, new KeyPressEventArgs('\r'));
                    }
                }
                else
                    Quantidade = int.TryParse(TxtQuantidade.EditValue?.ToString(), out var quant) ? quant : 1;
            }
            else
            {
                Quantidade = 1;
                TxtQuantidade.EditValue = "1";
            }

            // Focus goes back to the code box after every Enter or Tab that gets this far.
            TxtCodigoProduto.Focus();
        }

        private void TxtQuantidade_Properties_BeforeShowMenu(object sender, BeforeShowMenuEventArgs e)
        {
            // Emptying the menu leaves the quantity box with no context-menu commands.
            e.Menu.Items.Clear();
        }

        private async Task<int> VerificarContigencia()
        {
            // The store's contingency check runs on a task, off the UI thread, and its int result
            // is handed back to the caller.
            return await Task.Factory.StartNew(() => NFCeClasses.NFCeCab.VerificarNotasContigencia(_Terminal.NumLoja));
        }

        private void verificarTEFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts only when the TEF type is 1. For EasyTef it shuts the TEF down and then calls
            // BuscarT; for SiTef it calls IsAtivo on a new controller.
            if (Geral.TipoTefGeral != 1) return;

            switch (Geral.GerenciadorTef)
            {
                case GerenciadorTef.EasyTef:

                    ACBrTEFD.DesInicializar(Geral.bema.RetornaTipoTef(_Terminal.TipoTef));
                    Geral.bema.BuscarT();

                    break;

                case GerenciadorTef.SiTef:

                    var sitef = new ControladorSiTef();
                    sitef.IsAtivo(111);

                    break;
            }
        }

        #region Bema

        /// <summary>
        /// Prints the report once, and a second time when the terminal is set for more than one
        /// copy. Text holding both RECARGA and PIN, in any case, prints only once.
        /// </summary>
        public void ImprimirRel(string Texto)
        {
            Geral.bema.GerarRelatoriosGerenciais(Texto);

            if (Texto.ToUpper().Contains("RECARGA") && Texto.ToUpper().Contains("PIN"))
                return;

            if (_Terminal.QuantVias > 1)
                Geral.bema.GerarRelatoriosGerenciais(Texto);
        }

        /// <summary>
        /// imprime o gerencial da carga
        /// </summary>
        /// <param name="Texto"></param>
        public void CupomRecarga(string Texto, decimal Valor)
        {
            // The information screen is closed first when it is open.
            if (Geral.VerificaTelaAberta("FrmInformacoes"))
                _frmInfo.FecharTelas();

            // For a fiscal printer without NFC-e, a failed TestaPodeAbrirCupom is taken to mean a
            // coupon is already open, so no new coupon is opened below.
            if (!_Terminal.Nfce)
            {
                try
                {
                    ACBrECF.TestaPodeAbrirCupom();
                }
                catch
                {
                    Geral.VendaAberta = true;
                }
            }

            ProdutoGeral2 produto;
            // A new sale drops the current pre-sale and starts on customer 1.
            if (!Geral.VendaAberta)
            {
                _PreVenda.PreVendaAtual = null;
                Geral.NumeroVenda = "";
                Geral.NumPvItem = 0L;
                Geral.VendaAberta = true;
                Geral.Cliente = 1;
                _Cliente.CliAtual = _Cliente.Buscar(1);
                var cliAtual = _Cliente.CliAtual;
                // When customer 1 comes back with an id of zero or less, a placeholder customer
                // with id 1 is used.
                if (cliAtual.id <= 0)
                {
                    cliAtual = new Cliente
                    {
                        id = 1,
                        Nome = "",
                        CodConvenio = "0",
                        CPF = "1111111111111",
                        CliBeneficio = false
                    };
                    _Cliente.CliAtual = cliAtual;
                }

                cliAtual = _Cliente.CliAtual;
                Parametros.PessoaAtual = Pessoa.Buscar((long)cliAtual.id);
                Geral.bema.AbriCupom();
            }

            // The recharge goes in as one fixed line with code -1, quantity 1 and its value as
            // every price.
            produto = new ProdutoGeral2
            {
                CodProduto = -1,
                DescricaoProduto = "RECARGA CELULAR",
                Tributacao = "I",
                UniComer = "UN",
                AliquotaIcms = 0,
                CodCEST = "",
                CodNCM = "85235200",
                CstIcms = "40",
                CstIPI = "00",
                EmbVendaTipo = "UN",
                ListNegPos = "-",
                Preco = Valor,
                PrecoCad = Valor,
                PrecoLiquido = Valor,
                Quantidade = 1
            };
            Quantidade = 1;
            produto.TipoPreco = 0;
            produto.PisCofins = "N";
            produto.CodBarra = "7898940558827";
            Geral.obj.AddProdutoCupom(produto);
            DescarregarEstrutura(produto);

            // The text is also recorded as a gerencial linked coupon, twice when more than one
            // copy is set. Unlike ImprimirRel, this path has no exception for RECARGA and PIN.
            _ECF.GravaCupomVinculado(TipoCupom.Gerencial, Texto, "", 0);
            if (_Terminal.QuantVias > 1)
                _ECF.GravaCupomVinculado(TipoCupom.Gerencial, Texto, "", 0);
        }

        public void FechouTelaCarga(int Teste)
        {
            // The argument is not used; the call only clears the recharge-screen flag.
            TelaRecargaAberta = false;
        }

        #endregion Bema

        private void CaixaAberto(bool ab)
        {
            // The build number counts days and the revision counts two-second steps, both added to
            // a tick count and then moved forward 1999 years; for example, revision 1800 adds one
            // hour.
            var dt = new DateTime(((Assembly.GetExecutingAssembly().GetName().Version.Build - 1) * 864000000000L)
                                  + (Assembly.GetExecutingAssembly().GetName().Version.Revision * 10000000L *
                                     2L)).AddYears(1999);

            // The fiscal-printer menu stays on in both states, while the sale menu follows the
            // till state.
            MenuECF.Enabled = true;
            MenuVenda.Enabled = ab;
            if (ab)
            {
                TcCaixa.SelectedIndex = 0;
                // The title shows the operator, the assembly version and the build time worked out
                // above.
                Text = "MAXIMUS FARMA PDV - CAIXA ABERTO - OPERADOR: " + Geral.operador + " - Versão.: " + Assembly.GetExecutingAssembly().GetName().Version + " Data da compilação.: " + dt;
                lblOperador.Text = " OP.: " + Geral.operador + " - " + Geral.NomeOperador;
                lblTerminal.Text = " TE.: " + _Terminal.NumTerminal + " NºS.:" + Geral.NumSerieECF;
                Geral.obj.CaixaAberto = true;
                Refresh();
            }
            else
            {
                TcCaixa.SelectedIndex = 1;
                Geral.obj.CaixaAberto = false;
            }

            // Either way no sale is left marked as open.
            Geral.VendaAberta = false;
        }

        public void AtivarTimers(bool Ativar)
        {
            // Returns when timer1 already has the wanted state, so TmVersao is set only when
            // timer1 changes.
            if (timer1.Enabled == Ativar) return;
            timer1.Enabled = Ativar;
            TmVersao.Enabled = Ativar;
        }

        private void SetupCurrentVersion(string currentVersion)
        {
            // The value from GetLocalPhysicalAddress goes into the PcIp field as it stands.
            var ip = GerenciadorStatico.GetLocalPhysicalAddress();
            var pcName = Environment.MachineName;
            var currentvers = new PcCurrentVersion
            {
                CodEmpresa = GerenciadorStatico.NumeroLoja,
                CurrentVersion = currentVersion,
                LastCheck = DateTime.Now,
                Modulo = Modulo.FrenteCaixa,
                PcIp = ip,
                PcName = pcName,
            };
            // A new record is saved only when CheckCurrentVersion returns false for this machine,
            // version, module and store.
            if (currentvers.CheckCurrentVersion(currentvers.PcName, currentvers.PcIp, currentVersion, Modulo.FrenteCaixa,
                GerenciadorStatico.NumeroLoja)) return;
            currentvers.SaveCurrentVersion(currentvers);
        }
    }
}
