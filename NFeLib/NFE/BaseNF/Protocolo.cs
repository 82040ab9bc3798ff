/*
 * Maps the authorization protocol of an invoice, with the protocol data in infProt and its version
 * as an attribute.
 */
using System.Xml.Serialization;

namespace NFeLib.NFE.BaseNF.Protocolo
{
    /// <summary>Authorization protocol; kept whole (InfProtAut), hence with all the layout's fields.</summary>
    [XmlType(Namespace = Ns.NFe)]
    [XmlRoot(Namespace = Ns.NFe)]
    public class protNFe
    {
        [XmlAttribute]
        public string versao { get; set; }
        public infProt infProt { get; set; }
    }

    [XmlType(Namespace = Ns.NFe)]
    public class infProt
    {
        [XmlAttribute]
        public string Id { get; set; }
        public string tpAmb { get; set; }
        public string verAplic { get; set; }
        public string chNFe { get; set; }
        public string dhRecbto { get; set; }
        public string nProt { get; set; }
        public string digVal { get; set; }
        /// <summary>
        /// cStat is an int, so a non-numeric status in the response makes deserialization fail.
        /// </summary>
        public int cStat { get; set; }
        public string xMotivo { get; set; }
    }
}
