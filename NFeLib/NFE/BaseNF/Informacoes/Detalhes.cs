using System.Xml.Serialization;
using NFeLib.NFE.BaseNF.Informacoes.Detalhes.Tributacao;

namespace NFeLib.NFE.BaseNF.Informacoes.Detalhes
{
    /// <summary>Item da nota (grupo H).</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class det
    {
        [XmlAttribute]
        public string nItem { get; set; }
        public prod prod { get; set; }
        public imposto imposto { get; set; }
    }

    /// <summary>
    /// Produto (grupo I), na ordem do leiaute. Os valores são decimais; o texto do XML sai com
    /// ponto e as casas do leiaute, e vFrete/vSeg/vDesc/vOutro zerados ficam de fora.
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
        /// <summary>cBenef vazio (sem benefício) não vai ao XML.</summary>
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

    /// <summary>Grupo de medicamentos; os chamadores só o anulam.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class med
    {
    }
}
