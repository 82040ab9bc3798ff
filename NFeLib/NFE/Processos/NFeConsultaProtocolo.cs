/*
 * Queries the status of one invoice by its access key. The caller sets ChaveNFe, ConfigServico and
 * CertificadoDigital, then calls EnviarSefaz, which builds the request, sends it through
 * WebRequestWS and stores the parsed reply in RetornoSefaz. Errors reported by the call are
 * appended to GetErros, which starts empty.
 */
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using NFeLib.NFE.BaseNF;
using NFeLib.NFE.BaseNF.Servicos.ConsSitNFe;
using NFCe.Classes.NFE.WebServices;
using NFeLib.NFE.WebServices;

namespace NFeLib.NFE.Processos
{
    /// <summary>Query of the status of an NF-e by its access key (NFeConsultaProtocolo4).</summary>
    public class NFeConsultaProtocolo
    {
        public NFeConsultaProtocolo()
        {
            GetErros = string.Empty;
        }

        public NFeConsultaProtocolo(string chaveNFe) : this()
        {
            ChaveNFe = chaveNFe;
        }

        public string ChaveNFe { get; set; }
        [XmlIgnore]
        public ConfigWsUrls ConfigServico { get; set; }
        [XmlIgnore]
        public X509Certificate2 CertificadoDigital { get; set; }

        public string GetErros { get; set; }
        public retConsSitNFe RetornoSefaz { get; set; }

        public void EnviarSefaz()
        {
            // The request is built as text, so ConfigServico must be set first: its Versao and
            // TipoAmbiente fill the versao attribute and tpAmb. ChaveNFe goes in as the chNFe text
            // exactly as given.
            var consulta = "<consSitNFe xmlns=\"" + Ns.NFe + "\" versao=\"" + ConfigServico.Versao + "\"><tpAmb>" + ConfigServico.TipoAmbiente +
                           "</tpAmb><xServ>CONSULTAR</xServ><chNFe>" + ChaveNFe + "</chNFe></consSitNFe>";
            RetornoSefaz = WebRequestWS.Criar().Chamar<retConsSitNFe>(ConfigServico, CertificadoDigital, "NFeConsultaProtocolo4", "nfeConsultaNF",
                consulta, "retConsSitNFe", out _, out var erro);
            // Appended rather than assigned, so errors from repeated calls on the same object
            // accumulate, while RetornoSefaz holds only the latest reply.
            GetErros += erro;
        }
    }
}
