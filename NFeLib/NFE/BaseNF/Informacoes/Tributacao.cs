/*
 * Models an invoice item's tax group as classes that XmlSerializer maps element by element.
 * imposto holds one ICMS, IPI, PIS and COFINS group. Each of those groups holds one property per
 * variant, and only the non-null variants reach the XML. Every amount or rate is kept twice: a
 * decimal property marked XmlIgnore that callers use, and a string twin carrying the element name
 * that the serializer reads and writes through Dec. Required values are plain decimal and are read
 * with Dec.Ler; optional ones are decimal? and are read with Dec.LerOpc. Elements are written in
 * declaration order, so each class lists its fields in layout order.
 */
using System.Xml.Serialization;

namespace NFeLib.NFE.BaseNF.Informacoes.Detalhes.Tributacao
{
    /// <summary>
    /// Taxes of the item (group M), in layout order. ICMS is created from the start because the callers
    /// assign the group directly (impst.ICMS.ICMS00 = ...); IPI only exists when assigned.
    /// </summary>
    [XmlType(Namespace = Ns.NFe)]
    public class imposto
    {
        /// <summary>
        /// Only ICMS is created here. IPI, PIS and COFINS stay null until assigned, and a null
        /// group is left out of the XML. Because ICMS is never null after construction, an item
        /// whose caller sets no ICMS variant still writes an empty ICMS element.
        /// </summary>
        public imposto()
        {
            ICMS = new ICMS();
        }

        /// <summary>
        /// Callers set this decimal. The serializer never reads it directly and goes through
        /// vTotTribXml instead, whose getter builds the text from it and whose setter parses the
        /// text back into it.
        /// </summary>
        [XmlIgnore] public decimal vTotTrib { get; set; }
        /// <summary>
        /// Because vTotTrib is a non-nullable decimal, Dec.V2 always receives a value here, which
        /// is zero when the caller never set it.
        /// </summary>
        [XmlElement("vTotTrib")] public string vTotTribXml { get { return Dec.V2(vTotTrib); } set { vTotTrib = Dec.Ler(value); } }
        /// <summary>
        /// Declared before IPI, PIS and COFINS, so ICMS is written first; moving any of these four
        /// properties changes the element order of the output.
        /// </summary>
        public ICMS ICMS { get; set; }
        public IPI IPI { get; set; }
        public PIS PIS { get; set; }
        public COFINS COFINS { get; set; }
    }

    /// <summary>ICMS group: only one of the groups is filled in, and only that one goes into the XML.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class ICMS
    {
        /// <summary>
        /// Each variant is named after its CST or CSOSN and is written only when non-null, so the
        /// caller chooses the variant by setting exactly one property and leaving the others null.
        /// </summary>
        public ICMS00 ICMS00 { get; set; }
        public ICMS10 ICMS10 { get; set; }
        public ICMS20 ICMS20 { get; set; }
        public ICMS40 ICMS40 { get; set; }
        public ICMS60 ICMS60 { get; set; }
        public ICMS70 ICMS70 { get; set; }
        /// <summary>
        /// From here on the variants carry a CSOSN in place of a CST and serve Simples Nacional
        /// issuers.
        /// </summary>
        public ICMSSN101 ICMSSN101 { get; set; }
        public ICMSSN102 ICMSSN102 { get; set; }
        public ICMSSN500 ICMSSN500 { get; set; }
        public ICMSSN900 ICMSSN900 { get; set; }
    }

    [XmlType(Namespace = Ns.NFe)]
    public class PIS
    {
        /// <summary>
        /// Like COFINS below, PIS offers a variant taxed by rate and a variant not taxed. As with
        /// ICMS, only the non-null variant is written.
        /// </summary>
        public PISAliq PISAliq { get; set; }
        public PISNT PISNT { get; set; }
    }

    [XmlType(Namespace = Ns.NFe)]
    public class COFINS
    {
        public COFINSAliq COFINSAliq { get; set; }
        public COFINSNT COFINSNT { get; set; }
    }

    [XmlType(Namespace = Ns.NFe)]
    public class IPI
    {
        /// <summary>
        /// cEnq is written ahead of IPITrib. The whole IPI group appears only when imposto.IPI has
        /// been assigned.
        /// </summary>
        public string cEnq { get; set; }
        public IPITrib IPITrib { get; set; }
    }

