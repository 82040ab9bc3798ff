using System;
using System.IO;

namespace BeltavikModel._Util
{
    /// <summary>Conversions, check digits and file helpers used by the back-office data classes.</summary>
    public static class Extensao
    {
        public static decimal ToDecimal(object valor)
        {
            return valor.ToDecimal();
        }

        public static double ToDouble(object valor)
        {
            return valor.ToDouble();
        }

        public static int ToInt32(object valor)
        {
            return valor.ToInt32();
        }

        public static long ToInt64(object valor)
        {
            return valor.ToInt64();
        }

        public static decimal RoundDecimal(decimal valor, int casas)
        {
            return valor.RoundDecimal(casas);
        }

        /// <summary>
        /// The passphrase of the encrypted sales log, as the quoted SQL literal that replaces the @senha
        /// token of a query. The key given is what the code names; it is passed on as it is.
        /// </summary>
        public static string GetSenha(string chave)
        {
            return Soldaren.Comp.Classes.Geral.Geral.GetSenha(chave);
        }

        /// <summary>Deletes the files of the folder that match the mask; a missing folder is left alone.</summary>
        public static void LimparDiretorio(string diretorio, string mascara)
        {
            if (!Directory.Exists(diretorio))
                return;
            foreach (var arquivo in Directory.GetFiles(diretorio, mascara))
                File.Delete(arquivo);
        }

        public static int DigitoModulo11(string numero)
        {
            return ExtensoesGlobais.DigitoModulo11(numero);
        }

        public static int DigitoModule10(string numero)
        {
            return ExtensoesGlobais.DigitoModulo10(numero);
        }
    }
}
