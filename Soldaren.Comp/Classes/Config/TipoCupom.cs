namespace Soldaren.Comp.Classes.Config
{
    /// <summary>
    /// How a queued slip prints: linked to the fiscal coupon's payment, or as a management report. The queue
    /// is ordered by it, so the linked slips, which must follow the coupon at once, come first.
    /// </summary>
    public enum TipoCupom
    {
        Vinculado = 0,
        Gerencial = 1
    }
}
