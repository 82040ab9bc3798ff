using System;
using System.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace DalnoMex.ApiWsPbmCaixa
{
    /// <summary>
    /// Client of the PBM pre-sale web service (SOAP 1.1, document/literal): the pre-sales, their items and
    /// the PBM authorisations the till reads and writes. The address is the appSettings entry
    /// "DalnoMex.ApiWsPbmCaixa.Service1", by default the service on this machine.
    /// </summary>
    [WebServiceBinding(Name = "Service1Soap", Namespace = Ns)]
    public class Service1 : SoapHttpClientProtocol
    {
        public const string Ns = "http://tempuri.org/";

        public Service1()
        {
            Url = ConfigurationManager.AppSettings["DalnoMex.ApiWsPbmCaixa.Service1"] ?? "http://127.0.0.1/WSPBM/Service1.asmx";
        }

        [SoapDocumentMethod(Ns + "BuscaAutorizacao", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public Autorizacao BuscaAutorizacao(long Numero)
        {
            return (Autorizacao)Invoke("BuscaAutorizacao", new object[] { Numero })[0];
        }

        /// <summary>Saves the pre-sale; returns its number, 0 or less when it was not saved.</summary>
        [SoapDocumentMethod(Ns + "GravaPreVendas", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public long GravaPreVendas(Autorizacao Aut)
        {
            return (long)Invoke("GravaPreVendas", new object[] { Aut })[0];
        }

        [SoapDocumentMethod(Ns + "PesquisaVendas", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public Autorizacao[] PesquisaVendas(string Status, DateTime DataInicial, DateTime DataFinal)
        {
            return (Autorizacao[])Invoke("PesquisaVendas", new object[] { Status, DataInicial, DataFinal })[0];
        }

        [SoapDocumentMethod(Ns + "GetPreVendaAutorizacaoDevolucao", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public PreVendaDevolucao GetPreVendaAutorizacaoDevolucao(long Numero, int CodEmpresa)
        {
            return (PreVendaDevolucao)Invoke("GetPreVendaAutorizacaoDevolucao", new object[] { Numero, CodEmpresa })[0];
        }

        [SoapDocumentMethod(Ns + "GravaPreVendaDevolucao", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void GravaPreVendaDevolucao(PreVendaDevolucao Devolucao)
        {
            Invoke("GravaPreVendaDevolucao", new object[] { Devolucao });
        }

        /// <summary>Asks the PBM to authorise the pre-sale; the service returns it with Autorizada and Mensagem set.</summary>
        [SoapDocumentMethod(Ns + "ConfirmaAutorizacao", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void ConfirmaAutorizacao(int CodPBM, ref Autorizacao Aut)
        {
            Aut = (Autorizacao)Invoke("ConfirmaAutorizacao", new object[] { CodPBM, Aut })[0];
        }

        [SoapDocumentMethod(Ns + "CancelaAutorizacao", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void CancelaAutorizacao(int CodPBM, ref Autorizacao Aut)
        {
            Aut = (Autorizacao)Invoke("CancelaAutorizacao", new object[] { CodPBM, Aut })[0];
        }

        /// <summary>Confirms to the PBM that the sale was printed; the service returns the receipt in Cupom.</summary>
        [SoapDocumentMethod(Ns + "ConfirmaImpAutorizacao", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void ConfirmaImpAutorizacao(int CodPBM, ref Autorizacao Aut)
        {
            Aut = (Autorizacao)Invoke("ConfirmaImpAutorizacao", new object[] { CodPBM, Aut })[0];
        }

        /// <summary>The product by its code, or by its barcode for more than 12 digits; null when unknown.</summary>
        [SoapDocumentMethod(Ns + "BuscaProduto", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public ProdAutorizacao BuscaProduto(string Codigo)
        {
            return (ProdAutorizacao)Invoke("BuscaProduto", new object[] { Codigo })[0];
        }

        /// <summary>Replaces the items of the pre-sale with these.</summary>
        [SoapDocumentMethod(Ns + "GravaProdPreVenda", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void GravaProdPreVenda(long Numero, ProdAutorizacao[] Prods)
        {
            Invoke("GravaProdPreVenda", new object[] { Numero, Prods });
        }

        /// <summary>Replaces the pre-sale's lines of this item's product with the item.</summary>
        [SoapDocumentMethod(Ns + "AtualizaProdutoPreVenda", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void AtualizaProdutoPreVenda(long Numero, ProdAutorizacao p)
        {
            Invoke("AtualizaProdutoPreVenda", new object[] { Numero, p });
        }

        /// <summary>The connection string of the service's database, which the till uses too.</summary>
        [SoapDocumentMethod(Ns + "ConnectionString", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public string ConnectionString()
        {
            return (string)Invoke("ConnectionString", new object[0])[0];
        }
    }
}
