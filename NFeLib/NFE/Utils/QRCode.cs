using System.Security.Cryptography;
using System.Text;
using System.Xml;
using NFeLib.NFE.BaseNF;
using NFeLib.NFE.BaseNF.Informacoes.Identificacao;
using NFeLib.NFE.WebServices;

namespace NFeLib.NFE.Utils
{
    /// <summary>
    /// Text of the NFC-e QR Code, version 2 (SHA-1 hash with the CSC). As the callers fill it in:
    /// TokenCSC is the CSC identifier (e.g. "000001") and IdentificadorCSC is the CSC code itself.
    /// CPF, CNPJ, IdEstrangeiro and ValorIcms were version 1 data and do not go into version 2.
    /// </summary>
    public class QRCode
    {
        public string ChaveAcesso { get; set; }
        public string CPF { get; set; }
        public string CNPJ { get; set; }
        public string IdEstrangeiro { get; set; }
        public string TokenCSC { get; set; }
        public string IdentificadorCSC { get; set; }
        public string DataHoraEmissao { get; set; }
        public string DigestValue { get; set; }
        public string TipoAmbiente { get; set; }
        public string UrlConsultaQrcode { get; set; }
        public string ValorIcms { get; set; }
        public string ValorNota { get; set; }

        /// <summary>
        /// url?p=chave|2|tpAmb|idCSC|hash in normal issuing; in off-line contingency (tpEmis 9,
        /// position 35 of the key) url?p=chave|2|tpAmb|day of issue|vNF|DigestValue in hexadecimal|idCSC|hash.
        /// The hash is the SHA-1 (hexadecimal) of the parameters followed by the CSC; idCSC has no leading zeros.
        /// </summary>
        public string GerarQRCodeTexto(QRCode dados)
        {
            var idCsc = dados.TokenCSC.TrimStart('0');
            string parametros;
            if (dados.ChaveAcesso.Substring(34, 1) == "9")
                parametros = string.Join("|", dados.ChaveAcesso, "2", dados.TipoAmbiente, dados.DataHoraEmissao.Substring(8, 2),
                    dados.ValorNota, Hexadecimal(Encoding.ASCII.GetBytes(dados.DigestValue)).ToLowerInvariant(), idCsc);
            else
                parametros = string.Join("|", dados.ChaveAcesso, "2", dados.TipoAmbiente, idCsc);

            using (var sha1 = SHA1.Create())
            {
                var hash = Hexadecimal(sha1.ComputeHash(Encoding.UTF8.GetBytes(parametros + dados.IdentificadorCSC)));
                return dados.UrlConsultaQrcode + "?p=" + parametros + "|" + hash;
            }
        }

        /// <summary>
        /// Writes the infNFeSupl group (qrCode and urlChave) into the signed XML, right after infNFe; the
        /// signature covers only infNFe, so it stays valid.
        /// </summary>
        public void GerarQRCodeXml(string csc, string idCsc, XmlDocument xml)
        {
            var ns = new XmlNamespaceManager(xml.NameTable);
            ns.AddNamespace("n", Ns.NFe);
            ns.AddNamespace("ds", Ns.DSig);
            var infNFe = (XmlElement)xml.SelectSingleNode("//n:infNFe", ns);
            var tpAmb = infNFe.SelectSingleNode("n:ide/n:tpAmb", ns).InnerText;
            var ambiente = (TipoAmbiente)int.Parse(tpAmb);
            var estado = (Estado)int.Parse(infNFe.SelectSingleNode("n:ide/n:cUF", ns).InnerText);
            var enderecos = new EnderecoConsultaPublicaNfce();

            var texto = GerarQRCodeTexto(new QRCode
            {
                ChaveAcesso = infNFe.GetAttribute("Id").Substring(3),
                TokenCSC = idCsc,
                IdentificadorCSC = csc,
                DataHoraEmissao = infNFe.SelectSingleNode("n:ide/n:dhEmi", ns).InnerText,
                DigestValue = xml.SelectSingleNode("//ds:DigestValue", ns)?.InnerText ?? string.Empty,
                TipoAmbiente = tpAmb,
                UrlConsultaQrcode = enderecos.ObterUrl(ambiente, estado, TipoUrlConsultaPublica.QrCode),
                ValorNota = infNFe.SelectSingleNode("n:total/n:ICMSTot/n:vNF", ns).InnerText
            });

            var supl = xml.CreateElement("infNFeSupl", Ns.NFe);
            supl.AppendChild(xml.CreateElement("qrCode", Ns.NFe)).InnerText = texto;
            supl.AppendChild(xml.CreateElement("urlChave", Ns.NFe)).InnerText = enderecos.ObterUrl(ambiente, estado, TipoUrlConsultaPublica.UrlConsulta);
            infNFe.ParentNode.InsertAfter(supl, infNFe);
        }

        private static string Hexadecimal(byte[] bytes)
        {
            var hex = new StringBuilder(bytes.Length * 2);
            foreach (var b in bytes)
                hex.Append(b.ToString("X2"));
            return hex.ToString();
        }
    }
}
