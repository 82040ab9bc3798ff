/*
 * Maps one stored WSDL row, keyed by Id, to its class and method names. Static helpers read every
 * row through DbHelper.SelectTable or delete a single row by handing DbHelper an instance that
 * carries only its Id.
 */
using System.Collections.Generic;
using MaximusHelper.Db;

namespace NFCe.Classes.NFE.WebServices
{
    /// <summary>Row of CAIXA..SefazXmlWsdl: the WSDL text of a service class and method.</summary>
    [DataBase(NOME = "CAIXA..")]
    public class SefazXmlWsdl
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public long Id { get; set; }

        public string NomeClasse { get; set; }

        public string NomeMetodo { get; set; }

        public string Wsdl { get; set; }

        public static List<SefazXmlWsdl> ListaServico()
        {
            return DbHelper.SelectTable<SefazXmlWsdl>();
        }

        public static void Delete(long id)
        {
            // Only Id, the one column marked as primary key, is set on the object passed for
            // deletion; the removal is flagged eTipoReplicacao.Replicar.
            new DbHelper().ExecuteNonQueryObjeto(new SefazXmlWsdl { Id = id }, eTipoPersistencia.Excluir, eTipoReplicacao.Replicar);
        }
    }
}
