using System.IO;
using System.Xml.Serialization;

namespace PBM.Serializadas
{
    /// <summary>
    /// A payment option the PBM authoriser offers for a pre-sale, kept serialized as XML in the pre-sale's
    /// Aux field (one per ';'-separated piece).
    /// </summary>
    public class tFormaPagto
    {
        public int CODIGO { get; set; }

        public string DESCRICAO { get; set; }

        public static tFormaPagto Deserialize(string xml)
        {
            using (var leitor = new StringReader(xml))
                return (tFormaPagto)new XmlSerializer(typeof(tFormaPagto)).Deserialize(leitor);
        }

        public override string ToString()
        {
            return DESCRICAO;
        }
    }
}
