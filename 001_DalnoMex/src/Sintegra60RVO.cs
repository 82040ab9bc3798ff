/*
 * Mutable record of per-item totals: a GTIN, an emission date with separate month and year
 * strings, summed quantity, value and ICMS base, and a tax situation code. Each property only
 * reads or writes its backing field, with no checks.
 */
using System;

namespace DalnoMex
{
    public class Sintegra60RVO
    {
        string FGTIN;
        /// <summary>
        /// Nothing keeps MesEmissao and AnoEmissao in step with this date; until set it is
        /// DateTime.MinValue, the sums are zero and the strings are null.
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
