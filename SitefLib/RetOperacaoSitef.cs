namespace SitefLib
{
    /// <summary>
    /// Outcome of a SiTef function. The texts are never null; TextoComprovante is empty unless the
    /// function ended OK.
    /// </summary>
    public class RetOperacaoSitef
    {
        /// <summary>Both receipt copies (field types 121 and 122).</summary>
        public string TextoComprovante { get; set; } = "";
        /// <summary>SiTef NSU (field type 133).</summary>
        public string NsuTef { get; set; } = "";
        /// <summary>Authoriser's NSU (field type 134).</summary>
        public string NsuHostTef { get; set; } = "";
        /// <summary>Number of instalments (field type 505).</summary>
        public string QuantParcelaTef { get; set; } = "";
        /// <summary>The value sent, or the one the operator typed when asked for it.</summary>
        public string ValorPagto { get; set; } = "";
    }
}
