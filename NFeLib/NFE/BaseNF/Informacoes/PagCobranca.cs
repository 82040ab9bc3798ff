/*
 * Holds the payment group. Each amount is kept as a decimal under XmlIgnore and serialized through
 * a string twin that Dec.V2 formats and Dec.Ler or Dec.LerOpc parses back.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NFeLib.NFE.BaseNF.Informacoes.PagCobranca
{
    /// <summary>Payment (group YA): the payment methods and the change.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class pag
    {
        /// <summary>
        /// XmlElement on the list writes one detPag element per payment method, without a wrapper.
        /// </summary>
        [XmlElement("detPag")]
        public List<detPag> detPag { get; set; }
        /// <summary>
        /// vTroco is nullable and reads through LerOpc, so a payment group can carry no change
        /// value.
        /// </summary>
        [XmlIgnore] public decimal? vTroco { get; set; }
        [XmlElement("vTroco")] public string vTrocoXml { get { return Dec.V2(vTroco); } set { vTroco = Dec.LerOpc(value); } }
    }

    [XmlType(Namespace = Ns.NFe)]
    public class detPag
    {
        public string tPag { get; set; }
        [XmlIgnore] public decimal vPag { get; set; }
        [XmlElement("vPag")] public string vPagXml { get { return Dec.V2(vPag); } set { vPag = Dec.Ler(value); } }
        public card card { get; set; }
    }

    /// <summary>Card: integration, CNPJ of the card acquirer, brand and authorization.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class card
    {
        public string tpIntegra { get; set; }
        public string CNPJ { get; set; }
        public string tBand { get; set; }
        public string cAut { get; set; }
    }
}
