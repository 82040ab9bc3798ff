using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography.X509Certificates;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using Microsoft.CSharp;
using NFeLib.NFE.WebServices;

namespace NFCe.Classes.NFE.WebServices
{
    /// <summary>
    /// SEFAZ client made at run time from the WSDL that SefazXmlWsdl stores for the row's NomeClasse/NomeMetodo
    /// (ConfigWsUrls.Wsdl): the WSDL is imported as a SOAP 1.2 client class, compiled, and its NomeMetodo method is
    /// called at the row's address. The action and the result element are the WSDL's.
    /// </summary>
    public class DynamicWS : WebRequestWS
    {
        protected override XmlNode Enviar(ConfigWsUrls config, X509Certificate2 certificado, string servico, string metodo, string dados)
        {
            if (string.IsNullOrEmpty(config.Wsdl))
                throw new InvalidOperationException("WSDL de " + servico + "/" + metodo + " não cadastrado em SefazXmlWsdl.");

            var importador = new ServiceDescriptionImporter { ProtocolName = "Soap12" };
            importador.AddServiceDescription(ServiceDescription.Read(new StringReader(config.Wsdl)), null, null);
            var unidade = new CodeCompileUnit();
            unidade.Namespaces.Add(new CodeNamespace());
            importador.Import(unidade.Namespaces[0], unidade);
            var compilado = new CSharpCodeProvider().CompileAssemblyFromDom(
                new CompilerParameters(new[] { "System.dll", "System.Xml.dll", "System.Web.Services.dll" }) { GenerateInMemory = true }, unidade);

            var cliente = (SoapHttpClientProtocol)Activator.CreateInstance(compilado.CompiledAssembly.GetType(servico, true));
            cliente.Url = config.Url;
            if (config.TimeoutWS > 0)
                cliente.Timeout = config.TimeoutWS;
            if (certificado != null)
                cliente.ClientCertificates.Add(certificado);

            var mensagem = new XmlDocument();
            mensagem.LoadXml(dados);
            try
            {
                return (XmlNode)cliente.GetType().GetMethod(metodo).Invoke(cliente, new object[] { mensagem.DocumentElement });
            }
            catch (TargetInvocationException ex)
            {
                // The call's own exception: with no answer (WebException) the caller reads a communication failure.
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        /// <summary>The method returns the WSDL's result element already read.</summary>
        protected override XmlNode Resultado(XmlNode resposta, ConfigWsUrls config, string elementoRetorno)
        {
            return resposta;
        }
    }
}
