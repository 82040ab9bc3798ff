/*
 * Keeps the state of the sale in progress and closes or cancels it. It holds the receipt's
 * products, keyed by pre-sale number and product code, and the payment forms chosen for the sale.
 * GravaVenda sends the sale down one of three paths: NFC-e, the ACBr TEF path when the TEF type is
 * 1 and the manager is EasyTef, or the EasyTEF fiscal-printer path otherwise. Each path records
 * the payments through _Pdv or _NFCE and then calls FinalizarPrevendas. That method marks the
 * pre-sales, prints the queued receipts and resets the payment list. CancelaVenda cancels the
 * NFC-e when one exists, then clears the sale and writes a log row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ACBrFramework.ECF;
using Soldaren.Comp.Classes.Produtos;
using DalnoMex.ApiWsPbmCaixa;
using DalnoMex.Gerenciadores;
using DalnoMex.NFCeClasses;
using MaximusHelper.Db;
using MaximusHelper.Util;
using SelroVia._ClassesUtil;
using NFCe.Classes.Cupom;
using Soldaren.Comp.Classes.Config;
using Soldaren.Comp.Forms;

namespace DalnoMex
{
    public class Objeto
    {
        #region Propriedades
        /// <summary>
        /// Only TransacaoConvenio uses this instance.
        /// </summary>
        private readonly Convenios conv = new Convenios();
        /// <summary>
        /// Buffer that GetDataReducao passes by reference to the printer call.
        /// </summary>
        private string data;
        private string[] vecto = new string[3];

        public Objeto()
        {
            // Only the payment list is created here; the product list stays null until
            // LimparProdutosCupom is called.
            FormasPagto = new List<FormaPagto>();
        }

        public FrmPrincipal FrmPrinc { get; set; }
        public bool VendaFechada { get; set; }

        /// <summary>
        /// LimparProdutosCupom must run before any add, remove or update. Until then the list is
        /// null, and the resulting exception is caught and logged by those methods.
        /// </summary>
        private List<ProdutoGeral2> _produtosCupom { get; set; }

        public void LimparProdutosCupom()
        {
            _produtosCupom = new List<ProdutoGeral2>();
        }

        public void AddProdutoCupom(ProdutoGeral2 produto)
        {
            try
            {
                // A product counts as a duplicate when both NumPrevenda and CodProduto match. A
                // second add with the same pair is ignored, so the first instance stays in the
                // list.
                if (_produtosCupom.FirstOrDefault(o => o.NumPrevenda == produto.NumPrevenda && o.CodProduto == produto.CodProduto) != null)
                    return;

                _produtosCupom.Add(produto);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so callers cannot tell that nothing was
                // added.
                Log.GerarLog(ex, "DalnoMex.Objeto", "AddProdutoCupom(ProdutoGeral2 produto)");
            }
        }

        public void RemoveProdutoCupom(ProdutoGeral2 produto)
        {
            try
            {
                // ProdutosCupom returns the same list as _produtosCupom, so the match and the
                // removal act on one collection.
                var prdRemove = ProdutosCupom.FirstOrDefault(o => o.NumPrevenda == produto.NumPrevenda && o.CodProduto == produto.CodProduto);

                if (prdRemove == null)
                    return;

                _produtosCupom.Remove(prdRemove);
            }
            catch (Exception ex)
            {
                Log.GerarLog(ex, "DalnoMex.Objeto", "RemoveProdutoCupom(ProdutoGeral2 produto)");
            }
        }

        public void AtualizaProdutoCupom(ProdutoGeral2 produto)
        {
            try
            {
                // The old entry is removed first, so the duplicate check in AddProdutoCupom passes
                // and the new instance replaces it. The updated item moves to the end of the list.
                var prdRemove = ProdutosCupom.FirstOrDefault(o => o.NumPrevenda == produto.NumPrevenda && o.CodProduto == produto.CodProduto);

                if (prdRemove != null)
                    _produtosCupom.Remove(prdRemove);

                AddProdutoCupom(produto);
            }
            catch (Exception ex)
            {
                Log.GerarLog(ex, "DalnoMex.Objeto", "AtualizaProdutoCupom(ProdutoGeral2 produto)");
            }
        }

        public IEnumerable<ProdutoGeral2> ProdutosCupom
        {
            get { return _produtosCupom; }
        }
        public decimal TotalCompra { get; set; }

        public List<FormaPagto> FormasPagto { get; private set; }

        /// <summary>
        /// Write-only property: each assignment appends to FormasPagto and never replaces it. Use
        /// LimparFormasPagto to start over.
        /// </summary>
        public FormaPagto PagtoCupom
        {
            set { FormasPagto.Add(value); }
        }
        public string TextoImprimirTela { get; set; }
        public string ParametroLogin { get; set; }
        public bool ValidarUsuario { get; set; }

        public string Operador { get; set; }

        /// <summary>
        /// CaixaAberto and ValidarUsuario share one value, so setting either changes both.
        /// </summary>
        public bool CaixaAberto
        {
            get { return ValidarUsuario; }
            set { ValidarUsuario = value; }
        }

        # endregion

        #region Metodos

        public void CancelaItemVenda(int id)
        {
            // The same id is cancelled on the printer and in the _Pdv record, in that order.
            Geral.bema.CancelaItemCupom(id);
            _Pdv.CancelaItemVenda(id);
        }

        /// <summary>
        /// Origem is the reason stored in the log row. The NFC-e part runs only when there is a
        /// current NFC-e with a header.
        /// </summary>
        public void CancelaVenda(string Origem)
        {
            #region Cancelar a NFCe

            if (_NFCE.NFCEATUAL != null)
            {
                if (_NFCE.NFCEATUAL.NFCeCab != null)
                {
                    NFCeClasses.NFCeCab nfcAux = _NFCE.NFCEATUAL.NFCeCab;


                    // Cancellation work is done only when the NFC-e has a number above zero; a
                    // NumNF that is not numeric makes Convert.ToInt64 throw. With number 0 the
                    // header is still saved below.
                    if (Convert.ToInt64(_NFCE.NFCEATUAL.NFCeCab.NumNF) > 0)
                    {
                        //Motivo Cancelamento
                        FrmInput frm = new FrmInput();
                        frm.SetarMensagem("Motivo Cancelamento");
                        frm.ShowDialog();
                        string retInput = frm.Retorno;

                        // When the status is not "F" and no payment has been stored, a payment
                        // with code 1 for the full TotalNF is stored first and the cancellation is
                        // then sent. When a payment is already stored, the status is only set to
                        // "C" locally.
                        if (nfcAux.Status != "F")
                        {
                            if (_NFCE.NFCEATUAL.NFCeFormaPagto == null)
                            {
                                #region Gra Forma Pagamento
                                var temPagto = new FormaPagto();

                                // Needs a payment form with Codigo 1 in _FormaPagto.FormasPgto;
                                // the next lines read its fields directly.
                                var PagamentoCNF = _FormaPagto.FormasPgto.Find(b => b.Codigo == 1);

                                temPagto.Codigo = PagamentoCNF.Codigo;
                                temPagto.Descricao = PagamentoCNF.Descricao;
                                temPagto.NroEcf = PagamentoCNF.NroEcf;
                                temPagto.TipoTef = PagamentoCNF.TipoTef;
                                temPagto.Nsu = "";
                                temPagto.Valor = _NFCE.NFCEATUAL.NFCeCab.TotalNF;
                                temPagto.PrazoPgto = PagamentoCNF.PrazoPgto;
                                temPagto.Taxa = PagamentoCNF.Taxa;

                                var fp = new List<NFCe.Classes.Cupom.FormaPagto> { temPagto };
                                // If storing the payment returns false, no cancellation is sent
                                // and the method goes on to clear the sale.
                                if (_NFCE.GravaVendaFormasPagto(fp, "", false))
                                {
                                    #endregion
                                    var pc = new ProcCancNFCe();
                                    bool ok;
                                    // The reason is sent in upper case. This branch checks neither
                                    // its length nor whether it is empty.
                                    pc.Enviar(nfcAux, retInput.ToUpper(), out ok);

                                    if (ok)
                                    {
                                        nfcAux.Status = "C";                                        
                                    }
                                    else
                                    {
                                        Mbox.Show("Cancelamento não efetuado, tente novamente!!!");
                                        return;
                                    }
                                }
                            }
                            else
                                nfcAux.Status = "C";
                        }
                        else
                        {
                            // For status "F" the reason must have at least 15 characters; a
                            // 14-character reason is rejected. Both rejections return before
                            // anything is cleared, so the sale stays open for a retry.
                            if (retInput == string.Empty)
                            {
                                Mbox.Show("Motivo Cancelamento inválido!!! Clique na Seta ao lado do Botão Cancelamento e informe o Motivo!!!");
                                return;
                            }
                            else if (retInput.Length < 15)
                            {
                                Mbox.Show("Motivo Cancelamento tem que ter no minímo 15 caracteres!!! Clique na Seta ao lado do Botão Cancelamento e informe o Motivo!!!");
                                return;
                            }
                            else
                            {
                                var pc = new ProcCancNFCe();
                                bool ok;
                                pc.Enviar(nfcAux, retInput.ToUpper(), out ok);
                                if (ok) nfcAux.Status = "C";
                                else
                                {
                                    Mbox.Show("Cancelamento não efetuado, tente novamente!!!");
                                    return;
                                }
                            }
                        }
                    }

                    // Saves the header's status whichever branch ran, including the case where the
                    // number was zero.
                    NFCeCab.AtualizarRetornosCancNFCe(nfcAux);
                }
            }
            #endregion

            // The sale is cleared locally here; a refused cancellation in the "F" branch returns
            // before this point.
            _Pdv.CancelaVenda();
            _ECF.LimparCupons();
            Geral.obj.LimparProdutosCupom();
            FrmPrinc.Limpar();

            // Origem has its single quotes doubled so it fits inside the SQL literal; for example
            // D'OR becomes 'D''OR'. The date is written as dd/MM/yyyy to match SET DATEFORMAT DMY.
            var d = new DataBaseHelper();
            d.LimparParametros();
            d.ExecuteNonQuery("SET DATEFORMAT DMY;INSERT INTO HISTORICO..LogSistema( " +
                "CodEmpresa,Chave,Local,NumDocumento,Data) VALUES(" + _Terminal.Dados.CodEmpresa + ",'CANCVENDA','"
                + (Origem ?? "").Replace("'", "''") + "'," + Geral.NroCupom + ",'" + DateTime.Now.ToString("dd/MM/yyyy") + "');");
            Mbox.Show("A venda atual foi cancelada");
        }

        /// <summary>
        /// Runs at the end of each GravaVenda path. It closes the pre-sales, prints the queued
        /// receipts and resets the state for the next sale. Printing and grand-total errors are
        /// rethrown with a fixed message, and then the final reset is not reached.
        /// </summary>
        private void FinalizarPrevendas()
        {
            if (_PreVenda.PreVendaAtual != null)
            {
                for (int i = 0; i < _PreVenda.PreVendaAtual.Count; i++)
                {
                    var autorizacaoSalvar = _PreVenda.PreVendaAtual[i];
                    // Only pre-sales with Numero above 0 are handled. Status "B" is written back
                    // into the list before it is saved.
                    if (autorizacaoSalvar.Numero > 0)
                    {
                        autorizacaoSalvar.Status = "B";
                        _PreVenda.PreVendaAtual[i] = autorizacaoSalvar;
                        // If saving fails, it is retried once after 2 seconds. If the retry also
                        // fails, the operator is told and the loop goes on. Errors from point
                        // accrual are swallowed in both attempts.
                        try
                        {
                            _PreVenda.AtualizaPv(autorizacaoSalvar);
                            try
                            {
                                // Points accrue only when CodCliPV is above 1. The amount is the
                                // sum of Quantidade × ValorLiq; for example 2 × 10.50 + 1 × 5.00 =
                                // 26.00.
                                if (autorizacaoSalvar.CodCliPV > 1)
                                    _Cliente.AcumularPontosBeneficio(autorizacaoSalvar.CodCliPV, autorizacaoSalvar.Produtos.ToList().Sum(b => (decimal)b.Quantidade * b.ValorLiq), autorizacaoSalvar.Numero, autorizacaoSalvar.NomePac);
                            }
                            catch
                            {

                            }
                        }
                        catch
                        {
                            Thread.Sleep(2000);
                            try
                            {
                                _PreVenda.AtualizaPv(autorizacaoSalvar);
                                try
                                {
                                    if (autorizacaoSalvar.CodCliPV > 1)
                                        _Cliente.AcumularPontosBeneficio(autorizacaoSalvar.CodCliPV, autorizacaoSalvar.Produtos.ToList().Sum(b => (decimal)b.Quantidade * b.ValorLiq), autorizacaoSalvar.Numero, autorizacaoSalvar.NomePac);
                                }
                                catch
                                {

                                }
                            }
                            catch
                            {
                                Mbox.Show("O servidor não esta acessivel, solicite ao gerente que baixe a venda no balcao!");
                            }
                        }

                        // The pre-sale's receipt text uses '@' as its line break. It is turned
                        // into '\n' and queued as a management report.
                        if (!string.IsNullOrEmpty(autorizacaoSalvar.Cupom))
                            _ECF.Cupons.Add(new CupomVinculado(TipoCupom.Gerencial, autorizacaoSalvar.Cupom.Replace('@', '\n'), "", 0));


                        if (_Terminal.UtilizaCesta)
                            Soldaren.Comp.Classes.Geral.CestasVinculadas.ExcluirCestaVinculada(autorizacaoSalvar.Numero);
                    }
                }
            }

            // Receipts are sorted before printing. The queue is emptied after printing so a later
            // sale does not print them again.
            _ECF.OrdernarCuponsVinc();
            try
            {
                ImprimirComprovantes(_ECF.Cupons);
            }
            catch
            {
                // The original exception is replaced by this fixed message.
                throw new Exception("Erro: ImprimirComprovantes(_ECF.Cupons)");
            }

            _ECF.LimparCupons();

            // Recarrega as formas de pagamento.
            Task.Factory.StartNew(_FormaPagto.Carregar);

            // The NSU list is reset so the NSU matching for the next sale starts empty.
            _FormaPagto.NsuAtuais = new List<TempNSU>();


            // The grand total is read from the printer only when the terminal does not use NFC-e.
            if (!_Terminal.Nfce)
            {
                try
                {
                    Geral.bema.GetGrandeTotal(ref Geral.GrandeTotal);
                }
                catch
                {
                    throw new Exception("Erro:  Geral.bema.GetGrandeTotal(ref Geral.GrandeTotal);");
                }
            }
            FrmPrinc.Limpar();
            // Reached only if printing did not throw. The payment list is replaced and the sale is
            // flagged as closed.
            FormasPagto = new List<FormaPagto>();
            VendaFechada = true;
        }

        public string GetDataReducao()
        {
            // "#" is the value returned if the printer call leaves the buffer unchanged.
            data = "#";
            Geral.bema.GetDataMovimeto(ref data);

            return data;
        }

        /// <summary>
        /// Chooses the closing path: NFC-e first, then ACBr TEF, then the EasyTEF fiscal-printer
        /// flow in the block below. Desconto is passed when the receipt's closing starts.
        /// </summary>
        public bool GravaVenda(double Desconto, ref string Gtotal)
        {
            bool retorno = false;
            object[] parametros = new object[1] { Desconto };

            if (_Terminal.Nfce)
                return GravaVendaNFCE();
            else
            {
                if (Geral.TipoTefGeral == 1 && Geral.GerenciadorTef == GerenciadorTef.EasyTef)
                    return GravaVendaACBRTEF(Desconto, ref Gtotal);
                else
                {
                    #region Código antigo
                    ((FrmPrincipal)Geral.FrmP).EasyTEF.TratarCupomFiscal(EasyTEF.MetodoECF.tmeIniciarFechamentoCupomFiscal, parametros, ref retorno);

                    // Waits once for 200 ms; it does not loop until the printer is free.
                    if (UDataEcf.ACBrECF.AguardandoResposta)
                        Thread.Sleep(200);

                    parametros = new object[2];
                    // Non-card payments (positive code, NroEcf not 3 or 4) are sent to the printer
                    // one by one. Once TotalPago reaches SubTotal, entries with the current
                    // payment's code and value are removed and the loop stops. For example, with a
                    // subtotal of 50 and a first payment of 50, the second payment is dropped.
                    List<FormaPagto> listaTefs = FormasPagto.FindAll(i => i.Codigo > 0 && !i.NroEcf.ToInt32().IN(3, 4));

                    foreach (FormaPagto temPagto in listaTefs)
                    {
                        if (UDataEcf.ACBrECF.TotalPago >= UDataEcf.ACBrECF.SubTotal)
                        {
                            FormasPagto.RemoveAll(b => b.Codigo == temPagto.Codigo & b.Valor == temPagto.Valor);
                            break;
                        }

                        parametros[0] = temPagto.NroEcf;
                        parametros[1] = temPagto.Valor;
                        ((FrmPrincipal)Geral.FrmP).EasyTEF.TratarCupomFiscal(EasyTEF.MetodoECF.tmeEfetuarFormaPagamento, parametros, ref retorno);
                        if (!retorno)
                        {
                            Mbox.Show("Não foi possível efetuar a forma de pagamento.");
                            return false;
                        }
                    }

                    // When there are negative-code entries, code -1 is removed unless some
                    // payment's description contains "DINHEIRO".
                    if (FormasPagto.FindAll(i => i.Codigo < 0).Count > 0)
                    {
                        // Este laco abaixo remove a forma de pagto dinheiro para nao
                        // dar erro no cupom fiscal
                        if (FormasPagto.FindIndex(b => b.Descricao.Contains("DINHEIRO")) < 0)
                            FormasPagto.RemoveAll(i => i.Codigo == -1);
                    }

                    // Every remaining entry, negative codes included, is recorded with its
                    // position as index. Negative codes are then removed from the list.
                    for (int i = 0; i < FormasPagto.Count; i++)
                        _Pdv.GravaVendaPagto(FormasPagto[i], i, Geral.NroCupom.ToString());

                    FormasPagto.RemoveAll(i => i.Codigo < 0);

                    // Card payments are processed unless the current TEF operation is a cheque. A
                    // failure there cancels the whole sale.
                    if (((FrmPrincipal)Geral.FrmP).EasyTEF.OperacaoTEFAtual != EasyTEF.TipoTEF.ttCheque)
                    {
                        if (!((FrmPrincipal)Geral.FrmP).EasyTEF.EfetuarFormasPagamentoCartao())
                        {
                            Mbox.Show("Não foi possível efetuar a(s) forma(s) de pagamento TEF.");
                            CancelaVenda("FORMA PAGTO TEF");
                            return false;
                        }
                    }

                    try
                    {
                        // Any amount still owed is sent as form "01", rounded to two decimals. For
                        // example, a subtotal of 100 with 80 paid sends 20.00. retorno is then set
                        // to true whatever the call reported.
                        if (UDataEcf.ACBrECF.TotalPago < UDataEcf.ACBrECF.SubTotal)
                        {
                            parametros[0] = "01";
                            parametros[1] = Convert.ToDouble((UDataEcf.ACBrECF.SubTotal - UDataEcf.ACBrECF.TotalPago).ToString("0.00"));
                            ((FrmPrincipal)Geral.FrmP).EasyTEF.TratarCupomFiscal(EasyTEF.MetodoECF.tmeEfetuarFormaPagamento, parametros, ref retorno);

                            retorno = true;
                        }
                    }
                    catch
                    {
                        throw new Exception("Erro: EasyTEF.TratarCupomFiscal. (ACBrECF)");
                    }

                    try
                    {
                        #region Imprimir Mensagem do Cupom#session
                        string mensagem;

                        mensagem = RetornaMensagem();
                        #endregion

                        parametros = new object[1];

                        if (Geral.NumeroVenda == null)
                            Geral.NumeroVenda = "";

                        parametros[0] = mensagem;

                        ((FrmPrincipal)Geral.FrmP).EasyTEF.TratarCupomFiscal(EasyTEF.MetodoECF.tmeTerminarFechamentoCupomFiscal, parametros, ref retorno);
                    }
                    catch
                    {
                        // If closing throws, it is tried once more with an empty message, and the
                        // method then throws either way.
                        try
                        {
                            parametros[0] = "";
                            ((FrmPrincipal)Geral.FrmP).EasyTEF.TratarCupomFiscal(EasyTEF.MetodoECF.tmeTerminarFechamentoCupomFiscal, parametros, ref retorno);
                        }
                        catch
                        {

                        }

                        throw new Exception("Erro: EasyTEF.TratarCupomFiscal.");
                    }

                    // When closing reports failure, the printer's own close is tried. A return of
                    // 0 or an exception cancels the sale.
                    if (!retorno)
                    {
                        try
                        {
                            if (Geral.bema.FinalizaFechamentoCupom("") == 0)
                            {
                                Mbox.Show("Não foi possível terminar o fechamento do cupom fiscal.");
                                CancelaVenda("NAO TERMINOU CUPOM");
                                return false;
                            }
                        }
                        catch
                        {
                            Mbox.Show("Não foi possível terminar o fechamento do cupom fiscal.");
                            CancelaVenda("NAO TERMINOU CUPOM");
                            return false;
                        }


                    }

                    try
                    {
                        ((FrmPrincipal)Geral.FrmP).EasyTEF.ImprimirCuponsECF();
                    }
                    catch
                    {
                        throw new Exception("Erro: EasyTEF.ImprimirCuponsECF().");
                    }

                    // Only this success path of the EasyTEF flow reaches FinalizarPrevendas.
                    FinalizarPrevendas();
                    return true;
                    #endregion
                }
            }
        }

        public bool GravaVendaACBRTEF(double Desconto, ref string Gtotal)
        {
            bool retorno = false;

            bool gravatTef = UDataTef.ACBrTEFD.MultiplosCartoes;
            var listaTefs = FormasPagto.FindAll(i => i.NroEcf.ToInt32().IN(3, 4));
            // retorno is true when at least one payment is a card payment (NroEcf 3 or 4). It
            // decides whether the NSU step runs.
            retorno = listaTefs.Count > 0;

            if (UDataTef.ACBrTEFD.MultiplosCartoes)
                if (listaTefs.Count == FormasPagto.Count)
                    gravatTef = false;

            gravatTef = true;

            if (gravatTef)
            {
                try
                {
                    // Errors from subtotalling the receipt with the discount are ignored.
                    UDataEcf.ACBrECF.SubtotalizaCupom((decimal)Desconto);
                }
                catch (Exception) { }

                if (UDataEcf.ACBrECF.AguardandoResposta)
                    Thread.Sleep(200);
            }

            if (FormasPagto.FindAll(i => i.Codigo < 0).Count > 0)
            {
                // Este laco abaixo remove a forma de pagto dinheiro para nao
                // dar erro no cupom fiscal
                if (FormasPagto.FindIndex(b => b.Descricao.Contains("DINHEIRO")) < 0)
                    FormasPagto.RemoveAll(i => i.Codigo == -1);
            }

            if (gravatTef)
            {
                #region Envia formas de pagtos para o ECF
                // Each positive-code payment is sent to the printer. If sending fails while money
                // is still owed and the printer is in the Pagamento state, the payment is cut to
                // the amount owed and sent again. For example, with a subtotal of 100, 70 paid and
                // a payment of 50, the payment is cut to 30. If nothing is owed, the entry is
                // removed.
                for (int i = 0; i < FormasPagto.Count; i++)
                {
                    try
                    {
                        if (FormasPagto[i].Codigo > 0)
                            UDataEcf.ACBrECF.EfetuaPagamento(FormasPagto[i].NroEcf, Convert.ToDecimal(FormasPagto[i].Valor));
                    }
                    catch
                    {
                        if (UDataEcf.ACBrECF.SubTotal > UDataEcf.ACBrECF.TotalPago)
                        {
                            if (UDataEcf.ACBrECF.Estado == EstadoECF.Pagamento)
                            {
                                var valorSubTotal = UDataEcf.ACBrECF.SubTotal - UDataEcf.ACBrECF.TotalPago;
                                if (valorSubTotal < FormasPagto[i].Valor)
                                {
                                    FormasPagto[i].Valor = valorSubTotal;
                                    UDataEcf.ACBrECF.EfetuaPagamento(FormasPagto[i].NroEcf, Convert.ToDecimal(FormasPagto[i].Valor));
                                }
                            }
                        }
                        else
                        {
                            FormasPagto.RemoveAt(i);
                        }

                    }
                }
                #endregion

                try
                {
                    // Errors from closing the TEF receipt are ignored.
                    UDataTef.ACBrTEFD.FinalizarCupom(true);
                }
                catch { }

                if (retorno)
                {
                    #region GRAVA NSUAtuais
                    Geral.frmTef.Mensagem = "Iniciando Impressão Comprovante";

                    UDataTef.ACBrTEFD.ImprimirTransacoesPendentes();

                    // Each NSU goes to the first card payment with the same Valor and an empty
                    // Nsu. Once filled, that payment no longer matches. So two card payments of
                    // 25.00 receive the first and second NSU in order. An NSU with no match is
                    // skipped.
                    for (int i = 0; i < _FormaPagto.NsuAtuais.Count; i++)
                    {
                        int idx = FormasPagto.FindIndex(b => b.NroEcf.ToInt32().IN(3, 4)
                            && b.Valor == _FormaPagto.NsuAtuais[i].Valor & String.IsNullOrEmpty(b.Nsu));

                        if (idx < 0)
                            continue;

                        FormaPagto formaPagto = FormasPagto[idx];
                        formaPagto.Nsu = _FormaPagto.NsuAtuais[i].Nsu.ToString();
                        formaPagto.NumParc = _FormaPagto.NsuAtuais[i].NumParcelas;
                        FormasPagto[idx] = formaPagto;
                    }
                    #endregion
                }
            }


            // Every entry is recorded, negative codes included, and negative codes are then
            // removed before FinalizarPrevendas.
            for (int i = 0; i < FormasPagto.Count; i++)
                _Pdv.GravaVendaPagto(FormasPagto[i], i, Geral.NroCupom.ToString());

            FormasPagto.RemoveAll(i => i.Codigo < 0);

            // Finalizar as que está

            FinalizarPrevendas();

            return true;
        }

        public bool GravaVendaNFCE()
        {
            // retorno is true when any card payment (NroEcf 3 or 4) exists. The TEF closing and
            // pending prints run only under the EasyTef manager, while the NSU matching runs for
            // any manager.
            var listaTefs = FormasPagto.FindAll(i => i.NroEcf.ToInt32().IN(3, 4));
            bool retorno = listaTefs.Count > 0;

            if (retorno)
            {
                if (Geral.GerenciadorTef == GerenciadorTef.EasyTef)
                {
                    try
                    {
                        UDataTef.ACBrTEFD.FinalizarCupom(true);
                    }
                    catch { }
                }

                if (retorno)
                {
                    #region Imprime os comprovantes do TEF
                    Geral.frmTef.Mensagem = "Iniciando Impressão Comprovante";

                    if(Geral.GerenciadorTef == GerenciadorTef.EasyTef)
                        UDataTef.ACBrTEFD.ImprimirTransacoesPendentes();

                    // Same matching as the ACBr path: each NSU fills the first card payment of
                    // equal value whose Nsu is still empty.
                    foreach (TempNSU na in _FormaPagto.NsuAtuais)
                    {
                        var idx = FormasPagto.FindIndex(b => b.NroEcf.ToInt32().IN(3, 4) &
                            b.Valor == na.Valor &
                            String.IsNullOrEmpty(b.Nsu));

                        if (idx < 0)
                            continue;

                        var formaPagto = FormasPagto[idx];
                        formaPagto.Nsu = na.Nsu.ToString();
                        formaPagto.NumParc = na.NumParcelas;
                        FormasPagto[idx] = formaPagto;
                    }

                    #endregion
                }
            }

            // Stores the payments with the NFC-e footer message. A false result returns before
            // FinalizarPrevendas, so the pre-sales stay open.
            if (!_NFCE.GravaVendaFormasPagto(FormasPagto, RetornaMensagemNFCE(), true))
                return false;

            // Finalizar as que está
            FinalizarPrevendas();

            return true;
        }

        /// <summary>
        /// Each receipt is preceded by a 3-second wait when the terminal uses a printer thread and
        /// a 2-second wait when the printer is still busy. A Gerencial text containing "MINISTERIO
        /// DA SAUDE - FARMACIA POPULAR" prints exactly twice; other reports print QuantVias times,
        /// so a value of 0 prints none. Any other type throws.
        /// </summary>
        private void ImprimirComprovantes(List<CupomVinculado> listaComprovantes)
        {
            foreach (CupomVinculado listaComprovante in listaComprovantes)
            {
                if (_Terminal.UsaThreadImpressora)
                    System.Threading.Thread.Sleep(3000);

                if (UDataEcf.ACBrECF.AguardandoResposta)
                    Thread.Sleep(2000);

                switch (listaComprovante.Tipo)
                {
                    case TipoCupom.Vinculado:
                        Geral.bema.CupomFiscalVinculado(listaComprovante.FormaPagto, listaComprovante.Valor, Geral.CupomBema, listaComprovante.Texto);
                        break;
                    case TipoCupom.Gerencial:
                        if (listaComprovante.Texto.Contains(@"MINISTERIO DA SAUDE - FARMACIA POPULAR"))
                        {
                            Geral.bema.GerarRelatoriosGerenciais(listaComprovante.Texto);

                            if (_Terminal.UsaThreadImpressora)
                                System.Threading.Thread.Sleep(2000);

                            Geral.bema.GerarRelatoriosGerenciais(listaComprovante.Texto);
                        }
                        else
                        {
                            for (int via = 0; via < _Terminal.QuantVias; via++)
                                Geral.bema.GerarRelatoriosGerenciais(listaComprovante.Texto);
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        public void LimparFormasPagto()
        {
            FormasPagto = new List<FormaPagto>();
        }

        public string LimparPrecoCupom(double pr)
        {
            // "F" gives two decimals, and both separators are then removed, so 12.5 becomes
            // "1250".
            return pr.ToString("F").Replace(".", "").Replace(",", "");
        }

        public bool RealizaTransacaoTEFDial(string Valor)
        {
            string val;
            val = Valor.Replace(".", "");
            val = val.Replace(",", "");

            return false;
        }

        /// <summary>
        /// Builds the fiscal receipt footer. A savings line, using &lt;ce&gt;&lt;n&gt; markup,
        /// appears only when the sum of Quantidade × (PrecoMaximo − PrecoLiquido) is positive; 2 ×
        /// (10.00 − 8.00) shows 4.00. A customer block is added when there is a current customer.
        /// The whole text is then prefixed with the operator, seller and pre-sale line, and
        /// MensagemPadrao is appended. Any error returns "".
        /// </summary>
        public string RetornaMensagem()
        {
            try
            {
                string sMensagem = "";

                if (ProdutosCupom.Sum(i => (decimal)i.Quantidade * (i.PrecoMaximo - i.PrecoLiquido)) > 0)
                {
                    sMensagem = @"<ce><n>" +
                         "NESTA COMPRA VOCE ECONOMIZOU R$ " +
                          ProdutosCupom.Sum(i => (decimal)i.Quantidade * (i.PrecoMaximo - i.PrecoLiquido)).ToString("F")
                          + "</n></ce> ";

                    try
                    {
                        //Total de tributo
                        double VT = 0;
                        try
                        {
                            // VT is SubTotal × 0.3206, rounded to two decimals, and the percentage
                            // shown is VT / SubTotal × 100. A subtotal of 100 gives 32.06 and
                            // 32.06 %. The catch repeats the same expression, and a second failure
                            // drops only the tax line.
                            VT = Convert.ToDouble(((Convert.ToDouble(UDataEcf.ACBrECF.SubTotal) * 0.3206)).ToString("F"));
                        }
                        catch
                        {
                            VT = Convert.ToDouble(((Convert.ToDouble(UDataEcf.ACBrECF.SubTotal) * 0.3206)).ToString("F"));
                        }
                        
                        sMensagem += Convert.ToChar(10).ToString() + Convert.ToChar(10) + "Val Aprox dos tributos R$ " + VT.ToString("F") + " (" + ((VT/Convert.ToDouble(UDataEcf.ACBrECF.SubTotal))*100).ToString("F") + " %)";
                    }
                    catch { }

                }

                if (_Cliente.CliAtual.id > 0)
                    sMensagem = sMensagem + string.Format("{0}Cliente.: {1}{2}CPF/CNPJ.:{3}{4}",
                        Convert.ToChar(10),
                        _Cliente.CliAtual.Nome, Convert.ToChar(10),
                        _Cliente.CliAtual.CPF, Convert.ToChar(10));

                sMensagem = string.Format("Operador: {0}  Vendedor: {1} {2}{3}{4}{5}{6}",
                    Geral.operador,
                    Geral.Vendedor,
                    _Vendedor.BuscarNome(Geral.Vendedor),
                    Convert.ToString(Geral.NumeroVenda).Length > 0 ? " Prevenda :" + Convert.ToString(Geral.NumeroVenda) : "",
                    Convert.ToChar(10),
                    sMensagem,
                    _Terminal.Dados.MensagemPadrao
                    );

                return sMensagem;
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// Builds the NFC-e footer with "|" as the separator. Commas are replaced by dots so
        /// amounts always use "." as the decimal mark. Any error returns "".
        /// </summary>
        public string RetornaMensagemNFCE()
        {
            try
            {
                string sMensagem = "";

                // POR is the sum of Quantidade × PrecoLiquido, and DE is POR plus the sum of
                // Desconto. With POR 90 and discounts of 10 the line reads DE 100.00 POR 90.00 and
                // savings 10.00.
                if (ProdutosCupom.Sum(o => o.Desconto) > 0)
                    sMensagem = @"| DE: R$ " + (ProdutosCupom.Sum(i => (decimal)i.Quantidade * i.PrecoLiquido) + ProdutosCupom.Sum(o => o.Desconto)).ToString("F").Replace(",", ".") +
                             " POR: R$ " + ProdutosCupom.Sum(i => (decimal)i.Quantidade * i.PrecoLiquido).ToString("F").Replace(",", ".") +
                             "| NESTA COMPRA VOCE ECONOMIZOU R$ " + ProdutosCupom.Sum(i => i.Desconto).ToString("F").Replace(",", ".") + " ";

                // The extra discount is the sum of the payments with code -2.
                if (FormasPagto.FindIndex(b => b.Codigo == -2) > -1)
                    sMensagem = sMensagem + "| Desconto Extra: R$ " + FormasPagto.FindAll(b => b.Codigo == -2).Sum(c => c.Valor).ToString("F").Replace(",", ".");

                // The CPF is shown only when it has exactly 11 characters.
                if (_Cliente.CliAtual.id > 0)
                    sMensagem = sMensagem + "| Cliente.: " + _Cliente.CliAtual.Nome + (_Cliente.CliAtual.CPF.Length == 11 ? "| CPF.:" + _Cliente.CliAtual.CPF : "");

                sMensagem = string.Format("| Operador: {0}  Vendedor: {1} {2}{3}{4}",
                    Geral.operador,
                    Geral.Vendedor,
                    _Vendedor.BuscarNome(Geral.Vendedor),
                    !string.IsNullOrEmpty(Geral.NumeroVenda) ? "| Prevenda : " + Geral.NumeroVenda : "",
                    sMensagem);

                return sMensagem;
            }
            catch
            {
            }

            return "";
        }

        public bool TransacaoConvenio(string cliente, string parc, string val)
        {
            // Forwards the customer, instalment and amount strings unchanged and returns conv's
            // result.
            return conv.IniciarTransacao(cliente, parc, val);
        }

        #endregion
    }
}
