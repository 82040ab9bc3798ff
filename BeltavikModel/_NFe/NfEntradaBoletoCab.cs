/*
 * Maps the marker row of an incoming NF-e that has supplier boletos; all four fields form the key.
 */
using MaximusHelper.Db;

namespace BeltavikModel._NFe
{
    /// <summary>Marks an incoming NF-e that has supplier boletos (DETNEW..NfEntradaBoletoCab).</summary>
    [DataBase(NOME = "DETNEW..")]
    public class NfEntradaBoletoCab
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public long NumLanc { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public string NumNF { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public string ChaveNFE { get; set; }
    }
}
