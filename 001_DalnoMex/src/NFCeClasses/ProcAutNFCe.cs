using System;
using System.Threading;
using System.Xml;
using DalnoMex.Forms;
using DalnoMex.Gerenciadores;
using NFCe.Classes.NFE;
using NFCe.Classes.NFE.Funcoes;
using NFeLib.NFE.BaseNF;
using NFeLib.NFE.BaseNF.Protocolo;
using NFeLib.NFE.Processos;
using NFeLib.NFE.Utils;
using NFeLib.NFE.WebServices;
using Soldaren.Comp.Classes.Config;

namespace DalnoMex.NFCeClasses
{
    /// <summary>
    /// Authorization of an NFC-e (_nfceBase) at SEFAZ, shown in a progress window: builds the XML, signs
    /// and validates it, sends it and records the response. Authorized (100/150), the invoice keeps the protocol
    /// and the DigestValue; on the rejections UtilProcNFCe handles, the invoice is corrected and resent (778 NCM,
    /// 882 GTIN, 562/613 number already used) or queried (204/539 duplicate); with no answer from SEFAZ
    /// the invoice goes into off-line contingency (tpEmis 9), which the NFCeContigencia robot sends again.
    /// ProcessoConcluido tells whether the sale can go on: authorized or issued in contingency.
    /// </summary>
    public class ProcAutNFCe
    {
        public NFCeBase _nfceBase;

        /// <summary>Signing and calls to SEFAZ, also for cancellation and voiding.</summary>
        public ProcWsNFCe _wsProcNFCe;

        /// <summary>The sale's change, as the caller gives it (the DANFE receives it from whoever prints it).</summary>
        public double ValorTroco { get; set; }

        public bool ProcessoConcluido { get; private set; }

        private FrmProcess _frmProc;
        private UtilProcNFCe _utilProcNFCe;

        public ProcAutNFCe()
        {
            _wsProcNFCe = new ProcWsNFCe(_Terminal.NumLoja, _Terminal.NumTerminal, _Terminal.Nfce);
        }

        public void Autorizacao()
        {
            ProcessoConcluido = false;
            _frmProc = new FrmProcess { Text = "Autorização NFC-e" };
            _frmProc.lblTituloFrm.Text = "Processo Envio Sefaz";
            _utilProcNFCe = new UtilProcNFCe(_nfceBase, _frmProc);
            // As in the cancellation, the work runs in Shown: the window is already on screen and each step shows.
            _frmProc.Shown += (sender, args) =>
            {
                try
                {
                    Processar();
                }
                catch (Exception ex)
                {
                    ErroAplicacao(ex.Message);
                }

                if (ProcessoConcluido)
                {
                    Thread.Sleep(500);
                    _frmProc.Close();
                    return;
                }
                _frmProc.btnSair.Enabled = true;
                _frmProc.Refresh();
            };
            _frmProc.ShowDialog();
        }

