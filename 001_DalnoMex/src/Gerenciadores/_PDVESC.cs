/*
 * Runs a background loop that turns queued pre-sales in CAIXA..PDVESC into sales at this terminal.
 * Iniciar starts Processar on its own thread. Whenever no other operation is in progress and the
 * cash register is open, Processar reads one queued row for the store. It dispatches by status:
 * "F" goes to RegistrarVenda, "L" prints a separation list and then calls FinalizarPrevenda, and
 * any other status calls FinalizarPrevenda. Both finalizers push items and payments through shared
 * Geral state, mark the pre-sale "B" and delete its queue row. On error they cancel a started sale
 * and still delete the row, so the loop can move on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using MaximusHelper.Db;
using SelroVia._ClassesUtil;
using NFCe.Classes.Cupom;
using System.Threading;
using System.Windows.Forms;
using Soldaren.Comp.Classes.Config;
using Soldaren.Comp.Classes.Produtos;
using DalnoMex.ApiWsPbmCaixa;
using DalnoMex.Base;

namespace DalnoMex.Gerenciadores
{
    public class _PDVESC
    {
        static int Cont;
        static long NumPrevend;
        static string Status = "";
        /// <summary>
        /// Parar aborts this thread, so Iniciar must have run first or Parar finds it null.
        /// </summary>
        static Thread trd;

        /// <summary>
        /// Completes a pre-sale through the _Pdv coupon path: it inserts the product list, records
        /// each payment against the next coupon number, then finalizes the items.
        /// </summary>
        public static void FinalizarPrevenda(long NumPrevenda)
        {
            // Keeps the current serial so every exit can restore it: NFC-e terminals get "NFCE0"
            // plus the terminal number, others get this saved value back.
            string Bck = Geral.NumSerieECF;
            bool ItensInseridos = false;
            try
            {
                DataBaseHelper db = new DataBaseHelper();
                db.LimparParametros();
                Autorizacao au = _PreVenda.ConsultaAutor(NumPrevenda);
                var NumItem = 0;
                // A sale that is already printed is only marked "B" and dequeued, so a row queued
                // twice does not issue a second coupon.
                if (_Pdv.VendaImpressa(au.Numero))
                {
                    au.Status = "B";
                    _PreVenda.AtualizaPv(au);
                    db.ExecuteNonQuery("DELETE FROM CAIXA..PDVESC WHERE CodEmpresa =" + _Terminal.NumLoja + " AND NumPrevenda =" + Convert.ToString(au.Numero));
                    return;
                }

                Geral.NumPvItem = au.Numero;
                Geral.NumeroVenda = Convert.ToString(au.Numero);
                // For example, company code 12 and terminal 3 give "12000000003".
                Geral.NumSerieECF = _Terminal.Dados.CodEmpresa + _Terminal.NumTerminal.ToString().PadLeft(9, '0');
                Geral.NroCupom = _Pdv.GetNumeroProxCupomF();
                // Zero means no coupon number was obtained; the queue row stays, so Processar
                // picks it up again after its 2 s pause.
                if (Geral.NroCupom == 0)
                {
                    if (_Terminal.Nfce)
                        Geral.NumSerieECF = "NFCE0" + _Terminal.NumTerminal;
                    else
                        Geral.NumSerieECF = Bck;
                    return;
                }
                List<ProdutoGeral2> Prods = new List<ProdutoGeral2>();
                foreach (ProdAutorizacao aut in au.Produtos)
                {
                    NumItem++;
                    // Geral.Vendedor keeps the last positive seller, so an item without a seller
                    // inherits the previous item's seller.
                    if (aut.CodVendedor > 0) Geral.Vendedor = aut.CodVendedor;
                    var pl = _PreVenda.ConvertProdAut(aut);
                    // An unknown product is reported and skipped, and the other items still go
                    // into the sale.
                    if (pl.CodProduto <= 0)
                    {
                        Mbox.Show("Produto não encontrado");
                        continue;
                    }
                    pl.Status = "A";
                    pl.CodVendedor = (aut.CodVendedor > 0) ? aut.CodVendedor : Geral.Vendedor;
                    pl.NumPrevenda = au.Numero;
                    Prods.Add(pl);
                }
                _Pdv.InsereListaProdutoCupom(Prods);
                // Tells the catch block that the coupon now has items and must be cancelled if a
                // later step fails.
                ItensInseridos = true;
                // Without closing payments the items just inserted are cancelled, and the row is
                // dropped instead of retried.
                if (au.Fechamento == null)
                {
                    _Pdv.CancelaVenda();
                    ItensInseridos = false;
                    db.ExecuteNonQuery("DELETE FROM CAIXA..PDVESC WHERE CodEmpresa =" + _Terminal.NumLoja + " AND NumPrevenda =" + Convert.ToString(NumPrevenda));
                    if (_Terminal.Nfce)
                        Geral.NumSerieECF = "NFCE0" + _Terminal.NumTerminal;
                    else
                        Geral.NumSerieECF = Bck;
                    return;
                }
                List<FormaPagto> FPagto = new List<FormaPagto>();
                foreach (var d in au.Fechamento)
                {

                    // A payment code missing from FormasPgto makes Find return null; reading
                    // NroEcf then throws, and the catch cancels the sale.
                    FormaPagto f = new FormaPagto()
                    {
                        Codigo = d.CodFormaPagto,
                        Descricao = d.Descricao,
                        NroEcf = _FormaPagto.FormasPgto.Find(i => i.Codigo == d.CodFormaPagto).NroEcf,
                        Nsu = "",
                        Valor = d.Valor
                    };
                    FPagto.Add(f);
                }
                foreach (var f in FPagto)
                    _Pdv.GravaVendaPagto(f, 1, Geral.NroCupom.ToString());
                _Pdv.FinalizaItensCupom();
                // After FinalizaItensCupom the sale is closed, so later errors must not cancel it.
                ItensInseridos = false;

                au.Status = "B";
                _PreVenda.AtualizaPv(au);
                db.ExecuteNonQuery("DELETE FROM CAIXA..PDVESC WHERE CodEmpresa =" + _Terminal.NumLoja + " AND NumPrevenda =" + Convert.ToString(au.Numero));
                // Points are given only for customer codes above 1, on the sum of Quantidade times
                // ValorLiq: 2 × 10.00 + 1 × 5.50 = 25.50. Failures are swallowed so they cannot
                // undo a finished sale.
                try
                {
                    if (au.CodCliPV > 1)
                        _Cliente.AcumularPontosBeneficio(au.CodCliPV, au.Produtos.ToList().Sum(c => (decimal)c.Quantidade * c.ValorLiq), au.Numero, au.NomePac);
                }
                catch
                {
                }
                Geral.Cliente = 1;
                if (_Terminal.Nfce)
                    Geral.NumSerieECF = "NFCE0" + _Terminal.NumTerminal;
                else
                    Geral.NumSerieECF = Bck;
            }
            catch (Exception ex)
            {
                // Cancels only while items are inserted but not yet finalized.
                if (ItensInseridos)
                    _Pdv.CancelaVenda();
                DataBaseHelper db = new DataBaseHelper();
                db.LimparParametros();
                db.ExecuteNonQuery("DELETE FROM CAIXA..PDVESC WHERE CodEmpresa =" + _Terminal.NumLoja + " AND NumPrevenda =" + NumPrevenda);
                if (_Terminal.Nfce)
                    Geral.NumSerieECF = "NFCE0" + _Terminal.NumTerminal;
                else
                    Geral.NumSerieECF = Bck;
                // Parar aborts the thread with ThreadAbortException, so that case deletes the row
                // but shows no message.
                if (!(ex is ThreadAbortException))
                    Mbox.Show("Erro ao finalizar a pré-venda " + NumPrevenda + ": " + ex.Message);
            }
        }



        /// <summary>
        /// Builds a non-fiscal separation list, with &lt;n&gt; and &lt;ce&gt; markup and character
        /// 10 as line break, and prints it as a management report. For 2 units at 3.00 and 1 at
        /// 4.50, QtdTot is 3 and ValorTot is 10.50.
        /// </summary>
        static void ImprimirLs(long NumPrevenda)
        {
            Autorizacao au = _PreVenda.ConsultaAutor(NumPrevenda);


            StringBuilder relatorio = new StringBuilder();

            decimal QtdTot = 0.00M;
            decimal ValorTot = 0.00M;
            relatorio.Append("".PadLeft(47, '-') + Convert.ToChar(10));
            relatorio.Append("<n><ce> DAV - Lista para Separacao </ce></n>" + Convert.ToChar(10));
            relatorio.Append("<n><ce>NÃO E DOCUMENTO FISCAL</ce></n> ");
            relatorio.AppendLine();
            relatorio.Append("Prevenda.: " + au.Numero + Convert.ToChar(10));
            relatorio.Append("Data .: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + Convert.ToChar(10));
            relatorio.Append("Cliente .: " + au.NomePac + Convert.ToChar(10));
            relatorio.Append("".PadLeft(47, '-') + Convert.ToChar(10));
            relatorio.Append("<n><ce> Produtos </ce></n>" + Convert.ToChar(10));
            for (int i = 0; i < au.Produtos.Length; i++)
            {
                relatorio.Append(au.Produtos[i].Codigo + " - " + au.Produtos[i].Descricao + Convert.ToChar(10));
                relatorio.Append("Quant.: " + au.Produtos[i].Quantidade + " X " + au.Produtos[i].ValorLiq + Convert.ToChar(10));
                QtdTot += (decimal)au.Produtos[i].Quantidade;
                ValorTot += (decimal)au.Produtos[i].Quantidade * au.Produtos[i].ValorLiq;
            }
            relatorio.Append("".PadLeft(47, '-') + Convert.ToChar(10));
            relatorio.Append("Total Itens.: " + au.Produtos.Length + " Quant Total.: " + QtdTot + "<n> Vl Total.: R$ " + ValorTot.ToString("F") + "</n>" + Convert.ToChar(10));
            Geral.bema.GerarRelatoriosGerenciais(relatorio.ToString());
        }

        public static void Iniciar()
        {
            // Blocks the caller for 5 seconds before the loop starts.
            Thread.Sleep(5000);
            trd = new Thread(Processar);
            trd.Start();
        }
        public static void Parar()
        {
            trd.Abort();
        }


        /// <summary>
        /// The loop has no exit of its own; only Parar's Abort ends it.
        /// </summary>
        public static void Processar()
        {
            while (true)
                if (!Geral.EmProcesso && Geral.obj.CaixaAberto)
                {
                    // The count only decides between fetching a row and sleeping 10 s.
                    Cont = Convert.ToInt32(_PersThread.ExeculteScalar("Select Count(*) from CAIXA..PDVESC WHere CodEmpresa =" + _Terminal.NumLoja));
                    if (Cont > 0)
                    {
                        // The row comes back as "number;status", for example "1234;F", and is
                        // split on ';'.
                        string Resp = Convert.ToString(_PersThread.ExeculteScalar("Select Top 1  CAST(NumPrevenda as varchar) +';' + Status from CAIXA..PDVESC WHere CodEmpresa =" + _Terminal.NumLoja));
                        if (!string.IsNullOrEmpty(Resp))
                        {
                            NumPrevend = Convert.ToInt64(Resp.Split(';')[0]);
                            Status = Convert.ToString(Resp.Split(';')[1]);
                            if (Status == "F")
                            {
                                RegistrarVenda(NumPrevend);
                            }
                            else if (Status == "L")
                            {
                                ImprimirLs(NumPrevend);
                                FinalizarPrevenda(NumPrevend);
                            }
                            else
                            {
                                FinalizarPrevenda(NumPrevend);
                            }
                            // Waits 2 s after each handled entry before polling again.
                            Thread.Sleep(2000);
                        }
                    }
                    else
                    {
                        Thread.Sleep(10000);
                    }
                }

        }

        /// <summary>
        /// Completes a pre-sale through Geral.obj and _NFCE. Items are written first, then payments
        /// are set and GravaVenda runs. On success the items are closed, the delivery and points
        /// are recorded, the pre-sale is marked "B" and its row is deleted. On failure the sale is
        /// cancelled and the row is deleted.
        /// </summary>
        public static void RegistrarVenda(long NumPrevenda)
        {
            bool VendaIniciada = false;
            try
            {
                DataBaseHelper db = new DataBaseHelper();
                db.LimparParametros();
                string Ncupom = "";
                bool Chkent = false;
                Autorizacao au = _PreVenda.ConsultaAutor(NumPrevenda);
                if (_Pdv.VendaImpressa(au.Numero))
                {
                    au.Status = "B";
                    _PreVenda.AtualizaPv(au);
                    db.ExecuteNonQuery("DELETE FROM CAIXA..PDVESC WHERE CodEmpresa =" + _Terminal.NumLoja + " AND NumPrevenda =" + Convert.ToString(au.Numero));
                    return;
                }
                // A delivery is recorded only when Entrega exists and has a non-empty Contato.
                if (au.Entrega != null)
                    if (!string.IsNullOrEmpty(au.Entrega.Contato))
                        Chkent = true;
                Geral.NumPvItem = au.Numero;
                Geral.NumeroVenda = Convert.ToString(au.Numero);
                _Cliente.CliAtual = _Cliente.Buscar(au.CodCliPV);
                // An unknown customer is replaced by a "CONSUMIDOR FINAL" record with the
                // pre-sale's customer code and no benefit; a known customer gets a benefit check.
                if (!(_Cliente.CliAtual.id > 0))
                    _Cliente.CliAtual = new Cliente { id = au.CodCliPV, Nome = "CONSUMIDOR FINAL", CodConvenio = (au.CodCliPV.ToString()), CPF = "1111111111111", CliBeneficio = false };
                else
                    _Cliente.ChecarBeneficioCliente();
                foreach (var aut in au.Produtos)
                {
                    if (aut.CodVendedor > 0) Geral.Vendedor = aut.CodVendedor;
                    var pl = _PreVenda.ConvertProdAut(aut);
                    if (pl.CodProduto <= 0)
                        continue;
                    pl.Status = "A";
                    pl.CodComissao = Geral.Vendedor;
                    pl.CodPrincipioAtivo = Geral.NumPvItem;
                    Geral.obj.AddProdutoCupom(pl);
                }

                // Holds GravaItensVenda's result, so the catch cancels only a sale whose items
                // were written.
                VendaIniciada = _NFCE.GravaItensVenda(false);
                Ncupom = Convert.ToString(_NFCE.NFCEATUAL.NFCeCab.NumLanc);
                // Clears the buyer CPF on both the header and the NFC-e object.
                _NFCE.NFCEATUAL.NFCeCab.CpfPessoa = "";
                _NFCE.NFCEATUAL.CpfPessoa = "";
                if (au.Fechamento == null)
                {
                    _Pdv.CancelaVenda();
                    db.ExecuteNonQuery("DELETE FROM CAIXA..PDVESC WHERE CodEmpresa =" + _Terminal.NumLoja + " AND NumPrevenda =" + Convert.ToString(NumPrevenda));
                    return;
                }
                List<FormaPagto> FPagto = au.Fechamento.Select(d => new FormaPagto
                {
                    Codigo = d.CodFormaPagto,
                    Descricao = d.Descricao,
                    NroEcf = _FormaPagto.FormasPgto.Find(i => i.Codigo == d.CodFormaPagto).NroEcf,
                    Nsu = "",
                    Valor = ((object)d.Valor).ToDecimal().RoundDecimal(2)
                }).ToList();
                // Each payment is handed to Geral.obj through the PagtoCupom setter in list order.
                foreach (var f in FPagto)
                    Geral.obj.PagtoCupom = f;
                // Cleared before GravaVenda, so an exception from here on deletes the row without
                // calling CancelaVenda.
                VendaIniciada = false;
                if (Geral.obj.GravaVenda(0, ref Geral.GrandeTotal))
                {
                    _Pdv.FechaItensCupom();
                    if (Chkent)
                    {
                        // Delivery errors are ignored, so they cannot stop the pre-sale from being
                        // marked and dequeued.
                        try
                        {
                            _Pdv.GravaEntrega(au.Entrega);
                        }
                        catch
                        {
                        }
                    }
                    Geral.VendaAberta = false;
                    try
                    {
                        if (au.CodCliPV > 1)
                            _Cliente.AcumularPontosBeneficio(au.CodCliPV, au.Produtos.ToList().Sum(c => (decimal)c.Quantidade * c.ValorLiq), au.Numero, au.NomePac);
                    }
                    catch
                    {
                    }
                    au.Status = "B";
                    _PreVenda.AtualizaPv(au);
                    db.ExecuteNonQuery("DELETE FROM CAIXA..PDVESC WHERE CodEmpresa =" + _Terminal.NumLoja + " AND NumPrevenda =" + Convert.ToString(au.Numero));
                }
                else
                {
                    // When GravaVenda returns false the sale is cancelled and dequeued, and the
                    // pre-sale status is left as it was.
                    _Pdv.CancelaVenda();
                    db.ExecuteNonQuery("DELETE FROM CAIXA..PDVESC WHERE CodEmpresa =" + _Terminal.NumLoja + " AND NumPrevenda =" + Convert.ToString(au.Numero));
                }

            }
            catch (Exception ex)
            {
                if (VendaIniciada)
                    _Pdv.CancelaVenda();
                DataBaseHelper db = new DataBaseHelper();
                db.LimparParametros();
                db.ExecuteNonQuery("DELETE FROM CAIXA..PDVESC WHERE CodEmpresa =" + _Terminal.NumLoja + " AND NumPrevenda =" + NumPrevenda);
                if (!(ex is ThreadAbortException))
                    Mbox.Show("Erro ao registrar a pré-venda " + NumPrevenda + ": " + ex.Message);


            }
        }
    }
}
