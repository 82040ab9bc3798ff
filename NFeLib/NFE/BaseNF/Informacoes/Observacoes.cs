using System.Xml.Serialization;

namespace NFeLib.NFE.BaseNF.Informacoes.Observacoes
{
    /// <summary>Additional information (group Z), in layout order.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class infAdic
    {
        public string infAdFisco { get; set; }
        public string infCpl { get; set; }
    }
}
