using System.ComponentModel;

namespace DalnoMex.Estruturas
{
    /// <summary>
    /// One item of a quote. ValorDesconto is per unit, and all three totals scale with Quantidade.
    /// </summary>
    public class OrcamentoProduto
    {
        public OrcamentoProduto()
        {
            // Both values start at zero so that an item without prices has totals of zero. For
            // example, with price 10.00, discount 1.50 and quantity 3, ValorTotal is 25.50,
            // ValorTotalSemDesconto is 30.00 and ValorTotalDesconto is 4.50.
            ValorDesconto = 0;
            ValorProduto = 0;
        }

        /// <summary>
        /// Numero do orçamento
        /// </summary>
        public long NumOrcamento { get; set; }
        /// <summary>
        /// Codigo do produto
        /// </summary>
        public long CodProduto { get; set; }
        /// <summary>
        /// Codigo de barra do produto
        /// </summary>
        public string CodBarra { get; set; }
        /// <summary>
        /// Descrição do produto
        /// </summary>
        public string Descricao { get; set; }
        /// <summary>
        /// Quantidade de itens
        /// </summary>
        public int Quantidade { get; set; }
        /// <summary>
        /// Valor unitário do produto sem desconto
        /// </summary>
        [DisplayName("V. do produto")]
        public decimal ValorProduto { get; set; }
        /// <summary>
        /// Valor do desconto
        /// </summary>
        [DisplayName("V. Desconto")]
        public decimal ValorDesconto { get; set; }
        /// <summary>
        /// Valor total do produto calculado pela receita
        /// (ValorProduto - ValorDesconto) * Quantidade
        /// </summary>
        [DisplayName("V. total c/ Desconto")]
        public decimal ValorTotal { get => (ValorProduto - ValorDesconto) * Quantidade; }
        /// <summary>
        /// Valor total do produto sem desconto
        /// </summary>
        [DisplayName("V. total s/ Desconto")]
        public decimal ValorTotalSemDesconto { get => ValorProduto * Quantidade; }
        /// <summary>
        /// Valor total do produto só do valor do desconto
        /// </summary>
        [DisplayName("V. total de desconto")]
        public decimal ValorTotalDesconto { get => ValorDesconto * Quantidade; }
    }
}
