using System.IO;
using System.Xml.Serialization;

namespace DalnoMex
{
    /// <summary>
    /// The site file of the store (SitePBM.xml) that the updater leaves on the machine: the encrypted
    /// connection string, the store, and the address of the products web service.
    /// </summary>
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Atualizador
    {
        [XmlAttribute]
        public string Conexao { get; set; }

        [XmlAttribute]
        public int CodEmpresa { get; set; }

        [XmlAttribute]
        public string sqlProdutos { get; set; }

        public static Atualizador LoadFromFile(string arquivo)
        {
            using (var leitor = File.OpenRead(arquivo))
                return (Atualizador)new XmlSerializer(typeof(Atualizador)).Deserialize(leitor);
        }
    }
}
