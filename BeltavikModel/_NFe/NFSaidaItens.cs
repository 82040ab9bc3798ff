/*
 * Maps one item row of an outgoing NF-e to DETNEW..NFSaidaItens, adding to NFBaseItens the amounts
 * for freight, FCP, ICMS-ST already withheld, and PIS and COFINS. The key declared here is
 * CodEmpresa with NumLanc. ProdLotes holds the item's batches as NfSaidaProdLotes objects, and,
 * like the vendor, customer and date fields below it, it is marked NAO_MAPEADA rather than being a
 * column.
 */
using System;
using System.Collections.Generic;
using MaximusHelper.Db;

namespace BeltavikModel._NFe
{
    /// <summary>
    /// An item of an outgoing NF-e (DETNEW..NFSaidaItens). The unmapped fields come from joins, from
    /// the NFC-e items of Caixa..NFCeItens, or are filled in by hand (vendor reports, lots).
    /// </summary>
    [DataBase(NOME = "DETNEW..")]
    public class NFSaidaItens : NFBaseItens
    {
        /// <summary>
        /// CodEmpresa and NumLanc together form the primary key declared in this class.
        /// </summary>
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public long NumLanc { get; set; }
        public string NumNF { get; set; }
        public string ChaveNFE { get; set; }
        public string Status { get; set; }
        public int TipoNF { get; set; }
        public string CodProdFornec { get; set; }
        /// <summary>
        /// The amounts on items are float, unlike the decimal amounts on the NFSaidaCab header, so
        /// totals built from items are float sums.
        /// </summary>
        public float ValorUnitComer { get; set; }
        public float ValorAcrescimo { get; set; }
        public float ValorProd { get; set; }
        public float TotalItem { get; set; }
        public float ValorFrete { get; set; }
        public float PrecoMaximo { get; set; }
        public string CEST { get; set; }
        public float PercMvaSubstTrib { get; set; }
        public float ValorFCP { get; set; }
        public float AliquotaFCP { get; set; }
        public float ValorBCSubstTribFCP { get; set; }
        public float ValorSubstTribFCP { get; set; }
        public float AliquotaSubstTribFCP { get; set; }
        /// <summary>
        /// vICMSSTRet, pST, vICMSSubstituto and vBCSTRet carry the NF-e layout's names for ICMS-ST
        /// retained earlier in the chain.
        /// </summary>
        public float vICMSSTRet { get; set; }
        public float pST { get; set; }
        public float vICMSSubstituto { get; set; }
        public float vBCSTRet { get; set; }
        /// <summary>
        /// PIS and COFINS each keep their CST as text plus base, rate and value; the unmapped
        /// PisCofins field below is separate from these columns.
        /// </summary>
        public string PisCST { get; set; }
        public float PisBaseCalculo { get; set; }
        public float PisAliquota { get; set; }
        public float PisValor { get; set; }
        public string CofinsCST { get; set; }
        public float CofinsBaseCalculo { get; set; }
        public float CofinsAliquota { get; set; }
        public float CofinsValor { get; set; }

        /// <summary>
        /// ProdLotes has no initializer, so it is null until the code that loads batches assigns a
        /// list.
        /// </summary>
        [Coluna(NAO_MAPEADA = true)]
        public List<NfSaidaProdLotes> ProdLotes { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public int IdItem { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public int CodVendedor { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public string NomeVendedor { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public string MedControlado { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public string PisCofins { get; set; }
        /// <summary>
        /// DataEmissao is a non-nullable DateTime, so an item whose date was never filled reads as
        /// DateTime.MinValue.
        /// </summary>
        [Coluna(NAO_MAPEADA = true)]
        public DateTime DataEmissao { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public int CodPessoa { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public string NomePessoa { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public string SerieNF { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public float ValorSeguro { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public float ValorTotTributo { get; set; }
    }
}
