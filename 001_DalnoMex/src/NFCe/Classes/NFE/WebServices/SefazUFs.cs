using System.Collections.Generic;
using MaximusHelper.Db;

namespace NFCe.Classes.NFE.WebServices
{
    /// <summary>
    /// Row of CAIXA..SefazUFs: the UF with the IBGE code and the authorizer of normal issuing
    /// (SefazAut) and that of contingency (SefazCont), names that link to the rows of SefazWSUrls.
    /// </summary>
    [DataBase(NOME = "CAIXA..")]
    public class SefazUFs
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public long Id { get; set; }

        public string Nome { get; set; }

        public string UF { get; set; }

        public string CodUF { get; set; }

        public string SefazAut { get; set; }

        public string SefazCont { get; set; }

        public static List<SefazUFs> ListaUFs()
        {
            return DbHelper.SelectTable<SefazUFs>();
        }

        public static void Delete(long id)
        {
            new DbHelper().ExecuteNonQueryObjeto(new SefazUFs { Id = id }, eTipoPersistencia.Excluir, eTipoReplicacao.Down);
        }
    }
}
