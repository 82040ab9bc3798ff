/*
 * Maps one batch of an incoming NF-e line, keyed by CodEmpresa, NumLanc, SeqItem, CodProduto and
 * NumLote. A line can therefore hold several batches of one product, but a batch number cannot
 * repeat within that line and product.
 */
using System;
using MaximusHelper.Db;

namespace BeltavikModel._NFe
{
    /// <summary>A batch of an incoming NF-e item (DETNEW..NfEntradaProdLotes).</summary>
    [DataBase(NOME = "DETNEW..")]
    public class NfEntradaProdLotes
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public long NumLanc { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public int SeqItem { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public long CodProduto { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public string NumLote { get; set; }
        public string ChaveNFE { get; set; }
        public string NumNF { get; set; }
        public string CodProdFornec { get; set; }
        public string CodBarra { get; set; }
        /// <summary>
        /// QuantLote is a decimal, while the line's Quantidade is a float. The batch quantities of
        /// a line are not checked against it here.
        /// </summary>
        public decimal QuantLote { get; set; }
        /// <summary>
        /// DataFabr and DataValidade are non-nullable, so an unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime DataFabr { get; set; }
        public DateTime DataValidade { get; set; }
        public string Ok { get; set; }

        [Coluna(NAO_MAPEADA = true)]
        public string DescricaoProduto { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public string MedControlado { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public string MedAntibiotico { get; set; }
        /// <summary>
        /// CodPessoa and DataLanc are not columns of the batch table; they come from the header.
        /// </summary>
        [Coluna(NAO_MAPEADA = true)]
        public int CodPessoa { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public DateTime DataLanc { get; set; }
    }
}
