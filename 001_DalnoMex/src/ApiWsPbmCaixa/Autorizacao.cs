using System;
using System.Xml.Serialization;

namespace DalnoMex.ApiWsPbmCaixa
{
    /// <summary>A pre-sale as the service keeps it, with its PBM authorisation.</summary>
    [XmlType(Namespace = Service1.Ns)]
    public class Autorizacao
    {
        public long Numero { get; set; }
        public int CodPBM { get; set; }
        public bool Autorizada { get; set; }
        public string Mensagem { get; set; }
        public string Cupom { get; set; }
        public string Status { get; set; }
        public DateTime Data { get; set; }
        public int CodCliPV { get; set; }
        public string NomePac { get; set; }
        public int NumVendedorPv { get; set; }
        public string Gerente { get; set; }
        public string UsrAprovou { get; set; }
        public string NumCartao { get; set; }
        public int TipoCartao { get; set; }
        public int PDV { get; set; }
        public int NumCupom { get; set; }
        public long NumDav { get; set; }
        public string NumChave { get; set; }
        public int NumTrans { get; set; }
        public long NumTransInter { get; set; }
        public string Receita { get; set; }

        /// <summary>Free slot: the till keeps the pre-sale total here, or the PBM's payment data as text.</summary>
        public object Aux { get; set; }

        public ProdAutorizacao[] Produtos { get; set; }
        public DadosFechamento[] Fechamento { get; set; }
        public DadosEntrega Entrega { get; set; }
        public PreVendaDevolucao Devolucao { get; set; }
        public DadosConvenio Convenio { get; set; }
    }

    /// <summary>
    /// An item of a pre-sale (DETNEW..PreVendaProd) or a product of the service's catalogue. ValorBase is
    /// the unit price, ValorSubs the unit discount (or subsidy) and ValorLiq the net unit price.
    /// </summary>
    [XmlType(Namespace = Service1.Ns)]
    public class ProdAutorizacao
    {
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public string Ean { get; set; }
        public int Quantidade { get; set; }
        public int QuantAut { get; set; }
        public decimal ValorBase { get; set; }
        public decimal ValorSubs { get; set; }
        public decimal ValorLiq { get; set; }
        public decimal Total { get; set; }
        public string Lote { get; set; }
        public int QuantEmb { get; set; }
        public string UN { get; set; }
        public decimal PrecoFP { get; set; }
        public decimal PMaximo { get; set; }
        public int TipoPreco { get; set; }
        public decimal PrecoCad { get; set; }
        public int CodPrecificacao { get; set; }
        public long NumPrevenda { get; set; }
        public int CodVendedor { get; set; }
        public bool Controlado { get; set; }
        public string Mensagem { get; set; }
    }

    /// <summary>A payment already set on the pre-sale (agreement, PBM subsidy…).</summary>
    [XmlType(Namespace = Service1.Ns)]
    public class DadosFechamento
    {
        public int CodFormaPagto { get; set; }
        public string Descricao { get; set; }
        public decimal Valor { get; set; }
    }

    /// <summary>The delivery of a pre-sale: where, to whom, the fee and the change to take (TrocoP).</summary>
    [XmlType(Namespace = Service1.Ns)]
    public class DadosEntrega
    {
        public long NumPrevenda { get; set; }
        public string Contato { get; set; }
        public string Endereco { get; set; }
        public string Bairro { get; set; }
        public int Cidade { get; set; }
        public string Telefone { get; set; }
        public decimal TaxaEntrega { get; set; }
        public decimal TrocoP { get; set; }
        public int CodFormaPagto { get; set; }
    }

    /// <summary>The return that a pre-sale is, or the return record the service keeps for it.</summary>
    [XmlType(Namespace = Service1.Ns)]
    public class PreVendaDevolucao
    {
        public bool IsDevolucao { get; set; }
        public bool Concluida { get; set; }
        public DateTime DataDevolucao { get; set; }
    }

    /// <summary>The agreement the pre-sale is charged to.</summary>
    [XmlType(Namespace = Service1.Ns)]
    public class DadosConvenio
    {
        public string Codigo { get; set; }
    }
}
