/*
 * Holds the identification group of the NF-e for XmlSerializer. Every value is a preformatted
 * string, so dates, codes and numbers must already be in the layout's text form when they are set.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NFeLib.NFE.BaseNF.Informacoes.Identificacao
{
    /// <summary>Identification of the NF-e (group B), in layout order.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class ide
    {
        public string cUF { get; set; }
        public string cNF { get; set; }
        public string natOp { get; set; }
        public string mod { get; set; }
        public string serie { get; set; }
        public string nNF { get; set; }
        public string dhEmi { get; set; }
        public string dhSaiEnt { get; set; }
        public string tpNF { get; set; }
        public string idDest { get; set; }
        public string cMunFG { get; set; }
        public string tpImp { get; set; }
        public string tpEmis { get; set; }
        public string cDV { get; set; }
        public string tpAmb { get; set; }
        public string finNFe { get; set; }
        public string indFinal { get; set; }
        public string indPres { get; set; }
        public string procEmi { get; set; }
        public string verProc { get; set; }
        /// <summary>
        /// dhCont and xJust belong to contingency issue; when left null, they are omitted from the
        /// XML.
        /// </summary>
        public string dhCont { get; set; }
        public string xJust { get; set; }
        /// <summary>
        /// XmlElement on a list writes one NFref element per entry with no wrapper, so both a null
        /// list and an empty list write nothing.
        /// </summary>
        [XmlElement("NFref")]
        public List<NFref> NFref { get; set; }
    }

    /// <summary>Referenced document; the NFC-e references none (the callers only set it to null).</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class NFref
    {
    }

    /// <summary>tpAmb: 1 production, 2 homologation.</summary>
    public enum TipoAmbiente
    {
        /// <summary>
        /// tpAmb is a string, so (int)TipoAmbiente.Homologacao gives 2, which must still be turned
        /// into the text "2" before it is assigned.
        /// </summary>
        Producao = 1,
        Homologacao = 2
    }
}
