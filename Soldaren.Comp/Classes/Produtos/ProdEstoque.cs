using System;
using System.Data;
using MaximusHelper.Db;

namespace Soldaren.Comp.Classes.Produtos
{
    /// <summary>Whether a stock change takes units out (a sale) or puts them in.</summary>
    public enum eTipoAlteracaoEstoque
    {
        Entrada,
        Baixa
    }

    /// <summary>DETNEW..ProdEstoque: the stock of a product in a store, one row per lot.</summary>
    [DataBase(NOME = "DETNEW..", TABELA = "ProdEstoque")]
    public class ProdEstoque
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }

        [Coluna(CHAVE_PRIMARIA = true)]
        public long CodProduto { get; set; }

        [Coluna(CHAVE_PRIMARIA = true)]
        public string Lote { get; set; }

        public int Quantidade { get; set; }

        public DateTime DataValidade { get; set; }

        /// <summary>
        /// The product's stock in the store, all lots together (Lote stays empty), or null when the
        /// store has no stock row for it. With integracao the central server is read.
        /// </summary>
        public static ProdEstoque Buscar(long codProduto, int codEmpresa, bool integracao = false)
        {
            IDbCommand cmd = DbHelper.CriarComando(@"SELECT CodEmpresa, CodProduto, SUM(Quantidade) AS Quantidade
                FROM DETNEW..ProdEstoque WHERE CodEmpresa = @CodEmpresa AND CodProduto = @CodProduto
                GROUP BY CodEmpresa, CodProduto");
            cmd.AddParametro("@CodEmpresa", codEmpresa);
            cmd.AddParametro("@CodProduto", codProduto);
            var dt = new DbHelper().GetDataTable(cmd, integracao);
            if (dt.Rows.Count == 0)
                return null;
            return new ProdEstoque
            {
                CodEmpresa = codEmpresa,
                CodProduto = codProduto,
                Quantidade = dt.Rows[0]["Quantidade"].ToInt32()
            };
        }

        /// <summary>
        /// Takes the quantity out of (Baixa) or puts it into (Entrada) one stock row of the product: the
        /// lot that expires first among those with stock, or else the first lot.
        /// </summary>
        public static void AlterarEstoque(int codEmpresa, long codProduto, int quantidade, eTipoAlteracaoEstoque tipo)
        {
            IDbCommand cmd = DbHelper.CriarComando(@";WITH Linha AS (
                    SELECT TOP 1 Quantidade FROM DETNEW..ProdEstoque
                    WHERE CodEmpresa = @CodEmpresa AND CodProduto = @CodProduto
                    ORDER BY CASE WHEN Quantidade > 0 THEN 0 ELSE 1 END, DataValidade)
                UPDATE Linha SET Quantidade = Quantidade + @Quantidade", 120);
            cmd.AddParametro("@CodEmpresa", codEmpresa);
            cmd.AddParametro("@CodProduto", codProduto);
            cmd.AddParametro("@Quantidade", tipo == eTipoAlteracaoEstoque.Baixa ? -quantidade : quantidade);
            new DbHelper().ExecuteNonQuery(cmd, eTipoReplicacao.Volta);
        }
    }
}
