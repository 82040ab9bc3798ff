using System.Xml.Serialization;
using NFeLib.NFE.BaseNF.Protocolo;

namespace NFeLib.NFE.BaseNF.Servicos.Autorizacao
{
    /// <summary>Response to sending a batch synchronously (NFeAutorizacao4), with the invoice's protocol.</summary>
    [XmlType(Namespace = Ns.NFe)]
    [XmlRoot(Namespace = Ns.NFe)]
    public class retEnviNFe
    {
        public int cStat { get; set; }
        public string xMotivo { get; set; }
        public protNFe protNFe { get; set; }
    }
}
