using MaximusHelper.Db;

namespace BeltavikModel._NFe
{
    /// <summary>The item fields an NF-e det is written from (PortalCreateXml); NFSaidaItens adds its table's own.</summary>
    public class NFBaseItens
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int SeqItem { get; set; }
        public long CodProduto { get; set; }
        public string CodBarra { get; set; }
        public string CodNCM { get; set; }
        public string CFOP { get; set; }
        public string UniComer { get; set; }
        public float Quantidade { get; set; }
        public float ValorUnitario { get; set; }
        public float ValorDesconto { get; set; }
        public float ValorOutro { get; set; }
        public string CST { get; set; }
        public int ModBCIcms { get; set; }
        public float PercRedBCIcms { get; set; }
        public float ValorBCIcms { get; set; }
        public float AliquotaIcms { get; set; }
        public float ValorIcms { get; set; }
        public int ModBCST { get; set; }
        public float ValorBCSubstTrib { get; set; }
        public float AliquotaIcmsSubstTrib { get; set; }
        public float ValorIcmsSubstTrib { get; set; }
        public string IpiCST { get; set; }
        public float IpiBaseCalculo { get; set; }
        public float IpiAliquota { get; set; }
        public float IpiValor { get; set; }

        /// <summary>From the product (joined).</summary>
        [Coluna(NAO_MAPEADA = true)]
        public string DescricaoProduto { get; set; }
        /// <summary>The commercial quantity; the item reports give it as a copy of Quantidade.</summary>
        [Coluna(NAO_MAPEADA = true)]
        public float QtdComer { get; set; }
        /// <summary>The goods' origin (ICMS orig).</summary>
        [Coluna(NAO_MAPEADA = true)]
        public string Origem { get; set; }
    }
}
