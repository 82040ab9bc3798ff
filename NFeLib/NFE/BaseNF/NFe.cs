using System.Globalization;
using System.Xml.Serialization;
using NFeLib.NFE.BaseNF.AssinaturaDig;
using NFeLib.NFE.BaseNF.Informacoes;
using NFeLib.NFE.BaseNF.Protocolo;

namespace NFeLib.NFE.BaseNF
{
    /// <summary>
    /// Documento NF-e/NFC-e (layout 4.00). infNFe já nasce criado porque os chamadores preenchem
    /// seus campos direto (new NFe { infNFe = { versao = ... } }).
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

    /// <summary>NF-e com o seu protocolo de autorização.</summary>
    [XmlType(Namespace = Ns.NFe)]
    [XmlRoot(Namespace = Ns.NFe)]
    public class nfeProc
    {
        public NFe NFe { get; set; }
        public protNFe protNFe { get; set; }
    }

    /// <summary>Namespaces XML do leiaute.</summary>
    public static class Ns
    {
        public const string NFe = "http://www.portalfiscal.inf.br/nfe";
        public const string DSig = "http://www.w3.org/2000/09/xmldsig#";
    }

    /// <summary>
    /// Formata os valores como o leiaute pede: ponto decimal e casas fixas; um valor nulo (ou
    /// zero nos campos opcionais) devolve null, e o XmlSerializer deixa o grupo de fora.
    /// </summary>
    internal static class Dec
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>Valores em reais: 2 casas.</summary>
        internal static string V2(decimal? v) { return v?.ToString("0.00", Inv); }
        /// <summary>Valor opcional que o leiaute não aceita zerado.</summary>
        internal static string V2Opc(decimal v) { return v > 0 ? V2(v) : null; }
        /// <summary>Percentuais: 2 a 4 casas.</summary>
        internal static string P4(decimal? v) { return v?.ToString("0.00##", Inv); }
        /// <summary>Quantidades: 4 casas.</summary>
        internal static string Q4(decimal? v) { return v?.ToString("0.0000", Inv); }
        /// <summary>Valores unitários: 10 casas.</summary>
        internal static string U10(decimal? v) { return v?.ToString("0.0000000000", Inv); }

        internal static decimal Ler(string s) { return decimal.Parse(s, NumberStyles.Number, Inv); }
        internal static decimal? LerOpc(string s) { return string.IsNullOrEmpty(s) ? (decimal?)null : Ler(s); }
    }
}
