using System;

namespace Soldaren.Comp.Classes.Produtos
{
    /// <summary>A product in one store, by its parts: the register and the store's rows of each table.</summary>
    public class ProdutoBase
    {
        public Produto BProduto { get; set; }
        public ProdLoja BProdLoja { get; set; }
        public ProdPreco BProdPreco { get; set; }
        public ProdEstoque BProdEstoque { get; set; }
        public ProdTributacao BProdTributacao { get; set; }
        public ProdRevisoes BProdRevisoes { get; set; }
    }

    /// <summary>DETNEW..Produto.</summary>
    public class Produto
    {
        public long CodProduto { get; set; }
        public string CodBarra { get; set; }
        public string MedControlado { get; set; }
    }

    /// <summary>DETNEW..ProdLoja: the product in a store; EMPRESA is the store's name.</summary>
    public class ProdLoja
    {
        public string EMPRESA { get; set; }
        public int CodPrecificacao { get; set; }
        public int Demanda { get; set; }
        public int CodSecao { get; set; }
        public string Classe { get; set; }
        public string Status { get; set; }
    }

    /// <summary>DETNEW..ProdPreco: the store's prices.</summary>
    public class ProdPreco
    {
        public decimal PrecoFabrica { get; set; }
        public decimal PrecoCusto { get; set; }
        public decimal PrecoMaximo { get; set; }
        public decimal PrecoVenda { get; set; }
        public decimal PrecoVenda2 { get; set; }
        public decimal PrecoVenda3 { get; set; }
        public decimal PrecoVenda4 { get; set; }
        public decimal PrecoPromocao { get; set; }
    }

    /// <summary>DETNEW..ProdTributacao: the store's taxes.</summary>
    public class ProdTributacao
    {
        public string Tributacao { get; set; }
        public decimal AliquotaIcms { get; set; }
        public string CstIcms { get; set; }
        public decimal PercRedBaseIcms { get; set; }
        public decimal AliquotaIPI { get; set; }
    }

    /// <summary>The product's last stock count in the store.</summary>
    public class ProdRevisoes
    {
        public DateTime? DataRecontagem { get; set; }
    }
}
