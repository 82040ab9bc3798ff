using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using NFeLib.NFE.BaseNF;
using NFeLib.NFE.BaseNF.Servicos.RecepcaoEvento;

namespace NFCe.Classes.NFE.Funcoes
{
    /// <summary>Serialização dos documentos e objetos da NFC-e e montagem dos eventos.</summary>
    public static class FuncoesNFe
    {
        /// <summary>
        /// Documento fiscal (NFe, evento, inutNFe, protNFe...) como XmlDocument, com a declaração
        /// XML como primeiro nó, sem espaços entre as tags e só com o namespace padrão do portal
        /// fiscal (a SEFAZ recusa prefixos). namespaces null usa esse padrão.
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

        /// <summary>Qualquer objeto serializável (processos, listas de itens) como XmlDocument.</summary>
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
        /// Texto do nó no caminho XPath, em que o prefixo n é o namespace da NF-e (ex.:
        /// "n:NFe/n:infNFe/n:emit/n:CNPJ"); vazio quando não há o nó.
        /// </summary>
        public static string BuscaValorTagXmlNFe(XmlDocument xml, string caminho)
        {
            var ns = new XmlNamespaceManager(xml.NameTable);
            ns.AddNamespace("n", Ns.NFe);
            return xml.SelectSingleNode(caminho, ns)?.InnerText ?? string.Empty;
        }

        /// <summary>
        /// Evento sem assinatura para a chave: Id = "ID" + tpEvento + chave + nSeqEvento com 2
        /// dígitos, dhEvento agora com o fuso, versao nos três níveis. O detEvento sai só com a
        /// descrição; o chamador completa os campos do tipo (protocolo e justificativa no cancelamento).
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
