using System.Xml.Serialization;

namespace NFeLib.NFE.BaseNF.AssinaturaDig
{
    /// <summary>
    /// Assinatura XMLDSig do documento. A assinatura em si é feita no XmlDocument
    /// (CertificadoDigital.Assinar); aqui fica só o que os chamadores leem: o DigestValue.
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
