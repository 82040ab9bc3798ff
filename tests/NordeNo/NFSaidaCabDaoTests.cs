using System;
using BeltavikModel._Empresa;
using BeltavikModel._NFe;
using NordeNo._NFe;
using Xunit;

namespace Tests.NordeNo
{
    public class NFSaidaCabDaoTests
    {
        // Goiás (52), March 2024, series 1, number 123, normal emission; NumLanc is the key's cNF.
        // With NumLanc 45 the weighted sum leaves 10 (digit 1); with 46 it leaves 1, and 11 - 1 = 10 is no
        // digit, so the digit is 0.
        [Theory]
        [InlineData(45L, "52240312345678000195550010000001231000000451")]
        [InlineData(46L, "52240312345678000195550010000001231000000460")]
        public void MontarChaveNFe_44DigitosComDigitoModulo11(long numLanc, string esperada)
        {
            var cab = new NFSaidaCab { DataEmissao = new DateTime(2024, 3, 15), SerieNF = "1", NumNF = "123", NumLanc = numLanc };
            var emitente = new EmpresaModel { CodUf = 52, Cnpj = "12345678000195" };

            var chave = NFSaidaCabDao.MontarChaveNFe(cab, emitente);

            Assert.Equal(44, chave.Length);
            Assert.Equal("52", chave.Substring(0, 2));              // cUF
            Assert.Equal("2403", chave.Substring(2, 4));            // AAMM
            Assert.Equal("12345678000195", chave.Substring(6, 14)); // CNPJ
            Assert.Equal("55", chave.Substring(20, 2));             // model
            Assert.Equal("001", chave.Substring(22, 3));            // series
            Assert.Equal("000000123", chave.Substring(25, 9));      // number
            Assert.Equal("1", chave.Substring(34, 1));              // tpEmis
            Assert.Equal(numLanc.ToString("00000000"), chave.Substring(35, 8)); // cNF
            Assert.Equal(esperada, chave);                          // cDV at 44
        }
    }
}
