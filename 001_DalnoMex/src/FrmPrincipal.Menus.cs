/*
 * Menu and keyboard handlers of the main point-of-sale form cover starting and closing sales,
 * looking up products, opening and closing an operator's cash session, and showing reports. They
 * share state through the static Geral fields (VendaAberta, EmProcesso, NroCupom, NumeroVenda,
 * operador and the Geral.obj exchange object that modal dialogs fill in) and through the form's
 * _Operador, _Terminal, _Pdv and _NFCE members. An operator is opened first, which calls
 * CaixaAberto(true) and SetInfOperador. After that, VendaAbertura_Click starts a sale, and
 * VendaFechamento_Click closes it and starts the next one. _Terminal.CaixaVinteQuatroHoras picks
 * one of two session models: a classic one through _Operador and FrmFechamentoOperador, and a
 * 24-hour one built on AbertFechamentoCaixa records and FrmFechamentoOperadorNovo.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using Soldaren.Comp.Classes.Caixa;
using Soldaren.Comp.Classes.Config;
using Soldaren.Comp.Forms;
using DalnoMex;
using DalnoMex.Forms;
using DalnoMex.Gerenciadores;
using DevComponents.DotNetBar;
using FluentValidation;
using MaximusHelper.Db;
using Newtonsoft.Json;
using NFCe.Classes.NFE;
using SitefLib;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using EasyTEF;
using DalnoMex.Forms.NFCe;
using MaximusHelper.Util;
using SelroVia;
using SelroVia._ClassesUtil;
using Soldaren.Comp.Classes.Geral;

namespace DalnoMex
{
    public partial class FrmPrincipal : DevExpress.XtraEditors.XtraForm, EasyTEF.IEasyTEFDiscadoEvents
    {
        #region ABRIR VENDAS
  
        /// <summary>
        /// Starts a new sale. It first clears EmProcesso and turns the timers on, so a click while
        /// the operator is closed or a sale is pending still leaves the form idle with timers
        /// running.
        /// </summary>
        private void VendaAbertura_Click(System.Object sender, System.EventArgs e)
        {
            Geral.EmProcesso = false;

            AtivarTimers(true);

            // A disabled sale menu is read as the operator being closed, and no sale starts.
            if(MenuVenda.Enabled == false)
            {
                Mbox.Show("Operador Fechado!");
            }
            else
            {

                // While a sale is open, the handler only points the user at F3, F5 and F1. No new
                // coupon number is drawn.
                if (Geral.VendaAberta == true)
                {
                    Mbox.Show("Venda em aberto." + Environment.NewLine + Environment.NewLine + "Pressione F3 para prosseguir o processo de finalização dessa venda ou F5 para cancelar." + Environment.NewLine + Environment.NewLine + "Pressionando F1 você poderá listar os principais atalhos do caixa.");

                    Geral.VendaAberta = true;
                }
                else
                {
                    // Only the dd/MM/yyyy text is compared. An operator opened on 31/12 at 23:00
                    // is therefore blocked at 00:10 on 01/01. Setting VendaAberta here sends later
                    // clicks into the open-sale branch above until something clears the flag.
                    if (_Operador.DataAbertura != null)
                        if (System.DateTime.Now.ToString("dd/MM/yyyy") != Convert.ToDateTime(_Operador.DataAbertura).ToString("dd/MM/yyyy"))
                        {
                            Mbox.Show("Data computador diferente data de abertura do operador!", icone: MboxImg.Error);
                            Geral.VendaAberta = true;
                            return;
                        }

                    _Pdv.CupomEmAberto(false);

                    // The information dialog runs modally before the coupon number is taken. A
                    // non-empty Geral.NumeroVenda read afterwards is what selects the pre-sale
                    // path below.
                    _frmInfo = new DalnoMex.FrmInformacoes();
                    _frmInfo.ShowDialog();

                    // The next NFC-e number is kept in Geral.NroCupom for the sale that is
                    // starting.
                    Geral.NroCupom = _NFCE.GetProxNumero();

                    if (Geral.NumeroVenda.Length > 0)
                    {
                        // EmProcesso is raised before RegistrarPreVenda runs, so the rest of the
                        // form sees the pre-sale load as a process in progress.
                        Geral.EmProcesso = true;
                        RegistrarPreVenda();
                    }
                    TxtQuantidade.Focus();
                }
            }

        }

        #endregion

        #region _PESQUISAR VENDAS

        /// <summary>
        /// Looks up a product and feeds it into normal item entry. The quantity box is read first
        /// so the chosen item uses it.
        /// </summary>
        private void VendaConsultar_Click(object sender, EventArgs e)
        {
            if (MenuVenda.Enabled == false)
            {
                Mbox.Show("Operador fechado.");
            }
            else
            {
                // The box text is parsed as an integer, so "3" gives Quantidade 3. An empty box
                // becomes 1 and is written back so the screen matches the value.
                if (!string.IsNullOrEmpty(TxtQuantidade.EditValue?.ToString()))
                {
                    Quantidade = Convert.ToInt32(TxtQuantidade.EditValue?.ToString());
                }
                else
                {
                    Quantidade = 1;
                    TxtQuantidade.EditValue = 1.ToString();
                }

                // The terminal setting picks the lookup. The native product search form is one
                // option; the other is a generic SQL grid.
                if (_Terminal.TipoConsultaProd == TipoConsultaFrenteLoja.Nativa)
                {
                    FrmPesquisaProdutosVendas frmpesp = new FrmPesquisaProdutosVendas();

                    frmpesp.ShowDialog();

                    try
                    {
                        var prod = frmpesp._produto;

                        // A null _produto means the search form was closed without a choice.
                        if (prod == null)
                            return;

                        this.TxtCodigoProduto.EditValue = prod.CodProduto.ToString();
                        // Putting the code in the box and sending Enter (char 13) to its KeyPress
                        // handler reuses the same path as typing the code. Any exception from that
                        // path is ignored here.
                        TxtCodigoProduto_KeyPress(TxtCodigoProduto, new KeyPressEventArgs((char)13));
                    }
                    catch
                    {
                    }
                }
                else
                {
                    var db = new DataBaseHelper();
                    db.LimparParametros();
                    // Lists each product that has both a tax row and a price row for the
                    // terminal's company. Inner joins drop products that lack either row.
                    var sql = $"select Produto.CodProduto,DescricaoProduto,Aliquotaicms,Precovenda from produto inner join Prodtributacao on Prodtributacao.CodProduto = Produto.CodProduto and Prodtributacao.CodEmpresa = {_Terminal.Dados.CodEmpresa} inner join ProdPreco on ProdPreco.CodProduto = Produto.CodProduto and ProdPreco.CodEmpresa = ProdTributacao.CodEmpresa ";
                    var tabela = db.GetDataTable(sql, false, CommandType.Text);
                    // The grid searches by DescricaoProduto. Retorno is expected to hold the
                    // selected product code.
                    var consulta = new FrmConsultaSql { _DataSource = tabela, SourceMember = "DescricaoProduto" };
                    consulta.ShowDialog();

                    if (consulta.Retorno == null) return;
                    this.TxtCodigoProduto.EditValue = Convert.ToString(consulta.Retorno);
                    TxtCodigoProduto_KeyPress(TxtCodigoProduto, new KeyPressEventArgs((char)13));
                }
            }
        }

        /// <summary>
        /// Resets the item entry fields and the info label, then puts focus back on quantity, where
        /// entry of the next item begins.
        /// </summary>
        private void LimparProduto()
        {
            this.TxtCodigoProduto.EditValue = "";
            TxtQuantidade.EditValue = "";
            txtPUnit.EditValue = "";
            txtPTotal.EditValue = "";

            TxtQuantidade.Focus();

            this.LblInfoVendas.Text = "";
        }

        /// <summary>
        /// Closes the current sale. A total of 0.001 or less counts as an empty sale, so a zero
        /// total or a tiny rounding remainder never opens the payment screen.
        /// </summary>
        private void VendaFechamento_Click(object sender, EventArgs e)
        {
            if (total > 0.001m)
            {
                // The total reaches FrmFechamento only through Geral.obj.TotalCompra, so it must
                // be set before the dialog is created.
                Geral.obj.TotalCompra = total;

                try
                {
                    _frmFecha = new FrmFechamento();
                    _frmFecha.ShowDialog();

                    try
                    {
                        // After a closed sale, the in-progress pre-sales of this store and
                        // terminal are deleted. A failure in this cleanup is ignored.
                        if (Geral.obj.VendaFechada)
                            Soldaren.Comp.Classes.Caixa.Pdv.DeletarPreVendasAndamento(_Terminal.NumLoja, _Terminal.NumTerminal);
                    }
                    catch
                    {
                    }
                }
                catch
                {
                    // If the payment dialog throws, the same cleanup is tried. An error there is
                    // written to the console and rethrown to the caller.
                    try
                    {
                        if (Geral.obj.VendaFechada)
                            Soldaren.Comp.Classes.Caixa.Pdv.DeletarPreVendasAndamento(_Terminal.NumLoja, _Terminal.NumTerminal);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                        throw;
                    }
                }

                if (Geral.obj.VendaFechada)
                {
                    // DoEvents lets pending window messages from the closed dialog run before the
                    // next sale is started directly through VendaAbertura_Click.
                    Application.DoEvents();
                    VendaAbertura_Click(VendaAbertura, null);
                }
            }
            else
            {
                Mbox.Show("Nao há itens nessa venda.");
            }
        }
        #endregion

        #region _MENU Consulta de preço

        /// <summary>
        /// Price check only. The search form is opened and its selected product is not used.
        /// </summary>
        private void VendaConsultaPreco_Click(object sender, EventArgs e)
        {
            new FrmPesquisaProdutosVendas().ShowDialog();
        }
        #endregion

        #region OPERADOR

        /// <summary>
        /// Must run after Geral.operador is set. It looks up the operator's name, shows code and
        /// name in the status label, and copies the code into _idOperador.
        /// </summary>
        private void SetInfOperador()
        {
            Geral.NomeOperador = _Operador.BuscaNomeUsr(Geral.operador.ToString());

            lblOperador.Text = " Operador.: " + Geral.operador.ToString() + " " + Geral.NomeOperador;
            _idOperador = Geral.operador;
        }


        #region ABRIR CAIXA OPERADOR
        /// <summary>
        /// Opens the operator's cash session. An NFC-e series of zero or less stops it, because no
        /// coupon can be issued without that configuration.
        /// </summary>
        private void OperadorAbertura_Click(object sender, EventArgs e)
        {
            #region CONFIGURAÇÃO NFE
            if (NFCeConfig.NFCeSerie.ToInt32() <= 0)
            {
                Mbox.Show("Não existe uma Configuração de nfce para este terminal, Esta configuração deve ser criada antes da abertura do caixa." +
                                         Environment.NewLine + Environment.NewLine +
                                         "Operador > Parâmetros > NFCE > Config NFCe");
                return;
            }
            #endregion

            if (!_Terminal.CaixaVinteQuatroHoras)
            {
                // Tab index 1 is treated as the closed state. Any other tab means an operator is
                // already open.
                if (TcCaixa.SelectedIndex == 1)
                {
                    // "O" is placed in Geral.obj before FrmLogin opens. The login result comes
                    // back through Geral.obj.ValidarUsuario and Geral.obj.Operador.
                    Geral.obj.ParametroLogin = "O";

                    FrmLogin _login = new FrmLogin();
                    _login.ShowDialog();

                    if (Geral.obj.ValidarUsuario)
                    {
                        Geral.operador = Convert.ToInt32(Geral.obj.Operador);

                        // In the classic model, AbrirOperador decides the outcome, and CaixaAberto
                        // gets true or false accordingly. SetInfOperador runs only on success.
                        if (_Operador.AbrirOperador(ref datareducao))
                        {
                            CaixaAberto(true);
                            SetInfOperador();
                        }
                        else
                        {
                            CaixaAberto(false);
                        }
                    }
                }
                else
                {
                    Mbox.Show("Operador ja esta Aberto");
                }
            }
            else
            {
                try
                {
                    if (TcCaixa.SelectedIndex == 1)
                    {
                        Geral.obj.ParametroLogin = "O";

                        FrmLogin _login = new FrmLogin();
                        _login.ShowDialog();

                        if (Geral.obj.ValidarUsuario)
                        {
                            Geral.operador = Convert.ToInt32(Geral.obj.Operador);
                            
                            // In the 24-hour model, an existing session record for this operator
                            // and company, looked up at the current time, decides the path. Status
                            // false means the session is still open.
                            AbertFechamentoCaixa abertura = AbertFechamentoCaixa.AptoAberturaNovo(DateTime.Now, Geral.operador, _Terminal.Dados.CodEmpresa);
                            if (abertura != null)
                            {
                                // The operator is still open on this terminal, so that session is
                                // continued instead of creating a new one.
                                if (abertura.CodTerminal == _Terminal.NumTerminal && abertura.Status == false)
                                {
                                    Mbox.Show(string.Format("O OPERADOR: {0} JÁ FOI ABERTO NESSE TERMINAL NA DATA {1}, PORTANTO O SISTEMA IRÁ CONTINUAR O CAIXA DESSA DATA ATÉ QUE ELE SEJA FECHADO! ", Geral.operador, abertura.DataAbertura));
                                    CaixaAberto(true);
                                    SetInfOperador();
                                }
                                else if (abertura.CodTerminal != _Terminal.NumTerminal && abertura.Status == false)
                                {
                                    Mbox.Show(string.Format("O OPERADOR: {0} ESTA ABERTO NO TERMINAL: {1}, SOLICITE O FECHAMENTO PARA ABERTURA DE NOVO OPERADOR", abertura.Operador, abertura.CodTerminal));
                                    CaixaAberto(false);
                                }
                                else if (abertura.Status == true && abertura.DataFechamento.Value.ToString("dd/MM/yyyy").Equals(abertura.DataAbertura.ToString("dd/MM/yyyy")) == false)
                                {
                                    DialogResult reabrir = Mbox.Show(string.Format("O OPERADOR {0} INICIOU O CAIXA NA DATA {1} E FECHOU NA DATA {2}  DESEJA REABRIR O CAIXA DA DATA INFORMADA?"
                                        , Geral.operador, abertura.DataAbertura.ToString("dd/MM/yyyy HH:mm:ss"), abertura.DataFechamento.Value.ToString("dd/MM/yyyy HH:mm:ss")), MboxBtn.YesNo, MboxImg.question);

                                    if (reabrir == DialogResult.Yes)
                                    {
                                        // Reopening needs the REABRIR_OPERADOR_CAIXA permission.
                                        // Without it the handler returns and the form state is
                                        // left as it was.
                                        if (!SelroVia._ClassesUtil.ConfigPermissao.Validar("CAIXA", "REABRIR_OPERADOR_CAIXA", out Usuario user)) return;

                                        AbertFechamentoCaixa.ReabrirOperadorCaixa(DateTime.Now, Geral.operador, _Terminal.NumTerminal,_Terminal.Dados.CodEmpresa);

                                        CaixaAberto(true);
                                        SetInfOperador();
                                    }
                                    else
                                    {
                                        // A new session is written as open (Status false),
                                        // starting now, on this terminal.
                                        var abert = new AbertFechamentoCaixa()
                                        {
                                            Operador = Geral.operador,
                                            DataAbertura = DateTime.Now,
                                            Status = false,
                                            CodTerminal = _Terminal.NumTerminal
                                        };

                                        AbertFechamentoCaixa.AbrirOperadorCaixa(abert, _Terminal.Dados.CodEmpresa);
                                        CaixaAberto(true);
                                        SetInfOperador();
                                    }
                                }
                                else
                                {
                                    // The remaining case is a session that opened and closed on
                                    // the same day. It gets the same reopen-or-new choice as the
                                    // branch above.
                                    DialogResult reabrir = Mbox.Show(string.Format("O OPERADOR {0} INICIOU O CAIXA NA DATA {1} E FECHOU NA DATA {2}  DESEJA REABRIR O CAIXA DA DATA INFORMADA?"
                                        , Geral.operador, abertura.DataAbertura.ToString("dd/MM/yyyy HH:mm:ss"), abertura.DataFechamento.Value.ToString("dd/MM/yyyy HH:mm:ss")), MboxBtn.YesNo, MboxImg.question);

                                    if (reabrir == DialogResult.Yes)
                                    {
                                        if (!SelroVia._ClassesUtil.ConfigPermissao.Validar("CAIXA", "REABRIR_OPERADOR_CAIXA", out Usuario user)) return;

                                        AbertFechamentoCaixa.ReabrirOperadorCaixa(DateTime.Now, Geral.operador, _Terminal.NumTerminal, _Terminal.Dados.CodEmpresa);

                                        CaixaAberto(true);
                                        SetInfOperador();
                                    }
                                    else
                                    {
                                        var abert = new AbertFechamentoCaixa()
                                        {
                                            Operador = Geral.operador,
                                            DataAbertura = DateTime.Now,
                                            Status = false,
                                            CodTerminal = _Terminal.NumTerminal
                                        };

                                        AbertFechamentoCaixa.AbrirOperadorCaixa(abert, _Terminal.Dados.CodEmpresa);
                                        CaixaAberto(true);
                                        SetInfOperador();
                                    }
                                }
                            }
                            else
                            {
                                // With no record for this operator, another operator still open on
                                // this terminal blocks the opening.
                                var aberto = AbertFechamentoCaixa.ObterOperadorAbertoPorTerminal(_Terminal.Dados.CodEmpresa, _Terminal.NumTerminal);
                                if (aberto != null)
                                {
                                    Mbox.Show(string.Format("O OPERADOR: {0} JÁ ESTA ABERTO NESSE TERMINAL SOLICITE O FECHAMENTO", aberto.Operador));
                                    return;
                                }

                                var novo = new AbertFechamentoCaixa()
                                {
                                    Operador = Geral.operador,
                                    DataAbertura = DateTime.Now,
                                    Status = false,
                                    CodTerminal = _Terminal.NumTerminal
                                };

                                AbertFechamentoCaixa.AbrirOperadorCaixa(novo, _Terminal.Dados.CodEmpresa);
                                CaixaAberto(true);
                                SetInfOperador();
                            }
                        }
                    }
                    else
                    {
                        Mbox.Show("Operador ja esta Aberto");
                    }
                }
                catch (Exception ex)
                {
                    // Errors in the 24-hour path are logged under "CAIXA" and not shown to the
                    // user.
                    Log.GerarLog(ex, "CAIXA", "OperadorAbertura_Click");
                }
            }


        }
        #endregion

        #region FECHAR CAIXA OPERADOR
        /// <summary>
        /// Closes the operator's cash session. The ABRIR_FECHAR_OPERADOR_CAIXA permission is
        /// required before anything else runs.
        /// </summary>
        private void OperadorFechamento_Click(object sender, EventArgs e)
        {
            if (!SelroVia._ClassesUtil.ConfigPermissao.Validar("CAIXA", "ABRIR_FECHAR_OPERADOR_CAIXA", out Usuario usuario)) return;

            // Pending contingency coupons come first. If the user agrees to send them, only the
            // contingency query runs, and closing takes another click.
            var notascontigencia = NFCeClasses.NFCeCab.VerificarNotasContigencia(_Terminal.NumLoja);
            if (notascontigencia > 0 && Mbox.Show($"Existem {notascontigencia} cupons em contingência." +
                                                 System.Environment.NewLine + System.Environment.NewLine +
                                                 "Deseja envia-los agora?",
                                                  MboxBtn.YesNo, MboxImg.Info) == DialogResult.Yes)
            {
                try
                {
                    FrmNFCeConsulta f = new FrmNFCeConsulta();
                    // The flag switches the NFC-e query form to contingency mode for this dialog
                    // only and is cleared once the dialog returns.
                    f._consultarContigencia = true;
                    f.Text = "CONSULTA NFCE - CONSULTAR CONTIGÊNCIA";
                    f.ShowDialog();
                    f._consultarContigencia = false;
                }
                catch (Exception ex)
                {
                    Mbox.Show("Erro Consultar Contingência - " + ex.Message, icone: MboxImg.Error);
                    Log.GerarLog(ex, "FrmPrincipal", "Erro Consultar Contingência");
                }
            }
            else
            {
                // Tab index 0 is treated as the open state. On any other tab nothing happens.
                if (TcCaixa.SelectedIndex == 0)
                {
                    // A sale still in progress blocks closing.
                    if (Geral.VendaAberta == true)
                    {
                        Mbox.Show("Venda em aberto, feche a anterior!", icone: MboxImg.Error);
                        Geral.VendaAberta = true;
                    }
                    else
                    {
                        if (!_Terminal.CaixaVinteQuatroHoras)
                        {
                            Geral.EmProcesso = true;
                            FrmFechamentoOperador _frmFechamento = new FrmFechamentoOperador();
                            _frmFechamento.ShowDialog();

                            // The closing dialog reports through Geral.obj.CaixaAberto whether the
                            // session is still open, and the form state follows it. EmProcesso is
                            // held true while the dialog is up.
                            CaixaAberto(Geral.obj.CaixaAberto);

                            Geral.EmProcesso = false;
                        }
                        else
                        {
                            try
                            {
                                // The 24-hour close needs the open session record for this
                                // operator and company, looked up at the current time. Without one
                                // the close stops with a message.
                                AbertFechamentoCaixa abertOpe = AbertFechamentoCaixa.ObterAbertFechamentoCaixaOpeAbert(Geral.operador, DateTime.Now, _Terminal.Dados.CodEmpresa);
                                if (abertOpe == null)
                                {
                                    Mbox.Show("O SISTEMA NÃO CONSEGUIU IDENTIFICAR A ABERTURA DO OPERADOR ABERTO, ENTRE EM CONTATO COM O SUPORTE");
                                    return;
                                }

                                Geral.EmProcesso = true;
                                // The session record is handed to the closing form. The false
                                // argument is passed as is.
                                FrmFechamentoOperadorNovo _frmFechamento = new FrmFechamentoOperadorNovo(abertOpe, false);
                                _frmFechamento.ShowDialog();

                                CaixaAberto(Geral.obj.CaixaAberto);

                                Geral.EmProcesso = false;
                            }
                            catch (Exception ex)
                            {
                                Log.GerarLog(ex, "CAIXA", "OperadorFechamento_Click");
                            }
                        }
                    }
                }
            }

            
        }
        #endregion
        #region RELATORIO
        /// <summary>
        /// Opens the report form that matches the session model. It is non-modal, so the cash
        /// screen stays usable while the report is open.
        /// </summary>
        private void OperadorRelatorios_Click(object sender, EventArgs e)
        {
            #region Caixa 24horas
            if (_Terminal.CaixaVinteQuatroHoras == false)
            {
                FrmRelatorios f = new FrmRelatorios();
                f.Icon = this.Icon;
                f.Show();
            }
            else//caixa 24 horas
            {
                FrmRelatoriosNovo f = new FrmRelatoriosNovo();
                f.Icon = this.Icon;
                f.Show();
            }
            #endregion  
        }
        #endregion
        #endregion
        /// <summary>
        /// Opens the form for changing the payment method of a return, modally.
        /// </summary>
        private void alterarFormaDePagamentoDevoluçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmAlterarFormaPagtoDev f = new FrmAlterarFormaPagtoDev();
            f.ShowDialog();
        }

        private void FrmPrincipal_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 lists the menu items that carry a shortcut key, with the key.
            if (e.KeyCode == Keys.F1)
                Mbox.Show(string.Join(Environment.NewLine, Atalhos(MenuPrincipal.Items)));
        }

        /// <summary>
        /// Walks the menu tree depth-first and yields each item's shortcut before those of its
        /// submenu. Items that are not ToolStripMenuItem, such as separators, are skipped together
        /// with anything under them. The "&amp;" mnemonic marker is removed, so an item
        /// "&amp;Fechar Venda" bound to F3 gives "F3 - Fechar Venda". Combined keys print in the
        /// Keys enum text form, such as "F5, Control".
        /// </summary>
        private static System.Collections.Generic.IEnumerable<string> Atalhos(ToolStripItemCollection itens)
        {
            foreach (ToolStripMenuItem item in itens.OfType<ToolStripMenuItem>())
            {
                if (item.ShortcutKeys != Keys.None)
                    yield return item.ShortcutKeys + " - " + item.Text.Replace("&", "");
                foreach (string atalho in Atalhos(item.DropDownItems))
                    yield return atalho;
            }
        }


        /// <summary>
        /// Releases the designer's component container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
