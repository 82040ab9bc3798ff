/*
 * Handles the main sale form's convenio receipts, its timers, the cancel and movement menu items,
 * and card payment through the TEF component. RecebimentoConv_Click opens the convenio payment
 * dialog and reads its report type. Depending on that type, it prints a statement or receipt
 * through Geral.bema, and for payments it also records movements and payment details. The timer
 * handlers poll for clock, contingency, recharge files, version updates and message blinking. Most
 * of them skip their work while Geral.EmProcesso is set. TratarPagamentoComCartao charges each
 * card row in turn and stops at the first transaction that is not approved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Soldaren;
using Soldaren.Comp;
using Soldaren.Comp.Classes.Caixa;
using Soldaren.Comp.Classes.Config;
using Soldaren.Comp.Classes.Convenio;
using Soldaren.Comp.Classes.Produtos;
using DalnoMex.Gerenciadores;
using EasyTEF;
using MaximusHelper.Db;
using SelroVia;
using SelroVia._FormsCaixa;
using SelroVia._FormsUtil;
using SelroVia._ClassesUtil;
using static DalnoMex.UDataEcf;

namespace DalnoMex
{
    public partial class FrmPrincipal : XtraForm, IEasyTEFDiscadoEvents
    {
        /// <summary>
        /// Counts TmMensagem ticks while the message label blinks; TmMensagem_Tick resets it to
        /// zero on the sixth tick.
        /// </summary>
        public int ContMensagem = 0;
        /// <summary>
        /// TEF component shared by RetornoTransacao and TratarPagamentoComCartao; both read its
        /// TransacaoAprovada after a transaction.
        /// </summary>
        public EasyTEFDiscado EasyTEF;

        /// <summary>
        /// Payment form code taken from the convenio dialog: 1 prints as cash, 2 as card, 3 and 4
        /// as cheque, anything else as transfer; any code of 2 or more sets IsPos on the movements.
        /// </summary>
        private int CodCCusto = 0;

        internal System.Windows.Forms.ToolStripMenuItem MenuVenda;
        private System.Windows.Forms.Timer TmMensagem;
        private System.Windows.Forms.Timer tmrRecarga;
        public DevExpress.XtraEditors.LabelControl lblRelogio;
        private DevExpress.XtraEditors.LabelControl lblContigencia;

        /// <summary>
        /// Runs the convenio dialog and acts on the report type it returns; more than one of the
        /// four branches below can run only if their conditions overlap, since each is a separate
        /// if.
        /// </summary>
        private void RecebimentoConv_Click(object sender, EventArgs e)
        {
            // A disabled sale menu is taken as a closed operator session, so the dialog is never
            // opened then.
            if (!MenuVenda.Enabled)
            {
                Mbox.Show("Operado Fechado!");
                return;
            }
            // Setting this flag makes the tick handlers below skip their work while the dialog and
            // printing run.
            Geral.EmProcesso = true;
            FrmPagtoConvenio tela = new FrmPagtoConvenio();
            tela.ShowDialog();
            // Nothing is printed or recorded unless the dialog set Imprimir.
            if (!tela.Imprimir)
            {
                return;
            }
            // Only the CompraConvenio branch uses this list, and that branch also requires it to
            // be non-null.
            List<ProdutoGeral2> produtos = tela.produtos;

            // Prints a statement of the conveniado's credit, purchases and balance, followed by
            // paid, open and overdue purchase totals.
            if (tela._eTipoRelatorio == eTipoRelatorio.CompraConvPagamento)
            {
                const string pSql = "SELECT " +
                               "[CodConvenio] " +
                               ",C.[CodPessoa],[Matricula]" +
                               ",C.[Status],[MtvBloqueio],[Credito],[Compras],[Saldo], P.Nome " +
                               " FROM [DETNEW]..[Conveniados] C INNER JOIN [DETNEW]..Pessoa P " +
                               "ON P.CodPessoa = C.CodPessoa " +
                               "WHERE C.CodPessoa = {0} ";
                // The conveniado code is placed into the query text through {0}, and the command
                // is given a 120 second timeout.
                DataTable lqryconvenio = new DbHelper().GetDataTable(DbHelper.CriarComando(string.Format(pSql, tela.CodConveniado), 120, CommandType.Text), false);
                Conveniados convenio = new Conveniados();
                string Nome = "";
                // With several rows the last one wins; with none, the Conveniados object keeps its
                // defaults and Nome stays empty.
                foreach (DataRow Dr in lqryconvenio.Rows)
                {
                    convenio.CodPessoa = Convert.ToInt32(Dr["CodPessoa"]);
                    convenio.Credito = Dr["Credito"].ToFloat();
                    convenio.Compras = Dr["Compras"].ToFloat();
                    convenio.Saldo = Dr["Saldo"].ToFloat();
                    Nome = Dr["Nome"].ToString();
                }

                if (tela._ltCc != null)
                {
                    StringBuilder txt = new StringBuilder();
                    txt.Append("<n><ce>EXTRATO DO CONVENIADO</ce></n>");
                    txt.AppendLine();
                    txt.AppendLine(string.Format("<ce>DATA IMP .: {0}</ce>", DateTime.Now));
                    txt.AppendLine();
                    // PadRight pads to a total length of 48, so this gives "<ce>" followed by 44
                    // dashes as a separator line.
                    txt.AppendLine("<ce>".PadRight(48, '-') + "</ce>");
                    txt.AppendLine(" <n>CLIENTE.:</n> " + convenio.CodPessoa.ToString() + " " + Nome);
                    txt.AppendLine(" <n>CRÉDITO.:</n> " + convenio.Credito.ToString("C"));
                    txt.AppendLine(" <n>COMPRAS.:</n> " + convenio.Compras.ToString("C"));
                    txt.AppendLine(" <n>SALDO.: </n>" + convenio.Saldo.ToString("C"));
                    txt.AppendLine("<ce>".PadRight(48, '-') + "</ce>");
                    txt.AppendLine("<n><ce>COMPRAS PAGAS</ce></n>");
                    txt.AppendLine("<n>BAIXADAS.:</n> " + tela._ltCc.Count(o => o.Status == "B").ToString());
                    txt.AppendLine("<n>VALOR TOTAL.:</n> " + Convert.ToDecimal(tela._ltCc.Where(o => o.Status == "B").Sum(o => o.Valor)).ToString("C"));
                    txt.AppendLine("<ce>".PadRight(48, '-') + "</ce>");
                    txt.AppendLine("<n><ce>COMPRAS A PAGAR</ce></n>");
                    txt.AppendLine("<n>ATIVAS / PENDENTES.:</n> " + tela._ltCc.Count(o => o.Status == "A" || o.Status == "P").ToString());
                    txt.AppendLine("<n>VALOR TOTAL.:</n> " + Convert.ToDecimal(tela._ltCc.Where(o => o.Status == "A" || o.Status == "P").Sum(o => o.Valor)).ToString("C"));
                    txt.AppendLine("<ce>".PadRight(48, '-') + "</ce>");
                    txt.AppendLine("<n><ce>COMPRAS VENCIDAS </ce></n>");
                    // The overdue count and value take only status A. The interest lines below
                    // take both A and P.
                    txt.AppendLine("<n>ATIVAS / PENDENTES.:</n>" + tela._ltCc.Count(o => o.Status == "A" && o.DataVencimento < DateTime.Now).ToString());
                    txt.AppendLine("<n>VALOR VENCIDO.:</n>" + Convert.ToDecimal(tela._ltCc.Where(o => o.Status == "A" && o.DataVencimento < DateTime.Now).Sum(o => o.Valor)).ToString("C"));
                    txt.AppendLine("<n>VALOR JUROS.:</n>" + Convert.ToDecimal(tela._ltCc.Where(o => (o.Status == "A" || o.Status == "P") && o.DataVencimento < DateTime.Now).Sum(o => o.Juro)).ToString("C"));
                    // Total overdue is interest on overdue A and P purchases plus the value of
                    // overdue A purchases. For example, A at 100 with 5 interest and P at 50 with
                    // 2 interest gives 7 interest and a total of 107.
                    txt.AppendLine("<n>VALOR TOTAL.:</n>" + Convert.ToDecimal(tela._ltCc.Where(o => (o.Status == "A" || o.Status == "P") && o.DataVencimento < DateTime.Now).Sum(o => o.Juro) + tela._ltCc.Where(o => o.Status == "A" && o.DataVencimento < DateTime.Now).Sum(o => o.Valor)).ToString("C"));
                    txt.AppendLine("<ce>".PadRight(48, '-') + "</ce>");
                    Geral.bema.GerarRelatoriosGerenciais(txt.ToString());
                }
            }

            // Records a convenio payment: an optional discount movement, one detail row per
            // purchase, a permission check for post-dated cheques, two printed copies, and finally
            // the receipt movement.
            if (tela._eTipoRelatorio == eTipoRelatorio.PagamentoConvenio)
            {
                double _vpago = tela.ValorPago;
                CodCCusto = tela.CodFP;
                string _fp = tela.NomeFP;
                string _cod = tela.AutorizacoesImp;
                string _conv = tela.NomeConv;
                double _vdesc = tela.ValorDesc;
                double _vcompra = tela.ValorSelecionado;

                string _tipoPagamento = "(À VISTA)";
                // Only the printed label depends on this switch; codes 3 and 4 both print as
                // cheque.
                switch (CodCCusto)
                {
                    case 1:
                        _tipoPagamento = "(À VISTA)";
                        break;
                    case 2:
                        _tipoPagamento = "(CARTÃO)";
                        break;
                    case 3:
                        _tipoPagamento = "(CHEQUE)";
                        break;
                    case 4:
                        _tipoPagamento = "(CHEQUE)";
                        break;
                    default:
                        _tipoPagamento = "(TRANSFERENCIA)";
                        break;
                }

                // The receipt movement is built here with code 6 but saved only at the end of the
                // branch, after printing.
                Movimentacao _movimentacaoConv = new Movimentacao()
                {
                    Guid = _Guid.OidGuid().ToString(),
                    Codigo = 6,
                    Data = DateTime.Now,
                    Operador = Geral.operador,
                    Valor = _vpago,
                    IsPos = CodCCusto >= 2,
                    Descricao = "REC. CONVENIO " + _tipoPagamento
                };
                // The discount is saved immediately with code 9, before the details and the cheque
                // permission check.
                if (_vdesc > 0)
                {
                    Movimentacao _movimentacaoDesconto = new Movimentacao()
                    {
                        Guid = _Guid.OidGuid().ToString(),
                        Codigo = 9,
                        Data = DateTime.Now,
                        Operador = Geral.operador,
                        Valor = _vdesc,
                        Descricao = "DESC. CONVENIO",
                        IsPos = CodCCusto >= 2
                    };
                    _Movimentacoes.Gravar(ref _movimentacaoDesconto);
                }
                foreach (ComprasConvenioPagamentoDetalhe _compraConv in tela._comprasConvenioPagamentoDetalhes)
                {
                    _compraConv.Terminal = _Terminal.NumTerminal;
                    _compraConv.CodEmpresa = _Terminal.NumLoja;
                    _compraConv.Operador = Geral.operador;
                    // The discount is split evenly across the detail rows, for example 10 over 4
                    // rows gives 2.5 each, while DescontoAgrupado keeps the whole 10. The loop
                    // body runs only for a non-empty list, so the count is never zero here.
                    _compraConv.Desconto = _vdesc / tela._comprasConvenioPagamentoDetalhes.Count;
                    _compraConv.DescontoAgrupado = _vdesc;
                    ComprasConvenioPagamentoDetalhe.Inserir(_compraConv);
                }

                DataBaseHelper _dataBase = new DataBaseHelper();
                _dataBase.LimparParametros();
                int _CodFPUsed = CodCCusto;
                // Code 4 is mapped to 15, and only 15 triggers the permission check below.
                if (CodCCusto == 4) _CodFPUsed = 15;
                if (_CodFPUsed == 15)
                { //se for cheque pre datado testa se pode, o operador perderá a chance
                    string _fop;
                    // If permission is refused the handler returns here, so nothing is printed and
                    // the receipt movement is not saved. The writes made above stay in place.
                    if (!_Persistencia.ValidarPermissao("CAIXA", "PAGTOCONVCHEQUPRE", out _fop)) return;
                    // SET DATEFORMAT DMY matches the dd/MM/yyyy date literal. Single quotes in the
                    // authorizing user are doubled, and the value is formatted with two decimals
                    // with the comma turned into a dot, for example 12,50 becomes 12.50.
                    _dataBase.ExecuteNonQuery("SET DATEFORMAT DMY;" +
                        "INSERT INTO HISTORICO..LogSistema( CodEmpresa,Chave,Local,NumDocumento,Data,Usuario,Obs) VALUES(" +
                        _Terminal.Dados.CodEmpresa.ToString() + "," + "'PAGTOCONVCHEQUPRE'" +
                        ",'FRMPagto'," + _movimentacaoConv.Sequencia.ToString() + ",'" + DateTime.Now.ToString("dd/MM/yyyy") + "'" +
                        ",'" + (_fop ?? "").Replace("'", "''") + "',' PERMITIU CHEQUE PRE VALOR .:" + _movimentacaoConv.Valor.ToString("F").Replace(",", ".") +
                        " OPERADOR " + _movimentacaoConv.Operador.ToString() + "');");
                }

                _movimentacaoConv.DescPadrao = "RECEBIMENTO " + _fp;
                StringBuilder txt = new StringBuilder();
                txt.Append("<n><ce> COMPROVANTE DE RECEBIMENTO </ce></n>");
                txt.AppendLine();
                txt.Append("Data .: " + _movimentacaoConv.Data.ToString("dd/MM/yyyy HH:mm:ss"));
                txt.AppendLine();
                txt.Append("Operador .: " + Geral.operador.ToString());
                txt.AppendLine();
                txt.Append("<n>Total Compras: R$ " + _vcompra.ToString("F") + "\n");
                if (_vdesc > 0)
                    txt.Append("Total Desconto: R$ " + _vdesc.ToString("F") + "\n");
                // The amount printed as paid is the paid value minus the discount, for example 100
                // paid with 10 discount prints 90.00, while the movement keeps Valor at the full
                // 100.
                txt.Append("Total Pago: R$ <n>" + (_vpago - _vdesc).ToString("F") + "</n>\n");
                txt.Append("Declaro atraves deste o pagamento de : R$ " + (_vpago - _vdesc).ToString("F") + "\n");
                txt.Append("referente a compras no convenio do sr(a): ");
                txt.AppendLine();
                txt.Append(_conv);
                txt.AppendLine();
                txt.Append(_cod);
                txt.AppendLine();
                txt.AppendLine();
                txt.Append("________________________________\n");
                txt.Append("       Ass. Operador              ");
                txt.AppendLine();
                // The same receipt is sent twice, giving two printed copies.
                Geral.bema.GerarRelatoriosGerenciais(txt.ToString());
                Geral.bema.GerarRelatoriosGerenciais(txt.ToString());
                // The receipt movement is saved last, after both copies are printed.
                _Movimentacoes.GravarMovimentacaoConvenio(ref _movimentacaoConv);
            }

            // Prints a purchase slip with the conveniado's balances, the authorization, the store,
            // each product line and the totals.
            if (tela._eTipoRelatorio == eTipoRelatorio.CompraConvenio && produtos != null)
            {
                string _cod = tela.AutorizacoesImp;
                string _empresaCompra = tela.EmpresaCompra;
                const string pSql = "SELECT " +
                                    "[CodConvenio] " +
                                    ",C.[CodPessoa],[Matricula]" +
                                    ",C.[Status],[MtvBloqueio],[Credito],[Compras],[Saldo], P.Nome " +
                                    " FROM [DETNEW]..[Conveniados] C INNER JOIN [DETNEW]..Pessoa P " +
                                    "ON P.CodPessoa = C.CodPessoa " +
                                    "WHERE C.CodPessoa = {0} ";
                DataTable lqryconvenio = new DbHelper().GetDataTable(DbHelper.CriarComando(string.Format(pSql, tela.CodConveniado), 120, CommandType.Text), false);
                Conveniados convenio = new Conveniados();
                string Nome = "";
                foreach (DataRow Dr in lqryconvenio.Rows)
                {
                    convenio.CodPessoa = Convert.ToInt32(Dr["CodPessoa"]);
                    convenio.Credito = Dr["Credito"].ToFloat();
                    convenio.Compras = Dr["Compras"].ToFloat();
                    convenio.Saldo = Dr["Saldo"].ToFloat();
                    Nome = Dr["Nome"].ToString();
                }
                StringBuilder txt = new StringBuilder();
                txt.Append("<n><ce>COMPROVANTE DE COMPRAS CONVENIO</ce></n>");
                txt.AppendLine();
                txt.AppendLine("<n><ce>DESCRIÇÃO DO CONVENIADO</ce></n>");
                txt.AppendLine();
                txt.AppendLine(" <n>CLIENTE.: </n>" + convenio.CodPessoa.ToString() + " " + Nome);
                txt.AppendLine(" <n>CRÉDITO.:</n> " + convenio.Credito.ToString("C"));
                txt.AppendLine(" <n>COMPRAS.:</n> " + convenio.Compras.ToString("C"));
                txt.AppendLine(" <n>SALDO.: </n>" + convenio.Saldo.ToString("C"));
                txt.AppendLine();
                txt.AppendLine("<n><ce>DESCRIÇÃO DA COMPRA</ce></n>");
                txt.AppendLine(" <n>AUTORIZAÇÃO.: </n>" + _cod);
                txt.AppendLine(" <n>LOJA.: </n>" + _empresaCompra);
                txt.AppendLine(" DATA .: " + tela.DataCompra.ToString("dd/MM/yyyy HH:mm:ss"));
                txt.AppendLine();
                // The subtotal is the sum of PrecoTotal over every product line.
                var t = produtos.Sum(o => o.PrecoTotal);
                txt.AppendLine("<n><ce>PRODUTOS</ce></n>");
                txt.AppendLine();
                foreach (ProdutoGeral2 _produto in produtos)
                {
                    txt.AppendLine("<n>DESC.: " + _produto.DescricaoProduto + "</n>");
                    txt.AppendLine("QTDE.: " + _produto.Quantidade.ToString() + "  VALOR " + _produto.PrecoTotal.ToString("C"));
                }
                txt.AppendLine();
                txt.AppendLine("<n>Sub-Total: " + t.ToString("C"));
                txt.AppendLine(string.Format("<n>Juros: {0:c2}", tela.InfoComprovanteConvenio["Juros"]));
                // The total adds the dialog's Juros entry to the subtotal, for example 50 plus 2
                // gives 52.
                txt.AppendLine(string.Format("<n>Total: {0:c2}", t + tela.InfoComprovanteConvenio["Juros"].ToDecimal()));
                txt.AppendLine();
                txt.AppendLine("<n><ce>________________________________</ce></n>\n");
                txt.AppendLine("<n><ce>ASS. CONVENIADO</ce></n>");
                txt.AppendLine();
                Geral.bema.GerarRelatoriosGerenciais(txt.ToString());
            }

            // For POS convenio payments only a receipt is printed; no movement or detail row is
            // recorded in this branch.
            if (tela._eTipoRelatorio == eTipoRelatorio.PagamentoConvenioConvenioPos)
            {
                int _codConvenio = tela.CodConveniado;
                string _cod = tela.AutorizacoesImp;
                string _conv = tela.NomeConv;
                StringBuilder txt = new StringBuilder();
                txt.Append("<n><ce> COMPROVANTE DE RECEBIMENTO </ce></n>");
                txt.AppendLine();
                txt.AppendLine("referente a compras no convenio do sr(a): ");
                txt.AppendLine(string.Format("{0} - {1}", _codConvenio, _conv));
                txt.AppendLine();
                txt.Append("Operador .: " + Geral.operador.ToString());
                txt.AppendLine();
                txt.Append(_cod);
                txt.AppendLine();
                txt.AppendLine();
                txt.Append("________________________________\n");
                txt.Append("       Ass. Operador              ");
                txt.AppendLine();
                Geral.bema.GerarRelatoriosGerenciais(txt.ToString());
            }

        }

        /// <summary>
        /// qdo true indica retorno      
        /// qdo false indica sem retorno
        /// </summary>
        /// <returns></returns>
        public bool RetornoTransacao()
        {
            // Reports whether the last TEF transaction was approved.
            return this.EasyTEF.TransacaoAprovada;
        }
     
        private void suporteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the about screen modally, reusing the main form's icon.
            FrmAbout myVer = new FrmAbout("PDV") { Icon = this.Icon };
            myVer.ShowDialog();
        }

        private void testeTefToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the payment form association screen without blocking the main form.
            FrmAssociacaoFormaPagamento Fm = new FrmAssociacaoFormaPagamento();
            Fm.Show();
        }

        /// <summary>
        /// While no operation is in progress, pumps pending window messages and returns focus to
        /// the main form.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!Geral.EmProcesso)
            {
                Application.DoEvents();
                this.Focus();
            }
        }

        /// <summary>
        /// Toggles Label3 between red and blue on each tick, and ticks are not counted while an
        /// operation runs. On the sixth counted tick it clears the text, leaves the label blue and
        /// stops the timer.
        /// </summary>
        private void TmMensagem_Tick(object sender, EventArgs e)
        {
            if (Geral.EmProcesso) return;
            ContMensagem++;
            Label3.BackColor = (Label3.BackColor == Color.Red ? Color.Blue : Color.Red);
            this.Refresh();
            if (ContMensagem != 6) return;
            Label3.Text = "";
            ContMensagem = 0;
            Label3.BackColor = Color.Blue;
            TmMensagem.Enabled = false;
        }

        /// <summary>
        /// The contingency label is shown whenever VerificarContigencia returns a positive count.
        /// </summary>
        private async void tmrContigencia_Tick(object sender, EventArgs e)
        {
            var result = await VerificarContigencia();
            lblContigencia.Visible = result > 0;
        }

        /// <summary>
        /// A response file triggers processing of the recharge file unless a read is already under
        /// way. A TELAFECHADA file stops this timer and is then deleted.
        /// </summary>
        private void tmrRecarga_Tick(object sender, EventArgs e)
        {
            if (File.Exists(Application.StartupPath + "\\RECARGA\\RESP_CARGA.txt"))
                if (!Geral.LendoArqCarga)
                    Geral.ProcessarArquivoRecarga();
            if (!File.Exists(Application.StartupPath + "\\RECARGA\\TELAFECHADA.txt")) return;
            // The timer is disabled before the delete, so polling stops even if the delete fails;
            // delete errors are ignored.
            tmrRecarga.Enabled = false;
            try
            {
                File.Delete(Application.StartupPath + "\\RECARGA\\TELAFECHADA.txt");
            }
            catch
            {
            }
        }

        [System.Diagnostics.DebuggerStepThrough]
        private void tmrRelogio_Tick(object sender, EventArgs e)
        {
            // The clock label is left unchanged while an operation is in progress.
            if (!Geral.EmProcesso)
                lblRelogio.Text = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
        }

        /// <summary>
        /// Checks for a new version and refreshes general data, then forces a garbage collection;
        /// the whole tick is skipped while busy.
        /// </summary>
        private void TmVersao_Tick(object sender, EventArgs e)
        {
            if (Geral.EmProcesso)
                return;
            _Atualizacoes.VerificaVersao();
            AtualizarGeral();
            System.GC.Collect();
        }

        private void TolCancelarItem_Click(object sender, EventArgs e)
        {
            // Works only in direct sale mode, and it needs an open coupon.
            if (!Geral.VendaDireta) return; 
            if (!Geral.VendaAberta)
            {
                Mbox.Show("Não existe cupom em aberto!");
                return;
            }

            // Each click flips item cancel mode, so a second click turns it off again.
            cancelar = !cancelar;
            MensagensLabel("Cancelar Item", true);
        }
     
        /// <summary>
        /// With no open sale, clears leftover coupon items, the temporary NFC-e item file and the
        /// list box. Otherwise it cancels through the fiscal printer where needed and resets the
        /// screen.
        /// </summary>
        private void TolCancelarVenda_Click(object sender, EventArgs e)
        {
            if (!Geral.VendaAberta)
            {
                Mbox.Show("Não existe cupom em aberto!");
                Geral.obj.LimparProdutosCupom();
                if (File.Exists(System.Windows.Forms.Application.StartupPath + @"\TempNFCeItens.xml")) File.Delete(System.Windows.Forms.Application.StartupPath + @"\TempNFCeItens.xml");
                ListBox1.Items.Clear();
            }
            else
            {
                try
                {
                    // If the printer reports that a coupon cannot be opened, the exception leads
                    // to an explicit cancel. If no exception is thrown, no cancel call is made but
                    // the screen is still cleared.
                    ACBrECF.TestaPodeAbrirCupom();
                }
                catch
                {
                    Geral.obj.CancelaVenda("CANCELADO MANUAL");
                }
                MensagensLabel("Venda Cancelada", true);
                Limpar();
                try
                {
                    // Pre-sales in progress for this store and terminal are deleted, and any error
                    // is ignored.
                    Pdv.DeletarPreVendasAndamento(_Terminal.NumLoja, _Terminal.NumTerminal);
                }
                catch
                {
                }
            }
        }

        private void TolMovimentacoes_Click(object sender, EventArgs e)
        {
            // The busy flag is set before the 24-hour check, so it is already set if that check
            // returns early.
            Geral.EmProcesso = true;
            if (!_Terminal.CaixaVinteQuatroHoras)
            {
                FrmMovimentacao @movimentacao = new FrmMovimentacao() { Icon = this.Icon };
                movimentacao.Show();
            }
            else
            {
                // In 24-hour mode the screen opens only while the operator session is open, and it
                // is created with true.
                if (!Geral.obj.CaixaAberto)
                {
                    Mbox.Show(@"E NECESSARIO QUE OPERADOR ESTEJA ABERTO PARA UTILIZAR A TELA DE MOVIMENTACÕES");
                    return;
                }
                FrmMovimentacao @movimentacao = new FrmMovimentacao(true) { Icon = this.Icon };
                movimentacao.Show();
            }
        }
    
        /// <summary>
        /// qdo true indica retorno      
        /// qdo false indica sem retorno
        /// </summary>
        /// <returns></returns>
        public bool TratarPagamentoComCartao(object[,] Cartoes)        
        {
            // Each row of Cartoes holds an amount in column 0 and a text passed to the TEF call in
            // column 1. With zero rows the loop is skipped and the method returns true.
            bool retorno = true;
            this.EasyTEF.NumeroDeCartoes = 0;
            if (Cartoes.GetType().IsArray == false)
                return retorno;
            // Turns off receipt printing on the component and sets the card count, so
            // PagarNoCartao can tell which call is the last.
            this.EasyTEF.ImprimirComprovante = false;
            this.EasyTEF.NumeroDeCartoes = Cartoes.GetLength(0);
            for (int i = 0; i < Cartoes.GetLength(0); i++)
            {
                var valorPagoNoCartao = Convert.ToDouble(Cartoes[i, 0]);
                // The first call is flagged by i == 0 and the last by i + 1 equal to the count;
                // for example, with 3 cards, i 0 is the first and i 2 is the last.
                this.EasyTEF.PagarNoCartao(valorPagoNoCartao,global::EasyTEF.TipoMoeda.tmReal, NumeroCupom, i == 0, (i + 1) == this.EasyTEF.NumeroDeCartoes, Convert.ToString(Cartoes[i, 1]));
                
                retorno = this.EasyTEF.TransacaoAprovada;
                // The first unapproved card shows a message and ends the method with false, so
                // later rows are not charged.
                if (retorno != true)
                {
                    Mbox.Show("Não foi possível terminar o pagamento com cartão.");
                    return false;
                }
            }
            return retorno;
        }
       
    }
}
