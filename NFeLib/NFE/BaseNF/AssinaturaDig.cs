using System.Xml.Serialization;

namespace NFeLib.NFE.BaseNF.AssinaturaDig
{
    /// <summary>
    /// XMLDSig signature of the document. The signing itself is done on the XmlDocument
    /// (CertificadoDigital.Assinar); all that is kept here is what the callers read: the DigestValue.
    /// </summary>
    [XmlType(Namespace = Ns.DSig)]
    public class Signature
    {
        public SignedInfo SignedInfo { get; set; }
    }

    [XmlType(Namespace = Ns.DSig)]
    public class SignedInfo
    {
        public Reference Reference { get; set; }
    }

    [XmlType(Namespace = Ns.DSig)]
    public class Reference
    {
        public string DigestValue { get; set; }
    }
}
