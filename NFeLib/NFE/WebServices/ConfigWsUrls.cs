namespace NFeLib.NFE.WebServices
{
    /// <summary>
    /// Address and parameters of a SEFAZ service for the UF, environment and model, as
    /// ConfigServico reads them from the SefazUFs/SefazWSUrls/SefazXmlWsdl tables; the processes (NFeLib.NFE.Processos)
    /// call Url with these data, through the client NFCeConfig.IWebService names.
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
        /// <summary>The service's class in the WSDL (e.g. NFeAutorizacao4), the SefazWSUrls row's NomeClasse.</summary>
        public string NomeClasse { get; set; }
        /// <summary>The operation called (e.g. nfeAutorizacaoLote), the row's NomeMetodo.</summary>
        public string NomeMetodo { get; set; }
        /// <summary>The element of the answer that holds the result (e.g. nfeResultMsg), the row's TagResultSoap.</summary>
        public string TagResultSoap { get; set; }
        /// <summary>The SOAP action of the call, the row's SoapAction.</summary>
        public string SoapAction { get; set; }
        /// <summary>The WSDL that SefazXmlWsdl stores for NomeClasse/NomeMetodo, from which DynamicWS makes its client.</summary>
        public string Wsdl { get; set; }
    }
}
