using System.Xml.Serialization;
using NFeLib.NFE.BaseNF.Informacoes.Detalhes.Tributacao;

namespace NFeLib.NFE.BaseNF.Informacoes.Detalhes
{
    /// <summary>Item of the invoice (group H).</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class det
    {
        [XmlAttribute]
        public string nItem { get; set; }
        public prod prod { get; set; }
        public imposto imposto { get; set; }
    }

    /// <summary>
    /// Product (group I), in layout order. The values are decimals; the XML text comes out with a
    /// decimal point and the layout's decimal places, and vFrete/vSeg/vDesc/vOutro left at zero are left out.
    /// </summary>
    [XmlType(Namespace = Ns.NFe)]
    public class prod
    {
        public string cProd { get; set; }
        public string cEAN { get; set; }
        public string xProd { get; set; }
        public string NCM { get; set; }
        public string CEST { get; set; }
        [XmlIgnore] public string cBenef { get; set; }
        /// <summary>An empty cBenef (no tax benefit) does not go into the XML.</summary>
        [XmlElement("cBenef")] public string cBenefXml { get { return string.IsNullOrEmpty(cBenef) ? null : cBenef; } set { cBenef = value; } }
        public string CFOP { get; set; }
        public string uCom { get; set; }
        [XmlIgnore] public decimal qCom { get; set; }
        [XmlElement("qCom")] public string qComXml { get { return Dec.Q4(qCom); } set { qCom = Dec.Ler(value); } }
        [XmlIgnore] public decimal vUnCom { get; set; }
        [XmlElement("vUnCom")] public string vUnComXml { get { return Dec.U10(vUnCom); } set { vUnCom = Dec.Ler(value); } }
        [XmlIgnore] public decimal vProd { get; set; }
        [XmlElement("vProd")] public string vProdXml { get { return Dec.V2(vProd); } set { vProd = Dec.Ler(value); } }
        public string cEANTrib { get; set; }
        public string uTrib { get; set; }
        [XmlIgnore] public decimal qTrib { get; set; }
        [XmlElement("qTrib")] public string qTribXml { get { return Dec.Q4(qTrib); } set { qTrib = Dec.Ler(value); } }
        [XmlIgnore] public decimal vUnTrib { get; set; }
        [XmlElement("vUnTrib")] public string vUnTribXml { get { return Dec.U10(vUnTrib); } set { vUnTrib = Dec.Ler(value); } }
        [XmlIgnore] public decimal vFrete { get; set; }
        [XmlElement("vFrete")] public string vFreteXml { get { return Dec.V2Opc(vFrete); } set { vFrete = Dec.Ler(value); } }
        [XmlIgnore] public decimal vSeg { get; set; }
        [XmlElement("vSeg")] public string vSegXml { get { return Dec.V2Opc(vSeg); } set { vSeg = Dec.Ler(value); } }
        [XmlIgnore] public decimal vDesc { get; set; }
        [XmlElement("vDesc")] public string vDescXml { get { return Dec.V2Opc(vDesc); } set { vDesc = Dec.Ler(value); } }
        [XmlIgnore] public decimal vOutro { get; set; }
        [XmlElement("vOutro")] public string vOutroXml { get { return Dec.V2Opc(vOutro); } set { vOutro = Dec.Ler(value); } }
        public string indTot { get; set; }
        public med med { get; set; }
    }

    /// <summary>Medicines group; the callers only set it to null.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class med
    {
    }
}
