using System.Linq;
using System.Xml;
using NFCe.Classes.NFE.Funcoes;
using NFeLib.NFE.BaseNF;
using Xunit;

namespace TestesNFe
{
    public class SerializacaoTests
    {
        [Fact]
        public void NotaSaiNoLeiauteDoPortalFiscalEVolta()
        {
            var xml = FuncoesNFe.Serializar(NotaTeste.Montar());

            Assert.IsType<XmlDeclaration>(xml.FirstChild);
            var nfe = xml.DocumentElement;
            Assert.Equal("NFe", nfe.LocalName);
            Assert.Equal(Ns.NFe, nfe.NamespaceURI);
            Assert.DoesNotContain("xmlns:", xml.OuterXml);
            Assert.Equal("", nfe.Prefix);

            var ns = new XmlNamespaceManager(xml.NameTable);
            ns.AddNamespace("n", Ns.NFe);
            string Valor(string caminho) => xml.SelectSingleNode("n:NFe/n:infNFe/" + caminho, ns)?.InnerText;
            Assert.Equal("NFe" + NotaTeste.Chave, ((XmlElement)nfe.FirstChild).GetAttribute("Id"));
            // The layout's decimal point and fixed places: amounts 2, quantities 4, unit values 10, rates 2 to 4.
            Assert.Equal("10.50", Valor("n:det/n:prod/n:vProd"));
            Assert.Equal("2.0000", Valor("n:det/n:prod/n:qCom"));
            Assert.Equal("5.2500000000", Valor("n:det/n:prod/n:vUnCom"));
            Assert.Equal("18.00", Valor("n:det/n:imposto/n:ICMS/n:ICMS00/n:pICMS"));
            Assert.Equal("7.60", Valor("n:det/n:imposto/n:COFINS/n:COFINSAliq/n:pCOFINS"));
            Assert.Equal("0.00", Valor("n:total/n:ICMSTot/n:vFrete"));
            Assert.Equal("9.50", Valor("n:pag/n:vTroco"));
            // What is null, an optional zero or empty is left out: FCP, the item's freight, cBenef, IPI, recipient.
            Assert.Null(Valor("n:det/n:imposto/n:ICMS/n:ICMS00/n:pFCP"));
            Assert.Null(Valor("n:det/n:prod/n:vFrete"));
            Assert.Null(Valor("n:det/n:prod/n:cBenef"));
            Assert.Null(Valor("n:det/n:imposto/n:IPI"));
            Assert.Null(Valor("n:dest"));
            // The order of the groups is the layout's.
            Assert.Equal(new[] { "ide", "emit", "det", "total", "transp", "pag" },
                nfe.FirstChild.ChildNodes.Cast<XmlNode>().Select(n => n.LocalName));
            Assert.Equal(new[] { "vTotTrib", "ICMS", "PIS", "COFINS" },
                xml.SelectSingleNode("//n:imposto", ns).ChildNodes.Cast<XmlNode>().Select(n => n.LocalName));

            var lida = xml.OuterXml.DeserializeXml<NFe>();
            Assert.Equal(5.25m, lida.infNFe.det[0].prod.vUnCom);
            Assert.Equal(1.89m, lida.infNFe.det[0].imposto.ICMS.ICMS00.vICMS);
            Assert.Null(lida.infNFe.det[0].imposto.ICMS.ICMS00.pFCP);
            Assert.Equal(20m, lida.infNFe.pag.detPag.Single().vPag);
            Assert.Equal(9.5m, lida.infNFe.pag.vTroco);
        }
    }
}
