/*
 * Holds one record of plain fields (integers, strings, a double amount, a date and a flag) with no
 * logic, validation or defaults beyond the type defaults.
 */
namespace DalnoMex
{
    /// <summary>
    /// As a struct, each assignment or argument pass copies every property, so setting one on a
    /// copy leaves the original unchanged.
    /// </summary>
    public struct Movimentacao
    {
        public int Operador { get; set; }
        public int Codigo { get; set; }
        public string Descricao { get; set; }
        public double Valor { get; set; }
        public int Completa { get; set; }
        public System.DateTime Data { get; set; }
        public int Sequencia { get; set; }
        public string DescPadrao { get; set; }
        public int Tipo { get; set; }
        public string Guid { get; set; }
        public int CentroCusto { get; set; }
        public bool IsPos { get; set; }
    }
}
