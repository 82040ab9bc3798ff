/*
 * Looks up the public NFC-e addresses of a state. A static table holds four strings per Estado,
 * and ObterUrl picks one of them from the environment and the kind of address asked for. The first
 * two strings are the QR Code addresses for production and homologation, and the last two are the
 * query-by-key addresses in the same order. Strings are returned exactly as stored, so some carry
 * a scheme and others do not.
 */
using System.Collections.Generic;
using NFeLib.NFE.BaseNF.Informacoes.Identificacao;

namespace NFeLib.NFE.WebServices
{
    /// <summary>Which public address of the NFC-e: the QR Code's or that of the query by key (urlChave).</summary>
    public enum TipoUrlConsultaPublica
    {
        /// <summary>
        /// UrlConsulta is the only value that selects the query columns. ObterUrl treats every
        /// other value, including QRCode and any out-of-range cast, as a QR Code request.
        /// </summary>
        UrlConsulta,
        QrCode,
        /// <summary>Same value as QrCode (the callers use both spellings).</summary>
        QRCode = QrCode
    }

    /// <summary>
    /// Public addresses of the NFC-e by UF, from the address table of the NFC-e technical notes
    /// (QR Code in production and homologation; query by key in production and homologation).
    /// </summary>
    public class EnderecoConsultaPublicaNfce
    {
        /// <summary>
        /// Each array must keep exactly four entries in the order production QR Code, homologation
        /// QR Code, production query, homologation query, because ObterUrl indexes them by
        /// position. Several states repeat the same address for both environments. The table is
        /// static, shared by all instances and never written after initialization, so ObterUrl
        /// depends only on its arguments.
        /// </summary>
        private static readonly Dictionary<Estado, string[]> Enderecos = new Dictionary<Estado, string[]>
        {
            { Estado.AC, new[] { "http://www.sefaznet.ac.gov.br/nfce/qrcode", "http://www.hml.sefaznet.ac.gov.br/nfce/qrcode", "www.sefaznet.ac.gov.br/nfce/consulta", "www.sefaznet.ac.gov.br/nfce/consulta" } },
            { Estado.AL, new[] { "http://nfce.sefaz.al.gov.br/QRCode/consultarNFCe.jsp", "http://nfce.sefaz.al.gov.br/QRCode/consultarNFCe.jsp", "www.sefaz.al.gov.br/nfce/consulta", "www.sefaz.al.gov.br/nfce/consulta" } },
            { Estado.AP, new[] { "https://www.sefaz.ap.gov.br/nfce/nfcep.php", "https://www.sefaz.ap.gov.br/nfcehml/nfce.php", "www.sefaz.ap.gov.br/nfce/consulta", "www.sefaz.ap.gov.br/nfce/consulta" } },
            { Estado.AM, new[] { "http://sistemas.sefaz.am.gov.br/nfceweb/consultarNFCe.jsp", "http://homnfce.sefaz.am.gov.br/nfceweb/consultarNFCe.jsp", "www.sefaz.am.gov.br/nfce/consulta", "www.sefaz.am.gov.br/nfce/consulta" } },
            { Estado.BA, new[] { "http://nfe.sefaz.ba.gov.br/servicos/nfce/qrcode.aspx", "http://hnfe.sefaz.ba.gov.br/servicos/nfce/qrcode.aspx", "http://www.sefaz.ba.gov.br/nfce/consulta", "http://hinternet.sefaz.ba.gov.br/nfce/consulta" } },
            { Estado.CE, new[] { "http://nfce.sefaz.ce.gov.br/pages/ShowNFCe.html", "http://nfceh.sefaz.ce.gov.br/pages/ShowNFCe.html", "www.sefaz.ce.gov.br/nfce/consulta", "www.sefaz.ce.gov.br/nfce/consulta" } },
            { Estado.DF, new[] { "http://www.fazenda.df.gov.br/nfce/qrcode", "http://www.fazenda.df.gov.br/nfce/qrcode", "www.fazenda.df.gov.br/nfce/consulta", "www.fazenda.df.gov.br/nfce/consulta" } },
            { Estado.ES, new[] { "http://app.sefaz.es.gov.br/ConsultaNFCe/qrcode.aspx", "http://homologacao.sefaz.es.gov.br/ConsultaNFCe/qrcode.aspx", "www.sefaz.es.gov.br/nfce/consulta", "www.sefaz.es.gov.br/nfce/consulta" } },
            { Estado.GO, new[] { "http://nfe.sefaz.go.gov.br/nfeweb/sites/nfce/danfeNFCe", "http://homolog.sefaz.go.gov.br/nfeweb/sites/nfce/danfeNFCe", "www.sefaz.go.gov.br/nfce/consulta", "www.sefaz.go.gov.br/nfce/consulta" } },
            { Estado.MA, new[] { "http://nfce.sefaz.ma.gov.br/portal/consultarNFCe.jsp", "http://homologacao.sefaz.ma.gov.br/portal/consultarNFCe.jsp", "www.sefaz.ma.gov.br/nfce/consulta", "www.sefaz.ma.gov.br/nfce/consulta" } },
            { Estado.MT, new[] { "http://www.sefaz.mt.gov.br/nfce/consultanfce", "http://homologacao.sefaz.mt.gov.br/nfce/consultanfce", "www.sefaz.mt.gov.br/nfce/consulta", "www.sefaz.mt.gov.br/nfce/consulta" } },
            { Estado.MS, new[] { "http://www.dfe.ms.gov.br/nfce/qrcode", "http://www.dfe.ms.gov.br/nfce/qrcode", "www.dfe.ms.gov.br/nfce/consulta", "www.dfe.ms.gov.br/nfce/consulta" } },
            { Estado.MG, new[] { "https://portalsped.fazenda.mg.gov.br/portalnfce/sistema/qrcode.xhtml", "https://hportalsped.fazenda.mg.gov.br/portalnfce/sistema/qrcode.xhtml", "https://portalsped.fazenda.mg.gov.br/portalnfce", "https://hportalsped.fazenda.mg.gov.br/portalnfce" } },
            { Estado.PA, new[] { "https://appnfc.sefa.pa.gov.br/portal/view/consultas/nfce/nfceForm.seam", "https://appnfc.sefa.pa.gov.br/portal-homologacao/view/consultas/nfce/nfceForm.seam", "www.sefa.pa.gov.br/nfce/consulta", "www.sefa.pa.gov.br/nfce/consulta" } },
            { Estado.PB, new[] { "http://www.sefaz.pb.gov.br/nfce", "http://www.sefaz.pb.gov.br/nfcehom", "www.sefaz.pb.gov.br/nfce/consulta", "www.sefaz.pb.gov.br/nfcehom" } },
            { Estado.PR, new[] { "http://www.fazenda.pr.gov.br/nfce/qrcode", "http://www.fazenda.pr.gov.br/nfce/qrcode", "http://www.fazenda.pr.gov.br/nfce/consulta", "http://www.fazenda.pr.gov.br/nfce/consulta" } },
            { Estado.PE, new[] { "http://nfce.sefaz.pe.gov.br/nfce/consulta", "http://nfcehomolog.sefaz.pe.gov.br/nfce/consulta", "nfce.sefaz.pe.gov.br/nfce/consulta", "nfce.sefaz.pe.gov.br/nfce/consulta" } },
            { Estado.PI, new[] { "http://www.sefaz.pi.gov.br/nfce/qrcode", "http://www.sefaz.pi.gov.br/nfce/qrcode", "www.sefaz.pi.gov.br/nfce/consulta", "www.sefaz.pi.gov.br/nfce/consulta" } },
            { Estado.RJ, new[] { "http://www4.fazenda.rj.gov.br/consultaNFCe/QRCode", "http://www4.fazenda.rj.gov.br/consultaNFCe/QRCode", "www.fazenda.rj.gov.br/nfce/consulta", "www.fazenda.rj.gov.br/nfce/consulta" } },
            { Estado.RN, new[] { "http://nfce.set.rn.gov.br/consultarNFCe.aspx", "http://hom.nfce.set.rn.gov.br/consultarNFCe.aspx", "www.set.rn.gov.br/nfce/consulta", "www.set.rn.gov.br/nfce/consulta" } },
            { Estado.RS, new[] { "https://www.sefaz.rs.gov.br/NFCE/NFCE-COM.aspx", "https://www.sefaz.rs.gov.br/NFCE/NFCE-COM.aspx", "www.sefaz.rs.gov.br/nfce/consulta", "www.sefaz.rs.gov.br/nfce/consulta" } },
            { Estado.RO, new[] { "http://www.nfce.sefin.ro.gov.br/consultanfce/consulta.jsp", "http://www.nfce.sefin.ro.gov.br/consultanfce/consulta.jsp", "www.sefin.ro.gov.br/nfce/consulta", "www.sefin.ro.gov.br/nfce/consulta" } },
            { Estado.RR, new[] { "https://www.sefaz.rr.gov.br/servlet/qrcode", "https://www.sefaz.rr.gov.br/servlet/qrcode", "www.sefaz.rr.gov.br/nfce/consulta", "www.sefaz.rr.gov.br/nfce/consulta" } },
            { Estado.SC, new[] { "https://sat.sef.sc.gov.br/nfce/consulta", "https://hom.sat.sef.sc.gov.br/nfce/consulta", "https://sat.sef.sc.gov.br/nfce/consulta", "https://hom.sat.sef.sc.gov.br/nfce/consulta" } },
            { Estado.SP, new[] { "https://www.nfce.fazenda.sp.gov.br/qrcode", "https://www.homologacao.nfce.fazenda.sp.gov.br/qrcode", "https://www.nfce.fazenda.sp.gov.br/consulta", "https://www.homologacao.nfce.fazenda.sp.gov.br/consulta" } },
            { Estado.SE, new[] { "http://www.nfce.se.gov.br/nfce/qrcode", "http://www.hom.nfe.se.gov.br/nfce/qrcode", "http://www.nfce.se.gov.br/nfce/consulta", "http://www.hom.nfe.se.gov.br/nfce/consulta" } },
            { Estado.TO, new[] { "http://www.sefaz.to.gov.br/nfce/qrcode", "http://homologacao.sefaz.to.gov.br/nfce/qrcode", "www.sefaz.to.gov.br/nfce/consulta", "http://homologacao.sefaz.to.gov.br/nfce/consulta.jsf" } },
        };

        /// <summary>
        /// Selects a column from the state's row: UrlConsulta adds an offset of 2, and homologation
        /// adds 1. For example, Homologacao with QrCode gives 0 + 1 = 1, the homologation QR Code
        /// address, while production with UrlConsulta gives 2 + 0 = 2, the production query
        /// address.
        /// </summary>
        public string ObterUrl(TipoAmbiente tipoAmbiente, Estado estado, TipoUrlConsultaPublica tipoUrl)
        {
            // The dictionary indexer throws KeyNotFoundException for an Estado that has no row in
            // the table.
            var enderecos = Enderecos[estado];
            // Any environment other than TipoAmbiente.Homologacao counts as production and selects
            // offset 0.
            var homologacao = tipoAmbiente == TipoAmbiente.Homologacao ? 1 : 0;
            return tipoUrl == TipoUrlConsultaPublica.UrlConsulta ? enderecos[2 + homologacao] : enderecos[homologacao];
        }
    }
}
