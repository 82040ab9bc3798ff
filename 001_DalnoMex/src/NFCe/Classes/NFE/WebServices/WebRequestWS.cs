using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using NFeLib.NFE.WebServices;

namespace NFCe.Classes.NFE.WebServices
{
    /// <summary>
    /// SEFAZ client that posts the SOAP 1.2 envelope (NF-e 4.00) by hand, with the client certificate. The service's
    /// SefazWSUrls row (ConfigWsUrls) gives the class, whose WSDL namespace wraps the message, the operation, the
    /// action and the result element; where the row leaves one empty, the process's value holds.
    /// </summary>
    public class WebRequestWS
    {
        private const string Soap12 = "http://www.w3.org/2003/05/soap-envelope";

        /// <summary>
        /// The client NFCeConfig.IWebService names (FrmNFeConfig stores the class's full name). A setting that names
        /// no class here, as an empty one, gives DynamicWS, the item FrmNFeConfig shows for it.
        /// </summary>
        public static WebRequestWS Criar()
        {
            return (WebRequestWS)Activator.CreateInstance(Type.GetType(NFCeConfig.IWebService ?? string.Empty) ?? typeof(DynamicWS));
        }

        /// <summary>
        /// Sends dados (the message XML) to the servico/metodo at the address in config and reads the elementoRetorno
        /// element from the result. With no server answer (connection refused, timeout, HTTP error) it returns null and
        /// leaves erro empty: the caller treats it as a communication failure. A response without the expected element
        /// returns null with the reason in erro.
        /// </summary>
        public T Chamar<T>(ConfigWsUrls config, X509Certificate2 certificado, string servico, string metodo, string dados,
            string elementoRetorno, out XmlElement xmlRetorno, out string erro) where T : class
        {
            xmlRetorno = null;
            erro = string.Empty;
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
            XmlNode resposta;
            try
            {
                resposta = Enviar(config, certificado, Valor(config.NomeClasse, servico), Valor(config.NomeMetodo, metodo), dados);
            }
            catch (WebException)
            {
                return null;
            }

            xmlRetorno = Elemento(Resultado(resposta, config, elementoRetorno), elementoRetorno);
            if (xmlRetorno == null)
            {
                erro = "Retorno da SEFAZ sem " + elementoRetorno + ": " + resposta?.OuterXml;
                return null;
            }
            using (var leitor = new StringReader(xmlRetorno.OuterXml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(leitor);
        }

        /// <summary>Posts the envelope, with the row's action or, where it has none, the WSDL namespace and the operation.</summary>
        protected virtual XmlNode Enviar(ConfigWsUrls config, X509Certificate2 certificado, string servico, string metodo, string dados)
        {
            var wsdl = "http://www.portalfiscal.inf.br/nfe/wsdl/" + servico;
            var envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap12:Envelope xmlns:soap12=\"" + Soap12 + "\"><soap12:Body>" +
                           "<nfeDadosMsg xmlns=\"" + wsdl + "\">" + dados + "</nfeDadosMsg></soap12:Body></soap12:Envelope>";

            var requisicao = (HttpWebRequest)WebRequest.Create(config.Url);
            requisicao.Method = "POST";
            requisicao.ContentType = "application/soap+xml; charset=utf-8; action=\"" + Valor(config.SoapAction, wsdl + "/" + metodo) + "\"";
            if (config.TimeoutWS > 0)
                requisicao.Timeout = requisicao.ReadWriteTimeout = config.TimeoutWS;
            if (certificado != null)
                requisicao.ClientCertificates.Add(certificado);

            var resposta = new XmlDocument();
            var corpo = Encoding.UTF8.GetBytes(envelope);
            using (var saida = requisicao.GetRequestStream())
                saida.Write(corpo, 0, corpo.Length);
            using (var retorno = requisicao.GetResponse())
            using (var entrada = retorno.GetResponseStream())
                resposta.Load(entrada);
            return resposta;
        }

        /// <summary>The result element of the response: the row's TagResultSoap, or the process's element.</summary>
        protected virtual XmlNode Resultado(XmlNode resposta, ConfigWsUrls config, string elementoRetorno)
        {
            return Elemento(resposta, Valor(config.TagResultSoap, elementoRetorno));
        }

        private static XmlElement Elemento(XmlNode no, string nome)
        {
            return no?.SelectSingleNode("descendant-or-self::*[local-name()='" + nome + "']") as XmlElement;
        }

        private static string Valor(string daLinha, string padrao)
        {
            return string.IsNullOrEmpty(daLinha) ? padrao : daLinha;
        }
    }
}
