/*
 * Holds the recipient group of the NF-e for XmlSerializer, which writes the properties in the
 * order they are declared. A null property is left out of the XML.
 */
using System.Xml.Serialization;

namespace NFeLib.NFE.BaseNF.Informacoes.Destinatario
{
    /// <summary>Recipient (group E), in layout order: CNPJ or CPF, name, address, indIEDest, IE, email.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class dest
    {
        /// <summary>
        /// CNPJ and CPF are alternatives; leave the unused one null so it does not appear in the
        /// XML.
        /// </summary>
        public string CNPJ { get; set; }
        public string CPF { get; set; }
        public string xNome { get; set; }
        public enderDest enderDest { get; set; }
        public string indIEDest { get; set; }
        public string IE { get; set; }
        public string email { get; set; }
    }

    /// <summary>
    /// The address is all text in declaration order, and null fields such as xCpl or fone are
    /// omitted.
    /// </summary>
    [XmlType(Namespace = Ns.NFe)]
    public class enderDest
    {
        public string xLgr { get; set; }
        public string nro { get; set; }
        public string xCpl { get; set; }
        public string xBairro { get; set; }
        public string cMun { get; set; }
        public string xMun { get; set; }
        public string UF { get; set; }
        public string CEP { get; set; }
        public string cPais { get; set; }
        public string xPais { get; set; }
        public string fone { get; set; }
    }
}
