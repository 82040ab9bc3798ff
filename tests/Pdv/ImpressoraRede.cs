using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Tests.Pdv
{
    /// <summary>
    /// A thermal printer on the network (the terminal's PortaImp "127.0.0.1:port"): each connection is one
    /// print job, kept as text (code page 850, as the ESC/POS commands send it).
    /// </summary>
    internal sealed class ImpressoraRede : IDisposable
    {
        private readonly TcpListener escuta = new TcpListener(IPAddress.Loopback, 0);
        private readonly List<string> trabalhos = new List<string>();

        public string Porta { get; }

        public ImpressoraRede()
        {
            escuta.Start();
            Porta = "127.0.0.1:" + ((IPEndPoint)escuta.LocalEndpoint).Port;
            new Thread(Atender) { IsBackground = true }.Start();
        }

        private void Atender()
        {
            try
            {
                while (true)
                    using (var cliente = escuta.AcceptTcpClient())
                    using (var memoria = new MemoryStream())
                    {
                        cliente.GetStream().CopyTo(memoria);
                        lock (trabalhos)
                            trabalhos.Add(Encoding.GetEncoding(850).GetString(memoria.ToArray()));
                    }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>The jobs received; the printer has taken the last one when the job's call returned.</summary>
        public List<string> Trabalhos
        {
            get
            {
                Thread.Sleep(200);
                lock (trabalhos)
                    return new List<string>(trabalhos);
            }
        }

        public void Dispose()
        {
            escuta.Stop();
        }
    }
}
