using System;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Xml.Serialization;
using NFeLib.NFE.BaseNF;
using NFeLib.NFE.BaseNF.Servicos.RecepcaoEvento;
using NFCe.Classes.NFE.WebServices;
using NFeLib.NFE.WebServices;

namespace NFeLib.NFE.Processos
{
    /// <summary>Sending of a signed event (cancellation) to SEFAZ (NFeRecepcaoEvento4).</summary>
    public class NFeRecepcaoEvento
    {
        public NFeRecepcaoEvento()
        {
            GetErros = string.Empty;
        }

        /// <summary>
        /// xmlEvento: the signed event; envEvento: true when the document is already the envEvento batch,
        /// false when it is a single event, which goes in a new batch.
        /// </summary>
        public NFeRecepcaoEvento(XmlDocument xmlEvento, bool envEvento) : this()
        {
            XmlEvento = xmlEvento;
            EnvEvento = envEvento;
        }

        [XmlIgnore]
        public XmlDocument XmlEvento { get; set; }
        [XmlIgnore]
        public bool EnvEvento { get; set; }
        [XmlIgnore]
        public ConfigWsUrls ConfigServico { get; set; }
        [XmlIgnore]
        public X509Certificate2 CertificadoDigital { get; set; }

        public string GetErros { get; set; }
        public retEnvEvento RetornoSefaz { get; set; }

        public void EnviarSefaz()
        {
            var dados = EnvEvento
                ? XmlEvento.DocumentElement.OuterXml
                : "<envEvento xmlns=\"" + Ns.NFe + "\" versao=\"" + ConfigServico.Versao + "\"><idLote>" + DateTime.Now.ToString("yyMMddHHmmssfff") + "</idLote>" +
                  XmlEvento.DocumentElement.OuterXml + "</envEvento>";
            RetornoSefaz = WebRequestWS.Criar().Chamar<retEnvEvento>(ConfigServico, CertificadoDigital, "NFeRecepcaoEvento4", "nfeRecepcaoEvento",
                dados, "retEnvEvento", out _, out var erro);
            GetErros += erro;
        }
    }
}
