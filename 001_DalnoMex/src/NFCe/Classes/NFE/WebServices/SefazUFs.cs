using System.Collections.Generic;
using MaximusHelper.Db;

namespace NFCe.Classes.NFE.WebServices
{
    /// <summary>
    /// Linha de CAIXA..SefazUFs: a UF com o código IBGE e o autorizador da emissão normal
    /// (SefazAut) e o da contingência (SefazCont), nomes que ligam às linhas de SefazWSUrls.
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
