/*
 * Lookup table for field type "100": each entry pairs the fixed Tipo "100" with a two-digit
 * SubTipo code and a Portuguese description of the payment mode.
 */
using System.Collections.Generic;

namespace BRINOFEN.Tef.SiTef
{
    public class CampoTipo100SubGrupo
    {
        public string Tipo { get; set; }
        public string SubTipo { get; set; }
        public string Descricao { get; set; }

        /// <summary>
        /// Builds a new list on every call, so it needs an instance and callers may change the
        /// result freely. Find on SubTipo "02" returns the entry financed by the establishment, and
        /// an unlisted code such as "04" finds nothing and returns null.
        /// </summary>
        public List<CampoTipo100SubGrupo> CampoTipo100Grupos()
        {
            return new List<CampoTipo100SubGrupo>()
            {
                new CampoTipo100SubGrupo(){
                Tipo = "100",
                SubTipo = "00",
                Descricao = "À vista"
                },
                new CampoTipo100SubGrupo(){
                Tipo = "100",
                SubTipo = "01",
                Descricao = "Pré-datado"
                },
                new CampoTipo100SubGrupo(){
                Tipo = "100",
                SubTipo = "02",
                Descricao = "Parcelado com financiamento pelo estabelecimento"
                },
                new CampoTipo100SubGrupo(){
                Tipo = "100",
                SubTipo = "03",
                Descricao = "Parcelado com financiamento pela administradora"
                },
                new CampoTipo100SubGrupo(){
                Tipo = "100",
                SubTipo = "99",
                Descricao = "Outro tipo de pagamento"
            }
            };
        }
    }
}
