/*
 * Maps one supplier boleto instalment of an incoming NF-e to DETNEW..NfEntradaBoletoItens, keyed
 * by CodEmpresa, NumLanc, CodPessoa and NumParcela.
 */
using System;
using MaximusHelper.Db;

namespace BeltavikModel._NFe
{
    /// <summary>One supplier boleto instalment of an incoming NF-e (DETNEW..NfEntradaBoletoItens).</summary>
    [DataBase(NOME = "DETNEW..")]
    public class NfEntradaBoletoItens
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public long NumLanc { get; set; }
        /// <summary>
        /// Because CodPessoa sits in the key beside NumParcela, instalment numbers only need to be
        /// unique per supplier within one launch.
        /// </summary>
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodPessoa { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public int NumParcela { get; set; }
        public string ChaveNfe { get; set; }
        public string NumDocumento { get; set; }
        public string CodBarra { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataLancamento { get; set; }
        public DateTime Vencimento { get; set; }
        /// <summary>
        /// Desconto and Multa are stored apart from Valor; this class holds no net amount.
        /// </summary>
        public float Valor { get; set; }
        public float Desconto { get; set; }
        public float Multa { get; set; }
        public string Status { get; set; }
        public int CentroCusto { get; set; }
        public string Obs { get; set; }
    }
}
