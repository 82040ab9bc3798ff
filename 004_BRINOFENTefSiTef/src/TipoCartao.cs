/*
 * Lookup table of card read modes: each entry pairs a two-digit Tipo code with a Portuguese
 * description, covering codes "00" to "06" plus "99" for typed entry.
 */
using System.Collections.Generic;

namespace BRINOFEN.Tef.SiTef
{
    public class TipoCartao
    {
        public string Tipo { get; set; }

        public string Descricao { get; set; }

        /// <summary>
        /// Builds a new list on every call, so it needs an instance. Find on Tipo "03" returns the
        /// contact EMV entry, and an unlisted code such as "07" returns null. Codes are strings, so
        /// a numeric 3 must be formatted as "03" to match.
        /// </summary>
        public List<TipoCartao> CampoTipos()
        {
            return new List<TipoCartao>()
            {
                new TipoCartao(){
                Tipo = "00",
                Descricao = "Magnético (Cartões magnéticos tradicionais e Samsung Pay no modo “MST – Magnetic Secure Transmission”)"
                },
                new TipoCartao(){
                Tipo = "01",
                Descricao = "Moedeiro VISA Cash sobre TIBC v1"
                },
                new TipoCartao(){
                Tipo = "02",
                Descricao = "Moedeiro VISA Cash sobre TIBC v3"
                },
                new TipoCartao(){
                Tipo = "03",
                Descricao = "EMV com contato"
                },
                new TipoCartao(){
                Tipo = "04",
                Descricao = "Chip sem contato simulando tarja"
                },
                new TipoCartao(){
                Tipo = "05",
                Descricao = "Easy-Entry sobre TIBC v1"
                },
                new TipoCartao(){
                Tipo = "06",
                Descricao = "EMV sem contato (Cartões tradicionais, adesivos e pulseiras sem contato, além das soluções mobile tais como Apple Pay, Google Pay, Samsung Pay no modo “NFC – Near Field Communication”, entre outros)"
                },
                new TipoCartao(){
                Tipo = "99",
                Descricao = "Digitado"
                }
            };
        }
    }
}
