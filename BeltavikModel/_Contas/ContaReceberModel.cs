using System;
using MaximusHelper.Db;

namespace BeltavikModel._Contas
{
    /// <summary>
    /// A receivable of DETNEW..ContasAReceber. ContaReceberDao also lists covenant purchases, cash
    /// withdrawals and coupons in this shape, with Tipo 1 (only Tipo 0 rows are written back).
    /// </summary>
    [DataBase(NOME = "DETNEW..", TABELA = "ContasAReceber")]
    public class ContaReceberModel
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public long NumeroLanc { get; set; }
        public int CodFornecedor { get; set; }
        public DateTime DataLancamento { get; set; }
        public string ChaveNFE { get; set; }
        public string NumeroDuplicata { get; set; }
        public DateTime DataVencimento { get; set; }
        public decimal ValorTotal { get; set; }
        public decimal Desconto { get; set; }
        public decimal Acrescimos { get; set; }
        public decimal ValorLiquido { get; set; }
        public string Status { get; set; }
        public int TipoNota { get; set; }
        public int CentroCusto { get; set; }
        public int NumParc { get; set; }
        public DateTime? DataCompensacao { get; set; }
        /// <summary>The boleto's nosso número once one is issued for the receivable.</summary>
        public long NumArquivo { get; set; }

        [Coluna(NAO_MAPEADA = true)]
        public int Tipo { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public string NomeFornecedor { get; set; }
    }
}