        private void Processar()
        {
            var cab = _nfceBase.NFCeCab;
            var configServWebAut = ConfigWsUrls.ConfigServico("1", _nfceBase.Emitente.UF, NFCeConfig.TipoAmbiente, "65", TipoServico.Autorizacao);
            configServWebAut.TimeoutWS = NFCeConfig.TimeoutWS;

            // Each resend comes from a correction of an item (NCM or GTIN) or from a renumbering; two per
            // item plus one are enough, and a rejection that comes back after that stops the process.
            var envios = 0;
            var reenviar = true;
            while (reenviar && envios < _nfceBase.NFCeItens.Count * 2 + 1)
            {
                envios++;
                reenviar = false;
                cab.ChaveNFe = NFCeCab.MontarChaveNFCe(cab, _nfceBase.Emitente, cab.HoraEmissao.ToDateTime());

                Escrever(envios == 1 ? "VALIDANDO/ASSINANDO NFC-e" : "VALIDANDO/ASSINANDO NFC-e (REENVIO)");
                var xmlAssinado = Assinar(configServWebAut);
                if (xmlAssinado == null)
                    return;

                Escrever("PROCESSO ENVIO SEFAZ...");
                var retorno = _wsProcNFCe.NFCeAutorizacao(configServWebAut, xmlAssinado, cab.CodEmpresa, _Terminal.NumTerminal);
                // ProcWsNFCe returns the exception as the text "ERRO Exceção ..." instead of the serialized process.
                if (retorno.Contains("ERRO Exceção"))
                {
                    ErroAplicacao(retorno);
                    return;
                }

                var autorizacao = retorno.DeserializeXml<NFeAutorizacao>();
                if (autorizacao.GetErros.Length > 0)
                {
                    ErroAplicacao(autorizacao.GetErros);
                    return;
                }
                if (autorizacao.RetornoSefaz == null)
                {
                    SemRespostaSefaz(configServWebAut);
                    return;
                }

                var retEnvio = autorizacao.RetornoSefaz;
                if (retEnvio.protNFe?.infProt == null)
                {
                    Rejeitada(retEnvio.cStat, retEnvio.xMotivo);
                    return;
                }

                var infProt = retEnvio.protNFe.infProt;
                switch (infProt.cStat)
                {
                    case 100:
                    case 150:
                        AtualizarRetornosEnvio(retEnvio.protNFe);
                        return;
                    case 204:
                    case 539:
                        // The invoice may already be at SEFAZ: the protocol from the query holds.
                        Escrever(infProt.cStat + " - " + infProt.xMotivo);
                        ConcluirConsulta(_utilProcNFCe.ProcessaStatus204e539Duplicidade(infProt.cStat));
                        return;
                    case 778:
                        _utilProcNFCe.ProcessaStatus778NcmIncorreto(infProt.xMotivo);
                        reenviar = true;
                        break;
                    case 882:
                        _utilProcNFCe.ProcessaStatus882GtimInvalido(infProt.xMotivo);
                        reenviar = true;
                        break;
                    case 562:
                    case 613:
                        // With the key given already authorized, the invoice was renumbered and goes again.
                        var consulta = _utilProcNFCe.ProcessaStatus562e613CodNumInfChaveDifCodNum(infProt.xMotivo);
                        reenviar = consulta.GetErros.Length == 0 && consulta.RetornoSefaz != null && consulta.RetornoSefaz.cStat == 100;
                        if (!reenviar)
                        {
                            Rejeitada(infProt.cStat, infProt.xMotivo);
                            return;
                        }
                        break;
                    default:
                        Rejeitada(infProt.cStat, infProt.xMotivo);
                        return;
                }

                if (reenviar && envios >= _nfceBase.NFCeItens.Count * 2 + 1)
                    Rejeitada(infProt.cStat, infProt.xMotivo);
            }
        }

        /// <summary>The invoice XML signed and validated, with the signature's DigestValue in the header; null on failure.</summary>
        private XmlDocument Assinar(ConfigWsUrls configServWebAut)
        {
            var cab = _nfceBase.NFCeCab;
            var xmlSemAssinar = FuncoesNFe.Serializar(NFeXml.GerarNFe(_nfceBase, configServWebAut.Versao));
            var xmlAssinado = _wsProcNFCe.ValidarShemaAssinarXml(xmlSemAssinar, out XmlElement xmlAssDig, 1, out string msg, cab.CodEmpresa, _Terminal.NumTerminal);
            if (xmlAssinado == null || msg.Length > 0)
            {
                var erro = msg.Length > 0 ? msg : "Certificado digital não encontrado.";
                Escrever(erro);
                UtilProcNFCe.GravarLogErros(_nfceBase, erro, 0);
                return null;
            }

            cab.DigestValue = xmlAssDig.GetElementsByTagName("DigestValue", Ns.DSig)[0].InnerText;
            Escrever("ARQUIVO VALIDADO/ASSINADO COM SUCESSO!!!");
            Escrever(new string('═', 88));
            return xmlAssinado;
        }

