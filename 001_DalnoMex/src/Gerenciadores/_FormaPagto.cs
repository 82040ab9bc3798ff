/*
 * Keeps this terminal's payment methods and the approved TEF transactions collected so far.
 * Carregar replaces FormasPgto with FormaPagto.Lista for the current terminal number.
 * TrataRespostaTEF reads a TEF reply given as an object array of text lines. Each line is keyed by
 * its first three characters, and its value starts at position 10. An entry is added to NsuAtuais
 * only when field 009 holds "0".
 */
using System;
using System.Collections.Generic;
using Soldaren.Comp.Classes.Config;
using NFCe.Classes.Cupom;

namespace DalnoMex.Gerenciadores
{
    internal class _FormaPagto
    {

        /// <summary>
        /// Entries build up across calls; nothing in this class removes them.
        /// </summary>
        public static List<TempNSU> NsuAtuais = new List<TempNSU>();

        /// <summary>
        /// _PDVESC looks up NroEcf here by payment code, so Carregar has to run before pre-sales
        /// are finalized.
        /// </summary>
        public static List<FormaPagto> FormasPgto = new List<FormaPagto>();

        public static void Carregar()
        {
            FormasPgto = FormaPagto.Lista(_Terminal.NumTerminal);
        }

        public static void TrataRespostaTEF(object Arquivo)
        {
            long NumNsu = 0;
            decimal Valor = 0;
            var NumParc = 0;
            bool Aprovado = false;
            var LinhasArq = new List<object>();
            // Arquivo must be an object[]; any other type makes the cast yield null, and AddRange
            // then throws ArgumentNullException.
            LinhasArq.AddRange(Arquivo as object[]);

            foreach (var LinhaArq in LinhasArq)
            {
                // Every line needs at least three characters, and any line with a handled key
                // needs at least ten.
                switch (Convert.ToString(LinhaArq).Substring(0, 3))
                {
                    case "009":
                        // Only "0" after trimming approves; any other text, or no 009 line at all,
                        // leaves the reply unrecorded.
                        Aprovado = Convert.ToString(LinhaArq).Substring(10).Trim() == "0";
                        break;
                    case "012":
                        NumNsu = Convert.ToInt64(Convert.ToString(LinhaArq).Substring(10));
                        break;
                    case "003":
                        // The amount arrives in cents, so "1550" becomes 15.50.
                        Valor = ((object)Convert.ToString(LinhaArq).Substring(10)).ToDecimal() / 100;
                        break;
                    case "018":
                        NumParc = Convert.ToInt32(Convert.ToString(LinhaArq).Substring(10));
                        break;
                }
            }
            if (Aprovado)
            {
                NsuAtuais.Add(new TempNSU
                {
                    Valor = Valor,
                    Nsu = NumNsu,
                    NumParcelas = NumParc
                });
            }
        }
    }
}
