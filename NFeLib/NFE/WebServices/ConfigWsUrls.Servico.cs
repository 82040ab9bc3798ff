using System;
using NFCe.Classes.NFE.WebServices;
using NFeLib.NFE.Utils;

namespace NFeLib.NFE.WebServices
{
    public partial class ConfigWsUrls
    {
        /// <summary>
        /// Monta a configuração do serviço: a UF (sigla) dá o autorizador (SefazAut na emissão
        /// normal, tipoEmissao "1"; SefazCont nas demais) e o código IBGE; a linha de SefazWSUrls
        /// desse autorizador com Servico = nome do TipoServico, o modelo e o ambiente dá a URL e a
        /// versão. Sem linha cadastrada lança a exceção com o que faltou.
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
                CodigoUf = sefazUf.CodUF
            };
        }
    }
}
