using System;
using System.Data;
using MaximusHelper;
using MaximusHelper.Db;

namespace NFCe.Classes.NFE
{
    /// <summary>
    /// Configuração da NFC-e do terminal (CAIXA..NFCeConfig, uma linha por NumTerminal). Config lê
    /// a linha do terminal para os membros estáticos, que o resto do programa consulta; Alterar grava
    /// os membros de volta.
    /// </summary>
    public class NFCeConfig
    {
        private const string Colunas = "VersaoProc, NFCeSerie, TimeoutWS, TipoAmbiente, IWebService, JustContigencia, MsgContribuinte, " +
                                       "SenhaCertificado, UrlSefazQrcode, ValorMaxVendaSemDest, CodSegContribuinte, IdCSC";

        public static int NumTerminal { get; set; }

        /// <summary>verProc do XML: a versão do programa emissor.</summary>
        public static string VersaoProc { get; set; }

        public static string NFCeSerie { get; set; }

        /// <summary>Tempo limite das chamadas à SEFAZ, em milissegundos.</summary>
        public static int TimeoutWS { get; set; }

        /// <summary>tpAmb: "1" produção, "2" homologação.</summary>
        public static string TipoAmbiente { get; set; }

        /// <summary>Texto do item escolhido na tela (WebRequestWS ou DynamicWS).</summary>
        public static string IWebService { get; set; }

        /// <summary>xJust das notas emitidas em contingência.</summary>
        public static string JustContigencia { get; set; }

        /// <summary>Mensagem ao contribuinte da DANFE, com as linhas separadas por '|'.</summary>
        public static string MsgContribuinte { get; set; }

        public static string SenhaCertificado { get; set; }

        public static string UrlSefazQrcode { get; set; }

        public static decimal ValorMaxVendaSemDest { get; set; }

        /// <summary>O CSC (código de segurança do contribuinte) do QR Code.</summary>
        public static string CodSegContribuinte { get; set; }

        /// <summary>O identificador do CSC.</summary>
        public static string IdCSC { get; set; }

        /// <summary>
        /// Carrega a configuração do terminal. Sem linha, os textos ficam vazios e os números zero
        /// (NFCeSerie vazia é o sinal de que o terminal ainda não tem configuração).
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

        /// <summary>Grava os membros na linha de NumTerminal; o terminal sem linha passa a ter uma.</summary>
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
        /// Faz do certificado do repositório com essa série o certificado do terminal carregado
        /// (NumTerminal) na loja (GerenciadorStatico.NumeroLoja): grava a série em CAIXA..NFeConfig e
        /// tira o caminho de arquivo, para NFeConfig/BuscaCertificado procurarem pela série.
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
