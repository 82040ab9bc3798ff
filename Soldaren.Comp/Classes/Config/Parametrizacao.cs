using System;
using Soldaren.Comp.Classes.AcessoDados;

namespace Soldaren.Comp.Classes.Config
{
    /// <summary>The server clock, which fiscal documents are dated by.</summary>
    public static class Parametrizacao
    {
        public static DateTime DataAtualServidor()
        {
            return Gerenciador.GetDataHoraSQL();
        }

        /// <summary>The server's date and time with the UTC offset, as NF-e dates are written (2026-12-14T10:30:00-03:00).</summary>
        public static string DataFormatoUTCServidor()
        {
            return DataAtualServidor().ToString("yyyy-MM-ddTHH:mm:sszzz");
        }
    }
}
