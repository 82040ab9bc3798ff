using System;
using System.Collections.Generic;
using System.Linq;

namespace DalnoMex.Estruturas
{
    /// <summary>
    /// A saved quote with its store, seller, client and items. Totals are derived from the items,
    /// so they change whenever the item list changes.
    /// </summary>
    public class Orcamento
    {
        public Orcamento()
        {
            // The list starts empty rather than null so that TotalOrcamento can sum it straight
            // after construction, which gives zero.
            OrcamentoProdutos = new List<OrcamentoProduto>();
        }

        /// <summary>
        /// Numero do orçamento
        /// </summary>
        public long NumOrcamento { get; set; }
        /// <summary>
        /// Numero da loja
        /// </summary>
        public int NumLoja { get; set; }
        /// <summary>
        /// nome da loja
        /// </summary>
        public string NomeLoja { get; set; }
        /// <summary>
        /// Telefone da loja
        /// </summary>
        public string Telefone { get; set; }
        /// <summary>
        /// Nome do cliente
        /// </summary>
        public string NomeCliente { get; set; }
        /// <summary>
        /// Nome do vendedor
        /// </summary>
        public string NomeVendedor { get; set; }
        /// <summary>
        /// Data da criação do orçamento
        /// </summary>
        public DateTime DataOrcamento { get; set; }
        /// <summary>
        /// Total do orçamento
        /// </summary>
        public decimal TotalOrcamento { get => OrcamentoProdutos.Sum(o => o.ValorTotal); }
        /// <summary>
        /// Produtos dentro do orçamento
        /// </summary>
        public List<OrcamentoProduto> OrcamentoProdutos { get; set; }
    }
}
