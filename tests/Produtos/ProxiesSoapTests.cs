using System;
using System.Linq;
using System.Xml.Linq;
using DalnoMex.ApiConvenioCaixa;
using DalnoMex.ApiWsPbmCaixa;
using Soldaren.Comp.Classes.Recarga;
using Xunit;

namespace Tests.Produtos
{
    /// <summary>What the web-service clients write on the wire and read back, against a listener on this machine.</summary>
    public class ProxiesSoapTests
    {
        private const string Ns = "http://tempuri.org/";

        private static XElement Corpo(ServidorSoap servidor)
        {
            return XDocument.Parse(servidor.Requisicao).Root
                            .Element(XName.Get("Body", "http://schemas.xmlsoap.org/soap/envelope/"))
                            .Elements().Single();
        }

        [Fact]
        public void GravaProdPreVenda_EnviaNumeroEItensComOsNomesDoServidor()
        {
            using (var servidor = new ServidorSoap("<GravaProdPreVendaResponse xmlns=\"" + Ns + "\" />"))
            {
                var ws = new Service1 { Url = servidor.Url };
                ws.GravaProdPreVenda(1234, new[]
                {
                    new ProdAutorizacao { Codigo = "789", Quantidade = 2, ValorBase = 10.5m, ValorLiq = 9.25m, CodVendedor = 7, Ean = "7891234567895" }
                });
                servidor.Aguardar();

                Assert.Equal(Ns + "GravaProdPreVenda", servidor.SoapAction.Trim('"'));
                var op = Corpo(servidor);
                Assert.Equal(XName.Get("GravaProdPreVenda", Ns), op.Name);
                Assert.Equal("1234", (string)op.Element(XName.Get("Numero", Ns)));
                var item = op.Element(XName.Get("Prods", Ns)).Element(XName.Get("ProdAutorizacao", Ns));
                Assert.Equal("789", (string)item.Element(XName.Get("Codigo", Ns)));
                Assert.Equal("2", (string)item.Element(XName.Get("Quantidade", Ns)));
                Assert.Equal(9.25m, (decimal)item.Element(XName.Get("ValorLiq", Ns)));
                Assert.Equal("7", (string)item.Element(XName.Get("CodVendedor", Ns)));
            }
        }

        [Fact]
        public void ConfirmaAutorizacao_DevolveAPreVendaAutorizadaPeloServico()
        {
            var resposta = "<ConfirmaAutorizacaoResponse xmlns=\"" + Ns + "\"><Aut><Numero>55</Numero><CodPBM>2</CodPBM>" +
                           "<Autorizada>true</Autorizada><Cupom>COMPROVANTE PBM</Cupom>" +
                           "<Produtos><ProdAutorizacao><Codigo>789</Codigo><QuantAut>1</QuantAut><ValorSubs>3.10</ValorSubs></ProdAutorizacao></Produtos>" +
                           "</Aut></ConfirmaAutorizacaoResponse>";
            using (var servidor = new ServidorSoap(resposta))
            {
                var ws = new Service1 { Url = servidor.Url };
                var aut = new Autorizacao { Numero = 55, CodPBM = 2 };
                ws.ConfirmaAutorizacao(aut.CodPBM, ref aut);
                servidor.Aguardar();

                var op = Corpo(servidor);
                Assert.Equal("2", (string)op.Element(XName.Get("CodPBM", Ns)));
                Assert.Equal("55", (string)op.Element(XName.Get("Aut", Ns)).Element(XName.Get("Numero", Ns)));
                Assert.True(aut.Autorizada);
                Assert.Equal("COMPROVANTE PBM", aut.Cupom);
                Assert.Equal(3.10m, aut.Produtos.Single().ValorSubs);
            }
        }

        [Fact]
        public void GravaCompra_EnviaACompraELeAAutorizacao()
        {
            var resposta = "<GravaCompraResponse xmlns=\"" + Ns + "\"><GravaCompraResult><Autorizado>true</Autorizado>" +
                           "<Numero>987654</Numero><Empresa>EMPRESA CONVENIADA</Empresa><Nome>FULANO</Nome><SaldoAtual>150.75</SaldoAtual>" +
                           "</GravaCompraResult></GravaCompraResponse>";
            using (var servidor = new ServidorSoap(resposta))
            {
                var ws = new WsCompras { Url = servidor.Url };
                var compra = new ComprasConvenio
                {
                    CodEmpresa = 1, CodPessoa = 4321, Data = new DateTime(2024, 5, 6, 7, 8, 9), Valor = 60m, TotParc = 3, AnteDuplicacao = "X1",
                    Produtos = new[] { new ProdComprasConv { CodProduto = 789, Descricao = "DIPIRONA", Quant = 2, PrecoUnitario = 30f } }
                };
                var retorno = ws.GravaCompra(compra, 77);
                servidor.Aguardar();

                var op = Corpo(servidor);
                Assert.Equal("77", (string)op.Element(XName.Get("NumPreVenda", Ns)));
                var c = op.Element(XName.Get("Compra", Ns));
                Assert.Equal("4321", (string)c.Element(XName.Get("CodPessoa", Ns)));
                Assert.Equal("3", (string)c.Element(XName.Get("TotParc", Ns)));
                Assert.Equal("DIPIRONA", (string)c.Element(XName.Get("Produtos", Ns)).Element(XName.Get("ProdComprasConv", Ns)).Element(XName.Get("Descricao", Ns)));
                Assert.True(retorno.Autorizado);
                Assert.Equal(987654, retorno.Numero);
                Assert.Equal(150.75m, retorno.SaldoAtual);
            }
        }

        [Fact]
        public void ConsultaBoleto_LeOBoletoQueORelatorioImprime()
        {
            var resposta = "<ConsultaBoletoResponse xmlns=\"" + Ns + "\"><ConsultaBoletoResult><codigo>12</codigo>" +
                           "<vencimento>10/06/2024</vencimento><valor>1.250,00</valor><nosso_numero>000123</nosso_numero>" +
                           "<linha_digitavel>34191.79001 01043.510047</linha_digitavel></ConsultaBoletoResult></ConsultaBoletoResponse>";
            using (var servidor = new ServidorSoap(resposta))
            {
                var rec = new Recarga { Url = servidor.Url };
                var bol = rec.ConsultaBoleto(12);
                servidor.Aguardar();

                Assert.Equal("12", (string)Corpo(servidor).Element(XName.Get("codigo", Ns)));
                Assert.Equal("10/06/2024", bol.vencimento);
                Assert.Equal("1.250,00", bol.valor);
                Assert.Equal("000123", bol.nosso_numero);
            }
        }

        [Fact]
        public void ProdAutorizacao_OClienteLevaTodosOsCamposDoServidor()
        {
            // The pre-sale service (006) fills and stores these; the till's client must carry each one
            // under the same name and type, or the value is lost on the wire.
            foreach (var campo in typeof(PBM.Gerenciadores.ProdAutorizacao).GetProperties())
                Assert.Equal(campo.PropertyType, typeof(ProdAutorizacao).GetProperty(campo.Name)?.PropertyType);
        }
    }
}
