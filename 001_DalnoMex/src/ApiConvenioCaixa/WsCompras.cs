using System.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace DalnoMex.ApiConvenioCaixa
{
    /// <summary>
    /// Client of the agreement web service (SOAP 1.1, document/literal), which authorises purchases on an
    /// agreement card and their returns. The address is the appSettings entry
    /// "DalnoMex.ApiConvenioCaixa.WsCompras", by default the service on this machine.
    /// </summary>
    [WebServiceBinding(Name = "WsComprasSoap", Namespace = Ns)]
    public class WsCompras : SoapHttpClientProtocol
    {
        public const string Ns = "http://tempuri.org/";

        public WsCompras()
        {
            Url = ConfigurationManager.AppSettings["DalnoMex.ApiConvenioCaixa.WsCompras"] ?? "http://127.0.0.1/WSConvenio/WsCompras.asmx";
        }

        [SoapDocumentMethod(Ns + "GravaCompra", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public RetornoCompra GravaCompra(ComprasConvenio Compra, long NumPreVenda)
        {
            return (RetornoCompra)Invoke("GravaCompra", new object[] { Compra, NumPreVenda })[0];
        }

        [SoapDocumentMethod(Ns + "GravaDevolucaoCompra", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public RetornoCompra GravaDevolucaoCompra(ComprasConvenio Compra, long NumPreVenda)
        {
            return (RetornoCompra)Invoke("GravaDevolucaoCompra", new object[] { Compra, NumPreVenda })[0];
        }
    }

    /// <summary>A purchase on an agreement card (CodPessoa is the card holder), in TotParc instalments.</summary>
    [XmlType(Namespace = WsCompras.Ns)]
    public class ComprasConvenio
    {
        public int CodEmpresa { get; set; }
        public int CodPessoa { get; set; }
        public System.DateTime Data { get; set; }
        public decimal Valor { get; set; }
        public int TotParc { get; set; }

        /// <summary>The key that keeps one purchase from being recorded twice.</summary>
        public string AnteDuplicacao { get; set; }

        public ProdComprasConv[] Produtos { get; set; }
    }

    [XmlType(Namespace = WsCompras.Ns)]
    public class ProdComprasConv
    {
        public int CodProduto { get; set; }
        public string Descricao { get; set; }
        public int Quant { get; set; }
        public float PrecoUnitario { get; set; }
    }

    /// <summary>The answer to a purchase: authorised or why not, the authorisation number, the holder's balance.</summary>
    [XmlType(Namespace = WsCompras.Ns)]
    public class RetornoCompra
    {
        public bool Autorizado { get; set; }
        public string Mensagem { get; set; }
        public long Numero { get; set; }
        public string Empresa { get; set; }
        public string Nome { get; set; }
        public decimal SaldoAtual { get; set; }
    }
}
