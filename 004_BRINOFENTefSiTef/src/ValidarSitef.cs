/*
 * Keeps the last SiTef authorization as JSON in UltimaTransacaoSitef.json in the working
 * directory. ControladorSiTef.Autorizar saves it after confirming, and FinalizaTransacao acts on
 * such an object's flags and then deletes the file.
 */
using Newtonsoft.Json;
using SitefLib;
using System.IO;

namespace BRINOFEN.Tef.SiTef
{
    public class ValidarSitef
    {
        public ValidarSitef()
        {
            Confirmada = false;
            RetornoOk = false;
            NSU = "";
        }

        public string NSU { get; set; }
        public bool Confirmada { get; set; }
        public bool RetornoOk { get; set; }
        public IniciaFuncaoSiTef IniciaFuncaoSiTef { get; set; }

        public static bool ExisteUltimaTransacao()
        {
            return File.Exists("UltimaTransacaoSitef.json");
        }

        /// <summary>
        /// A missing file gives a fresh instance with both flags false, NSU empty and
        /// IniciaFuncaoSiTef null.
        /// </summary>
        public static ValidarSitef LerUltimaTransacao()
        {
            if (!File.Exists("UltimaTransacaoSitef.json"))
                return new ValidarSitef();
            var ler = File.ReadAllText("UltimaTransacaoSitef.json");
            return JsonConvert.DeserializeObject<ValidarSitef>(ler);
        }

        public static void DeleteUltimaTransacao()
        {
            if (File.Exists("UltimaTransacaoSitef.json"))
                File.Delete("UltimaTransacaoSitef.json");
        }

        public static void SalvaUltimaTransacao(ValidarSitef valida)
        {
            // Replaces any earlier file entirely.
            File.WriteAllText("UltimaTransacaoSitef.json", JsonConvert.SerializeObject(valida));
        }
    }
}
