using System;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Xml.Serialization;
using NFeLib.NFE.BaseNF;
using NFeLib.NFE.BaseNF.Servicos.Autorizacao;
using NFCe.Classes.NFE.WebServices;
using NFeLib.NFE.WebServices;

namespace NFeLib.NFE.Processos
{
    /// <summary>
    /// Authorization of the NFC-e (NFeAutorizacao4): sends the signed invoice in a synchronous batch and
    /// keeps the response. The object is serialized back to the caller; the input data are left out.
    /// </summary>
    public class NFeAutorizacao
    {
        public NFeAutorizacao()
        {
            GetErros = string.Empty;
        }

        [XmlIgnore]
        public XmlDocument XmlDocAssinado { get; set; }
        [XmlIgnore]
        public ConfigWsUrls ConfigServico { get; set; }
        [XmlIgnore]
        public X509Certificate2 CertificadoDigital { get; set; }

        public string GetErros { get; set; }
        public retEnviNFe RetornoSefaz { get; set; }

        public void EnviarSefaz()
        {
            var lote = "<enviNFe xmlns=\"" + Ns.NFe + "\" versao=\"" + ConfigServico.Versao + "\"><idLote>" + DateTime.Now.ToString("yyMMddHHmmssfff") +
                       "</idLote><indSinc>1</indSinc>" + XmlDocAssinado.DocumentElement.OuterXml + "</enviNFe>";
            RetornoSefaz = WebRequestWS.Criar().Chamar<retEnviNFe>(ConfigServico, CertificadoDigital, "NFeAutorizacao4", "nfeAutorizacaoLote",
                lote, "retEnviNFe", out _, out var erro);
            GetErros += erro;
        }
    }
}
