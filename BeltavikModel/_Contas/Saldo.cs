/*
 * A plain holder of ten double totals for one period, with no logic of its own; each value stays
 * at zero until it is set.
 */
namespace BeltavikModel._Contas
{
    /// <summary>The cash-flow balance of a period, as ContaBaseDao.GetSaldo adds it up.</summary>
    public class Saldo
    {
        public double TotalCreditos { get; set; }
        public double TotalDebitos { get; set; }
        public double CreditosVencidos { get; set; }
        public double DebitosVencidos { get; set; }
        public double CreditoReal { get; set; }
        public double DebitoReal { get; set; }
        public double SaldoAnterior { get; set; }
        public double SaldoRAnterior { get; set; }
        public double SaldoAtual { get; set; }
        public double SaldoReal { get; set; }
    }
}
