/*
 * Reads the transport data of an output invoice, meaning freight mode, volume count, net and gross
 * weight, species, brand, volume numbers, and vehicle plate and state. It maps the one matching
 * row to an NFeTransporte.
 */
using System.Data;
using System.Text;
using MaximusHelper.Db;
using BeltavikModel._NFe;

namespace NordeNo._NFe
{
    public static class NFeTransporteDao
    {
        public static NFeTransporte FindLanc(NFSaidaCab nfCab)
        {
            StringBuilder strSelTransp = new StringBuilder();
            strSelTransp.Append("Select ");
            strSelTransp.Append("NumLanc,ChaveNFe,CodEmpresa,CodPessoa, ");
            strSelTransp.Append("ModFrete,QuantVolumes,PesoLiquido,PesoBruto,  ");
            strSelTransp.Append("Especie,Marca,NumeroVolumes,PlacaVeiculo,UFVeiculo ");
            strSelTransp.Append("From NFeTransporte ");
            // A row matches only when its launch number, NFe key and company all equal those of
            // the given invoice header.
            strSelTransp.Append("Where NumLanc = @NumLanc ");
            strSelTransp.Append("And ChaveNfe = @ChaveNFE ");
            strSelTransp.Append("And CodEmpresa = @CodEmpresa ");

            IDbCommand cmd = DbHelper.CriarComando();
            cmd.CommandText = strSelTransp.ToString();
            cmd.AddParametro("@NumLanc", nfCab.NumLanc);
            cmd.AddParametro("@ChaveNFE", nfCab.ChaveNFE);
            cmd.AddParametro("@CodEmpresa", nfCab.CodEmpresa);

            

            return new DbHelper().GetObjeto<NFeTransporte>(cmd);
        }
    }
}
