/*
 * Maps one row of Historico..MovimentacoesProd, keyed by NumLanc, CodEmpresa and CodProduto,
 * recording a product change as before and after values with the time and the user.
 */
using System;
using MaximusHelper.Db;

namespace BeltavikModel._Produtos._Estoque
{
    /// <summary>One product change in the movement history (Historico..MovimentacoesProd).</summary>
    [DataBase(NOME = "Historico..", TABELA = "MovimentacoesProd")]
    public class MovimentacaoProdModel
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int NumLanc { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public long CodProduto { get; set; }
        public string Tipo { get; set; }
        /// <summary>
        /// Both values are strings, so any kind of field can be logged, but comparing them as
        /// numbers requires parsing first.
        /// </summary>
        public string ValorAntigo { get; set; }
        public string NovoValor { get; set; }
        public DateTime DataHora { get; set; }
        public string UsrMov { get; set; }
    }
}