        /// <summary>
        /// The invoice issued normally goes into off-line contingency: tpEmis 9, the justification from the
        /// configuration and the current time, which is also that of entry into contingency (dhCont); the key
        /// changes with the issuing type and the XML is signed again, as the DANFE carries the QR Code with its
        /// DigestValue. The row keeps them all, the key too, from which the DANFE is reprinted. An invoice that was
        /// already in contingency stays as it is.
        /// </summary>
        private void SemRespostaSefaz(ConfigWsUrls configServWebAut)
        {
            var cab = _nfceBase.NFCeCab;
            Escrever("Problemas Comunicação com Sefaz!!! Tente mais Tarde.");
            if (cab.TipoEmissao != "1")
                return;

            Escrever(new string('═', 88));
            Escrever("EMITINDO NFC-e EM CONTINGÊNCIA OFF-LINE...");
            var horaEmissao = cab.HoraEmissao;
            cab.TipoEmissao = "9";
            cab.JustContigencia = NFCeConfig.JustContigencia;
            cab.HoraEmissao = Parametrizacao.DataFormatoUTCServidor();
            cab.ChaveNFe = NFCeCab.MontarChaveNFCe(cab, _nfceBase.Emitente, cab.HoraEmissao.ToDateTime());
            if (Assinar(configServWebAut) == null)
            {
                cab.TipoEmissao = "1";
                cab.HoraEmissao = horaEmissao;
                return;
            }

            NFCeCab.AtualizarHoraEmissaoNFCe(cab.CodEmpresa, cab.NumLanc, cab.NumNF, cab.HoraEmissao);
            NFCeCab.AtualizarContigenciaNFCe(cab.CodEmpresa, cab.NumLanc, cab.NumNF, cab.JustContigencia);
            NFCeCab.AtualizarChaveNFCe(cab.CodEmpresa, cab.NumLanc, cab.NumNF, cab.ChaveNFe);
            NFCeCab.AtualizarDigestValue(cab.CodEmpresa, cab.NumLanc, cab.NumNF, cab.DigestValue);
            cab.StatusNFCe = "I";
            _wsProcNFCe.AtivarRoboContigencia(cab.CodEmpresa, _Terminal.NumTerminal);

            Escrever("Chave..............: " + cab.ChaveNFe);
            Escrever("NFC-e EMITIDA EM CONTINGÊNCIA. SERÁ ENVIADA À SEFAZ AUTOMATICAMENTE.");
            ProcessoConcluido = true;
        }

        /// <summary>Result of the query of a duplicate: if authorized, records its protocol.</summary>
        private void ConcluirConsulta(NFeConsultaProtocolo consulta)
        {
            if (consulta.GetErros.Length > 0)
            {
                Escrever(consulta.GetErros);
                UtilProcNFCe.GravarLogErros(_nfceBase, consulta.GetErros, 0);
            }
            else if (consulta.RetornoSefaz.cStat == 100)
                AtualizarRetornosEnvio(consulta.RetornoSefaz.protNFe);
            else
                Rejeitada(consulta.RetornoSefaz.cStat, "Consulta Protocolo - " + consulta.RetornoSefaz.xMotivo);
        }

        /// <summary>
        /// Records the authorization: the whole protNFe (without the XML declaration), the protocol number, the
        /// time of receipt and the DigestValue of the authorized invoice (the protocol's, which in a
        /// duplicate is that of the invoice SEFAZ holds), with which the DANFE builds the QR Code.
        /// </summary>
        private void AtualizarRetornosEnvio(protNFe protocolo)
        {
            var cab = _nfceBase.NFCeCab;
            var protNFCe = FuncoesNFe.Serializar(protocolo);
            protNFCe.RemoveChild(protNFCe.FirstChild);

            cab.InfProtAut = protNFCe.OuterXml;
            cab.NumProtAut = protocolo.infProt.nProt;
            cab.DataHoraRecAut = protocolo.infProt.dhRecbto;
            cab.StatusNFCe = "F";
            if (!string.IsNullOrEmpty(protocolo.infProt.digVal))
                cab.DigestValue = protocolo.infProt.digVal;
            NFCeCab.AtualizarRetornosEnvioNFCe(cab);
            NFCeCab.AtualizarDigestValue(cab.CodEmpresa, cab.NumLanc, cab.NumNF, cab.DigestValue);

            Escrever("Chave..............: " + cab.ChaveNFe);
            Escrever("Protocolo..........: " + cab.NumProtAut);
            Escrever("Status.............: " + protocolo.infProt.cStat);
            Escrever("Motivo.............: " + protocolo.infProt.xMotivo);
            ProcessoConcluido = true;
        }

        private void Rejeitada(int cStat, string xMotivo)
        {
            Escrever("Status.............: " + cStat);
            Escrever("Motivo.............: " + xMotivo);
            UtilProcNFCe.GravarLogErros(_nfceBase, "Autorização Status " + cStat + " - " + xMotivo, cStat);
        }

        private void ErroAplicacao(string erro)
        {
            Escrever(new string('═', 88));
            Escrever("Erro na Aplicação Comunique o erro com o Suporte Técnico.");
            Escrever(erro);
            UtilProcNFCe.GravarLogErros(_nfceBase, erro, 0);
        }

        private void Escrever(string texto)
        {
            _frmProc.txtMsg.Text += (_frmProc.txtMsg.Text.Length > 0 ? Environment.NewLine : string.Empty) + texto;
            _frmProc.Refresh();
        }
    }
}
