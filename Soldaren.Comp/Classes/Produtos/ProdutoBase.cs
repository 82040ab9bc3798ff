using System;
using MaximusHelper.Db;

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

    /// <summary>
    /// DETNEW..Produto. The flags (MedControlado, Fracionado, ConsideraIpi...) hold "S" or "N"; Status is
    /// "C" for a cancelled product; ListNegPos is "+", "-" or "N" (the PIS/COFINS list the NFC-e CEST
    /// follows).
    /// </summary>
    [DataBase(NOME = "DETNEW..", TABELA = "Produto")]
    public class Produto
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public long CodProduto { get; set; }
        public string CodBarra { get; set; }
        public string MedControlado { get; set; }
        public string DescricaoProduto { get; set; }
        public int CodGrupo { get; set; }
        public int CodTipoProduto { get; set; }
        public int CodLinha { get; set; }
        public int CodFabricante { get; set; }
        public long CodPrincipioAtivo { get; set; }
        public int CodGrupoPreco { get; set; }
        public int CodMolecula { get; set; }
        public string CodNCM { get; set; }
        public string CodCEST { get; set; }
        public string PisCofins { get; set; }
        public string CstPisCofins { get; set; }
        public string ListNegPos { get; set; }
        public string Status { get; set; }
        public string NumRegistroMS { get; set; }
        public string Fracionado { get; set; }
        public int EmbCompraQtd { get; set; }
        public string EmbCompraTipo { get; set; }
        public int EmbVendaQtd { get; set; }
        public string EmbVendaTipo { get; set; }
        public DateTime DataCadastro { get; set; }
        public string Texto { get; set; }
        public string ConsideraIpi { get; set; }
        public string ConsideraFrete { get; set; }
        public string GeraEtiqueta { get; set; }
        public string PagaComissao { get; set; }

        /// <summary>"S" for a product sold through a PBM; CodPBM is its PBM (CAIXA..ConfigPBM).</summary>
        public string ProdPbm { get; set; }
        public int CodPBM { get; set; }

        // The controlled drug (SNGPC): antimicrobial or under special control, its list, prescription
        // type and DCB code, and whether it goes into the balance report.
        public string MedAntibiotico { get; set; }
        public string ListaControlado { get; set; }
        public string TipoReceita { get; set; }
        public string CodDCB { get; set; }
        public string ApresentacaoBalancete { get; set; }
    }

    /// <summary>DETNEW..ProdLoja: the product in a store; EMPRESA is the store's name.</summary>
    [DataBase(NOME = "DETNEW..", TABELA = "ProdLoja")]
    public class ProdLoja
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public long CodProduto { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public string EMPRESA { get; set; }
        public int CodPrecificacao { get; set; }
        public int Demanda { get; set; }
        public string DemandaFixa { get; set; }
        public string CodSecao { get; set; }
        public string Classe { get; set; }
        public string Status { get; set; }
    }

    /// <summary>DETNEW..ProdPreco: the store's prices; the promotion is PPromMultiplo units for PrecoPromocao, until DataValPromo.</summary>
    [DataBase(NOME = "DETNEW..", TABELA = "ProdPreco")]
    public class ProdPreco
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public long CodProduto { get; set; }
        public decimal PrecoFabrica { get; set; }
        public decimal PrecoCusto { get; set; }
        public decimal PrecoMaximo { get; set; }
        public decimal PrecoVenda { get; set; }
        public decimal PrecoVenda2 { get; set; }
        public decimal PrecoVenda3 { get; set; }
        public decimal PrecoVenda4 { get; set; }
        public decimal PrecoPromocao { get; set; }
        public int PPromMultiplo { get; set; }
        public DateTime? DataValPromo { get; set; }
    }

    /// <summary>DETNEW..ProdTributacao: the store's taxes; Tributacao is T (taxed), F (tax substitution), I (exempt) or N (not taxed).</summary>
    [DataBase(NOME = "DETNEW..", TABELA = "ProdTributacao")]
    public class ProdTributacao
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public long CodProduto { get; set; }
        public string Tributacao { get; set; }
        public decimal AliquotaIcms { get; set; }
        public string CstIcms { get; set; }
        public decimal PercRedBaseIcms { get; set; }
        public decimal AliquotaIPI { get; set; }
    }

    /// <summary>DETNEW..ProdRevisoes: the product's last stock count in the store.</summary>
    [DataBase(NOME = "DETNEW..", TABELA = "ProdRevisoes")]
    public class ProdRevisoes
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public long CodProduto { get; set; }
        public DateTime? DataRecontagem { get; set; }
    }
}
