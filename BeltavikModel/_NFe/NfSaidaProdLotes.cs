/*
 * Maps one batch of an outgoing NF-e item, keyed by CodEmpresa, NumLanc and SeqItem, and inherits
 * its remaining fields from NFBaseItensLote.
 */
using MaximusHelper.Db;

namespace BeltavikModel._NFe
{
    /// <summary>A batch of an outgoing NF-e item (DETNEW..NfSaidaProdLotes).</summary>
    [DataBase(NOME = "DETNEW..")]
    public class NfSaidaProdLotes : NFBaseItensLote
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public long NumLanc { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public int SeqItem { get; set; }
        public string ChaveNFE { get; set; }
        public string NumNF { get; set; }
        public string CodProdFornec { get; set; }
        public string CodBarra { get; set; }
        /// <summary>
        /// CodProdAnvisa is stored per batch, alongside the supplier code and barcode.
        /// </summary>
        public string CodProdAnvisa { get; set; }

        [Coluna(NAO_MAPEADA = true)]
        public string DescricaoProduto { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public string MedControlado { get; set; }
    }
}
