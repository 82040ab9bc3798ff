using NordeNo._Contas;
using Xunit;

namespace Tests.NordeNo
{
    /// <summary>
    /// The barcode of a payable (segment J of the payment file) from the typeable line kept in NumeroDuplicata,
    /// and back. GerarArqPagamento itself reads the bank list and the file number from the database before it
    /// writes the first record, so it cannot run without SQL Server.
    /// </summary>
    public class ContaPagarDaoTests
    {
        // A Caixa (104) boleto: due factor 1009, R$ 150,75, free field 1234560000100020000000012.
        // Barcode: bank+currency (1-4), general check digit 4 (5), factor+value (6-19), free field (20-44).
        private const string CodBarra = "10494100900000150751234560000100020000000012";
        // Typeable line: three fields of the free field, each with its modulo-10 digit (10, 21, 32),
        // then the general check digit (33), then factor and value (34-47).
        private const string LinhaDig = "10491234566000010002800000000125410090000015075";

        [Fact]
        public void CodigoBarraELinhaDigitavel_UmaDaOutra()
        {
            var codBarra = ContaPagarDao.CalcularCodigoBarra("10491.23456 60000.100028 00000.000125 4 10090000015075");
            Assert.Equal(44, codBarra.Length);
            Assert.Equal(CodBarra, codBarra);

            var linha = ContaPagarDao.CalcularLinhaDig(CodBarra);
            Assert.Equal(47, linha.Length);
            Assert.Equal(LinhaDig, linha);
        }

        [Fact]
        public void EntradaCurtaOuNula_ZerosOuVazio()
        {
            // Short input is filled with zeros and never throws; null is the failure "" of CalcularLinhaDig.
            Assert.Equal(new string('0', 44), ContaPagarDao.CalcularCodigoBarra(""));
            Assert.Equal(new string('0', 47), ContaPagarDao.CalcularLinhaDig(""));
            Assert.Equal("", ContaPagarDao.CalcularLinhaDig(null));
        }
    }
}
