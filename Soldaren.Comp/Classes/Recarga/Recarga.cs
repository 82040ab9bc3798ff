using System;
using System.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Soldaren.Comp.Classes.Recarga
{
    /// <summary>
    /// Client of the mobile top-up provider's web service (SOAP 1.1, document/literal): the store's credit
    /// limit, the slips (boletos) that pay for the credit, the pending top-ups and the sales reports. The
    /// address is the appSettings entry "Soldaren.Comp.Classes.Recarga.Recarga", by default this machine.
    /// </summary>
    [WebServiceBinding(Name = "RecargaSoap", Namespace = Ns)]
    public class Recarga : SoapHttpClientProtocol
    {
        public const string Ns = "http://tempuri.org/";

        public Recarga()
        {
            Url = ConfigurationManager.AppSettings["Soldaren.Comp.Classes.Recarga.Recarga"] ?? "http://127.0.0.1/Recarga/Recarga.asmx";
        }

        /// <summary>The credit the store has left for top-ups.</summary>
        [SoapDocumentMethod(Ns + "ConsultaLimite", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public decimal ConsultaLimite()
        {
            return (decimal)Invoke("ConsultaLimite", new object[0])[0];
        }

        [SoapDocumentMethod(Ns + "ConsultaBoletos", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public cellcardBol[] ConsultaBoletos()
        {
            return (cellcardBol[])Invoke("ConsultaBoletos", new object[0])[0];
        }

        [SoapDocumentMethod(Ns + "ConsultaBoleto", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public cellcardBol ConsultaBoleto(int codigo)
        {
            return (cellcardBol)Invoke("ConsultaBoleto", new object[] { codigo })[0];
        }

        /// <summary>Issues a slip of the value ahead of time, to buy credit in advance.</summary>
        [SoapDocumentMethod(Ns + "EmitirBolAnt", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public cellcardBol EmitirBolAnt(double valor)
        {
            return (cellcardBol)Invoke("EmitirBolAnt", new object[] { valor })[0];
        }

        /// <summary>The top-ups of the day still waiting to be confirmed or undone.</summary>
        [SoapDocumentMethod(Ns + "ConsultaPendentes", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public cellcardPendente[] ConsultaPendentes(DateTime data)
        {
            return (cellcardPendente[])Invoke("ConsultaPendentes", new object[] { data })[0];
        }

        /// <summary>Confirms (acao 0) or undoes (acao 1) a pending top-up; true when the provider accepted.</summary>
        [SoapDocumentMethod(Ns + "ConfirmCanc", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public bool ConfirmCanc(string id, int acao)
        {
            return (bool)Invoke("ConfirmCanc", new object[] { id, acao })[0];
        }

        [SoapDocumentMethod(Ns + "ConsultaTotalDia", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public cellcardTotalDia ConsultaTotalDia(DateTime data)
        {
            return (cellcardTotalDia)Invoke("ConsultaTotalDia", new object[] { data })[0];
        }

        /// <summary>The day's sales summed by operator.</summary>
        [SoapDocumentMethod(Ns + "ConsultaResumoDia", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public cellcardRelatorio ConsultaResumoDia(DateTime data)
        {
            return (cellcardRelatorio)Invoke("ConsultaResumoDia", new object[] { data })[0];
        }

        /// <summary>The day's sales one by one.</summary>
        [SoapDocumentMethod(Ns + "ConsultaDetalheDia", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public cellcardRelatorio ConsultaDetalheDia(DateTime data)
        {
            return (cellcardRelatorio)Invoke("ConsultaDetalheDia", new object[] { data })[0];
        }

        /// <summary>The day's sales by operator and product.</summary>
        [SoapDocumentMethod(Ns + "Relvendas", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public cellcardRelatorio Relvendas(DateTime data)
        {
            return (cellcardRelatorio)Invoke("Relvendas", new object[] { data })[0];
        }

        /// <summary>The carriers and the top-up products (face values) each sells.</summary>
        [SoapDocumentMethod(Ns + "ConsultaOperadoras", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public cellcardOperadora[] ConsultaOperadoras()
        {
            return (cellcardOperadora[])Invoke("ConsultaOperadoras", new object[0])[0];
        }

        /// <summary>Tops up a phone; the transaction stays pending until ConfirmCanc confirms or undoes it.</summary>
        [SoapDocumentMethod(Ns + "Recarregar", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public cellcardRecarga Recarregar(int terminal, int operador, string operadora, string produto, string ddd, string fone, decimal valor)
        {
            return (cellcardRecarga)Invoke("Recarregar", new object[] { terminal, operador, operadora, produto, ddd, fone, valor })[0];
        }
    }

    /// <summary>The answer to a top-up: the transaction (0 when refused), the provider's message and the receipt.</summary>
    public class cellcardRecarga
    {
        public int codigoTransacao { get; set; }
        public string mensagem { get; set; }
        public string comprovante { get; set; }
    }

    /// <summary>A slip (boleto) that pays the provider for credit; valor is text with the provider's separators.</summary>
    [XmlType(Namespace = Recarga.Ns)]
    public class cellcardBol
    {
        public int codigo { get; set; }
        public string status_impressao { get; set; }
        public string vencimento { get; set; }
        public string valor { get; set; }
        public string nomeBanco { get; set; }
        public string codBanco { get; set; }
        public string agencia_cc { get; set; }
        public string carteira { get; set; }
        public string nosso_numero { get; set; }
        public string linha_digitavel { get; set; }
        public string codigo_barras { get; set; }
        public string instrucoes1 { get; set; }
        public string instrucoes2 { get; set; }
    }

    [XmlType(Namespace = Recarga.Ns)]
    public class cellcardPendente
    {
        public int Id { get; set; }
        public DateTime Data { get; set; }
        public decimal Valor { get; set; }
    }

    /// <summary>The day's totals; codigoTransacao 0 means the provider had none to give.</summary>
    [XmlType(Namespace = Recarga.Ns)]
    public class cellcardTotalDia
    {
        public int codigoTransacao { get; set; }
        public int qtd_vendas { get; set; }
        public decimal valor_vendas { get; set; }
    }

    [XmlType(Namespace = Recarga.Ns)]
    public class cellcardRelatorio
    {
        public cellcardVenda[] venda { get; set; }
        public cellcardOperadora[] operadora { get; set; }
    }

    [XmlType(Namespace = Recarga.Ns)]
    public class cellcardVenda
    {
        public string operadora { get; set; }
        public decimal valor { get; set; }
        public string ddd { get; set; }
        public string fone { get; set; }
    }

    /// <summary>An operator's sales: their total (face) and, in the by-product report, each product's.</summary>
    [XmlType(Namespace = Recarga.Ns)]
    public class cellcardOperadora
    {
        public string nome { get; set; }
        public decimal face { get; set; }
        public cellcardProduto[] produto { get; set; }
    }

    [XmlType(Namespace = Recarga.Ns)]
    public class cellcardProduto
    {
        public string nomeProduto { get; set; }
        public decimal face { get; set; }
        public int qtd { get; set; }
    }
}
