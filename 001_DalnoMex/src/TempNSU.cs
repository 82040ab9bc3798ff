/*
 * Mutable holder pairing a decimal Valor with a long Nsu and an int NumParcelas.
 */
namespace DalnoMex
{
    public class TempNSU
    {
        public decimal Valor
        { get; set; }

        public long Nsu
        { get; set; }

        public int NumParcelas
        { get; set; }
    }
}