    /// <summary>Fully taxed.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class ICMS00
    {
        /// <summary>
        /// orig and CST are plain strings written exactly as given, so the format of their codes is
        /// up to the caller.
        /// </summary>
        public string orig { get; set; }
        public string CST { get; set; }
        public string modBC { get; set; }
        /// <summary>
        /// Base, rate and ICMS amount are required, so they are non-nullable and read with Dec.Ler.
        /// Here and throughout, rates go through Dec.P4 and money amounts through Dec.V2.
        /// </summary>
        [XmlIgnore] public decimal vBC { get; set; }
        [XmlElement("vBC")] public string vBCXml { get { return Dec.V2(vBC); } set { vBC = Dec.Ler(value); } }
        [XmlIgnore] public decimal pICMS { get; set; }
        [XmlElement("pICMS")] public string pICMSXml { get { return Dec.P4(pICMS); } set { pICMS = Dec.Ler(value); } }
        [XmlIgnore] public decimal vICMS { get; set; }
        [XmlElement("vICMS")] public string vICMSXml { get { return Dec.V2(vICMS); } set { vICMS = Dec.Ler(value); } }
        /// <summary>
        /// The FCP pair is optional. When it is left null, the getters pass null to Dec.P4 and
        /// Dec.V2, and the element is left out only if those return null, since the serializer
        /// skips a null string.
        /// </summary>
        [XmlIgnore] public decimal? pFCP { get; set; }
        [XmlElement("pFCP")] public string pFCPXml { get { return Dec.P4(pFCP); } set { pFCP = Dec.LerOpc(value); } }
        [XmlIgnore] public decimal? vFCP { get; set; }
        [XmlElement("vFCP")] public string vFCPXml { get { return Dec.V2(vFCP); } set { vFCP = Dec.LerOpc(value); } }
    }

    /// <summary>Taxed, with ICMS charged by tax substitution.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class ICMS10
    {
        /// <summary>
        /// Opens with the same own-operation fields as ICMS00, without FCP, then continues with the
        /// substitution block from modBCST on.
        /// </summary>
        public string orig { get; set; }
        public string CST { get; set; }
        public string modBC { get; set; }
        [XmlIgnore] public decimal vBC { get; set; }
        [XmlElement("vBC")] public string vBCXml { get { return Dec.V2(vBC); } set { vBC = Dec.Ler(value); } }
        [XmlIgnore] public decimal pICMS { get; set; }
        [XmlElement("pICMS")] public string pICMSXml { get { return Dec.P4(pICMS); } set { pICMS = Dec.Ler(value); } }
        [XmlIgnore] public decimal vICMS { get; set; }
        [XmlElement("vICMS")] public string vICMSXml { get { return Dec.V2(vICMS); } set { vICMS = Dec.Ler(value); } }
        public string modBCST { get; set; }
        /// <summary>
        /// pMVAST and pRedBCST are the optional part of the substitution block, while vBCST,
        /// pICMSST and vICMSST are required and always reach Dec.
        /// </summary>
        [XmlIgnore] public decimal? pMVAST { get; set; }
        [XmlElement("pMVAST")] public string pMVASTXml { get { return Dec.P4(pMVAST); } set { pMVAST = Dec.LerOpc(value); } }
        [XmlIgnore] public decimal? pRedBCST { get; set; }
        [XmlElement("pRedBCST")] public string pRedBCSTXml { get { return Dec.P4(pRedBCST); } set { pRedBCST = Dec.LerOpc(value); } }
        [XmlIgnore] public decimal vBCST { get; set; }
        [XmlElement("vBCST")] public string vBCSTXml { get { return Dec.V2(vBCST); } set { vBCST = Dec.Ler(value); } }
        [XmlIgnore] public decimal pICMSST { get; set; }
        [XmlElement("pICMSST")] public string pICMSSTXml { get { return Dec.P4(pICMSST); } set { pICMSST = Dec.Ler(value); } }
        [XmlIgnore] public decimal vICMSST { get; set; }
        [XmlElement("vICMSST")] public string vICMSSTXml { get { return Dec.V2(vICMSST); } set { vICMSST = Dec.Ler(value); } }
    }

    /// <summary>With a reduced tax base.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class ICMS20
    {
        public string orig { get; set; }
        public string CST { get; set; }
        public string modBC { get; set; }
        /// <summary>
        /// pRedBC sits between modBC and vBC and is required here, whereas ICMSSN900 holds the same
        /// element as optional.
        /// </summary>
        [XmlIgnore] public decimal pRedBC { get; set; }
        [XmlElement("pRedBC")] public string pRedBCXml { get { return Dec.P4(pRedBC); } set { pRedBC = Dec.Ler(value); } }
        [XmlIgnore] public decimal vBC { get; set; }
        [XmlElement("vBC")] public string vBCXml { get { return Dec.V2(vBC); } set { vBC = Dec.Ler(value); } }
        [XmlIgnore] public decimal pICMS { get; set; }
        [XmlElement("pICMS")] public string pICMSXml { get { return Dec.P4(pICMS); } set { pICMS = Dec.Ler(value); } }
        [XmlIgnore] public decimal vICMS { get; set; }
        [XmlElement("vICMS")] public string vICMSXml { get { return Dec.V2(vICMS); } set { vICMS = Dec.Ler(value); } }
    }

