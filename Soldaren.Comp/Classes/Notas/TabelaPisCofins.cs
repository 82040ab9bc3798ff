namespace Soldaren.Comp.Classes.Notas
{
    /// <summary>The PIS/COFINS table of an invoice item (TempNFCeItens creates one per item).</summary>
    public class TabelaPisCofins
    {
    }
}
