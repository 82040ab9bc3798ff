/*
 * Maps the NCM code table: Buscar reads every row, code and description, through DbHelper's
 * object-list mapping, with CodNCM marked as the key column.
 */
using System.Collections.Generic;
using MaximusHelper.Db;

namespace Soldaren.Comp.Classes.Produtos
{
    /// <summary>DETNEW..ProdNCM: the tax classification codes (NCM) a product may carry.</summary>
    [DataBase(NOME = "DETNEW..", TABELA = "ProdNCM")]
    public class ProdNCM
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public string CodNCM { get; set; }

        public string Descricao { get; set; }

        public static List<ProdNCM> Buscar()
        {
            return new DbHelper().GetListaObjetos<ProdNCM>(DbHelper.CriarComando("SELECT CodNCM, Descricao FROM DETNEW..ProdNCM"));
        }
    }
}
