/*
 * Holds the same members as Sintegra60RVO: GTIN, emission date, month and year strings, summed
 * quantity, value and ICMS base, and tax situation. All properties are plain pass-throughs to
 * private fields.
 */
using System;

namespace DalnoMex
{
    public class Sintegra61RVO
    {
        string FGTIN;
        /// <summary>
        /// Month and year are stored apart from this date and are never derived from it; an unset
        /// record has DateTime.MinValue here, zero sums and null strings.
        /// </summary>
        DateTime FDataEmissao;
        string FMesEmissao;
        string FAnoEmissao;
        decimal FSomaQuantidade;
        decimal FSomaValor;
        decimal FSomaBaseICMS;
        string FSituacaoTributaria;

        public string GTIN
        {
            get { return FGTIN; }
            set { FGTIN = value; }
        }
        public DateTime DataEmissao
        {
            get { return FDataEmissao; }
            set { FDataEmissao = value; }
        }
        public string MesEmissao
        {
            get { return FMesEmissao; }
            set { FMesEmissao = value; }
        }
        public string AnoEmissao
        {
            get { return FAnoEmissao; }
            set { FAnoEmissao = value; }
        }
        public decimal SomaQuantidade
        {
            get { return FSomaQuantidade; }
            set { FSomaQuantidade = value; }
        }
        public decimal SomaValor
        {
            get { return FSomaValor; }
            set { FSomaValor = value; }
        }
        public decimal SomaBaseICMS
        {
            get { return FSomaBaseICMS; }
            set { FSomaBaseICMS = value; }
        }
        public string SituacaoTributaria
        {
            get { return FSituacaoTributaria; }
            set { FSituacaoTributaria = value; }
        }
    }
}
