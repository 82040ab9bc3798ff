using System.Xml.Serialization;

namespace NFeLib.NFE.BaseNF.Informacoes.Observacoes
{
    /// <summary>Informações adicionais (grupo Z), na ordem do leiaute.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class infAdic
    {
        public string infAdFisco { get; set; }
        public string infCpl { get; set; }
    }
}
