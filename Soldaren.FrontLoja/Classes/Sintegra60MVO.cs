using System;

namespace Soldaren.FrontLoja.Classes
{
    /// <summary>Row of the Sintegra 60M record: the fiscal printer's counters and totals of one day.</summary>
    public class Sintegra60MVO
    {
        public int Id { get; set; }

        public DateTime DataEmissao { get; set; }

        public string SerieImpressora { get; set; }

        public int NumeroEquipamento { get; set; }

        public string ModeloDocumentoFiscal { get; set; }

        public int COOInicial { get; set; }

        public int COOFinal { get; set; }

        public int CRZ { get; set; }

        public int CRO { get; set; }

        public decimal VendaBruta { get; set; }

        public decimal GrandeTotal { get; set; }
    }
}
