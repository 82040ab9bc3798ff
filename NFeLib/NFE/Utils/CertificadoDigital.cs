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
    /// Certificado digital do emitente (ICP-Brasil): busca do A1 (arquivo .pfx e senha) ou no
    /// repositório do Windows (A3, pelo número de série), e assinatura XMLDSig dos documentos.
    /// </summary>
    public class CertificadoDigital
    {
        /// <summary>
        /// A1 com arquivo informado: abre o arquivo com a senha. A3 (ou sem arquivo): procura no
        /// repositório Pessoal do usuário pelo número de série. Sem certificado devolve null e diz
        /// o motivo em msg.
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
        /// Número de série do certificado com chave privada cujo titular tem o CNPJ (o CN dos
        /// e-CNPJ termina em ":CNPJ"), o de validade mais longa; vazio se não houver.
        /// </summary>
        public static string BuscaSerieCertificadoDigitalCnpj(string cnpj)
        {
            if (string.IsNullOrEmpty(cnpj))
                return string.Empty;
            var certificado = BuscaNoRepositorio(c => c.HasPrivateKey && c.Subject.Contains(cnpj));
            return certificado?.SerialNumber ?? string.Empty;
        }

        /// <summary>
        /// Certificado do repositório pelo número de série. Um certificado do repositório não tem
        /// arquivo: caminho sai vazio e conteudo com o certificado (DER), ou null se não houver.
        /// </summary>
        public static X509Certificate2 SelecionarCertificado(string serieCertificado, string senha, out string caminho, out byte[] conteudo)
        {
            var certificado = BuscaNoRepositorio(c => string.Equals(c.SerialNumber, serieCertificado, StringComparison.OrdinalIgnoreCase));
            caminho = string.Empty;
            conteudo = certificado?.RawData;
            return certificado;
        }

        /// <summary>
        /// Assina o primeiro elemento tag (infNFe, infEvento ou infInut) pelo seu atributo Id, como
        /// a NF-e pede: XMLDSig envelopada, RSA-SHA1, digest SHA-1, transformações enveloped e C14N,
        /// KeyInfo com o certificado. A Signature vai como último filho do pai do elemento (NFe,
        /// evento, inutNFe) e sai também em assinatura. Sem o elemento ou sem Id devolve null com o
        /// motivo em msg.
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
