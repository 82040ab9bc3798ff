using System;
using MaximusHelper.Db;

// The rows the product register (frmProduto) binds its lists and look-ups to.
namespace Soldaren.Comp.Classes.Produtos
{
    /// <summary>A pricing rule (DETNEW..ProdPrecificacao).</summary>
    public class ProdPrecificacao
    {
        public int CodPrecificacao { get; set; }
        public string DescricaoPrecificacao { get; set; }
    }

    /// <summary>A CEST code.</summary>
    public class ProdCEST
    {
        public string CodCEST { get; set; }
    }

    /// <summary>A price zone: stores that share prices (the zone of a store is DETNEW..EmpresaNF.CodZona).</summary>
    public class ZonaPreco
    {
        public int CodZona { get; set; }
        public string Descricao { get; set; }

        /// <summary>Whether any store is in a price zone.</summary>
        public static bool TemZonas()
        {
            return new DbHelper().ExecuteScalar(DbHelper.CriarComando(
                "SELECT COUNT(*) FROM DETNEW..EmpresaNF WHERE COALESCE(CodZona, 0) > 0")).ToInt32() > 0;
        }

        /// <summary>The stores of a price zone.</summary>
        public static System.Collections.Generic.List<int> BuscaEmpZona(int codZona)
        {
            var cmd = DbHelper.CriarComando("SELECT CodEmpresa FROM DETNEW..EmpresaNF WHERE CodZona = @zona")
                                         .AddParametro("@zona", codZona);
            var lojas = new System.Collections.Generic.List<int>();
            foreach (System.Data.DataRow row in new DbHelper().GetDataTable(cmd).Rows)
                lojas.Add(row[0].ToInt32());
            return lojas;
        }
    }

    /// <summary>The popular-pharmacy programme data of a product in a store (DETNEW..ProdFpopular).</summary>
    public class ProdFpopular
    {
        public int CodEmpresa { get; set; }
        public string UN { get; set; }
        public int QuantEmb { get; set; }
        public decimal Preco { get; set; }
    }

    /// <summary>A change to a product's register (Historico..AlteracoesProd): the field, its old and new value.</summary>
    public class AlteracoesProd
    {
        public long NumLanc { get; set; }
        public int CodEmpresa { get; set; }
        public string NumNF { get; set; }
        public DateTime DataAlt { get; set; }
        public string HoraAlt { get; set; }
        public string UsuarioAlt { get; set; }
        public string DescCampo { get; set; }
        public string ValorAntigo { get; set; }
        public string ValorNovo { get; set; }
    }
}
