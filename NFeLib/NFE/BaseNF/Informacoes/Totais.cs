/*
 * Holds the totals group. ICMSTot keeps each amount as a decimal property under XmlIgnore next to
 * a string twin under XmlElement with the layout's tag name. Code works with the decimals, while
 * XmlSerializer writes and reads the text that Dec.V2 produces and Dec.Ler parses. The pairs are
 * declared in the element order of the layout, so moving or adding a pair changes where its tag is
 * written.
 */
using System.Xml.Serialization;

namespace NFeLib.NFE.BaseNF.Informacoes.Totais
{
    /// <summary>
    /// total only wraps ICMSTot; a null ICMSTot is left out, leaving an empty total element.
    /// </summary>
    [XmlType(Namespace = Ns.NFe)]
    public class total
    {
        public ICMSTot ICMSTot { get; set; }
    }

    /// <summary>ICMS totals (group W02), in layout order, with 2 decimal places.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class ICMSTot
    {
        /// <summary>
        /// XmlSerializer needs both a getter and a setter on each twin. The setter writes the
        /// parsed value back into the decimal, which is how deserializing fills the amounts.
        /// </summary>
        [XmlIgnore] public decimal vBC { get; set; }
        [XmlElement("vBC")] public string vBCXml { get { return Dec.V2(vBC); } set { vBC = Dec.Ler(value); } }
        [XmlIgnore] public decimal vICMS { get; set; }
        [XmlElement("vICMS")] public string vICMSXml { get { return Dec.V2(vICMS); } set { vICMS = Dec.Ler(value); } }
        /// <summary>
        /// vICMSDeson is the only nullable amount here and reads through LerOpc. An absent tag
        /// never calls a setter, so vICMSDeson stays null while the non-nullable amounts stay 0.
        /// </summary>
        [XmlIgnore] public decimal? vICMSDeson { get; set; }
        [XmlElement("vICMSDeson")] public string vICMSDesonXml { get { return Dec.V2(vICMSDeson); } set { vICMSDeson = Dec.LerOpc(value); } }
        [XmlIgnore] public decimal vFCP { get; set; }
        [XmlElement("vFCP")] public string vFCPXml { get { return Dec.V2(vFCP); } set { vFCP = Dec.Ler(value); } }
        [XmlIgnore] public decimal vBCST { get; set; }
        [XmlElement("vBCST")] public string vBCSTXml { get { return Dec.V2(vBCST); } set { vBCST = Dec.Ler(value); } }
        [XmlIgnore] public decimal vST { get; set; }
        [XmlElement("vST")] public string vSTXml { get { return Dec.V2(vST); } set { vST = Dec.Ler(value); } }
        [XmlIgnore] public decimal vFCPST { get; set; }
        [XmlElement("vFCPST")] public string vFCPSTXml { get { return Dec.V2(vFCPST); } set { vFCPST = Dec.Ler(value); } }
        [XmlIgnore] public decimal vFCPSTRet { get; set; }
        [XmlElement("vFCPSTRet")] public string vFCPSTRetXml { get { return Dec.V2(vFCPSTRet); } set { vFCPSTRet = Dec.Ler(value); } }
        [XmlIgnore] public decimal vProd { get; set; }
        [XmlElement("vProd")] public string vProdXml { get { return Dec.V2(vProd); } set { vProd = Dec.Ler(value); } }
        [XmlIgnore] public decimal vFrete { get; set; }
        [XmlElement("vFrete")] public string vFreteXml { get { return Dec.V2(vFrete); } set { vFrete = Dec.Ler(value); } }
        [XmlIgnore] public decimal vSeg { get; set; }
        [XmlElement("vSeg")] public string vSegXml { get { return Dec.V2(vSeg); } set { vSeg = Dec.Ler(value); } }
        [XmlIgnore] public decimal vDesc { get; set; }
        [XmlElement("vDesc")] public string vDescXml { get { return Dec.V2(vDesc); } set { vDesc = Dec.Ler(value); } }
        [XmlIgnore] public decimal vII { get; set; }
        [XmlElement("vII")] public string vIIXml { get { return Dec.V2(vII); } set { vII = Dec.Ler(value); } }
        [XmlIgnore] public decimal vIPI { get; set; }
        [XmlElement("vIPI")] public string vIPIXml { get { return Dec.V2(vIPI); } set { vIPI = Dec.Ler(value); } }
        [XmlIgnore] public decimal vIPIDevol { get; set; }
        [XmlElement("vIPIDevol")] public string vIPIDevolXml { get { return Dec.V2(vIPIDevol); } set { vIPIDevol = Dec.Ler(value); } }
        [XmlIgnore] public decimal vPIS { get; set; }
        [XmlElement("vPIS")] public string vPISXml { get { return Dec.V2(vPIS); } set { vPIS = Dec.Ler(value); } }
        [XmlIgnore] public decimal vCOFINS { get; set; }
        [XmlElement("vCOFINS")] public string vCOFINSXml { get { return Dec.V2(vCOFINS); } set { vCOFINS = Dec.Ler(value); } }
        [XmlIgnore] public decimal vOutro { get; set; }
        [XmlElement("vOutro")] public string vOutroXml { get { return Dec.V2(vOutro); } set { vOutro = Dec.Ler(value); } }
        /// <summary>
        /// Nothing here sums the totals; vNF and the others hold whatever the caller assigns,
        /// unchecked against each other.
        /// </summary>
        [XmlIgnore] public decimal vNF { get; set; }
        [XmlElement("vNF")] public string vNFXml { get { return Dec.V2(vNF); } set { vNF = Dec.Ler(value); } }
        /// <summary>
        /// vTotTrib is declared last, after vNF, so its tag closes the group.
        /// </summary>
        [XmlIgnore] public decimal vTotTrib { get; set; }
        [XmlElement("vTotTrib")] public string vTotTribXml { get { return Dec.V2(vTotTrib); } set { vTotTrib = Dec.Ler(value); } }
    }
}
