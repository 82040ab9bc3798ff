using MaximusHelper.Db;

namespace NFCe.Classes.Cupom
{
    /// <summary>NFC-e card brand (Caixa..BandeiraCart): the tBand code and the CNPJ of the card acquirer.</summary>
    public class BandeiraCart
    {
        public int CodBandeira { get; set; }

        public string CnpjAdmin { get; set; }

        /// <summary>The brand with the code, or null when there is none.</summary>
        public static BandeiraCart Buscar(int codBandeira)
        {
            var cmd = DbHelper.CriarComando("SELECT CodBandeira, CNPJAdm AS CnpjAdmin FROM Caixa..BandeiraCart WHERE CodBandeira = @CodBandeira")
                              .AddParametro("@CodBandeira", codBandeira);
            return new DbHelper().GetObjeto<BandeiraCart>(cmd);
        }
    }
}
