namespace NFeLib.NFE.WebServices
{
    /// <summary>
    /// Address and parameters of a SEFAZ service for the UF, environment and model, as
    /// ConfigServico reads them from the SefazUFs/SefazWSUrls tables; the processes (NFeLib.NFE.Processos)
    /// call Url with these data.
    /// </summary>
    public partial class ConfigWsUrls
    {
        /// <summary>Address of the web service (SOAP 1.2).</summary>
        public string Url { get; set; }
        /// <summary>Layout version of the service (e.g. 4.00; 1.00 for events).</summary>
        public string Versao { get; set; }
        /// <summary>tpAmb: 1 production, 2 homologation.</summary>
        public string TipoAmbiente { get; set; }
        /// <summary>IBGE code of the UF.</summary>
        public string CodigoUf { get; set; }
        /// <summary>Timeout of the call, in milliseconds; zero leaves the .NET default.</summary>
        public int TimeoutWS { get; set; }
    }
}
