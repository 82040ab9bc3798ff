namespace DalnoMex.Formularios
{
    /// <summary>How a PBM programme's discount is paid: a row of CAIXA..ConfigPBM.</summary>
    public class FinalizaPBM
    {
        public int Codigo { get; set; }

        public string Descricao { get; set; }

        /// <summary>The payment form the discount is entered as.</summary>
        public int CodFPagto { get; set; }
    }
}
