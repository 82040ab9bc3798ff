using System.Collections.Generic;
using MaximusHelper.Db;

namespace NFCe.Classes.NFE.WebServices
{
    /// <summary>
    /// Linha de CAIXA..SefazWSUrls: o endereço de um serviço (Servico, o nome do TipoServico) de um
    /// autorizador (SefazAut) para o modelo (ModNF) e o ambiente (TpAmb), com a versão do leiaute.
    /// NomeClasse, NomeMetodo, TagResultSoap e SoapAction descrevem a chamada SOAP do serviço.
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
        /// Linhas do autorizador e do serviço; os dois filtros são LIKE, então aceitam "%" (a tela
        /// de cadastro pesquisa por prefixo) ou o nome exato.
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
