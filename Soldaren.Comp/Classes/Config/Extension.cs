/*
 * Static forwarders for callers that want plain method calls: each conversion passes its argument
 * to the extension method of the same name, and text cleanup goes to Geral.Geral.LimparTexto.
 */
namespace Soldaren.Comp.Classes.Config
{
    /// <summary>Named access to the conversions (the extension forms are in ExtensoesGlobais).</summary>
    public static class Extension
    {
        /// <summary>
        /// No null or DBNull check is made here; such input gets whatever the extension form does
        /// with it.
        /// </summary>
        public static int ToInt32(object valor) { return valor.ToInt32(); }

        public static long ToInt64(object valor) { return valor.ToInt64(); }

        public static decimal ToDecimal(object valor) { return valor.ToDecimal(); }

        public static double ToDouble(object valor) { return valor.ToDouble(); }

        public static float ToFloat(object valor) { return valor.ToFloat(); }

        public static bool ToBool(object valor) { return valor.ToBool(); }

        public static System.DateTime ToDateTime(object valor) { return valor.ToDateTime(); }

        public static decimal RoundDecimal(decimal valor, int casas) { return valor.RoundDecimal(casas); }

        public static string LimparTexto(string texto) { return Geral.Geral.LimparTexto(texto); }

        /// <summary>Letters, digits and (unless removerEspacos) blanks only, accents removed.</summary>
        public static string LimparTexto(string texto, bool removerEspacos)
        {
            var limpo = Geral.Geral.LimparTexto(texto);
            // Replace removes only the ' ' character, so if the cleaned text is "Rua Sao Joao",
            // true gives "RuaSaoJoao" and false leaves it as it is.
            return removerEspacos ? limpo.Replace(" ", string.Empty) : limpo;
        }
    }
}
