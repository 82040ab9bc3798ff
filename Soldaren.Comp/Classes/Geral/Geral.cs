using System.Linq;

namespace Soldaren.Comp.Classes.Geral
{
    /// <summary>The library's shared state and text helpers.</summary>
    public static class Geral
    {
        /// <summary>The store the program runs for.</summary>
        public static int NumeroLoja
        {
            get { return MaximusHelper.GerenciadorStatico.NumeroLoja; }
            set { MaximusHelper.GerenciadorStatico.NumeroLoja = value; }
        }

        /// <summary>Whether the agreement data are replicated to the web site (a replication file exists).</summary>
        public static bool UsaReplicSiteConv { get; set; }

        /// <summary>
        /// The passphrase of the encrypted sales log, as the quoted SQL literal that replaces the @senha token
        /// of a query. The key given is what the code names; it is passed on as it is.
        /// </summary>
        public static string GetSenha(string chave)
        {
            return "'" + (chave ?? string.Empty).Replace("'", "''") + "'";
        }

        /// <summary>Letters, digits and blanks only, accents removed.</summary>
        public static string LimparTexto(string texto)
        {
            return new string((texto ?? string.Empty).RemoverAcentos().Where(c => char.IsLetterOrDigit(c) || c == ' ').ToArray());
        }

        /// <summary>At most n characters.</summary>
        public static string CortarTexto(string texto, int tamanho)
        {
            texto = texto ?? string.Empty;
            return texto.Length > tamanho ? texto.Substring(0, tamanho) : texto;
        }
    }
}
