namespace SitefLib
{
    /// <summary>
    /// What starts a SiTef function: the function code and the fiscal data CliSiTef receives, plus
    /// the answers GerenciadorTef gives on its own to data entries instead of asking the operator.
    /// </summary>
    public class IniciaFuncaoSiTef
    {
        public int Funcao { get; set; }
        /// <summary>Value with a decimal comma, e.g. "10,00".</summary>
        public string ValorPagto { get; set; }
        public string CupomFiscal { get; set; }
        /// <summary>yyyyMMdd</summary>
        public string DataFiscal { get; set; }
        /// <summary>HHmmss</summary>
        public string HoraFiscal { get; set; }
        public string Operador { get; set; }
        public string ParamAdic { get; set; }

        /// <summary>
        /// Answer to the data entry of field type TipoCampoSitef; with TipoCampoSitef null the
        /// operator is asked.
        /// </summary>
        public string NumeroLancamento { get; set; }
        public int? TipoCampoSitef { get; set; }

        /// <summary>
        /// When set, the supervisor password entry (field type 500) is answered with SenhaSupervisor.
        /// </summary>
        public bool UsarSenhaSupervisor { get; set; }
        public string SenhaSupervisor { get; set; }
    }
}
