using MaximusHelper.Db;

namespace NFCe.Classes.NFE
{
    /// <summary>
    /// Certificado digital do terminal na loja (CAIXA..NFeConfig): o arquivo do A1 e a senha, ou,
    /// para o A3 ou um certificado do repositório, a série por que é procurado.
    /// </summary>
    [DataBase(NOME = "CAIXA..")]
    public class NFeConfig
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }

        [Coluna(CHAVE_PRIMARIA = true)]
        public int NumTerminal { get; set; }

        /// <summary>Caminho do arquivo do certificado A1; vazio quando vem do repositório.</summary>
        public string CertificadoDigital { get; set; }

        public string SenhaCertificadoDigital { get; set; }

        public bool IsA3 { get; set; }

        public string SerieCertificado { get; set; }

        /// <summary>A configuração do terminal na loja, ou null quando não há.</summary>
        public static NFeConfig Config(int codEmpresa, int numTerminal)
        {
            var cmd = DbHelper.CriarComando(new NFeConfig().GerarSelect().Append(" WHERE CodEmpresa = @CodEmpresa AND NumTerminal = @NumTerminal").ToString())
                              .AddParametro("@CodEmpresa", codEmpresa)
                              .AddParametro("@NumTerminal", numTerminal);
            return new DbHelper().GetObjeto<NFeConfig>(cmd);
        }
    }
}
