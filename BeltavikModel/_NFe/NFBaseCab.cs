using System;
using MaximusHelper.Db;

namespace BeltavikModel._NFe
{
    /// <summary>The header fields an NF-e is written from (PortalCreateXml); NFSaidaCab adds its table's own.</summary>
    public class NFBaseCab
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public long NumLanc { get; set; }
        public string NumNF { get; set; }
        public string SerieNF { get; set; }
        public string ChaveNFE { get; set; }
        public DateTime DataEmissao { get; set; }
        public int TipoNF { get; set; }
        public string NatOperacao { get; set; }
        public string InfAdicionais { get; set; }
        public decimal ValorProd { get; set; }
        public decimal ValorFrete { get; set; }
        public decimal ValorSeguro { get; set; }
        public decimal ValorDesconto { get; set; }
        public decimal ValorOutro { get; set; }
        public decimal TotalNF { get; set; }
        public decimal ValorBCIcms { get; set; }
        public decimal ValorIcms { get; set; }
        public decimal ValorBCSubstTrib { get; set; }
        public decimal ValorIcmsSubstTrib { get; set; }
        public decimal ValorIpi { get; set; }
        public decimal ValorPis { get; set; }
        public decimal ValorCofins { get; set; }

        /// <summary>The issuer's municipality code, set while the XML is built.</summary>
        [Coluna(NAO_MAPEADA = true)]
        public string CodMunicipio { get; set; }
        /// <summary>The key's check digit (cDV).</summary>
        [Coluna(NAO_MAPEADA = true)]
        public int DvChave { get; set; }
    }
}
