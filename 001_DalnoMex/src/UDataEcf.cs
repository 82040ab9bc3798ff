using ACBrFramework.ECF;
using ACBrFramework.Sintegra;

namespace DalnoMex
{
    /// <summary>The fiscal printer (ECF) component the PDV drives, and the Sintegra file writer.</summary>
    public class UDataEcf
    {
        public static ACBrECF ACBrECF = new ACBrECF();

        public static ACBrSintegra ACBrSintegra { get; set; } = new ACBrSintegra();

        /// <summary>Set when the printer reported it is out of paper; cleared by the next command that succeeds.</summary>
        public static bool SemPapel;
    }
}
