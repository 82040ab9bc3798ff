/*
 * Maps the request to void a range of invoice numbers and the response to it. All of the request's
 * fields are strings and are written exactly as the caller sets them.
 */
using System.Xml.Serialization;

namespace NFeLib.NFE.BaseNF.Servicos.Inutilizacao
{
    /// <summary>Request to void a range of numbers.</summary>
    [XmlType(Namespace = Ns.NFe)]
    [XmlRoot(Namespace = Ns.NFe)]
    public class inutNFe
    {
        [XmlAttribute]
        public string versao { get; set; }
        /// <summary>
        /// The element name comes from the property, so the request still writes infInut even
        /// though its class is infInutEnv, which keeps it apart from the response's infInut class.
        /// </summary>
        public infInutEnv infInut { get; set; }
    }

    [XmlType(Namespace = Ns.NFe)]
    public class infInutEnv
    {
        [XmlAttribute]
        public string Id { get; set; }
        public string tpAmb { get; set; }
        public string xServ { get; set; }
        public string cUF { get; set; }
        public string ano { get; set; }
        public string CNPJ { get; set; }
        public string mod { get; set; }
        public string serie { get; set; }
        public string nNFIni { get; set; }
        public string nNFFin { get; set; }
        public string xJust { get; set; }
    }

    /// <summary>Response to the voiding (the whole XML is kept in NFeInutilizacao.XmlRetornoSefaz).</summary>
    [XmlType(Namespace = Ns.NFe)]
    [XmlRoot(Namespace = Ns.NFe)]
    public class retInutNFe
    {
        public infInut infInut { get; set; }
    }

    [XmlType(Namespace = Ns.NFe)]
    public class infInut
    {
        /// <summary>
        /// cStat is parsed as an int, so a non-numeric value makes deserialization of the response
        /// fail.
        /// </summary>
        public int cStat { get; set; }
        public string xMotivo { get; set; }
        public string dhRecbto { get; set; }
        public string nProt { get; set; }
    }
}
