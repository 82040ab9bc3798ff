using System.Xml.Serialization;

namespace NFeLib.NFE.BaseNF.Informacoes.TranspVolumes
{
    /// <summary>Transport (group X): the NFC-e only states the freight mode.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class transp
    {
        public string modFrete { get; set; }
    }
}
