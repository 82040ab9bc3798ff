/*
 * Maps one bank account of a company to DETNEW..DadosBancarios. CodEmpresa, NumBanco and NumConta
 * together form the key, so one company can hold several accounts at the same bank, each with its
 * own agreements and number range.
 */
using MaximusHelper.Db;

namespace BeltavikModel._Contas
{
    /// <summary>A company's bank account (DETNEW..DadosBancarios), with its boleto and payment agreements.</summary>
    [DataBase(NOME = "DETNEW..", TABELA = "DadosBancarios")]
    public class DadosBancariosModel
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public int NumBanco { get; set; }
        public int NumAgencia { get; set; }
        public string DVAgencia { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public int NumConta { get; set; }
        public string DVConta { get; set; }
        public string DVAgConta { get; set; }
        public string ConvenioPag { get; set; }
        public string ConvenioRec { get; set; }
        public string Carteira { get; set; }
        /// <summary>
        /// NossoNumIni, NossoNumFim and NossoNumAtu are longs, so values too wide for an int fit.
        /// </summary>
        public long NossoNumIni { get; set; }
        /// <summary>Read from the column NossoNumFin.</summary>
        [Coluna(NAO_MAPEADA = true)]
        public long NossoNumFim { get; set; }
        public long NossoNumAtu { get; set; }
        public int TipoEmissaoRec { get; set; }
    }
}
