namespace NFeLib.NFE.Utils
{
    /// <summary>
    /// Serviços da SEFAZ que o PDV chama. O nome de cada valor é o Servico das linhas da tabela
    /// SefazWSUrls (ConfigWsUrls.ConfigServico procura por ele).
    /// </summary>
    public enum TipoServico
    {
        Autorizacao,
        fAutorizacao,
        ConsultarNota,
        Recepcao,
        Inutilizacao
    }
}
