using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Xml.Serialization;
using NFeLib.NFE.BaseNF.Servicos.Inutilizacao;
using NFCe.Classes.NFE.WebServices;
using NFeLib.NFE.WebServices;

namespace NFeLib.NFE.Processos
{
    /// <summary>
    /// Voiding of a range of numbers (NFeInutilizacao4). Besides the response read, it keeps the whole
    /// retInutNFe XML (XmlRetornoSefaz), which the caller records as the protocol.
    /// </summary>
    public class NFeInutilizacao
    {
        public NFeInutilizacao()
        {
            GetErros = string.Empty;
        }

        public NFeInutilizacao(XmlDocument xmlInutilizacao) : this()
        {
            XmlInutilizacao = xmlInutilizacao;
        }

        [XmlIgnore]
        public XmlDocument XmlInutilizacao { get; set; }
        [XmlIgnore]
        public ConfigWsUrls ConfigServico { get; set; }
        [XmlIgnore]
        public X509Certificate2 CertificadoDigital { get; set; }

        public string GetErros { get; set; }
        public retInutNFe RetornoSefaz { get; set; }

        [XmlIgnore]
        public XmlDocument XmlRetornoSefaz { get; set; }

        /// <summary>XmlRetornoSefaz as text, so that it gets through the serialization of the object.</summary>
        [XmlElement("XmlRetornoSefaz")]
        public string XmlRetornoSefazTexto
        {
            get { return XmlRetornoSefaz?.OuterXml; }
            set
            {
                XmlRetornoSefaz = null;
                if (string.IsNullOrEmpty(value)) return;
                XmlRetornoSefaz = new XmlDocument();
                XmlRetornoSefaz.LoadXml(value);
            }
        }

        public void EnviarSefaz()
        {
            RetornoSefaz = WebRequestWS.Criar().Chamar<retInutNFe>(ConfigServico, CertificadoDigital, "NFeInutilizacao4", "nfeInutilizacaoNF",
                XmlInutilizacao.DocumentElement.OuterXml, "retInutNFe", out var xmlRetorno, out var erro);
            GetErros += erro;
            if (xmlRetorno == null) return;
            XmlRetornoSefaz = new XmlDocument();
            XmlRetornoSefaz.AppendChild(XmlRetornoSefaz.ImportNode(xmlRetorno, true));
        }
    }
}
