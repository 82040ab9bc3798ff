/*
 * Key set for one FormaPagamentoSitef row. Updates match Id with CodEmpresa, while the insert and
 * count use the other fields.
 */
using System.Runtime.CompilerServices;

namespace BRINOFEN.Tef.SiTef
{
    public class KeysFormaPagamentoSiTef
    {
        public int CodEmpresa { get; set; }
        public long Sequencia { get; set; }
        public string ChaveNfe { get; set; }
        public string NumNfce { get; set; }
        public string NumPrevenda { get; set; }
        public string Id { get; set; }
    }
}
