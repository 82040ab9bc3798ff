using System;
using NFCe.Classes.NFE.WebServices;
using NFeLib.NFE.Utils;

namespace NFeLib.NFE.WebServices
{
    public partial class ConfigWsUrls
    {
        /// <summary>
        /// Builds the service configuration: the UF (abbreviation) gives the authorizer (SefazAut in normal
        /// issuing, tipoEmissao "1"; SefazCont in the others) and the IBGE code; the SefazWSUrls row
        /// of that authorizer with Servico = the TipoServico's name, the model and the environment gives the URL and
        /// the version, the SOAP call (NomeClasse, NomeMetodo, TagResultSoap, SoapAction) and, from SefazXmlWsdl,
        /// the WSDL of that class and method. With no row registered it throws the exception with what was missing.
        /// </summary>
        public static ConfigWsUrls ConfigServico(string tipoEmissao, string uf, string tipoAmbiente, string modelo, TipoServico servico)
        {
            var sefazUf = SefazUFs.ListaUFs().Find(u => string.Equals(u.UF, uf, StringComparison.OrdinalIgnoreCase));
            if (sefazUf == null)
                throw new InvalidOperationException("UF " + uf + " não cadastrada em SefazUFs.");

            var autorizador = tipoEmissao == "1" ? sefazUf.SefazAut : sefazUf.SefazCont;
            var url = SefazWSUrls.ListaWSUrls(autorizador, servico.ToString()).Find(u => u.ModNF == modelo && u.TpAmb == tipoAmbiente);
            if (url == null)
                throw new InvalidOperationException(string.Format("Serviço {0} do autorizador {1} (modelo {2}, ambiente {3}) não cadastrado em SefazWSUrls.",
                    servico, autorizador, modelo, tipoAmbiente));

            return new ConfigWsUrls
            {
                Url = url.Url,
                Versao = url.Versao,
                TipoAmbiente = tipoAmbiente,
                CodigoUf = sefazUf.CodUF,
                NomeClasse = url.NomeClasse,
                NomeMetodo = url.NomeMetodo,
                TagResultSoap = url.TagResultSoap,
                SoapAction = url.SoapAction,
                Wsdl = SefazXmlWsdl.ListaServico().Find(w => w.NomeClasse == url.NomeClasse && w.NomeMetodo == url.NomeMetodo)?.Wsdl
            };
        }
    }
}
