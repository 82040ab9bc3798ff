/*
 * Models sending an invoice event and reading the reply. evento wraps infEvento, whose detEvento
 * carries the cancellation data, and retEnvEvento holds the batch status plus one retEvento per
 * processed event. Every code field is a string except the cStat statuses, which are parsed as
 * int. TipoEvento gives the numeric code that the caller turns into the tpEvento string.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NFeLib.NFE.BaseNF.Servicos.RecepcaoEvento
{
    /// <summary>NF-e event (cancellation is the only one the PDV sends).</summary>
    [XmlType(Namespace = Ns.NFe)]
    [XmlRoot(Namespace = Ns.NFe)]
    public class evento
    {
        [XmlAttribute]
        public string versao { get; set; }
        public infEvento infEvento { get; set; }
    }

    [XmlType(Namespace = Ns.NFe)]
    public class infEvento
    {
        [XmlAttribute]
        public string Id { get; set; }
        public string cOrgao { get; set; }
        public string tpAmb { get; set; }
        public string CNPJ { get; set; }
        public string chNFe { get; set; }
        public string dhEvento { get; set; }
        public string tpEvento { get; set; }
        public string nSeqEvento { get; set; }
        public string verEvento { get; set; }
        /// <summary>
        /// detEvento has its own versao attribute, separate from the one on the outer evento.
        /// </summary>
        public detEvento detEvento { get; set; }
    }

    /// <summary>Detail of the cancellation event: protocol of the authorization and justification.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class detEvento
    {
        [XmlAttribute]
        public string versao { get; set; }
        public string descEvento { get; set; }
        public string nProt { get; set; }
        public string xJust { get; set; }
    }

    /// <summary>Event types; the value is the tpEvento code.</summary>
    public enum TipoEvento
    {
        /// <summary>
        /// Casting yields the number, so ((int)TipoEvento.NFeRecepcaoEventoCancelamento).ToString()
        /// gives "110111" for infEvento.tpEvento.
        /// </summary>
        NFeRecepcaoEventoCancelamento = 110111
    }

    /// <summary>Response to sending the event; kept whole (InfProtCanc), hence with all the layout's fields.</summary>
    [XmlType(Namespace = Ns.NFe)]
    [XmlRoot(Namespace = Ns.NFe)]
    public class retEnvEvento
    {
        /// <summary>
        /// The list is created here so that a reply with no retEvento element leaves an empty list
        /// instead of null; items read from the XML are added to it.
        /// </summary>
        public retEnvEvento()
        {
            retEvento = new List<retEvento>();
        }

        [XmlAttribute]
        public string versao { get; set; }
        public string idLote { get; set; }
        public string tpAmb { get; set; }
        public string verAplic { get; set; }
        public string cOrgao { get; set; }
        public int cStat { get; set; }
        public string xMotivo { get; set; }
        /// <summary>
        /// Each event result is read as a direct retEvento child, with no wrapper element.
        /// </summary>
        [XmlElement("retEvento")]
        public List<retEvento> retEvento { get; set; }
    }

    [XmlType(Namespace = Ns.NFe)]
    public class retEvento
    {
        [XmlAttribute]
        public string versao { get; set; }
        /// <summary>
        /// The property name makes this element infEvento, even though its class is infEventoRet,
        /// which keeps it apart from the request's infEvento.
        /// </summary>
        public infEventoRet infEvento { get; set; }
    }

    [XmlType(Namespace = Ns.NFe)]
    public class infEventoRet
    {
        [XmlAttribute]
        public string Id { get; set; }
        public string tpAmb { get; set; }
        public string verAplic { get; set; }
        public string cOrgao { get; set; }
        public int cStat { get; set; }
        public string xMotivo { get; set; }
        public string chNFe { get; set; }
        public string tpEvento { get; set; }
        public string xEvento { get; set; }
        public string nSeqEvento { get; set; }
        public string dhRegEvento { get; set; }
        public string nProt { get; set; }
    }
}
