using System.Collections.Generic;
using MaximusHelper.Db;

namespace NFCe.Classes.NFE.WebServices
{
    /// <summary>
    /// Row of CAIXA..SefazWSUrls: the address of a service (Servico, the name of the TipoServico) of an
    /// authorizer (SefazAut) for the model (ModNF) and the environment (TpAmb), with the layout version.
    /// NomeClasse, NomeMetodo, TagResultSoap and SoapAction describe the SOAP call of the service.
    /// </summary>
    [DataBase(NOME = "CAIXA..")]
    public class SefazWSUrls
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public long Id { get; set; }

        public string Servico { get; set; }

        public string ModNF { get; set; }

        public string TpAmb { get; set; }

        public string Versao { get; set; }

        public string SefazAut { get; set; }

        public string NomeMetodo { get; set; }

        public string NomeClasse { get; set; }

        public string Url { get; set; }

        public string TagResultSoap { get; set; }

        public string SoapAction { get; set; }

        /// <summary>
        /// Rows of the authorizer and of the service; both filters are LIKE, so they accept "%" (the
        /// registration screen searches by prefix) or the exact name.
        /// </summary>
        public static List<SefazWSUrls> ListaWSUrls(string sefazAut, string servico)
        {
            var sql = new SefazWSUrls().GerarSelect().Append(" WHERE SefazAut LIKE @SefazAut AND Servico LIKE @Servico ORDER BY SefazAut, Servico");
            var cmd = DbHelper.CriarComando(sql.ToString())
                              .AddParametro("@SefazAut", sefazAut)
                              .AddParametro("@Servico", servico);
            return new DbHelper().GetListaObjetos<SefazWSUrls>(cmd);
        }

        public static void Delete(long id)
        {
            new DbHelper().ExecuteNonQueryObjeto(new SefazWSUrls { Id = id }, eTipoPersistencia.Excluir, eTipoReplicacao.ptSTL);
        }
    }
}
