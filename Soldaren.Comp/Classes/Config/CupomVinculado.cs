namespace Soldaren.Comp.Classes.Config
{
    /// <summary>A slip waiting to print after the fiscal coupon: its text, and for a linked slip the payment and amount it goes with.</summary>
    public class CupomVinculado
    {
        public CupomVinculado(TipoCupom Tipo, string Texto, string FormaPagto, decimal Valor)
        {
            this.Tipo = Tipo;
            this.Texto = Texto;
            this.FormaPagto = FormaPagto;
            this.Valor = Valor;
        }

        public TipoCupom Tipo { get; private set; }

        public string Texto { get; private set; }

        public string FormaPagto { get; private set; }

        public decimal Valor { get; private set; }
    }
}
