namespace Soldaren.Comp.Classes.Beneficios
{
    /// <summary>A loyalty card of soldarenNEW..CartoesBeneficio: the benefit it belongs to and the points it holds.</summary>
    public class CartoesBeneficio
    {
        public int CodBeneficio { get; set; }

        public int PontosAcum { get; set; }
    }
}
