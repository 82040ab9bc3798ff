/*
 * Holds the issuer group of the NF-e for XmlSerializer, all values as text written in declaration
 * order, with null properties omitted.
 */
using System.Xml.Serialization;

namespace NFeLib.NFE.BaseNF.Informacoes.Emitente
{
    /// <summary>Issuer (group C), in layout order.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class emit
    {
        public string CNPJ { get; set; }
        public string xNome { get; set; }
        public string xFant { get; set; }
        public enderEmit enderEmit { get; set; }
        public string IE { get; set; }
        /// <summary>
        /// CRT carries the tax regime code as text and is written after IE.
        /// </summary>
        public string CRT { get; set; }
    }

    /// <summary>
    /// Has the same fields as enderDest but is declared as a separate type for the issuer address.
    /// </summary>
    [XmlType(Namespace = Ns.NFe)]
    public class enderEmit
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
