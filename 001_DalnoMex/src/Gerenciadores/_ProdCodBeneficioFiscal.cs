/*
 * Keeps a shared static list of fiscal benefit code entries for the current store number. Carregar
 * replaces that list, and if the fetch throws, the previous list stays.
 */
using System.Collections.Generic;
using Soldaren.Comp.Classes.Produtos;

namespace DalnoMex.Gerenciadores
{
    public class _ProdCodBeneficioFiscal
    {
        public static List<ProdCodBeneficioFiscal> ProdCodBeneficiosFiscais = new List<ProdCodBeneficioFiscal>();

        public static void Carregar()
        {
            try
            {
                ProdCodBeneficiosFiscais = ProdCodBeneficioFiscal.GetCodBeneficiosFiscais(MaximusHelper.GerenciadorStatico.NumeroLoja);
            }
            catch { }
        }
    }
}
