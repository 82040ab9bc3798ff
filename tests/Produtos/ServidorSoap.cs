/*
 * Serves exactly one HTTP request on a free loopback port and replies with the given body inside a
 * SOAP envelope. It records the request's SOAPAction header, content type, user agent and UTF-8
 * body. The listener starts in the constructor and a background task blocks on the first request,
 * so the client may send as soon as the object exists. Callers read the recorded fields only after
 * Aguardar, since the task writes them. Dispose closes the listener.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Tests.Produtos
{
    /// <summary>
    /// A one-request SOAP endpoint on 127.0.0.1 for the proxy tests: it keeps what the client sent and
    /// answers with the given body inside a SOAP 1.1 envelope (SOAP 1.2 with soap12).
    /// </summary>
    internal sealed class ServidorSoap : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Task atendimento;

        /// <summary>
        /// A full endpoint address with a path, while the listener's prefix is the port's root, so
        /// the path the client uses does not matter.
        /// </summary>
        public string Url { get; }
        public string SoapAction { get; private set; }
        public string TipoConteudo { get; private set; }
        public string Agente { get; private set; }
        public string Requisicao { get; private set; }

        public ServidorSoap(string corpoResposta, bool soap12 = false)
        {
            var porta = PortaLivre();
            Url = "http://127.0.0.1:" + porta + "/ws/Servico.asmx";
            listener.Prefixes.Add("http://127.0.0.1:" + porta + "/");
            listener.Start();
            atendimento = Task.Run(() =>
            {
                // Only the first request is handled; the task ends after answering it.
                var ctx = listener.GetContext();
                // These are recorded before the response is written, so once the task has finished
                // they are all set.
                SoapAction = ctx.Request.Headers["SOAPAction"];
                TipoConteudo = ctx.Request.ContentType;
                Agente = ctx.Request.UserAgent;
                using (var leitor = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    Requisicao = leitor.ReadToEnd();
                var resposta = Encoding.UTF8.GetBytes(
                    "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" +
                    (soap12 ? "http://www.w3.org/2003/05/soap-envelope" : "http://schemas.xmlsoap.org/soap/envelope/") + "\" " +
                    "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>" +
                    corpoResposta + "</soap:Body></soap:Envelope>");
                ctx.Response.ContentType = soap12 ? "application/soap+xml; charset=utf-8" : "text/xml; charset=utf-8";
                // The length is the UTF-8 byte count, not the string length, so non-ASCII
                // characters in the body are counted correctly.
                ctx.Response.ContentLength64 = resposta.Length;
                ctx.Response.OutputStream.Write(resposta, 0, resposta.Length);
                ctx.Response.Close();
            });
        }

        internal static int PortaLivre()
        {
            // Port 0 lets the system choose a free port, which is then released so the listener
            // can bind it.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var porta = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return porta;
        }

        /// <summary>Waits for the request to be answered (so its fields are set).</summary>
        public void Aguardar()
        {
            // Waits at most ten seconds and returns even if no request came, in which case the
            // fields stay null.
            atendimento.Wait(TimeSpan.FromSeconds(10));
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