    /// <summary>Exempt, not taxed or suspended.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class ICMS40
    {
        /// <summary>
        /// Carries only origin and CST, so no amounts are written for this variant.
        /// </summary>
        public string orig { get; set; }
        public string CST { get; set; }
    }

    /// <summary>ICMS charged earlier by tax substitution.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class ICMS60
    {
        /// <summary>
        /// Like ICMS40, this variant carries only origin and CST.
        /// </summary>
        public string orig { get; set; }
        public string CST { get; set; }
    }

    /// <summary>With a reduced tax base and ICMS charged by tax substitution.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class ICMS70
    {
        /// <summary>
        /// Combines, in this order, the reduced-base fields of ICMS20, an optional FCP triple, the
        /// substitution block of ICMS10 and a trailing optional FCP-ST triple.
        /// </summary>
        public string orig { get; set; }
        public string CST { get; set; }
        public string modBC { get; set; }
        [XmlIgnore] public decimal pRedBC { get; set; }
        [XmlElement("pRedBC")] public string pRedBCXml { get { return Dec.P4(pRedBC); } set { pRedBC = Dec.Ler(value); } }
        [XmlIgnore] public decimal vBC { get; set; }
        [XmlElement("vBC")] public string vBCXml { get { return Dec.V2(vBC); } set { vBC = Dec.Ler(value); } }
        [XmlIgnore] public decimal pICMS { get; set; }
        [XmlElement("pICMS")] public string pICMSXml { get { return Dec.P4(pICMS); } set { pICMS = Dec.Ler(value); } }
        [XmlIgnore] public decimal vICMS { get; set; }
        [XmlElement("vICMS")] public string vICMSXml { get { return Dec.V2(vICMS); } set { vICMS = Dec.Ler(value); } }
        /// <summary>
        /// vBCFCP, pFCP and vFCP are each nullable on their own, and nothing here ties them
        /// together, so the caller decides which of them to set.
        /// </summary>
        [XmlIgnore] public decimal? vBCFCP { get; set; }
        [XmlElement("vBCFCP")] public string vBCFCPXml { get { return Dec.V2(vBCFCP); } set { vBCFCP = Dec.LerOpc(value); } }
        [XmlIgnore] public decimal? pFCP { get; set; }
        [XmlElement("pFCP")] public string pFCPXml { get { return Dec.P4(pFCP); } set { pFCP = Dec.LerOpc(value); } }
        [XmlIgnore] public decimal? vFCP { get; set; }
        [XmlElement("vFCP")] public string vFCPXml { get { return Dec.V2(vFCP); } set { vFCP = Dec.LerOpc(value); } }
        public string modBCST { get; set; }
        [XmlIgnore] public decimal? pMVAST { get; set; }
        [XmlElement("pMVAST")] public string pMVASTXml { get { return Dec.P4(pMVAST); } set { pMVAST = Dec.LerOpc(value); } }
        [XmlIgnore] public decimal? pRedBCST { get; set; }
        [XmlElement("pRedBCST")] public string pRedBCSTXml { get { return Dec.P4(pRedBCST); } set { pRedBCST = Dec.LerOpc(value); } }
        [XmlIgnore] public decimal vBCST { get; set; }
        [XmlElement("vBCST")] public string vBCSTXml { get { return Dec.V2(vBCST); } set { vBCST = Dec.Ler(value); } }
        [XmlIgnore] public decimal pICMSST { get; set; }
        [XmlElement("pICMSST")] public string pICMSSTXml { get { return Dec.P4(pICMSST); } set { pICMSST = Dec.Ler(value); } }
        [XmlIgnore] public decimal vICMSST { get; set; }
        [XmlElement("vICMSST")] public string vICMSSTXml { get { return Dec.V2(vICMSST); } set { vICMSST = Dec.Ler(value); } }
        [XmlIgnore] public decimal? vBCFCPST { get; set; }
        [XmlElement("vBCFCPST")] public string vBCFCPSTXml { get { return Dec.V2(vBCFCPST); } set { vBCFCPST = Dec.LerOpc(value); } }
        [XmlIgnore] public decimal? pFCPST { get; set; }
        [XmlElement("pFCPST")] public string pFCPSTXml { get { return Dec.P4(pFCPST); } set { pFCPST = Dec.LerOpc(value); } }
        [XmlIgnore] public decimal? vFCPST { get; set; }
        [XmlElement("vFCPST")] public string vFCPSTXml { get { return Dec.V2(vFCPST); } set { vFCPST = Dec.LerOpc(value); } }
    }

