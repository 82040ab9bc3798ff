/*
 * Models the information block of an invoice. versao and Id become attributes, and the child
 * groups are written as elements in declaration order, with one det element per list entry.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using NFeLib.NFE.BaseNF.Informacoes.Destinatario;
using NFeLib.NFE.BaseNF.Informacoes.Detalhes;
using NFeLib.NFE.BaseNF.Informacoes.Emitente;
using NFeLib.NFE.BaseNF.Informacoes.Identificacao;
using NFeLib.NFE.BaseNF.Informacoes.Observacoes;
using NFeLib.NFE.BaseNF.Informacoes.PagCobranca;
using NFeLib.NFE.BaseNF.Informacoes.Totais;
using NFeLib.NFE.BaseNF.Informacoes.TranspVolumes;

namespace NFeLib.NFE.BaseNF.Informacoes
{
    /// <summary>Information of the NF-e, in layout order. The det list is created from the start.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class infNFe
    {
        /// <summary>
        /// The list is created up front so callers can add items directly, and so deserializing
        /// adds to it instead of leaving it null. An invoice with no items keeps an empty list and
        /// writes no det element.
        /// </summary>
        public infNFe()
        {
            det = new List<det>();
        }

        [XmlAttribute]
        public string versao { get; set; }
        [XmlAttribute]
        public string Id { get; set; }

        public ide ide { get; set; }
        public emit emit { get; set; }
        public dest dest { get; set; }
        /// <summary>
        /// XmlElement on the list writes each item as a sibling det element, with no wrapper around
        /// them.
        /// </summary>
        [XmlElement("det")]
        public List<det> det { get; set; }
        public total total { get; set; }
        public transp transp { get; set; }
        public pag pag { get; set; }
        public infAdic infAdic { get; set; }
        public infRespTec infRespTec { get; set; }
    }

    /// <summary>Technical contact responsible for the issuing system.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class infRespTec
    {
        public string CNPJ { get; set; }
        public string xContato { get; set; }
        public string email { get; set; }
        public string fone { get; set; }
    }
}
