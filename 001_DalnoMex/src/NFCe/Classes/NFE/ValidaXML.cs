using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;

namespace NFCe.Classes.NFE
{
    /// <summary>Validação dos XML da NFC-e contra os schemas publicados (pasta SchemasNFe do programa).</summary>
    public class ValidaXML
    {
        /// <summary>Confere que o arquivo de schema existe; se não, diz qual falta.</summary>
        public static bool ValidarPathSchema(string caminhoSchema, out string msg)
        {
            msg = string.Empty;
            if (!string.IsNullOrEmpty(caminhoSchema) && File.Exists(caminhoSchema))
                return true;
            msg = "Arquivo de schema não encontrado: " + caminhoSchema;
            return false;
        }

        /// <summary>
        /// Valida o documento contra o schema (e os que ele inclui, pela pasta do arquivo). Os erros
        /// vão em msg, um por linha; vazio quando o XML é válido.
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
