using System.Xml.Serialization;

namespace NFeLib.NFE.BaseNF.Informacoes.TranspVolumes
{
    /// <summary>Transporte (grupo X): a NFC-e só informa a modalidade do frete.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class transp
    {
        public string modFrete { get; set; }
    }
}
