/*
 * Drives the NFC-e authorisation request through each configurable SOAP client against a one-shot
 * ServidorSoap listener, then checks what was sent and what was read back. Autorizacao sets the
 * shared client name and builds the process with a service row. The row's class, method, action
 * and result element match the WSDL built from Wsdl, and the WSDL's address is the listener's URL.
 * Each test sends, waits for the listener where there is one, and round-trips the process through
 * XML serialization before checking its return and errors. Dispose clears the shared client name
 * so the next test starts without one.
 */
using System;
using System.Xml;
using NFCe.Classes.NFE;
using NFCe.Classes.NFE.Funcoes;
using NFeLib.NFE.Processos;
using NFeLib.NFE.WebServices;
using Tests.Produtos;
using Xunit;

namespace TestesNFCe
{
    /// <summary>
    /// The NFC-e's authorisation at SEFAZ (NFeAutorizacao as ProcWsNFCe runs it for ProcAutNFCe) through each client
    /// FrmNFeConfig offers, against a listener on this machine. The service's row has its own class, operation, action
    /// and result element; DynamicWS reads them from the WSDL stored for the row, written here.
    /// </summary>
    public sealed class SefazTests : IDisposable
    {
        /// <summary>
        /// Access key used both in the document's Id and in the canned protocol, so the reply
        /// refers to the note that was sent.
        /// </summary>
        private const string Chave = "41250112345678000195650010000001231123456784";
        private const string Classe = "NFeAutorizacaoTeste";
        private const string Metodo = "nfeAutorizacaoLoteTeste";
        private const string Ns = "http://www.portalfiscal.inf.br/nfe/wsdl/" + Classe;
        private const string Acao = "http://sefaz.teste/" + Metodo;
        private const string Resultado = "nfeResultMsgTeste";

        /// <summary>
        /// A minimal SOAP 1.2 WSDL with one document/literal operation. Its only format
        /// placeholder, {0}, is the endpoint address that string.Format fills in Autorizacao. Its
        /// element, operation and soapAction names come from the constants above, so they stay
        /// consistent with the ConfigWsUrls fields set from the same constants.
        /// </summary>
        private const string Wsdl =
            "<wsdl:definitions xmlns:wsdl='http://schemas.xmlsoap.org/wsdl/' xmlns:soap12='http://schemas.xmlsoap.org/wsdl/soap12/' " +
            "xmlns:s='http://www.w3.org/2001/XMLSchema' xmlns:tns='" + Ns + "' targetNamespace='" + Ns + "'>" +
            "<wsdl:types><s:schema elementFormDefault='qualified' targetNamespace='" + Ns + "'>" +
            "<s:element name='nfeDadosMsg'><s:complexType mixed='true'><s:sequence><s:any/></s:sequence></s:complexType></s:element>" +
            "<s:element name='" + Resultado + "'><s:complexType mixed='true'><s:sequence><s:any/></s:sequence></s:complexType></s:element>" +
            "</s:schema></wsdl:types>" +
            "<wsdl:message name='Entrada'><wsdl:part name='nfeDadosMsg' element='tns:nfeDadosMsg'/></wsdl:message>" +
            "<wsdl:message name='Saida'><wsdl:part name='" + Resultado + "' element='tns:" + Resultado + "'/></wsdl:message>" +
            "<wsdl:portType name='Porta'><wsdl:operation name='" + Metodo + "'><wsdl:input message='tns:Entrada'/><wsdl:output message='tns:Saida'/>" +
            "</wsdl:operation></wsdl:portType>" +
            "<wsdl:binding name='Soap12' type='tns:Porta'><soap12:binding transport='http://schemas.xmlsoap.org/soap/http'/>" +
            "<wsdl:operation name='" + Metodo + "'><soap12:operation soapAction='" + Acao + "' style='document'/>" +
            "<wsdl:input><soap12:body use='literal'/></wsdl:input><wsdl:output><soap12:body use='literal'/></wsdl:output></wsdl:operation></wsdl:binding>" +
            "<wsdl:service name='" + Classe + "'><wsdl:port name='Soap12' binding='tns:Soap12'><soap12:address location='{0}'/></wsdl:port></wsdl:service>" +
            "</wsdl:definitions>";

        public void Dispose()
        {
            // Autorizacao writes the client name into shared static configuration; resetting it
            // here keeps one theory case from handing its client to the next test.
            NFCeConfig.IWebService = null;
        }

