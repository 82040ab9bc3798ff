namespace SitefLib
{
    /// <summary>
    /// Where CliSiTef finds the SiTef server and which store and terminal this is. Callers keep it
    /// as JSON; a new one points at this machine.
    /// </summary>
    public class ConfiguraSitef
    {
        public string IpSiTef { get; set; } = "127.0.0.1";
        public string IdLoja { get; set; } = "00000000";
        public string IdTerminal { get; set; } = "CX000001";

        /// <summary>
        /// Function 122 (digital wallet) is asked to return the QR code as text.
        /// </summary>
        public bool DevolveStringQRCode { get; set; }
    }
}
