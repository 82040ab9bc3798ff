using System;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using NFCe.Classes.NFE;
using NFCe.Classes.NFE.Funcoes;
using NFeLib.NFE.BaseNF;
using NFeLib.NFE.Utils;
using Xunit;

namespace TestesNFe
{
    public class AssinaturaTests
    {
        [Fact]
        public void AssinaInfNFeComoANFePedeEAAssinaturaConfere()
        {
            var certificado = NotaTeste.Certificado();
            var xml = FuncoesNFe.Serializar(NotaTeste.Montar());

            var assinado = CertificadoDigital.Assinar(xml, "infNFe", certificado, out var assinatura, out var msg);

            Assert.Equal("", msg);
            Assert.Same(xml.DocumentElement, assinatura.ParentNode);
            Assert.Equal(new[] { "infNFe", "Signature" }, assinado.DocumentElement.ChildNodes.Cast<XmlNode>().Select(n => n.LocalName));
            var signedXml = new SignedXml(assinado);
            signedXml.LoadXml(assinatura);
            Assert.Equal(SignedXml.XmlDsigRSASHA1Url, signedXml.SignedInfo.SignatureMethod);
            var referencia = (Reference)signedXml.SignedInfo.References[0];
            Assert.Equal("#NFe" + NotaTeste.Chave, referencia.Uri);
            Assert.Equal(SignedXml.XmlDsigSHA1Url, referencia.DigestMethod);
            Assert.True(signedXml.CheckSignature(certificado, true));

            // The signature covers infNFe: changing the invoice's value invalidates it.
            var ns = new XmlNamespaceManager(assinado.NameTable);
            ns.AddNamespace("n", Ns.NFe);
            assinado.SelectSingleNode("//n:ICMSTot/n:vNF", ns).InnerText = "1.00";
            var adulterado = new SignedXml(assinado);
            adulterado.LoadXml(assinatura);
            Assert.False(adulterado.CheckSignature(certificado, true));
        }

        [Fact]
        public void QrCodeVaiDepoisDeInfNFeSemQuebrarAAssinatura()
        {
            var certificado = NotaTeste.Certificado();
            var xml = CertificadoDigital.Assinar(FuncoesNFe.Serializar(NotaTeste.Montar()), "infNFe", certificado, out var assinatura, out _);

            new QRCode().GerarQRCodeXml("CSCSECRETO", "000001", xml);

            Assert.Equal(new[] { "infNFe", "infNFeSupl", "Signature" }, xml.DocumentElement.ChildNodes.Cast<XmlNode>().Select(n => n.LocalName));
            var ns = new XmlNamespaceManager(xml.NameTable);
            ns.AddNamespace("n", Ns.NFe);
            var qrCode = xml.SelectSingleNode("//n:infNFeSupl/n:qrCode", ns).InnerText;
            // Version 2, normal issuing: chave|2|tpAmb|idCSC without zeros|SHA-1 of the parameters with the CSC.
            var parametros = NotaTeste.Chave + "|2|2|1";
            string hash;
            using (var sha1 = SHA1.Create())
                hash = BitConverter.ToString(sha1.ComputeHash(Encoding.UTF8.GetBytes(parametros + "CSCSECRETO"))).Replace("-", "");
            Assert.Equal("https://www.homologacao.nfce.fazenda.sp.gov.br/qrcode?p=" + parametros + "|" + hash, qrCode);
            Assert.Equal("https://www.homologacao.nfce.fazenda.sp.gov.br/consulta", xml.SelectSingleNode("//n:infNFeSupl/n:urlChave", ns).InnerText);
            var signedXml = new SignedXml(xml);
            signedXml.LoadXml(assinatura);
            Assert.True(signedXml.CheckSignature(certificado, true));
        }

        [Fact]
        public void SemCertificadoOuSemSchemaOsJobsParamComAMensagem()
        {
            Assert.Null(CertificadoDigital.BuscaCertificado(out var msgArquivo, "/nao/existe/a1.pfx", "1234", false, ""));
            Assert.Contains("/nao/existe/a1.pfx", msgArquivo);
            Assert.Null(CertificadoDigital.BuscaCertificado(out var msgSenha, NotaTeste.ArquivoCertificado(), "errada", false, ""));
            Assert.NotEqual("", msgSenha);

            Assert.False(ValidaXML.ValidarPathSchema("SchemasNFe/nfe_v4.00.xsd", out var msgSchema));
            Assert.Equal("Arquivo de schema não encontrado: SchemasNFe/nfe_v4.00.xsd", msgSchema);
        }
    }
}
