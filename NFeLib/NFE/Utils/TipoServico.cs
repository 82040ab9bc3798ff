namespace NFeLib.NFE.Utils
{
    /// <summary>
    /// SEFAZ services that the PDV calls. The name of each value is the Servico of the rows of the table
    /// SefazWSUrls (ConfigWsUrls.ConfigServico looks it up by that).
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
