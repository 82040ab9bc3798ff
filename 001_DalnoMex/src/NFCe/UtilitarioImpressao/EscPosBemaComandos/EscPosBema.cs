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
    /// Comandos ESC/POS das térmicas Bematech (modo ESC/POS). O texto vai na página de código 850,
    /// a padrão dessas impressoras.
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

        /// <summary>ESC @ no começo do trabalho: a impressora volta ao padrão antes de imprimir.</summary>
        public void InicializaImpressao()
        {
            _trabalho.InsertRange(0, new[] { ESC, (byte)'@' });
        }

        /// <summary>
        /// Porta "COMn" (ou um dispositivo /dev/...) é serial, com os padrões de System.IO.Ports
        /// (9600 8N1); qualquer outra é o endereço de rede host[:porta], porta 9100 se omitida.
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

        /// <summary>ESC a n: 0 esquerda, 1 centro.</summary>
        private class ComandosAlinhamento : IAlinhamento
        {
            public byte[] Esquerda() { return new byte[] { ESC, (byte)'a', 0 }; }
            public byte[] Centralizado() { return new byte[] { ESC, (byte)'a', 1 }; }
        }

        /// <summary>GS ! n: 0x10 dobra a largura, 0 volta ao normal.</summary>
        private class ComandosTamanho : ITamanhoCaracter
        {
            public byte[] Normal() { return new byte[] { GS, (byte)'!', 0x00 }; }
            public byte[] LarguraDupla() { return new byte[] { GS, (byte)'!', 0x10 }; }
        }

        /// <summary>ESC 3 n: entrelinha de n pontos (o padrão é 30).</summary>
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

        /// <summary>Condensado é a fonte B (ESC M 1); ESC M 0 volta à fonte A.</summary>
        private class ComandosCondensado : ICondensado
        {
            public byte[] Ativar() { return new byte[] { ESC, (byte)'M', 1 }; }
            public byte[] Desativar() { return new byte[] { ESC, (byte)'M', 0 }; }
        }

        /// <summary>
        /// QR Code pela função GS ( k: modelo 2, tamanho do módulo, correção de erro M, guarda os
        /// dados (comprimento + 3 em pL pH) e imprime.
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

        /// <summary>GS V 65 0: avança o papel até a guilhotina e corta por inteiro.</summary>
        private class ComandosGuilhotina : IGuilhotina
        {
            public byte[] CorteCompleto() { return new byte[] { GS, (byte)'V', 65, 0 }; }
        }
    }
}