    /// <summary>Simples Nacional with credit allowed.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class ICMSSN101
    {
        /// <summary>
        /// Only the credit rate and credit amount follow origin and CSOSN, and both are required.
        /// </summary>
        public string orig { get; set; }
        public string CSOSN { get; set; }
        [XmlIgnore] public decimal pCredSN { get; set; }
        [XmlElement("pCredSN")] public string pCredSNXml { get { return Dec.P4(pCredSN); } set { pCredSN = Dec.Ler(value); } }
        [XmlIgnore] public decimal vCredICMSSN { get; set; }
        [XmlElement("vCredICMSSN")] public string vCredICMSSNXml { get { return Dec.V2(vCredICMSSN); } set { vCredICMSSN = Dec.Ler(value); } }
    }

    /// <summary>Simples Nacional without credit allowed (also CSOSN 400).</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class ICMSSN102
    {
        /// <summary>
        /// Carries just origin and CSOSN. The CSOSN string alone decides which code the XML shows,
        /// which lets this class serve more than one code.
        /// </summary>
        public string orig { get; set; }
        public string CSOSN { get; set; }
    }

    /// <summary>Simples Nacional, ICMS charged earlier by tax substitution.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class ICMSSN500
    {
        public string orig { get; set; }
        public string CSOSN { get; set; }
    }

    /// <summary>Simples Nacional, others.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class ICMSSN900
    {
        /// <summary>
        /// Unlike ICMS10 and ICMS70, every substitution field here is nullable, so an SN900 item
        /// may carry none of them. Only vBC, pICMS, vICMS and the two credit fields are required.
        /// </summary>
        public string orig { get; set; }
        public string CSOSN { get; set; }
        public string modBC { get; set; }
        [XmlIgnore] public decimal vBC { get; set; }
        [XmlElement("vBC")] public string vBCXml { get { return Dec.V2(vBC); } set { vBC = Dec.Ler(value); } }
        [XmlIgnore] public decimal? pRedBC { get; set; }
        [XmlElement("pRedBC")] public string pRedBCXml { get { return Dec.P4(pRedBC); } set { pRedBC = Dec.LerOpc(value); } }
        [XmlIgnore] public decimal pICMS { get; set; }
        [XmlElement("pICMS")] public string pICMSXml { get { return Dec.P4(pICMS); } set { pICMS = Dec.Ler(value); } }
        [XmlIgnore] public decimal vICMS { get; set; }
        [XmlElement("vICMS")] public string vICMSXml { get { return Dec.V2(vICMS); } set { vICMS = Dec.Ler(value); } }
        public string modBCST { get; set; }
        [XmlIgnore] public decimal? pMVAST { get; set; }
        [XmlElement("pMVAST")] public string pMVASTXml { get { return Dec.P4(pMVAST); } set { pMVAST = Dec.LerOpc(value); } }
        [XmlIgnore] public decimal? pRedBCST { get; set; }
        [XmlElement("pRedBCST")] public string pRedBCSTXml { get { return Dec.P4(pRedBCST); } set { pRedBCST = Dec.LerOpc(value); } }
        [XmlIgnore] public decimal? vBCST { get; set; }
        [XmlElement("vBCST")] public string vBCSTXml { get { return Dec.V2(vBCST); } set { vBCST = Dec.LerOpc(value); } }
        [XmlIgnore] public decimal? pICMSST { get; set; }
        [XmlElement("pICMSST")] public string pICMSSTXml { get { return Dec.P4(pICMSST); } set { pICMSST = Dec.LerOpc(value); } }
        [XmlIgnore] public decimal? vICMSST { get; set; }
        [XmlElement("vICMSST")] public string vICMSSTXml { get { return Dec.V2(vICMSST); } set { vICMSST = Dec.LerOpc(value); } }
        [XmlIgnore] public decimal? vBCFCPST { get; set; }
        [XmlElement("vBCFCPST")] public string vBCFCPSTXml { get { return Dec.V2(vBCFCPST); } set { vBCFCPST = Dec.LerOpc(value); } }
        [XmlIgnore] public decimal? pFCPST { get; set; }
        [XmlElement("pFCPST")] public string pFCPSTXml { get { return Dec.P4(pFCPST); } set { pFCPST = Dec.LerOpc(value); } }
        [XmlIgnore] public decimal? vFCPST { get; set; }
        [XmlElement("vFCPST")] public string vFCPSTXml { get { return Dec.V2(vFCPST); } set { vFCPST = Dec.LerOpc(value); } }
        /// <summary>
        /// The credit pair comes last, after the FCP-ST triple.
        /// </summary>
        [XmlIgnore] public decimal pCredSN { get; set; }
        [XmlElement("pCredSN")] public string pCredSNXml { get { return Dec.P4(pCredSN); } set { pCredSN = Dec.Ler(value); } }
        [XmlIgnore] public decimal vCredICMSSN { get; set; }
        [XmlElement("vCredICMSSN")] public string vCredICMSSNXml { get { return Dec.V2(vCredICMSSN); } set { vCredICMSSN = Dec.Ler(value); } }
    }

