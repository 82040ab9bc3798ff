using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using NFeLib.NFE.BaseNF;
using NFeLib.NFE.BaseNF.Servicos.RecepcaoEvento;

namespace NFCe.Classes.NFE.Funcoes
{
    /// <summary>Serialization of the NFC-e documents and objects, and building of the events.</summary>
    public static class FuncoesNFe
    {
        /// <summary>
        /// Fiscal document (NFe, evento, inutNFe, protNFe...) as an XmlDocument, with the XML
        /// declaration as the first node, no spaces between the tags and only the default namespace of the
        /// fiscal portal (SEFAZ refuses prefixes). A null namespaces uses that default.
        /// </summary>
        public static XmlDocument Serializar(object objeto, XmlSerializerNamespaces namespaces = null)
        {
            if (namespaces == null)
            {
                namespaces = new XmlSerializerNamespaces();
                namespaces.Add(string.Empty, Ns.NFe);
            }
            return Escrever(objeto, namespaces);
        }

        /// <summary>Any serializable object (processes, lists of items) as an XmlDocument.</summary>
        public static XmlDocument SerializeXml(object objeto)
        {
            return Escrever(objeto, null);
        }

        public static T DeserializeXml<T>(this string xml)
        {
            using (var leitor = new StringReader(xml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(leitor);
        }

        /// <summary>
        /// Text of the node at the XPath path, in which the prefix n is the NF-e namespace (e.g.
        /// "n:NFe/n:infNFe/n:emit/n:CNPJ"); empty when the node is not there.
        /// </summary>
        public static string BuscaValorTagXmlNFe(XmlDocument xml, string caminho)
        {
            var ns = new XmlNamespaceManager(xml.NameTable);
            ns.AddNamespace("n", Ns.NFe);
            return xml.SelectSingleNode(caminho, ns)?.InnerText ?? string.Empty;
        }

        /// <summary>
        /// Unsigned event for the key: Id = "ID" + tpEvento + chave + nSeqEvento with 2
        /// digits, dhEvento now with the time zone, versao at the three levels. The detEvento comes out with only the
        /// description; the caller completes the fields of the type (protocol and justification in a cancellation).
        /// </summary>
        public static evento GerarEventoNFe(string versao, string tipoAmbiente, string seqEvento, string chaveNFe, string codOrgao,
            string cnpj, string descEvento, TipoEvento tipoEvento)
        {
            var tpEvento = ((int)tipoEvento).ToString();
            return new evento
            {
                versao = versao,
                infEvento = new infEvento
                {
                    Id = "ID" + tpEvento + chaveNFe + seqEvento.PadLeft(2, '0'),
                    cOrgao = codOrgao,
                    tpAmb = tipoAmbiente,
                    CNPJ = cnpj,
                    chNFe = chaveNFe,
                    dhEvento = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz"),
                    tpEvento = tpEvento,
                    nSeqEvento = seqEvento,
                    verEvento = versao,
                    detEvento = new detEvento { versao = versao, descEvento = descEvento }
                }
            };
        }

        private static XmlDocument Escrever(object objeto, XmlSerializerNamespaces namespaces)
        {
            using (var memoria = new MemoryStream())
            {
                using (var escritor = XmlWriter.Create(memoria, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                    new XmlSerializer(objeto.GetType()).Serialize(escritor, objeto, namespaces);
                memoria.Position = 0;
                var xml = new XmlDocument();
                xml.Load(memoria);
                return xml;
            }
        }
    }
}
