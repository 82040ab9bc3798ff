using System.Collections.Generic;
using System.Data;
using MaximusHelper.Db;

namespace Soldaren.Comp.Classes.Beneficios
{
    /// <summary>
    /// What a benefit's points can be exchanged for, in soldarenNEW..BeneficioProduto (Id, CodBeneficio, DescricaoItem,
    /// QtdProd, QtdPontos, TrocaValor, TipoValor, Valor): an item (TrocaValor 0), or with TrocaValor 1 a discount of
    /// Valor reais (TipoValor 0) or Valor percent (any other TipoValor).
    /// </summary>
    public class BeneficioProduto
    {
        public int Id { get; set; }

        public string DescricaoItem { get; set; }

        public int QtdProd { get; set; }

        public int QtdPontos { get; set; }

        public int TrocaValor { get; set; }

        public int TipoValor { get; set; }

        public decimal Valor { get; set; }

        private const string Select = "SELECT Id, DescricaoItem, QtdProd, QtdPontos, TrocaValor, TipoValor, Valor FROM soldarenNEW..BeneficioProduto " +
                                      "WHERE CodBeneficio = @beneficio ORDER BY QtdPontos, DescricaoItem";

        /// <summary>
        /// The exchanges of the benefit for the picking grid: DescricaoItem, QtdPontos, Quantidade, Valor and Tipo
        /// ("ITEM", "DESCONTO VALOR" or "DESCONTO PERCENTUAL", the type the exchange is recorded under).
        /// </summary>
        public static DataTable BuscarBeneficioProduto(int codBeneficio)
        {
            var dt = new DbHelper().GetDataTable(DbHelper.CriarComando(Select).AddParametro("@beneficio", codBeneficio));
            dt.Columns["QtdProd"].ColumnName = "Quantidade";
            dt.Columns.Add("Tipo", typeof(string));
            foreach (DataRow row in dt.Rows)
                row["Tipo"] = row["TrocaValor"].ToInt32() != 1 ? "ITEM" : row["TipoValor"].ToInt32() == 0 ? "DESCONTO VALOR" : "DESCONTO PERCENTUAL";
            return dt;
        }

        public static List<BeneficioProduto> Buscar(int codBeneficio)
        {
            return new DbHelper().GetListaObjetos<BeneficioProduto>(DbHelper.CriarComando(Select).AddParametro("@beneficio", codBeneficio));
        }
    }
}
