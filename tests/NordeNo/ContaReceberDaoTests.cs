using System;
using System.IO;
using System.Linq;
using BoletoNet;
using MaximusHelper;
using NordeNo._Contas;
using Xunit;

namespace Tests.NordeNo
{
    /// <summary>
    /// The remittance file of the receivables' boletos (Boleto.Net stand-in). The code writes it to
    /// C:\Det\COBL&lt;store&gt;&lt;ddMM&gt;.rem. Mono 6.8 with MONO_IOMAP=all turns the backslashes of a file it opens
    /// into slashes and keeps the drive as a folder, so the file lands in "C:/Det" below the working
    /// directory; that path names the same file on Windows.
    /// </summary>
    public class ContaReceberDaoTests : IDisposable
    {
        private const int Loja = 7;

        public ContaReceberDaoTests()
        {
            GerenciadorStatico.NumeroLoja = Loja;
            Directory.CreateDirectory("C:/Det");
        }

        private static string Arquivo => "C:/Det/COBL" + Loja + DateTime.Now.ToString("ddMM") + ".rem";

        public void Dispose()
        {
            File.Delete(Arquivo);
        }

        // A boleto as ContaReceberDao.GerarBoleto makes it for the bank.
        private static Boleto Boleto(int banco, Cedente cedente, long numeroLanc, long nossoNumero, decimal valor)
        {
            return new Boleto
            {
                DataVencimento = new DateTime(2025, 6, 10),
                ValorBoleto = valor,
                Carteira = banco == 104 ? "RG" : "101",
                Cedente = cedente,
                NumeroDocumento = numeroLanc.FormatNumeric(13),
                NossoNumero = banco == 104 ? "14" + nossoNumero.FormatNumeric(15) : nossoNumero.FormatNumeric(10),
                EspecieDocumento = new EspecieDocumento(banco, banco == 104 ? "1" : "2"),
                Sacado = new Sacado("12345678909", "JOSE DA SILVA")
                {
                    Endereco = { End = "RUA 1", Bairro = "CENTRO", Cidade = "GOIANIA", CEP = "74000000", UF = "GO" }
                }
            };
        }

        private static Cedente Cedente()
        {
            return new Cedente("12345678000195", "FARMACIA TESTE LTDA", "1234", "5", "123456", "7");
        }

        [Fact]
        public void GeraArquivoCNAB240_RegistrosDe240ComConvenioDoCedente()
        {
            var cedente = Cedente();
            cedente.Codigo = "654321";
            var boletos = new Boletos { Boleto(104, cedente, 45, 1, 150.75m), Boleto(104, cedente, 46, 2, 20m) };

            Assert.Equal("Arquivo gerado com sucesso!", ContaReceberDao.GeraArquivoCNAB240(new Banco(104), cedente, boletos));

            var linhas = File.ReadAllLines(Arquivo);
            Assert.All(linhas, l => Assert.Equal(240, l.Length));
            // header of file, of batch, segments P and Q per boleto, trailer of batch, of file
            Assert.Equal("01333359", string.Concat(linhas.Select(l => l[7])));
            Assert.Equal("PQPQ", string.Concat(linhas.Skip(2).Take(4).Select(l => l[13])));
            Assert.Equal("10400000", linhas[0].Substring(0, 8));
            Assert.Equal("654321".PadRight(20), linhas[0].Substring(32, 20)); // agreement: Cedente.Codigo
            Assert.Equal("000001", linhas[0].Substring(157, 6));               // file number 1
            Assert.Equal("000008", linhas[7].Substring(23, 6));                // records in the file
        }

        [Fact]
        public void GeraArquivoCNAB400_RegistrosDe400ComCodigoDoBeneficiario()
        {
            var cedente = Cedente();
            cedente.Convenio = 1234567;
            var boletos = new Boletos { Boleto(33, cedente, 45, 1, 150.75m) };

            Assert.Equal("Arquivo gerado com sucesso!", ContaReceberDao.GeraArquivoCNAB400(new Banco(33), cedente, boletos));

            var linhas = File.ReadAllLines(Arquivo);
            Assert.All(linhas, l => Assert.Equal(400, l.Length));
            Assert.Equal("019", string.Concat(linhas.Select(l => l[0])));
            Assert.StartsWith("01REMESSA01COBRANCA", linhas[0]);
            // the code passes "0" as the agreement, so the beneficiary's code at the bank is written
            Assert.Equal("00000000000001234567", linhas[0].Substring(26, 20));
            Assert.Equal(new[] { "000001", "000002", "000003" }, linhas.Select(l => l.Substring(394, 6)));
        }
    }
}
