using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using NFeLib.NFE.BaseNF;

namespace NFeLib.NFE.Utils
{
    /// <summary>
    /// Digital certificate of the issuer (ICP-Brasil): lookup of the A1 (.pfx file and password) or in the
    /// Windows certificate store (A3, by serial number), and XMLDSig signing of the documents.
    /// </summary>
    public class CertificadoDigital
    {
        /// <summary>
        /// A1 with a file given: opens the file with the password. A3 (or no file): searches the
        /// user's Personal store by serial number. With no certificate it returns null and gives
        /// the reason in msg.
        /// </summary>
        public static X509Certificate2 BuscaCertificado(out string msg, string caminhoCertificado, string senha, bool isA3, string serieCertificado)
        {
            msg = string.Empty;
            try
            {
                if (!isA3 && !string.IsNullOrEmpty(caminhoCertificado))
                {
                    if (!File.Exists(caminhoCertificado))
                    {
                        msg = "Arquivo do certificado digital não encontrado: " + caminhoCertificado;
                        return null;
                    }
                    return new X509Certificate2(caminhoCertificado, senha);
                }

                var certificado = BuscaNoRepositorio(c => string.Equals(c.SerialNumber, serieCertificado, StringComparison.OrdinalIgnoreCase));
                if (certificado == null)
                    msg = "Certificado digital de série " + serieCertificado + " não encontrado.";
                return certificado;
            }
            catch (CryptographicException ex)
            {
                msg = "Certificado digital: " + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Serial number of the certificate with a private key whose holder has the CNPJ (the CN of
        /// e-CNPJ certificates ends in ":CNPJ"), the one valid the longest; empty if there is none.
        /// </summary>
        public static string BuscaSerieCertificadoDigitalCnpj(string cnpj)
        {
            if (string.IsNullOrEmpty(cnpj))
                return string.Empty;
            var certificado = BuscaNoRepositorio(c => c.HasPrivateKey && c.Subject.Contains(cnpj));
            return certificado?.SerialNumber ?? string.Empty;
        }

        /// <summary>
        /// Certificate from the store by serial number. A certificate from the store has no
        /// file: caminho comes out empty and conteudo with the certificate (DER), or null if there is none.
        /// </summary>
        public static X509Certificate2 SelecionarCertificado(string serieCertificado, string senha, out string caminho, out byte[] conteudo)
        {
            var certificado = BuscaNoRepositorio(c => string.Equals(c.SerialNumber, serieCertificado, StringComparison.OrdinalIgnoreCase));
            caminho = string.Empty;
            conteudo = certificado?.RawData;
            return certificado;
        }

        /// <summary>
        /// Signs the first tag element (infNFe, infEvento or infInut) by its Id attribute, as
        /// the NF-e requires: enveloped XMLDSig, RSA-SHA1, SHA-1 digest, enveloped and C14N transforms,
        /// KeyInfo with the certificate. The Signature goes as the last child of the element's parent (NFe,
        /// evento, inutNFe) and also comes out in assinatura. Without the element or its Id it returns null with the
        /// reason in msg.
        /// </summary>
        public static XmlDocument Assinar(XmlDocument xml, string tag, X509Certificate2 certificado, out XmlElement assinatura, out string msg)
        {
            assinatura = null;
            msg = string.Empty;
            var elemento = xml.GetElementsByTagName(tag, Ns.NFe).OfType<XmlElement>().FirstOrDefault();
            if (elemento == null || elemento.GetAttribute("Id").Length == 0)
            {
                msg = "Elemento " + tag + " com atributo Id não encontrado no XML.";
                return null;
            }

            var signedXml = new SignedXml(xml) { SigningKey = certificado.GetRSAPrivateKey() };
            signedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigC14NTransformUrl;
            signedXml.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;
            var referencia = new Reference("#" + elemento.GetAttribute("Id")) { DigestMethod = SignedXml.XmlDsigSHA1Url };
            referencia.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            referencia.AddTransform(new XmlDsigC14NTransform());
            signedXml.AddReference(referencia);
            signedXml.KeyInfo = new KeyInfo();
            signedXml.KeyInfo.AddClause(new KeyInfoX509Data(certificado));
            signedXml.ComputeSignature();

            assinatura = (XmlElement)elemento.ParentNode.AppendChild(xml.ImportNode(signedXml.GetXml(), true));
            return xml;
        }

        private static X509Certificate2 BuscaNoRepositorio(Func<X509Certificate2, bool> filtro)
        {
            var repositorio = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            try
            {
                repositorio.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
                return repositorio.Certificates.Cast<X509Certificate2>().Where(filtro).OrderByDescending(c => c.NotAfter).FirstOrDefault();
            }
            catch (CryptographicException)
            {
                return null;
            }
            finally
            {
                repositorio.Close();
            }
        }
    }
}
