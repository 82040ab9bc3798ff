using System.Collections.Generic;
using System.Data;
using MaximusHelper.Db;

namespace Soldaren.Comp.Classes.Produtos
{
    /// <summary>
    /// DETNEW..ProdCodBeneficioFiscal: the tax benefit code (cBenef of the NFC-e item) of a product in a
    /// store under an ICMS CST.
    /// </summary>
    [DataBase(NOME = "DETNEW..", TABELA = "ProdCodBeneficioFiscal")]
    public class ProdCodBeneficioFiscal
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }

        [Coluna(CHAVE_PRIMARIA = true)]
        public long CodProduto { get; set; }

        [Coluna(CHAVE_PRIMARIA = true)]
        public string CST { get; set; }

        public string cBenef { get; set; }

        public static List<ProdCodBeneficioFiscal> GetCodBeneficiosFiscais(int codEmpresa)
        {
            IDbCommand cmd = DbHelper.CriarComando("SELECT CodEmpresa, CodProduto, CST, cBenef FROM DETNEW..ProdCodBeneficioFiscal WHERE CodEmpresa = @CodEmpresa");
            cmd.AddParametro("@CodEmpresa", codEmpresa);
            return new DbHelper().GetListaObjetos<ProdCodBeneficioFiscal>(cmd);
        }
    }
}
