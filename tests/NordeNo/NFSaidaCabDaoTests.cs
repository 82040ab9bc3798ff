using System;
using BeltavikModel._Empresa;
using BeltavikModel._NFe;
using NordeNo._NFe;
using Xunit;

namespace Tests.NordeNo
{
    public class NFSaidaCabDaoTests
    {
        // Goiás (52), March 2024, CNPJ, model 55, series 1, number 123, normal emission, NumLanc 45 as the
        // key's cNF; the weighted sum leaves 10, so the check digit is 1.
        [Fact]
        public void MontarChaveNFe_44DigitosComDigitoModulo11()
        {
            var cab = new NFSaidaCab { DataEmissao = new DateTime(2024, 3, 15), SerieNF = "1", NumNF = "123", NumLanc = 45 };
            var emitente = new EmpresaModel { CodUf = 52, Cnpj = "12345678000195" };

            Assert.Equal("52240312345678000195550010000001231000000451", NFSaidaCabDao.MontarChaveNFe(cab, emitente));
        }
    }
}
