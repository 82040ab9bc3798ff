using System;
using System.Data;
using MaximusHelper;
using MaximusHelper.Db;

namespace NFCe.Classes.NFE
{
    /// <summary>
    /// NFC-e configuration of the terminal (CAIXA..NFCeConfig, one row per NumTerminal). Config reads
    /// the terminal's row into the static members, which the rest of the program consults; Alterar writes
    /// the members back.
    /// </summary>
    public class NFCeConfig
    {
        private const string Colunas = "VersaoProc, NFCeSerie, TimeoutWS, TipoAmbiente, IWebService, JustContigencia, MsgContribuinte, " +
                                       "SenhaCertificado, UrlSefazQrcode, ValorMaxVendaSemDest, CodSegContribuinte, IdCSC";

        public static int NumTerminal { get; set; }

        /// <summary>verProc of the XML: the version of the issuing program.</summary>
        public static string VersaoProc { get; set; }

        public static string NFCeSerie { get; set; }

        /// <summary>Timeout of the calls to SEFAZ, in milliseconds.</summary>
        public static int TimeoutWS { get; set; }

        /// <summary>tpAmb: "1" production, "2" homologation.</summary>
        public static string TipoAmbiente { get; set; }

        /// <summary>The SEFAZ client chosen on the screen, the class's full name (WebRequestWS or DynamicWS in NFCe.Classes.NFE.WebServices).</summary>
        public static string IWebService { get; set; }

        /// <summary>xJust of the invoices issued in contingency.</summary>
        public static string JustContigencia { get; set; }

        /// <summary>Message to the taxpayer on the DANFE, with the lines separated by '|'.</summary>
        public static string MsgContribuinte { get; set; }

        public static string SenhaCertificado { get; set; }

        public static string UrlSefazQrcode { get; set; }

        public static decimal ValorMaxVendaSemDest { get; set; }

        /// <summary>The CSC (taxpayer's security code) of the QR Code.</summary>
        public static string CodSegContribuinte { get; set; }

        /// <summary>The identifier of the CSC.</summary>
        public static string IdCSC { get; set; }

        /// <summary>
        /// Loads the configuration of the terminal. With no row, the texts stay empty and the numbers zero
        /// (an empty NFCeSerie is the sign that the terminal has no configuration yet).
        /// </summary>
        public static NFCeConfig Config(int numTerminal)
        {
            var cmd = DbHelper.CriarComando("SELECT " + Colunas + " FROM CAIXA..NFCeConfig WHERE NumTerminal = @NumTerminal")
                              .AddParametro("@NumTerminal", numTerminal);
            var linhas = new DbHelper().GetDataTable(cmd).Rows;
            var linha = linhas.Count > 0 ? linhas[0] : null;

            NumTerminal = numTerminal;
            VersaoProc = Texto(linha, "VersaoProc");
            NFCeSerie = Texto(linha, "NFCeSerie");
            TimeoutWS = linha == null ? 0 : linha["TimeoutWS"].ToInt32();
            TipoAmbiente = Texto(linha, "TipoAmbiente");
            IWebService = Texto(linha, "IWebService");
            JustContigencia = Texto(linha, "JustContigencia");
            MsgContribuinte = Texto(linha, "MsgContribuinte");
            SenhaCertificado = Texto(linha, "SenhaCertificado");
            UrlSefazQrcode = Texto(linha, "UrlSefazQrcode");
            ValorMaxVendaSemDest = linha == null ? 0 : linha["ValorMaxVendaSemDest"].ToDecimal();
            CodSegContribuinte = Texto(linha, "CodSegContribuinte");
            IdCSC = Texto(linha, "IdCSC");
            return new NFCeConfig();
        }

        private static string Texto(DataRow linha, string coluna)
        {
            return linha == null || linha[coluna] == DBNull.Value ? string.Empty : Convert.ToString(linha[coluna]);
        }

        /// <summary>Writes the members to the row of NumTerminal; a terminal with no row gets one.</summary>
        public static void Alterar()
        {
            var cmd = DbHelper.CriarComando(
                "UPDATE CAIXA..NFCeConfig SET VersaoProc = @VersaoProc, NFCeSerie = @NFCeSerie, TimeoutWS = @TimeoutWS, TipoAmbiente = @TipoAmbiente, " +
                "IWebService = @IWebService, JustContigencia = @JustContigencia, MsgContribuinte = @MsgContribuinte, SenhaCertificado = @SenhaCertificado, " +
                "UrlSefazQrcode = @UrlSefazQrcode, ValorMaxVendaSemDest = @ValorMaxVendaSemDest, CodSegContribuinte = @CodSegContribuinte, IdCSC = @IdCSC " +
                "WHERE NumTerminal = @NumTerminal; " +
                "IF @@ROWCOUNT = 0 INSERT INTO CAIXA..NFCeConfig (NumTerminal, " + Colunas + ") VALUES (@NumTerminal, @VersaoProc, @NFCeSerie, @TimeoutWS, " +
                "@TipoAmbiente, @IWebService, @JustContigencia, @MsgContribuinte, @SenhaCertificado, @UrlSefazQrcode, @ValorMaxVendaSemDest, " +
                "@CodSegContribuinte, @IdCSC)")
                .AddParametro("@NumTerminal", NumTerminal)
                .AddParametro("@VersaoProc", VersaoProc)
                .AddParametro("@NFCeSerie", NFCeSerie)
                .AddParametro("@TimeoutWS", TimeoutWS)
                .AddParametro("@TipoAmbiente", TipoAmbiente)
                .AddParametro("@IWebService", IWebService)
                .AddParametro("@JustContigencia", JustContigencia)
                .AddParametro("@MsgContribuinte", MsgContribuinte)
                .AddParametro("@SenhaCertificado", SenhaCertificado)
                .AddParametro("@UrlSefazQrcode", UrlSefazQrcode)
                .AddParametro("@ValorMaxVendaSemDest", ValorMaxVendaSemDest)
                .AddParametro("@CodSegContribuinte", CodSegContribuinte)
                .AddParametro("@IdCSC", IdCSC);
            new DbHelper().ExecuteNonQuery(cmd, eTipoReplicacao.Nenhum);
        }

        /// <summary>
        /// Makes the certificate-store certificate with that serial number the certificate of the loaded terminal
        /// (NumTerminal) in the store (GerenciadorStatico.NumeroLoja): writes the serial number to CAIXA..NFeConfig and
        /// clears the file path, so that NFeConfig/BuscaCertificado search by the serial number.
        /// </summary>
        public static void AtualizarSerieCertDig(string serieCertificado)
        {
            var cmd = DbHelper.CriarComando(
                "UPDATE CAIXA..NFeConfig SET SerieCertificado = @SerieCertificado, CertificadoDigital = '' " +
                "WHERE CodEmpresa = @CodEmpresa AND NumTerminal = @NumTerminal; " +
                "IF @@ROWCOUNT = 0 INSERT INTO CAIXA..NFeConfig (CodEmpresa, NumTerminal, CertificadoDigital, SenhaCertificadoDigital, IsA3, SerieCertificado) " +
                "VALUES (@CodEmpresa, @NumTerminal, '', '', 0, @SerieCertificado)")
                .AddParametro("@SerieCertificado", serieCertificado)
                .AddParametro("@CodEmpresa", GerenciadorStatico.NumeroLoja)
                .AddParametro("@NumTerminal", NumTerminal);
            new DbHelper().ExecuteNonQuery(cmd, eTipoReplicacao.Nenhum);
        }
    }
}
