using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using NFeLib.NFE.BaseNF;
using NFeLib.NFE.WebServices;

namespace NFeLib.NFE.Processos
{
    /// <summary>SOAP 1.2 call to a SEFAZ web service (NF-e 4.00), with the client certificate.</summary>
    internal static class ServicoSefaz
    {
        private const string Soap12 = "http://www.w3.org/2003/05/soap-envelope";

        /// <summary>
        /// Sends dados (the message XML) to the servico/metodo of the NF-e WSDL at the address in config and
        /// reads the elementoRetorno element from the response. With no server answer (connection refused,
        /// timeout, HTTP error) it returns null and leaves erro empty: the caller treats it as a communication
        /// failure. A response without the expected element returns null with the reason in erro.
        /// </summary>
        internal static T Chamar<T>(ConfigWsUrls config, X509Certificate2 certificado, string servico, string metodo, string dados,
            string elementoRetorno, out XmlElement xmlRetorno, out string erro) where T : class
        {
            xmlRetorno = null;
            erro = string.Empty;
            var wsdl = "http://www.portalfiscal.inf.br/nfe/wsdl/" + servico;
            var envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap12:Envelope xmlns:soap12=\"" + Soap12 + "\"><soap12:Body>" +
                           "<nfeDadosMsg xmlns=\"" + wsdl + "\">" + dados + "</nfeDadosMsg></soap12:Body></soap12:Envelope>";

            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
            var requisicao = (HttpWebRequest)WebRequest.Create(config.Url);
            requisicao.Method = "POST";
            requisicao.ContentType = "application/soap+xml; charset=utf-8; action=\"" + wsdl + "/" + metodo + "\"";
            if (config.TimeoutWS > 0)
                requisicao.Timeout = requisicao.ReadWriteTimeout = config.TimeoutWS;
            if (certificado != null)
                requisicao.ClientCertificates.Add(certificado);

            var resposta = new XmlDocument();
            try
            {
                var corpo = Encoding.UTF8.GetBytes(envelope);
                using (var saida = requisicao.GetRequestStream())
                    saida.Write(corpo, 0, corpo.Length);
                using (var retorno = requisicao.GetResponse())
                using (var entrada = retorno.GetResponseStream())
                    resposta.Load(entrada);
            }
            catch (WebException)
            {
                return null;
            }

            xmlRetorno = resposta.GetElementsByTagName(elementoRetorno, Ns.NFe)[0] as XmlElement;
            if (xmlRetorno == null)
            {
                erro = "Retorno da SEFAZ sem " + elementoRetorno + ": " + resposta.OuterXml;
                return null;
            }
            using (var leitor = new StringReader(xmlRetorno.OuterXml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(leitor);
        }

        /// <summary>Batch number: date and time down to the milliseconds (15 digits).</summary>
        internal static string IdLote()
        {
            return DateTime.Now.ToString("yyMMddHHmmssfff");
        }
    }
}
