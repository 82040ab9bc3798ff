using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using NFCe.UtilitarioImpressao.Enums;
using NFCe.UtilitarioImpressao.EscPosBemaComandos;
using Xunit;

namespace TestesNFe
{
    public class EscPosTests
    {
        [Fact]
        public void TrabalhoVaiPelaRedeComOsComandosEscPos()
        {
            var escPos = new EscPosBema();
            escPos.Adicionar(escPos.Alinhamento.Centralizado());
            escPos.Adicionar(escPos.Negrito.Ativar());
            escPos.Adicionar("Cartão");
            escPos.Adicionar(escPos.Linha.NovaLinha());
            escPos.Adicionar(escPos.Negrito.Desativar());
            escPos.Adicionar(escPos.Guilhotina.CorteCompleto());
            escPos.InicializaImpressao();

            var recebido = ImprimirNaRede(escPos);

            var esperado = new byte[] { 0x1B, 0x40, 0x1B, 0x61, 1, 0x1B, 0x45, 1 }
                .Concat(Encoding.GetEncoding(850).GetBytes("Cartão\n"))
                .Concat(new byte[] { 0x1B, 0x45, 0, 0x1D, 0x56, 65, 0 });
            Assert.Equal(esperado, recebido);
            // Imprimir empties the job: the next print does not repeat the previous one.
            Assert.Empty(ImprimirNaRede(escPos));
        }

        [Fact]
        public void QrCodeUsaAFuncaoGSkComOComprimentoDosDados()
        {
            var dados = new string('9', 300);

            var comando = new EscPosBema().QrCode.Imprimir(dados, TamanhoQrCode._4);

            var guardar = new byte[] { 0x1D, 0x28, 0x6B, 303 % 256, 303 / 256, 49, 80, 48 };
            var esperado = new byte[] { 0x1D, 0x28, 0x6B, 4, 0, 49, 65, 50, 0 }
                .Concat(new byte[] { 0x1D, 0x28, 0x6B, 3, 0, 49, 67, 4 })
                .Concat(new byte[] { 0x1D, 0x28, 0x6B, 3, 0, 49, 69, 49 })
                .Concat(guardar).Concat(Encoding.ASCII.GetBytes(dados))
                .Concat(new byte[] { 0x1D, 0x28, 0x6B, 3, 0, 49, 81, 48 });
            Assert.Equal(esperado, comando);
        }

        private static byte[] ImprimirNaRede(EscPosBema escPos)
        {
            var impressora = new TcpListener(IPAddress.Loopback, 0);
            impressora.Start();
            try
            {
                var porta = ((IPEndPoint)impressora.LocalEndpoint).Port;
                var leitura = Task.Run(() =>
                {
                    using (var cliente = impressora.AcceptTcpClient())
                    using (var memoria = new MemoryStream())
                    {
                        cliente.GetStream().CopyTo(memoria);
                        return memoria.ToArray();
                    }
                });
                escPos.Imprimir("127.0.0.1:" + porta);
                return leitura.Result;
            }
            finally
            {
                impressora.Stop();
            }
        }
    }
}
