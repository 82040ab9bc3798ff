namespace DalnoMex.Report
{
    /// <summary>
    /// The DANFE NFC-e on a 58 mm roll (ConfiguracaoGeral.LAYOUT_PRINT_58 = "1"): the lines of RptDanfe
    /// in a 48 mm printed width and a smaller type.
    /// </summary>
    public class RptDanfe_58 : RptDanfe
    {
        public RptDanfe_58() : base(228, 189F, 6F)
        {
        }
    }
}
