namespace NFeLib.NFE.WebServices
{
    /// <summary>
    /// Endereço e parâmetros de um serviço da SEFAZ para a UF, ambiente e modelo, como
    /// ConfigServico os lê das tabelas SefazUFs/SefazWSUrls; os processos (NFeLib.NFE.Processos)
    /// chamam Url com esses dados.
    /// </summary>
    public partial class ConfigWsUrls
    {
        /// <summary>Endereço do web service (SOAP 1.2).</summary>
        public string Url { get; set; }
        /// <summary>Versão do leiaute do serviço (ex.: 4.00; 1.00 nos eventos).</summary>
        public string Versao { get; set; }
        /// <summary>tpAmb: 1 produção, 2 homologação.</summary>
        public string TipoAmbiente { get; set; }
        /// <summary>Código IBGE da UF.</summary>
        public string CodigoUf { get; set; }
        /// <summary>Tempo limite da chamada, em milissegundos; zero deixa o padrão do .NET.</summary>
        public int TimeoutWS { get; set; }
    }
}
