namespace Soldaren.Comp.Classes.Notas
{
    /// <summary>
    /// PIS and COFINS of an invoice item by its CST: CSTs 01 and 02 (taxed on the value) pay the cumulative
    /// rates, 0,65% PIS and 3,00% COFINS, on the item's value; every other CST (monophasic, zero rate,
    /// exempt, suspended…) has no base and no tax.
    /// </summary>
    public class TabelaPisCofins
    {
        private const decimal Pis = 0.65m;
        private const decimal Cofins = 3.00m;

        private static bool Tributado(string cst)
        {
            return cst == "01" || cst == "02";
        }

        public decimal AliquotaPis(string cst)
        {
            return Tributado(cst) ? Pis : 0;
        }

        public decimal AliquotaCofins(string cst)
        {
            return Tributado(cst) ? Cofins : 0;
        }

        public decimal BaseCalculoPisCofins(string cst, decimal valor)
        {
            return Tributado(cst) ? valor : 0;
        }

        public decimal ValorPis(string cst, decimal valor)
        {
            return (BaseCalculoPisCofins(cst, valor) * AliquotaPis(cst) / 100m).RoundDecimal(2);
        }

        public decimal ValorCofins(string cst, decimal valor)
        {
            return (BaseCalculoPisCofins(cst, valor) * AliquotaCofins(cst) / 100m).RoundDecimal(2);
        }
    }
}
