using System.Xml.Serialization;
using NFeLib.NFE.BaseNF.Protocolo;

namespace NFeLib.NFE.BaseNF.Servicos.ConsSitNFe
{
    /// <summary>Response to the query (NFeConsultaProtocolo4); protNFe comes when SEFAZ has the invoice.</summary>
    [XmlType(Namespace = Ns.NFe)]
    [XmlRoot(Namespace = Ns.NFe)]
    public class retConsSitNFe
    {
        public int cStat { get; set; }
        public string xMotivo { get; set; }
        public string chNFe { get; set; }
        public protNFe protNFe { get; set; }
    }
}
