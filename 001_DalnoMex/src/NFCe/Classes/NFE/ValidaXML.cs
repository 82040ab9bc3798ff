using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;

namespace NFCe.Classes.NFE
{
    /// <summary>Validation of the NFC-e XML against the published schemas (the program's SchemasNFe folder).</summary>
    public class ValidaXML
    {
        /// <summary>Checks that the schema file exists; if not, says which one is missing.</summary>
        public static bool ValidarPathSchema(string caminhoSchema, out string msg)
        {
            msg = string.Empty;
            if (!string.IsNullOrEmpty(caminhoSchema) && File.Exists(caminhoSchema))
                return true;
            msg = "Arquivo de schema não encontrado: " + caminhoSchema;
            return false;
        }

        /// <summary>
        /// Validates the document against the schema (and those it includes, through the file's folder). The errors
        /// go in msg, one per line; empty when the XML is valid.
        /// </summary>
        public static bool ValidarShema(XmlDocument xml, string caminhoSchema, out string msg)
        {
            var erros = new StringBuilder();
            if (xml == null)
            {
                msg = "XML não assinado.";
                return false;
            }
            var schemas = new XmlSchemaSet();
            schemas.Add(null, caminhoSchema);
            var documento = new XmlDocument { Schemas = schemas };
            documento.LoadXml(xml.OuterXml);
            documento.Validate((origem, e) => erros.AppendLine(e.Message));
            msg = erros.ToString();
            return msg.Length == 0;
        }
    }
}
