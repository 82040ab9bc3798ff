using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using NFCe.Classes.NFE.Funcoes;
using NFeLib.NFE.Processos;
using NFeLib.NFE.WebServices;
using Xunit;

namespace TestesNFe
{
    public class ProcessosTests
    {
        [Fact]
        public async Task ConsultaProtocoloFalaSoap12ELeORetorno()
        {
            var porta = PortaLivre();
            var servidor = new HttpListener();
            servidor.Prefixes.Add("http://127.0.0.1:" + porta + "/");
            servidor.Start();
            try
            {
                string tipoConteudo = null, corpo = null;
                var atendimento = Task.Run(() =>
                {
                    var contexto = servidor.GetContext();
                    tipoConteudo = contexto.Request.ContentType;
                    using (var leitor = new StreamReader(contexto.Request.InputStream))
                        corpo = leitor.ReadToEnd();
                    var resposta = Encoding.UTF8.GetBytes(
                        "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://www.w3.org/2003/05/soap-envelope\"><soap:Body>" +
                        "<nfeResultMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/NFeConsultaProtocolo4\">" +
                        "<retConsSitNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\"><tpAmb>2</tpAmb><cStat>100</cStat>" +
                        "<xMotivo>Autorizado o uso da NF-e</xMotivo><cUF>35</cUF><chNFe>" + NotaTeste.Chave + "</chNFe>" +
                        "<protNFe versao=\"4.00\"><infProt><tpAmb>2</tpAmb><chNFe>" + NotaTeste.Chave + "</chNFe><dhRecbto>2024-05-10T10:20:35-03:00</dhRecbto>" +
                        "<nProt>135240000000001</nProt><cStat>100</cStat><xMotivo>Autorizado o uso da NF-e</xMotivo></infProt></protNFe>" +
                        "</retConsSitNFe></nfeResultMsg></soap:Body></soap:Envelope>");
                    contexto.Response.ContentType = "application/soap+xml; charset=utf-8";
                    contexto.Response.OutputStream.Write(resposta, 0, resposta.Length);
                    contexto.Response.Close();
                });

                var consulta = new NFeConsultaProtocolo(NotaTeste.Chave)
                {
                    ConfigServico = new ConfigWsUrls { Url = "http://127.0.0.1:" + porta + "/ws", Versao = "4.00", TipoAmbiente = "2", TimeoutWS = 10000 }
                };
                consulta.EnviarSefaz();
                await atendimento;

                Assert.StartsWith("application/soap+xml; charset=utf-8; action=\"http://www.portalfiscal.inf.br/nfe/wsdl/NFeConsultaProtocolo4/nfeConsultaNF\"", tipoConteudo);
                Assert.Contains("<soap12:Body><nfeDadosMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/NFeConsultaProtocolo4\">" +
                                "<consSitNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\"><tpAmb>2</tpAmb><xServ>CONSULTAR</xServ><chNFe>" +
                                NotaTeste.Chave + "</chNFe></consSitNFe></nfeDadosMsg>", corpo);
                // The process goes through serialization as ProcWsNFCe returns it.
                var lida = FuncoesNFe.SerializeXml(consulta).OuterXml.DeserializeXml<NFeConsultaProtocolo>();
                Assert.Equal("", lida.GetErros);
                Assert.Equal(100, lida.RetornoSefaz.cStat);
                Assert.Equal("135240000000001", lida.RetornoSefaz.protNFe.infProt.nProt);
            }
            finally
            {
                servidor.Close();
            }
        }

        [Fact]
        public void SemServidorORetornoFicaNuloSemErroDeAplicacao()
        {
            // The callers read this as: "Problemas Comunicação com Sefaz!!! Tente mais Tarde."
            var autorizacao = new NFeAutorizacao
            {
                XmlDocAssinado = FuncoesNFe.Serializar(NotaTeste.Montar()),
                ConfigServico = new ConfigWsUrls { Url = "http://127.0.0.1:" + PortaLivre() + "/ws", Versao = "4.00", TimeoutWS = 5000 }
            };

            autorizacao.EnviarSefaz();

            var lida = FuncoesNFe.SerializeXml(autorizacao).OuterXml.DeserializeXml<NFeAutorizacao>();
            Assert.Null(lida.RetornoSefaz);
            Assert.Equal("", lida.GetErros);
        }

        private static int PortaLivre()
        {
            var escuta = new TcpListener(IPAddress.Loopback, 0);
            escuta.Start();
            var porta = ((IPEndPoint)escuta.LocalEndpoint).Port;
            escuta.Stop();
            return porta;
        }
    }
}
