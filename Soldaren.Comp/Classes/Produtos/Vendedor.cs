using System.Collections.Generic;
using System.Data;
using MaximusHelper.Db;

// In Classes.Geral because the callers (the add-items form, the DAV print) reach it through that import.
namespace Soldaren.Comp.Classes.Geral
{
    /// <summary>DETNEW..Vendedor: a salesperson of a store.</summary>
    [DataBase(NOME = "DETNEW..", TABELA = "Vendedor")]
    public class Vendedor
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodVendedor { get; set; }

        public string NomeVendedor { get; set; }

        /// <summary>The salespeople with the status (0 is active) of the store, or of every store for 0.</summary>
        public static List<Vendedor> Buscar(int codEmpresa, int status)
        {
            IDbCommand cmd = DbHelper.CriarComando("SELECT CodVendedor, NomeVendedor FROM DETNEW..Vendedor WHERE Status = @Status" +
                                                   (codEmpresa > 0 ? " AND CodEmpresa = @CodEmpresa" : "") + " ORDER BY NomeVendedor");
            cmd.AddParametro("@Status", status);
            if (codEmpresa > 0)
                cmd.AddParametro("@CodEmpresa", codEmpresa);
            return new DbHelper().GetListaObjetos<Vendedor>(cmd);
        }

        /// <summary>The salesperson with the code, or null.</summary>
        public static Vendedor BuscarVendedor(int codVendedor)
        {
            IDbCommand cmd = DbHelper.CriarComando("SELECT CodVendedor, NomeVendedor FROM DETNEW..Vendedor WHERE CodVendedor = @CodVendedor");
            cmd.AddParametro("@CodVendedor", codVendedor);
            return new DbHelper().GetObjeto<Vendedor>(cmd);
        }
    }
}
