using System.Collections.Generic;
using System.Data;
using MaximusHelper.Db;

namespace Soldaren.Comp.Classes.Produtos
{
    /// <summary>DETNEW..ProdCodBarra: the extra barcodes of a product (the main one is Produto.CodBarra).</summary>
    [DataBase(NOME = "DETNEW..", TABELA = "ProdCodBarra")]
    public class ProdCodBarra
    {
        public int CodProduto { get; set; }

        [Coluna(CHAVE_PRIMARIA = true)]
        public string CodBarra { get; set; }

        public static List<ProdCodBarra> Buscar()
        {
            return new DbHelper().GetListaObjetos<ProdCodBarra>(DbHelper.CriarComando("SELECT CodProduto, CodBarra FROM DETNEW..ProdCodBarra"));
        }

        /// <summary>The barcode's row; one with CodProduto 0 when the barcode is not registered.</summary>
        public static ProdCodBarra Buscar(string codBarra)
        {
            IDbCommand cmd = DbHelper.CriarComando("SELECT CodProduto, CodBarra FROM DETNEW..ProdCodBarra WHERE CodBarra = @CodBarra");
            cmd.AddParametro("@CodBarra", codBarra);
            return new DbHelper().GetObjeto<ProdCodBarra>(cmd) ?? new ProdCodBarra { CodBarra = codBarra };
        }
    }
}
