using MaximusHelper.Db;

namespace NFCe.Classes.Cupom
{
    /// <summary>Bandeira de cartão da NFC-e (Caixa..BandeiraCart): o código tBand e o CNPJ da credenciadora.</summary>
    public class BandeiraCart
    {
        public int CodBandeira { get; set; }

        public string CnpjAdmin { get; set; }

        /// <summary>A bandeira do código, ou null quando não há.</summary>
        public static BandeiraCart Buscar(int codBandeira)
        {
            var cmd = DbHelper.CriarComando("SELECT CodBandeira, CNPJAdm AS CnpjAdmin FROM Caixa..BandeiraCart WHERE CodBandeira = @CodBandeira")
                              .AddParametro("@CodBandeira", codBandeira);
            return new DbHelper().GetObjeto<BandeiraCart>(cmd);
        }
    }
}
