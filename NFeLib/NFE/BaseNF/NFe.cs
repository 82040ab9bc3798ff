using System.Globalization;
using System.Xml.Serialization;
using NFeLib.NFE.BaseNF.AssinaturaDig;
using NFeLib.NFE.BaseNF.Informacoes;
using NFeLib.NFE.BaseNF.Protocolo;

namespace NFeLib.NFE.BaseNF
{
    /// <summary>
    /// NF-e/NFC-e document (layout 4.00). infNFe is created from the start because the callers fill in
    /// its fields directly (new NFe { infNFe = { versao = ... } }).
    /// </summary>
    [XmlType(Namespace = Ns.NFe)]
    [XmlRoot(Namespace = Ns.NFe)]
    public class NFe
    {
        public NFe()
        {
            infNFe = new infNFe();
        }

        public infNFe infNFe { get; set; }

        [XmlElement(Namespace = Ns.DSig)]
        public Signature Signature { get; set; }
    }

    /// <summary>NF-e with its authorization protocol.</summary>
    [XmlType(Namespace = Ns.NFe)]
    [XmlRoot(Namespace = Ns.NFe)]
    public class nfeProc
    {
        public NFe NFe { get; set; }
        public protNFe protNFe { get; set; }
    }

    /// <summary>XML namespaces of the layout.</summary>
    public static class Ns
    {
        public const string NFe = "http://www.portalfiscal.inf.br/nfe";
        public const string DSig = "http://www.w3.org/2000/09/xmldsig#";
    }

    /// <summary>
    /// Formats the values as the layout asks: decimal point and fixed decimal places; a null value (or
    /// zero in the optional fields) gives null, and the XmlSerializer leaves the group out.
    /// </summary>
    internal static class Dec
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>Amounts in reais: 2 decimal places.</summary>
        internal static string V2(decimal? v) { return v?.ToString("0.00", Inv); }
        /// <summary>Optional amount that the layout does not accept as zero.</summary>
        internal static string V2Opc(decimal v) { return v > 0 ? V2(v) : null; }
        /// <summary>Percentages: 2 to 4 decimal places.</summary>
        internal static string P4(decimal? v) { return v?.ToString("0.00##", Inv); }
        /// <summary>Quantities: 4 decimal places.</summary>
        internal static string Q4(decimal? v) { return v?.ToString("0.0000", Inv); }
        /// <summary>Unit values: 10 decimal places.</summary>
        internal static string U10(decimal? v) { return v?.ToString("0.0000000000", Inv); }

        internal static decimal Ler(string s) { return decimal.Parse(s, NumberStyles.Number, Inv); }
        internal static decimal? LerOpc(string s) { return string.IsNullOrEmpty(s) ? (decimal?)null : Ler(s); }
    }
}
