using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using NFCe.UtilitarioImpressao.Enums;
using NFCe.UtilitarioImpressao.Interfaces;

namespace NFCe.UtilitarioImpressao.EscPosBemaComandos
{
    /// <summary>
    /// ESC/POS commands of the Bematech thermal printers (ESC/POS mode). The text goes in code page 850,
    /// the default of these printers.
    /// </summary>
    public class EscPosBema : IEscPosComando
    {
        private const byte ESC = 0x1B, GS = 0x1D;
        private static readonly Encoding Pagina850 = Encoding.GetEncoding(850);
        private readonly List<byte> _trabalho = new List<byte>();

        public IAlinhamento Alinhamento { get; } = new ComandosAlinhamento();
        public ITamanhoCaracter TamanhoCaracter { get; } = new ComandosTamanho();
        public IEspacamentoLinha EspacamentoLinha { get; } = new ComandosEspacamento();
        public ILinha Linha { get; } = new ComandosLinha();
        public INegrito Negrito { get; } = new ComandosNegrito();
        public ICondensado Condensado { get; } = new ComandosCondensado();
        public IQrCode QrCode { get; } = new ComandosQrCode();
        public IGuilhotina Guilhotina { get; } = new ComandosGuilhotina();

        public void Adicionar(byte[] comando)
        {
            _trabalho.AddRange(comando);
        }

        public void Adicionar(string texto)
        {
            _trabalho.AddRange(Pagina850.GetBytes(texto));
        }

        /// <summary>ESC @ at the start of the job: the printer returns to its defaults before printing.</summary>
        public void InicializaImpressao()
        {
            _trabalho.InsertRange(0, new[] { ESC, (byte)'@' });
        }

        /// <summary>
        /// Port "COMn" (or a /dev/... device) is serial, with the System.IO.Ports defaults
        /// (9600 8N1); any other is the network address host[:port], port 9100 if omitted.
        /// </summary>
        public void Imprimir(string porta)
        {
            var dados = _trabalho.ToArray();
            _trabalho.Clear();

            if (porta.StartsWith("COM", StringComparison.OrdinalIgnoreCase) || porta.StartsWith("/dev/"))
            {
                using (var serial = new SerialPort(porta))
                {
                    serial.Open();
                    serial.Write(dados, 0, dados.Length);
                    serial.BaseStream.Flush();
                }
                return;
            }

            var separador = porta.LastIndexOf(':');
            var host = separador > 0 ? porta.Substring(0, separador) : porta;
            var portaTcp = separador > 0 ? int.Parse(porta.Substring(separador + 1)) : 9100;
            using (var cliente = new TcpClient(host, portaTcp))
            using (var rede = cliente.GetStream())
                rede.Write(dados, 0, dados.Length);
        }

        /// <summary>ESC a n: 0 left, 1 centre.</summary>
        private class ComandosAlinhamento : IAlinhamento
        {
            public byte[] Esquerda() { return new byte[] { ESC, (byte)'a', 0 }; }
            public byte[] Centralizado() { return new byte[] { ESC, (byte)'a', 1 }; }
        }

        /// <summary>GS ! n: 0x10 doubles the width, 0 returns to normal.</summary>
        private class ComandosTamanho : ITamanhoCaracter
        {
            public byte[] Normal() { return new byte[] { GS, (byte)'!', 0x00 }; }
            public byte[] LarguraDupla() { return new byte[] { GS, (byte)'!', 0x10 }; }
        }

        /// <summary>ESC 3 n: line spacing of n dots (the default is 30).</summary>
        private class ComandosEspacamento : IEspacamentoLinha
        {
            public byte[] Menor() { return new byte[] { ESC, (byte)'3', 24 }; }
        }

        private class ComandosLinha : ILinha
        {
            public string NovaLinha() { return "\n"; }
            public string Separador() { return new string('-', 64); }
        }

        /// <summary>ESC E n.</summary>
        private class ComandosNegrito : INegrito
        {
            public byte[] Ativar() { return new byte[] { ESC, (byte)'E', 1 }; }
            public byte[] Desativar() { return new byte[] { ESC, (byte)'E', 0 }; }
        }

        /// <summary>Condensed is font B (ESC M 1); ESC M 0 returns to font A.</summary>
        private class ComandosCondensado : ICondensado
        {
            public byte[] Ativar() { return new byte[] { ESC, (byte)'M', 1 }; }
            public byte[] Desativar() { return new byte[] { ESC, (byte)'M', 0 }; }
        }

        /// <summary>
        /// QR Code through the GS ( k function: model 2, module size, error correction M, stores the
        /// data (length + 3 in pL pH) and prints.
        /// </summary>
        private class ComandosQrCode : IQrCode
        {
            public byte[] Imprimir(string texto, TamanhoQrCode tamanho)
            {
                var dados = Encoding.ASCII.GetBytes(texto);
                var comprimento = dados.Length + 3;
                var comando = new List<byte>();
                comando.AddRange(new byte[] { GS, (byte)'(', (byte)'k', 4, 0, 49, 65, 50, 0 });
                comando.AddRange(new byte[] { GS, (byte)'(', (byte)'k', 3, 0, 49, 67, (byte)tamanho });
                comando.AddRange(new byte[] { GS, (byte)'(', (byte)'k', 3, 0, 49, 69, 49 });
                comando.AddRange(new byte[] { GS, (byte)'(', (byte)'k', (byte)(comprimento % 256), (byte)(comprimento / 256), 49, 80, 48 });
                comando.AddRange(dados);
                comando.AddRange(new byte[] { GS, (byte)'(', (byte)'k', 3, 0, 49, 81, 48 });
                return comando.ToArray();
            }
        }

        /// <summary>GS V 65 0: feeds the paper up to the cutter and makes a full cut.</summary>
        private class ComandosGuilhotina : IGuilhotina
        {
            public byte[] CorteCompleto() { return new byte[] { GS, (byte)'V', 65, 0 }; }
        }
    }
}
