using System.Xml.Serialization;
using NFeLib.NFE.BaseNF.Protocolo;

namespace NFeLib.NFE.BaseNF.Servicos.Autorizacao
{
    /// <summary>Retorno do envio síncrono de um lote (NFeAutorizacao4), com o protocolo da nota.</summary>
    [XmlType(Namespace = Ns.NFe)]
    [XmlRoot(Namespace = Ns.NFe)]
    public class retEnviNFe
    {
        public int cStat { get; set; }
        public string xMotivo { get; set; }
        public protNFe protNFe { get; set; }
    }
}
