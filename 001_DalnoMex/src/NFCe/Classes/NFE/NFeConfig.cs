using MaximusHelper.Db;

namespace NFCe.Classes.NFE
{
    /// <summary>
    /// Digital certificate of the terminal in the store (CAIXA..NFeConfig): the A1 file and the password, or,
    /// for the A3 or a certificate from the certificate store, the serial number it is looked up by.
    /// </summary>
    [DataBase(NOME = "CAIXA..")]
    public class NFeConfig
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }

        [Coluna(CHAVE_PRIMARIA = true)]
        public int NumTerminal { get; set; }

        /// <summary>Path of the A1 certificate file; empty when it comes from the certificate store.</summary>
        public string CertificadoDigital { get; set; }

        public string SenhaCertificadoDigital { get; set; }

        public bool IsA3 { get; set; }

        public string SerieCertificado { get; set; }

        /// <summary>The configuration of the terminal in the store, or null when there is none.</summary>
        public static NFeConfig Config(int codEmpresa, int numTerminal)
        {
            var cmd = DbHelper.CriarComando(new NFeConfig().GerarSelect().Append(" WHERE CodEmpresa = @CodEmpresa AND NumTerminal = @NumTerminal").ToString())
                              .AddParametro("@CodEmpresa", codEmpresa)
                              .AddParametro("@NumTerminal", numTerminal);
            return new DbHelper().GetObjeto<NFeConfig>(cmd);
        }
    }
}
