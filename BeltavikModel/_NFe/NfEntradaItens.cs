/*
 * Maps one line of an incoming NF-e, keyed by CodEmpresa, NumLanc and SeqItem. It keeps the
 * supplier's view of the item (code, text, commercial unit and quantity) beside the store's own
 * product code and quantity. The tax groups for ICMS, ICMS-ST, FCP, retained ST and IPI use NF-e
 * layout names. The Conf fields hold the conference result for the line, and the unmapped fields
 * at the end carry product, price and header data joined in for display. PercDesc, for example,
 * reads 10 when ValorDesconto is 5 on a ValorProd of 50.
 */
using System;
using MaximusHelper.Db;

namespace BeltavikModel._NFe
{
    /// <summary>
    /// An item of an incoming NF-e (DETNEW..NfEntradaItens), with the supplier's own code and text and
    /// the conference fields. The unmapped fields are joined in from the product, its price and the header.
    /// </summary>
    [DataBase(NOME = "DETNEW..")]
    public class NfEntradaItens
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public long NumLanc { get; set; }
        /// <summary>
        /// SeqItem tells apart the lines of one launch. NfEntradaProdLotes repeats it in its own
        /// key to tie each batch to its line.
        /// </summary>
        [Coluna(CHAVE_PRIMARIA = true)]
        public int SeqItem { get; set; }
        public string ChaveNFE { get; set; }
        public string NumNF { get; set; }
        public long CodProduto { get; set; }
        public string CodProdFornec { get; set; }
        public string DescrProdFornec { get; set; }
        public string CodBarra { get; set; }
        public string CodNCM { get; set; }
        public string CEST { get; set; }
        public string CFOP { get; set; }
        public string CFOPNF { get; set; }
        public string UniComer { get; set; }
        /// <summary>
        /// QtdComer is a float while QtdEmbCompra is an int, so a pack size is whole units. Nothing
        /// in this class computes Quantidade from the two.
        /// </summary>
        public float QtdComer { get; set; }
        public int QtdEmbCompra { get; set; }
        public float Quantidade { get; set; }
        /// <summary>
        /// ValorUnitComer and ValorUnitario are two independent columns, and this class does not
        /// keep them consistent with each other.
        /// </summary>
        public float ValorUnitComer { get; set; }
        public float ValorUnitario { get; set; }
        public float ValorDesconto { get; set; }
        public float ValorAcrescimo { get; set; }
        public float ValorProd { get; set; }
        public float TotalItem { get; set; }
        public float ValorOutro { get; set; }
        public float PrecoMaximo { get; set; }
        public string CST { get; set; }
        /// <summary>
        /// ModBCIcms and ModBCST hold the NF-e base-calculation mode codes as ints.
        /// </summary>
        public int ModBCIcms { get; set; }
        public float PercRedBCIcms { get; set; }
        public float ValorBCIcms { get; set; }
        public float AliquotaIcms { get; set; }
        public float ValorIcms { get; set; }
        public int ModBCST { get; set; }
        public float PercMvaSubstTrib { get; set; }
        public float ValorBCSubstTrib { get; set; }
        public float AliquotaIcmsSubstTrib { get; set; }
        public float ValorIcmsSubstTrib { get; set; }
        public float ValorFCP { get; set; }
        public float AliquotaFCP { get; set; }
        public float ValorBCSubstTribFCP { get; set; }
        public float ValorSubstTribFCP { get; set; }
        public float AliquotaSubstTribFCP { get; set; }
        public float vICMSSTRet { get; set; }
        public float vBCSTRet { get; set; }
        public float vICMSSubstituto { get; set; }
        public float pST { get; set; }
        public string IpiCST { get; set; }
        public float IpiBaseCalculo { get; set; }
        public float IpiAliquota { get; set; }
        public float IpiValor { get; set; }
        /// <summary>
        /// ConfDivergencia and ConfObservacao are text. ConfQtdDivergencia and ConfQuantidade are
        /// floats, so a fractional counted quantity can be stored.
        /// </summary>
        public string ConfDivergencia { get; set; }
        public string ConfObservacao { get; set; }
        public int ConfTipoOperacao { get; set; }
        public float ConfQtdDivergencia { get; set; }
        public float ConfQuantidade { get; set; }

        [Coluna(NAO_MAPEADA = true)]
        public string DescricaoProduto { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public string MedControlado { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public string MedAntibiotico { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public string Fracionado { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public string StatusProd { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public string PisCofins { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public float PrecoVenda { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public float PrecoPromocao { get; set; }
        /// <summary>The discount as a percentage of ValorProd (computed).</summary>
        [Coluna(NAO_MAPEADA = true)]
        public float PercDesc { get; set; }
        /// <summary>
        /// DataEmissao, CodPessoa and NomePessoa repeat header data on each line for listings.
        /// </summary>
        [Coluna(NAO_MAPEADA = true)]
        public DateTime DataEmissao { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public int CodPessoa { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public string NomePessoa { get; set; }
    }
}