        /// <summary>The process as ProcWsNFCe fills it, with the service's row and the WSDL of its class and method.</summary>
        private static NFeAutorizacao Autorizacao(string cliente, string url)
        {
            // The client to use is read from this static setting, not carried in the process, so
            // it is set before the process is built and sent.
            NFCeConfig.IWebService = cliente;
            var nfe = new XmlDocument();
            // Only the root and infNFe with its Id and version are needed: the test checks that
            // this element reaches the request inside enviNFe.
            nfe.LoadXml("<NFe xmlns=\"http://www.portalfiscal.inf.br/nfe\"><infNFe Id=\"NFe" + Chave + "\" versao=\"4.00\" /></NFe>");
            // Url and the WSDL's address are the same value, so both clients reach the listener
            // whichever of the two they use.
            return new NFeAutorizacao
            {
                XmlDocAssinado = nfe,
                ConfigServico = new ConfigWsUrls
                {
                    Url = url, Versao = "4.00", TipoAmbiente = "2", TimeoutWS = 10000, NomeClasse = Classe, NomeMetodo = Metodo, SoapAction = Acao,
                    TagResultSoap = Resultado, Wsdl = string.Format(Wsdl, url)
                }
            };
        }

        /// <summary>
        /// Each case is the class name as the configuration stores it.
        /// </summary>
        [Theory]
        [InlineData("NFCe.Classes.NFE.WebServices.WebRequestWS")]
        [InlineData("NFCe.Classes.NFE.WebServices.DynamicWS")]
        public void Autorizacao_vai_pelo_cliente_da_configuracao_com_a_acao_e_a_operacao_do_servico_e_le_o_seu_resultado(string cliente)
        {
            // The second argument makes the listener answer in a SOAP 1.2 envelope. The body is
            // wrapped in the Resultado element of the service namespace, the TagResultSoap the
            // process reads. It holds a lot return with one protocol: cStat 100 and protocol
            // number 141250000000001.
            using (var sefaz = new ServidorSoap(
                "<" + Resultado + " xmlns=\"" + Ns + "\"><retEnviNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\">" +
                "<tpAmb>2</tpAmb><cStat>104</cStat><xMotivo>Lote processado</xMotivo><protNFe versao=\"4.00\"><infProt><tpAmb>2</tpAmb>" +
                "<chNFe>" + Chave + "</chNFe><dhRecbto>2025-01-15T10:30:05-03:00</dhRecbto><nProt>141250000000001</nProt>" +
                "<cStat>100</cStat><xMotivo>Autorizado o uso da NF-e</xMotivo></infProt></protNFe></retEnviNFe></" + Resultado + ">", true))
            {
                var autorizacao = Autorizacao(cliente, sefaz.Url);

                autorizacao.EnviarSefaz();
                // The listener records the request on its own task, so its fields are read only
                // after it has answered.
                sefaz.Aguardar();

                // With SOAP 1.2 the action travels as the action parameter of the Content-Type, so
                // this checks both the version and the row's SoapAction.
                Assert.StartsWith("application/soap+xml; charset=utf-8; action=\"" + Acao + "\"", sefaz.TipoConteudo);
                // The lot goes inside nfeDadosMsg in the service's namespace, the element the WSDL
                // declares as the operation's input.
                Assert.Contains("<nfeDadosMsg xmlns=\"" + Ns + "\"><enviNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\"><idLote>", sefaz.Requisicao);
                // The signed NFe follows indSinc directly, with its Id carrying the access key.
                Assert.Contains("<indSinc>1</indSinc><NFe xmlns=\"http://www.portalfiscal.inf.br/nfe\"><infNFe Id=\"NFe" + Chave + "\"", sefaz.Requisicao);
                // DynamicWS posts through the client class compiled from the WSDL, which names itself.
                Assert.Equal(cliente.EndsWith("DynamicWS"), sefaz.Agente?.Contains("Web Services Client Protocol") == true);
                // ProcAutNFCe reads the process as ProcWsNFCe returns it, serialized.
                var lida = FuncoesNFe.SerializeXml(autorizacao).OuterXml.DeserializeXml<NFeAutorizacao>();
                // An empty error string together with the values below shows the result element
                // was found and parsed after the serialization round trip.
                Assert.Equal("", lida.GetErros);
                Assert.Equal(100, lida.RetornoSefaz.protNFe.infProt.cStat);
                Assert.Equal("141250000000001", lida.RetornoSefaz.protNFe.infProt.nProt);
            }
        }

        [Theory]
        [InlineData("NFCe.Classes.NFE.WebServices.WebRequestWS")]
        [InlineData("NFCe.Classes.NFE.WebServices.DynamicWS")]
        public void Sem_resposta_da_SEFAZ_o_retorno_fica_nulo_sem_erro_e_a_NFCe_vai_para_contingencia(string cliente)
        {
            // PortaLivre returns a port that was free and has been released, so nothing listens
            // there and the connection fails.
            var autorizacao = Autorizacao(cliente, "http://127.0.0.1:" + ServidorSoap.PortaLivre() + "/ws");

            autorizacao.EnviarSefaz();

            // ProcAutNFCe reads a null return with no error as "Problemas Comunicação com Sefaz!!!" and issues in contingency.
            var lida = FuncoesNFe.SerializeXml(autorizacao).OuterXml.DeserializeXml<NFeAutorizacao>();
            Assert.Null(lida.RetornoSefaz);
            Assert.Equal("", lida.GetErros);
        }
    }
}