    /// <summary>PIS taxed by rate.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class PISAliq
    {
        /// <summary>
        /// Base, rate and amount are all required. The caller supplies vPIS, and nothing here
        /// derives it from base and rate.
        /// </summary>
        public string CST { get; set; }
        [XmlIgnore] public decimal vBC { get; set; }
        [XmlElement("vBC")] public string vBCXml { get { return Dec.V2(vBC); } set { vBC = Dec.Ler(value); } }
        [XmlIgnore] public decimal pPIS { get; set; }
        [XmlElement("pPIS")] public string pPISXml { get { return Dec.P4(pPIS); } set { pPIS = Dec.Ler(value); } }
        [XmlIgnore] public decimal vPIS { get; set; }
        [XmlElement("vPIS")] public string vPISXml { get { return Dec.V2(vPIS); } set { vPIS = Dec.Ler(value); } }
    }

    /// <summary>PIS not taxed.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class PISNT
    {
        /// <summary>
        /// Carries only the CST.
        /// </summary>
        public string CST { get; set; }
    }

    /// <summary>COFINS taxed by rate.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class COFINSAliq
    {
        /// <summary>
        /// Same shape as PISAliq: the caller supplies the amount alongside the base and the rate.
        /// </summary>
        public string CST { get; set; }
        [XmlIgnore] public decimal vBC { get; set; }
        [XmlElement("vBC")] public string vBCXml { get { return Dec.V2(vBC); } set { vBC = Dec.Ler(value); } }
        [XmlIgnore] public decimal pCOFINS { get; set; }
        [XmlElement("pCOFINS")] public string pCOFINSXml { get { return Dec.P4(pCOFINS); } set { pCOFINS = Dec.Ler(value); } }
        [XmlIgnore] public decimal vCOFINS { get; set; }
        [XmlElement("vCOFINS")] public string vCOFINSXml { get { return Dec.V2(vCOFINS); } set { vCOFINS = Dec.Ler(value); } }
    }

    /// <summary>COFINS not taxed.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class COFINSNT
    {
        public string CST { get; set; }
    }

    /// <summary>IPI taxed.</summary>
    [XmlType(Namespace = Ns.NFe)]
    public class IPITrib
    {
        /// <summary>
        /// Holds a rate-based pair (vBC, pIPI) and a per-unit pair (qUnid, vUnid). The per-unit
        /// pair is nullable and uses its own formatters, Dec.Q4 for qUnid and Dec.U10 for vUnid.
        /// </summary>
        public string CST { get; set; }
        [XmlIgnore] public decimal vBC { get; set; }
        [XmlElement("vBC")] public string vBCXml { get { return Dec.V2(vBC); } set { vBC = Dec.Ler(value); } }
        [XmlIgnore] public decimal pIPI { get; set; }
        [XmlElement("pIPI")] public string pIPIXml { get { return Dec.P4(pIPI); } set { pIPI = Dec.Ler(value); } }
        [XmlIgnore] public decimal? qUnid { get; set; }
        [XmlElement("qUnid")] public string qUnidXml { get { return Dec.Q4(qUnid); } set { qUnid = Dec.LerOpc(value); } }
        [XmlIgnore] public decimal? vUnid { get; set; }
        [XmlElement("vUnid")] public string vUnidXml { get { return Dec.U10(vUnid); } set { vUnid = Dec.LerOpc(value); } }
        /// <summary>
        /// vIPI is required and, as with PIS and COFINS, is set by the caller rather than computed
        /// from the fields above.
        /// </summary>
        [XmlIgnore] public decimal vIPI { get; set; }
        [XmlElement("vIPI")] public string vIPIXml { get { return Dec.V2(vIPI); } set { vIPI = Dec.Ler(value); } }
    }
}
