using System;
using MaximusHelper.Db;

namespace BeltavikModel._Contas
{
    /// <summary>
    /// A payable of DETNEW..ContasAPagar. ContaPagarDao also lists the open boleto instalments of
    /// NfEntradaBoletoItens in this shape, told apart by Tipo (0 payable, 1 instalment).
    /// </summary>
    [DataBase(NOME = "DETNEW..", TABELA = "ContasAPagar")]
    public class ContaPagarModel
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
        public string Obs { get; set; }
        public string NumDocumento { get; set; }

        /// <summary>0 for a ContasAPagar row, 1 for a boleto instalment (computed by the SELECT).</summary>
        [Coluna(NAO_MAPEADA = true)]
        public int Tipo { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public string NomeFornecedor { get; set; }
    }
}
