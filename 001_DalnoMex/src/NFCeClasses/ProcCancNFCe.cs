/*
 * Cancels an authorized NFC-e by sending a cancellation event to the state Sefaz service and
 * showing each step in a modal progress form. Enviar builds and serializes the event up front,
 * then does the signing, sending and reply parsing inside the form's Shown handler, so all of it
 * runs while ShowDialog blocks. Only a first returned event with status 135 counts as success: the
 * protocol, reason and serialized reply are written into the given NFCeCab, its status is set to
 * "C" and it is persisted before the form closes. The caller learns the outcome through
 * procConcluido, which is copied from a flag the handler sets.
 */
using DalnoMex.Forms;
using DalnoMex.Gerenciadores;
using NFCe.Classes.Config;
using NFCe.Classes.NFE;
using NFeLib.NFE.BaseNF.Servicos.RecepcaoEvento;
using NFCe.Classes.NFE.Funcoes;
using NFeLib.NFE.Processos;
using NFeLib.NFE.WebServices;
using System;
using System.Threading;
using System.Windows.Forms;
using System.Xml;


namespace DalnoMex.NFCeClasses
{
    public class ProcCancNFCe
    {
        /// <summary>
        /// Replaced on every call to Enviar; the Shown handler reads and writes the instance stored
        /// here.
        /// </summary>
        private FrmProcess frmProc = null;
        public void Enviar(NFCeCab nfceCab, string motivoCancelamento, out bool procConcluido)
        {
            // Captured by the Shown lambda; because ShowDialog only returns once the form is
            // closed, its value at the end of Enviar reflects what the handler did.
            bool procConcluidoOk = false;
            // Must run first, since NFCeConfig.TipoAmbiente and NFCeConfig.SenhaCertificado are
            // read right after and again inside the handler.
            NFCeConfig.Config(_Terminal.NumTerminal);
            ConfigWsUrls configServWeb = ConfigWsUrls.ConfigServico("1", Parametros.EmpresaAtual.UF, NFCeConfig.TipoAmbiente, "65", NFeLib.NFE.Utils.TipoServico.Recepcao);
            // Parses the company UF text into an Estado member and uses that member's integer
            // value as the state code; an unmatched UF makes Enum.Parse throw before any form is
            // shown.
            string codUf = ((int)Enum.Parse(typeof(Estado), Parametros.EmpresaAtual.UF)).ToString();
            evento eventoEnv = FuncoesNFe.GerarEventoNFe(configServWeb.Versao, configServWeb.TipoAmbiente, "1", nfceCab.ChaveNFe, codUf, 
                                                         Parametros.EmpresaAtual.Cnpj, "Cancelamento", TipoEvento.NFeRecepcaoEventoCancelamento);
            // The cancellation refers back to the authorization protocol already stored in the
            // header, and carries the user's reason as justification.
            eventoEnv.infEvento.detEvento.nProt = nfceCab.NumProtAut;
            eventoEnv.infEvento.detEvento.xJust = motivoCancelamento;
            // The unsigned XML is produced before the form opens; validation and signing happen
            // later, in the handler.
            XmlDocument xmlSemAssinar = FuncoesNFe.Serializar(eventoEnv);
            XmlElement xmlAssDig = null;
            frmProc = new FrmProcess { Text = "Cancelamento NFC-e" };
            frmProc.lblTituloFrm.Text = "Processo Envio Sefaz";
            // Runs on the UI thread when the dialog first appears, so every network call blocks
            // the window; the Refresh calls repaint the log between steps.
            frmProc.Shown += ((args, events) =>
            {
                frmProc.txtMsg.Text = "VALIDANDO/ASSINANDO CANCELAMENTO NFC-e";
                frmProc.Refresh();
                string msg = string.Empty;
                XmlDocument xmlAssinadoValidado = _NFCE.enviarDadosSefaz._wsProcNFCe.ValidarShemaAssinarXml(xmlSemAssinar, out xmlAssDig, 2, out msg, _Terminal.NumLoja, _Terminal.NumTerminal);
                // Any text in msg means validation or signing failed: the message is shown, the
                // exit button enabled, and nothing is sent, leaving procConcluidoOk false.
                if (msg.Length > 0)
                {
                    frmProc.txtMsg.Text += Environment.NewLine + msg;
                    frmProc.btnSair.Enabled = true;
                    frmProc.Refresh();
                    return;
                }
                frmProc.txtMsg.Text += Environment.NewLine + "ARQUIVO VALIDADO/ASSINADO COM SUCESSO!!!";
                frmProc.txtMsg.Text += Environment.NewLine + new string('═', 88);
                frmProc.txtMsg.Text += Environment.NewLine + "PROCESSO ENVIO SEFAZ...";
                frmProc.Refresh();
                string retorno = _NFCE.enviarDadosSefaz._wsProcNFCe.NFCeEventoCancelamento(configServWeb, xmlAssinadoValidado, NFCeConfig.SenhaCertificado, _Terminal.NumLoja, _Terminal.NumTerminal);
                // The service answers with a string; one containing "ERRO Exceção" is treated as a
                // local failure and shown raw instead of being parsed.
                if (!retorno.Contains("ERRO Exceção"))
                {
                    var nfeProc = FuncoesNFe.DeserializeXml<NFeRecepcaoEvento>(retorno);
                    // Errors from the reply processing take precedence over any Sefaz return.
                    if (nfeProc.GetErros.Length > 0)
                    {
                        frmProc.txtMsg.Text += Environment.NewLine + new string('═', 88);
                        frmProc.txtMsg.Text += Environment.NewLine + "Erro na Aplicação Comunique o erro com o Suporte Técnico.";
                        frmProc.txtMsg.Text += Environment.NewLine + nfeProc.GetErros;
                        frmProc.Refresh();
                    }
                    else if (nfeProc.RetornoSefaz != null)
                    {
                        NFeLib.NFE.BaseNF.Servicos.RecepcaoEvento.retEnvEvento retSefaz = nfeProc.RetornoSefaz;
                        // Only the first returned event is examined, even if the reply lists more.
                        if (retSefaz.retEvento.Count > 0)
                        {
                            // Only status 135 is handled as success; any other status just reports
                            // reason and status and leaves the NFC-e unchanged.
                            if (retSefaz.retEvento[0].infEvento.cStat == 135)
                            {
                                frmProc.txtMsg.Text += Environment.NewLine + "Chave NFe..:" + retSefaz.retEvento[0].infEvento.chNFe;
                                frmProc.txtMsg.Text += Environment.NewLine + "Protocolo..:" + retSefaz.retEvento[0].infEvento.nProt;
                                frmProc.txtMsg.Text += Environment.NewLine + "Seq Evento.:" + retSefaz.retEvento[0].infEvento.nSeqEvento;
                                frmProc.txtMsg.Text += Environment.NewLine + "Tipo Evento:" + retSefaz.retEvento[0].infEvento.tpEvento;
                                frmProc.txtMsg.Text += Environment.NewLine + "Motivo.....:" + retSefaz.retEvento[0].infEvento.xMotivo;
                                frmProc.txtMsg.Text += Environment.NewLine + "Evento.....:" + retSefaz.retEvento[0].infEvento.xEvento;
                                frmProc.txtMsg.Text += Environment.NewLine + "Status.....:" + retSefaz.retEvento[0].infEvento.cStat.ToString();
                                frmProc.Refresh();

                                // The whole retEnvEvento is stored as XML, not just the first
                                // event, before the update is persisted.
                                nfceCab.InfProtCanc = FuncoesNFe.Serializar(retSefaz).OuterXml;
                                nfceCab.NumProtCanc = retSefaz.retEvento[0].infEvento.nProt;
                                nfceCab.MotivoCanc = motivoCancelamento;
                                nfceCab.Status = "C";
                                NFCeCab.AtualizarRetornosCancNFCe(nfceCab);
                                procConcluidoOk = true;
                                // Leaves the details on screen for half a second; Close then ends
                                // the blocking ShowDialog.
                                Thread.Sleep(500);
                                frmProc.Close();
                            }
                            else
                            {
                                frmProc.txtMsg.Text += Environment.NewLine + "Motivo.....:" + retSefaz.retEvento[0].infEvento.xMotivo;
                                // The status shown here is the outer retEnvEvento cStat, while the
                                // reason comes from the first event.
                                frmProc.txtMsg.Text += Environment.NewLine + "Status.....:" + retSefaz.cStat.ToString();
                            }
                        }
                        else
                        {
                            // Sem retorno do Protocolo 
                            frmProc.txtMsg.Text += Environment.NewLine + "Motivo.....:" + retSefaz.xMotivo;
                            // With no event in the reply, only the batch-level reason and status
                            // are available.
                            frmProc.txtMsg.Text += Environment.NewLine + "Status.....:" + retSefaz.cStat.ToString();
                        }


                    }
                    else
                    {
                        // Reached when the reply had no errors but no Sefaz return either.
                        frmProc.txtMsg.Text += Environment.NewLine + new string('═', 84);
                        frmProc.txtMsg.Text += Environment.NewLine + "Problemas Comunicação com Sefaz!!! Tente mais Tarde.";
                        frmProc.txtMsg.Text += Environment.NewLine + nfeProc.GetErros;
                        frmProc.Refresh();
                    }


                }
                else
                {
                    frmProc.txtMsg.Text += Environment.NewLine + new string('═', 88);
                    frmProc.txtMsg.Text += Environment.NewLine + "Erro na Aplicação Comunique o erro com o Suporte Técnico.";
                    frmProc.txtMsg.Text += Environment.NewLine + retorno;
                    frmProc.Refresh();
                }
                // Reached by every branch except the early return after a failed signature, so the
                // user can always leave the form.
                frmProc.btnSair.Enabled = true;
                frmProc.Refresh();
            });
            // Blocks until the form closes, either by the success path or by the user.
            frmProc.ShowDialog();
            // False unless the status 135 branch ran to its end.
            procConcluido = procConcluidoOk;
        }
    }
}
