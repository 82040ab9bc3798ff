/*
 * Drives an NFC-e sale in two steps that share the static NFCEATUAL. GravaItensVenda turns the
 * products in Geral.obj.ProdutosCupom into NFC-e items, records the sale, and sets NFCEATUAL and
 * Geral.NroCupom. GravaVendaFormasPagto then records the payments against NFCEATUAL's NumLanc,
 * fills in emitter, customer and config, and sends the sale for authorization through the shared
 * ProcAutNFCe instance. Stock is written down and the receipt printed only when authorization
 * completes. GravaItensVenda must therefore succeed before GravaVendaFormasPagto is called.
 */
using Soldaren.Comp.Classes.Config;
using Soldaren.Comp.Classes.Produtos;
using DalnoMex;
using DalnoMex.Forms;
using DalnoMex.NFCeClasses;
using MaximusHelper.Db;
using SelroVia._ClassesUtil;
using NFCe.Classes.Config;
using NFCe.Classes.Cupom;
using NFCe.Classes.NFE;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DalnoMex.Gerenciadores
{
    public static class _NFCE
    {


        /// <summary>
        /// The sale in progress. GravaItensVenda replaces it and GravaVendaFormasPagto replaces it
        /// again; printing then reads it.
        /// </summary>
        public static NFCeBase NFCEATUAL { get; set; }

        /// <summary>
        /// One instance is reused for every sale: ValorTroco and _nfceBase are overwritten before
        /// each Autorizacao call, and ProcessoConcluido is read right after it.
        /// </summary>
        public static ProcAutNFCe enviarDadosSefaz = new ProcAutNFCe ();

        public static  void SetarUrl(string Url)
        {
        }

       
        


        /// <summary>
        /// Grava as formas de pagamento e grava a venda - Emite a NFC-e, e Imprimi os cupom caso necessario
        /// </summary>
        public static bool GravaVendaFormasPagto(List<FormaPagto> FormasPagto, string Mensagem, bool Imprimir = true)
        {
            // The change due, kept as a positive amount; it stays 0 when there is no entry with
            // code -1.
            decimal ValorTroco = default(decimal);

            // Works on copies so the change adjustment below does not alter the caller's list,
            // which is still recorded unchanged at the end. Codes 0 and below are dropped except
            // -2, so the change entry (-1) never reaches the NFC-e payments. If no payment is
            // left, the method returns false without touching NFCEATUAL.
            List<FormaPagto> FormasPagtoVenda = FormasPagto.Select(FormaPagto.Copiar).ToList();
            FormasPagtoVenda.RemoveAll(b => b.Codigo <= 0 && b.Codigo != -2);
            if (FormasPagtoVenda.Count > 0)
            {
                var TrocoFormaPagto = FormasPagto.FirstOrDefault(i => i.Codigo == -1);
                if (TrocoFormaPagto != null)
                {
                    // The change entry holds a negative amount. For example, -8.00 gives
                    // ValorTroco 8.00, and a code 1 copy of 50.00 then becomes 42.00. If no code 1
                    // payment covers the change, no copy is reduced.
                    ValorTroco = TrocoFormaPagto.Valor * -1;
                    var PrimeiraFormaPagtoSemMoeda = FormasPagtoVenda.FirstOrDefault(b => b.Codigo == 1 && b.Valor >= ValorTroco);
                    if (PrimeiraFormaPagtoSemMoeda != null)
                    {
                        PrimeiraFormaPagtoSemMoeda.Valor = PrimeiraFormaPagtoSemMoeda.Valor - ValorTroco;
                    }
                }
                // Returns the updated sale, whose NumLanc is used by the loop below.
                NFCEATUAL = NFCeCab.GravarVendaFormapagto(NFCEATUAL, FormasPagtoVenda);

                // Every original entry, including the change entry and other non-positive codes,
                // is recorded with its unadjusted value and a running index starting at 1.
                int i = 0;
                foreach (var item in FormasPagto)
                {
                    i++;
                    _Pdv.GravaVendaPagto(item, i, NFCEATUAL.NFCeCab.NumLanc.ToString());
                }
                NFCEATUAL.Emitente = Parametros.EmpresaAtual;
                NFCEATUAL.Destinatario = Parametros.PessoaAtual;
                NFCEATUAL.CpfPessoa = Parametros.CpfVendaAtual;
                NFCEATUAL.Config = NFCeConfig.Config(_Terminal.NumTerminal);
                NFCEATUAL.NFCeCab.InfAdicionais += Mensagem;
                // The temporary items are cleared only after the sale has been recorded and before
                // it is sent.
                TempNFCeItens.ZerarDados();

                enviarDadosSefaz.ValorTroco = ValorTroco.ToDouble();
                enviarDadosSefaz._nfceBase = NFCEATUAL;
                enviarDadosSefaz.Autorizacao();

                // When authorization does not complete, stock is not written down, nothing is
                // printed and false is returned.
                if (enviarDadosSefaz.ProcessoConcluido)
                {
                    // Stock is written down from the products still in Geral.obj.ProdutosCupom,
                    // only after authorization.
                    _Pdv.BaixaEstoqueGeraInformacoesDeMovimentacaoProdutoVenda(Geral.obj.ProdutosCupom);
                    string Msg = "CUPOM FISCAL EMITIDO." + Environment.NewLine + Environment.NewLine + "DESEJA IMPRIMIR O CUPOM FISCAL ? ";
                    // With Imprimir false nothing is printed and the result is still true. When
                    // automatic printing is off the operator is asked first; when it is on the
                    // receipt prints directly.
                    if (Imprimir)
                    {
                        if (!_Terminal.PermiteImpressaoCupomAutomatica)
                        {
                            if (Mbox.Show(Msg, MboxBtn.SimNao, MboxImg.Confirmar) == DialogResult.Yes)
                            {
                                try
                                {
                                    Print.ImprimirNFCe(NFCEATUAL, ValorTroco);
                                }
                                catch (Exception)
                                {
                                    // A printing failure still returns true, because the NFC-e was
                                    // already authorized.
                                    Mbox.Show("Não foi possível realizar a impressão. Verifique a impressora.\nA venda sera finalizada normamente agora.", icone: MboxImg.Confirmar);
                                    return true;
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                Print.ImprimirNFCe(NFCEATUAL, ValorTroco);
                            }
                            catch (Exception)
                            {
                                Mbox.Show("Não foi possível realizar a impressão. Verifique a impressora.\nA venda sera finalizada normamente agora.", icone: MboxImg.Confirmar);
                                return true;
                            }
                        }

                    }
                    return true;
                }
                return false;
            }
            return false;
        }
        
        /// <summary>
        /// Grava as informações do produto - Venda
        /// </summary>
        public static bool GravaItensVenda(bool SoEnviar = false)
        {
            // The item list is built outside the try, so an exception here reaches the caller
            // instead of the message below.
            List<NFCeItens> ItensNFCe = new List<NFCeItens>();
            string msgErro = string.Empty;
            foreach (ProdutoGeral2 item in Geral.obj.ProdutosCupom)
            {
                TempNFCeItens.IncluirItem(item, ItensNFCe);
            }
            try
            {
                NFCEATUAL = NFCeCab.GravarVenda(ItensNFCe, 0);
                Geral.NroCupom = Convert.ToInt64(NFCEATUAL.NFCeCab.NumLanc);
                // With SoEnviar true only the sale is recorded; the seller and pre-sale copying
                // and InsereListaProdutoCupom are skipped.
                if (!SoEnviar)
                {
                    foreach (var item in Geral.obj.ProdutosCupom)
                    {
                        // A positive CodComissao becomes the item's CodVendedor and also
                        // Geral.Vendedor, so with several such items Geral.Vendedor ends with the
                        // last one.
                        if (item.CodComissao > 0)
                        {
                            Geral.Vendedor = item.CodComissao;
                            item.CodVendedor = item.CodComissao;
                        }
                        // A positive CodPrincipioAtivo is copied into NumPrevenda and
                        // Geral.NumPvItem, where again the last one wins; items without one skip
                        // only this part.
                        if (item.CodPrincipioAtivo <= 0)
                        {
                            continue;
                        }
                        Geral.NumPvItem = item.CodPrincipioAtivo;
                        item.NumPrevenda = item.CodPrincipioAtivo;
                    }
                    _Pdv.InsereListaProdutoCupom(Geral.obj.ProdutosCupom);
                }
            }
            catch (Exception ex)
            {
                // Any exception from GravarVenda through InsereListaProdutoCupom becomes a message
                // and a false result.
                msgErro = ex.Message;
            }
            if (msgErro.Length > 0)
            {
                Mbox.Show("Houve Erros na Gravação da Venda !!! Comunique o Suporte Técnico. " + Environment.NewLine + "Mensagem de Erro " + msgErro);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Pega o próximo número da NFC-e
        /// </summary>
        public static long GetProxNumero()
        {
            try
            {
                return Convert.ToInt64(NFCeCab.ProxNumNF(_Terminal.Dados.CodEmpresa));
            }
            catch
            {
                // Any failure, including a value that does not convert to long, gives 1.
                return 1;
            }
        }

        

    }
}
