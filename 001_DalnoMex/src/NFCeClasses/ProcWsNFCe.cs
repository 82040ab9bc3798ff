/*
 * Wraps the NFC-e web service calls: it signs and schema-validates XML, then sends authorization,
 * protocol query, cancellation event and number-voiding requests through library process objects.
 * Each send method returns the process object serialized as XML, or an error text. Every method
 * loads the config for its company and terminal and looks up the digital certificate itself. The
 * send methods take a document that is already signed, such as the one ValidarShemaAssinarXml
 * returns. Building an instance can start the contingency robot, whose on/off state is the static
 * NFCeContigencia.ProcessoAtivo flag shared by all instances.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Windows.Forms;

using NFCe.Classes.NFE;
using NFCe.Classes.NFE.Funcoes;
using NFeLib.NFE.WebServices;
using NFeLib.NFE.BaseNF.Servicos.Inutilizacao;
using NFeLib.NFE.Utils;
using static DalnoMex.Gerenciadores._Terminal;

using MaximusHelper;
using MaximusHelper.Util;
using Soldaren.Comp.Classes.Config;
using Soldaren.Comp.Classes.Geral;
using System.Runtime.CompilerServices;
using NFCe.Classes;

// tipoShemaXml -> 1=infNFe | 2=infEvento | 3=infInut

namespace DalnoMex.NFCeClasses
{
    public class ProcWsNFCe
    {
        public ProcWsNFCe(int codEmpresa, int idTerminal, Boolean TerminalNfce = true)
        {
            try
            {
                // The robot starts only when the terminal flag is true and at least one
                // contingency note is pending; any exception from the lookup or start is
                // swallowed, so construction does not throw.
                if (!TerminalNfce || NFCeCab.NotasContigencia(codEmpresa).Count <= 0) return;
                AtivarRoboContigencia(codEmpresa, idTerminal);
            }
            catch
            {
            }
        }

        #region Robo Contigencia

        public void AtivarRoboContigencia(int codEmpresa, int idTerminal)
        {
            // ProcessoAtivo is static, so DesativarRoboContigencia and StatusRoboContigencia on
            // any instance act on the same flag set here.
            NFCeContigencia.ProcessoAtivo = true;
            NFCeContigencia.ThreadProcessar(codEmpresa, idTerminal);
        }

        public void DesativarRoboContigencia()
        {
            NFCeContigencia.ProcessoAtivo = false;
        }

        public bool StatusRoboContigencia()
        {
            return NFCeContigencia.ProcessoAtivo;
        }

        #endregion

        #region Envio / Cancelamento / Inutilização

        /// <summary>
        /// tipoShemaXml picks both the XSD and the signed tag (1 infNFe, 2 infEvento, 3 infInut).
        /// It returns null with xmlAssDig null when no certificate is found, when the schema path
        /// check fails or when an exception occurs; outMsg then carries the reason.
        /// </summary>
        public XmlDocument ValidarShemaAssinarXml(XmlDocument xmlSemAssinar, out XmlElement xmlAssDig, int tipoShemaXml, out String outMsg, int codEmpresa, int idTerminal)
        {
            // parte records the last stage reached, so an exception message reads like "Erro
            // Exception PARTE4..." and shows whether loading, signing or validation failed.
            var parte = "";
            try
            {
                string path = string.Empty;
                string tag = string.Empty;
                outMsg = string.Empty;
                parte = "PARTE1";
                NFeConfig configNF = NFeConfig.Config(codEmpresa, idTerminal);
                X509Certificate2 certificadoDigital = CertificadoDigital.BuscaCertificado(out outMsg, configNF.CertificadoDigital, configNF.SenhaCertificadoDigital, configNF.IsA3, configNF.SerieCertificado);
                // Fallback when the configured certificate is not found: it reads the emitter CNPJ
                // from the XML and looks up a certificate serial for it. If one exists, the serial
                // is saved to config and that certificate is selected. Any type other than 1 reads
                // the CNPJ from the evento path.
                if (certificadoDigital == null)
                {
                    var tagCnpjEmitenteXml = (tipoShemaXml == 1) ? "n:NFe/n:infNFe/n:emit/n:CNPJ" : "n:evento/n:infEvento/n:CNPJ";
                    var cnpjEmitenteXml = FuncoesNFe.BuscaValorTagXmlNFe(xmlSemAssinar, tagCnpjEmitenteXml);
                    var serieCertificadoCnpj = CertificadoDigital.BuscaSerieCertificadoDigitalCnpj(cnpjEmitenteXml);
                    if (serieCertificadoCnpj.Length > 0)
                    {
                        NFCeConfig.AtualizarSerieCertDig(serieCertificadoCnpj);
                        byte[] certContent;
                        certificadoDigital = CertificadoDigital.SelecionarCertificado(serieCertificadoCnpj, configNF.SenhaCertificadoDigital, out string caminhoDotCertificado, out certContent);
                    }
                    if (certificadoDigital == null)
                    {
                        xmlAssDig = null;
                        return null;
                    }
                }
                parte = "PARTE2";
                // Any other type leaves path and tag empty, and that empty path goes to
                // ValidarPathSchema.
                switch (tipoShemaXml)
                {
                    case 1:
                        path = Application.StartupPath + "\\SchemasNFe\\nfe_v4.00.xsd";
                        tag = "infNFe";
                        break;
                    case 2:
                        path = Application.StartupPath + "\\SchemasNFe\\EventoCanc\\eventoCancNFe_v1.00.xsd";
                        tag = "infEvento";
                        break;
                    case 3:
                        path = Application.StartupPath + "\\SchemasNFe\\inutNFe_v4.00.xsd";
                        tag = "infInut";
                        break;
                }
                parte = "PARTE3";
                if (!ValidaXML.ValidarPathSchema(path , out outMsg))
                {
                    xmlAssDig = null;
                    return null;
                }
                parte = "PARTE4";
                var xmlAssinado = CertificadoDigital.Assinar(xmlSemAssinar, tag, certificadoDigital, out xmlAssDig, out string messageBoxError);
                parte = "PARTE5";
                // The signed document is returned whatever this validation finds; validation
                // messages reach the caller only through outMsg.
                ValidaXML.ValidarShema(xmlAssinado, path, out outMsg);
                return xmlAssinado;
            }
            catch (Exception xmlException)
            {
                outMsg = "Erro Exception " + parte + xmlException.Message;
                xmlAssDig = null;
                return null;
            }
        }

        /// <summary>
        /// Certificate lookup uses the same fallback as ValidarShemaAssinarXml, but takes the CNPJ
        /// from the store's company record instead of the XML. The QR code is written into the
        /// signed XML before sending.
        /// </summary>
        public string NFCeAutorizacao(ConfigWsUrls configServico, XmlDocument xmlAssinado, int codEmpresa, int idTerminal)
        {
            try
            {
                // Loads the NFCeConfig values for NumTerminal; the QR code step below reads
                // CodSegContribuinte and IdCSC from them.
                NFCeConfig.Config(NumTerminal);
                String errosMsg = string.Empty;
                NFeLib.NFE.Processos.NFeAutorizacao nfeAutorizacao = new NFeLib.NFE.Processos.NFeAutorizacao();
                NFeConfig configNF = NFeConfig.Config(codEmpresa, idTerminal);
                string msgCertificado;
                var certificadoDigital = CertificadoDigital.BuscaCertificado(out msgCertificado, configNF.CertificadoDigital, configNF.SenhaCertificadoDigital, configNF.IsA3, configNF.SerieCertificado);
                if (certificadoDigital == null)
                {
                    var cnpjEmitenteNfce = EmpresaNf.GetFindEmpresa(GerenciadorStatico.NumeroLoja)?.Cnpj ?? string.Empty;
                    var serieCertificadoCnpj = CertificadoDigital.BuscaSerieCertificadoDigitalCnpj(cnpjEmitenteNfce);
                    if (serieCertificadoCnpj.Length > 0)
                    {
                        NFCeConfig.AtualizarSerieCertDig(serieCertificadoCnpj);
                        byte[] certContent;
                        certificadoDigital = CertificadoDigital.SelecionarCertificado(serieCertificadoCnpj, configNF.SenhaCertificadoDigital, out string caminhoDotCertificado, out certContent);
                    }
                }
                if (errosMsg.Length == 0)
                {
                    // The CSC id is left-padded with zeros to six characters, e.g. "1" becomes
                    // "000001".
                    new QRCode().GerarQRCodeXml(NFCeConfig.CodSegContribuinte, NFCeConfig.IdCSC.PadLeft(6, '0'), xmlAssinado);

                    nfeAutorizacao.XmlDocAssinado = xmlAssinado;
                    nfeAutorizacao.ConfigServico = configServico;
                    nfeAutorizacao.CertificadoDigital = certificadoDigital;
                    nfeAutorizacao.EnviarSefaz();
                }
                else
                    nfeAutorizacao.GetErros = errosMsg;

                // The whole process object is serialized after the send, so the returned XML
                // carries whatever state EnviarSefaz left on it.
                return FuncoesNFe.SerializeXml(nfeAutorizacao).OuterXml;
            }
            catch (Exception notaException)
            {
                // Errors come back as plain text starting with "ERRO Exceção " instead of XML.
                return "ERRO Exceção " + notaException.Message;
            }
        }

        /// <summary>
        /// Queries a note by its access key. The certificate comes only from the configured lookup,
        /// with no CNPJ fallback, so a null certificate is passed on as is.
        /// </summary>
        public string NFCeConsultaProtocolo(ConfigWsUrls configServico, string chaveNFCe, string senhaCertDigital, int codEmpresa, int idTerminal)
        {
            try
            {
                String errosMsg = string.Empty;
                NFeLib.NFE.Processos.NFeConsultaProtocolo notaConsultaProtocolo = new NFeLib.NFE.Processos.NFeConsultaProtocolo(chaveNFCe);
                CertificadoDigital certificadoDigital = new CertificadoDigital();
                string cert = string.Empty;
                NFeConfig configNF = NFeConfig.Config(codEmpresa, idTerminal);
                var certificado2 = CertificadoDigital.BuscaCertificado(out cert, configNF.CertificadoDigital, configNF.SenhaCertificadoDigital, configNF.IsA3, configNF.SerieCertificado);
                if (errosMsg.Length == 0)
                {
                    notaConsultaProtocolo.ConfigServico = configServico;
                    notaConsultaProtocolo.CertificadoDigital = certificado2;
                    notaConsultaProtocolo.EnviarSefaz();
                }
                else
                    notaConsultaProtocolo.GetErros = errosMsg;

                return FuncoesNFe.SerializeXml(notaConsultaProtocolo).OuterXml;
            }
            catch (Exception notaException)
            {
                return "ERRO Exceção " + notaException.Message;
            }
        }

        /// <summary>
        /// Sends an already signed cancellation event, using the same configured certificate lookup
        /// with no fallback.
        /// </summary>
        public string NFCeEventoCancelamento(ConfigWsUrls configServico, XmlDocument xmlAssinado, string senhaCertDigital, int codEmpresa, int idTerminal)
        {
            try
            {
                String errosMsg = string.Empty;
                NFeLib.NFE.Processos.NFeRecepcaoEvento nfeRecepcaoEvento = new NFeLib.NFE.Processos.NFeRecepcaoEvento(xmlAssinado, false);
                CertificadoDigital certificadoDigital = new CertificadoDigital();
                string cert = string.Empty;
                NFeConfig configNF = NFeConfig.Config(codEmpresa, idTerminal);
                var certificado2 = CertificadoDigital.BuscaCertificado(out cert, configNF.CertificadoDigital, configNF.SenhaCertificadoDigital, configNF.IsA3, configNF.SerieCertificado);
                if (errosMsg.Length == 0)
                {
                    nfeRecepcaoEvento.ConfigServico = configServico;
                    nfeRecepcaoEvento.CertificadoDigital = certificado2;
                    nfeRecepcaoEvento.EnviarSefaz();
                }
                else
                    nfeRecepcaoEvento.GetErros = errosMsg;

                return FuncoesNFe.SerializeXml(nfeRecepcaoEvento).OuterXml;
            }
            catch (Exception notaException)
            {
                return "ERRO Exceção " + notaException.Message;
            }
        }

        /// <summary>
        /// Sends a signed number-voiding request. Here the process object is built from the XML
        /// only inside the send branch.
        /// </summary>
        public string NFCeInutilizacaoNumNF(ConfigWsUrls configServico, XmlDocument xmlAssinado, string senhaCertDigital, int codEmpresa, int idTerminal)
        {
            try
            {
                NFeLib.NFE.Processos.NFeInutilizacao nfeInutilizacao = null;
                string errosMsg = string.Empty;
                CertificadoDigital certificadoDigital = new CertificadoDigital();
                string cert = string.Empty;
                NFeConfig configNF = NFeConfig.Config(codEmpresa, idTerminal);
                var certificado2 = CertificadoDigital.BuscaCertificado(out cert, configNF.CertificadoDigital, configNF.SenhaCertificadoDigital, configNF.IsA3, configNF.SerieCertificado);
                if (errosMsg.Length == 0)
                {
                    nfeInutilizacao = new NFeLib.NFE.Processos.NFeInutilizacao(xmlAssinado);
                    nfeInutilizacao.ConfigServico = configServico;
                    nfeInutilizacao.CertificadoDigital = certificado2;
                    nfeInutilizacao.EnviarSefaz();
                }
                else
                    nfeInutilizacao.GetErros = errosMsg;

                return FuncoesNFe.SerializeXml(nfeInutilizacao).OuterXml;
            }
            catch (Exception notaException)
            {
                return "ERRO Exceção " + notaException.Message;
            }
        }

        #endregion
    }
}
