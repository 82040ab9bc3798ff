using System;

namespace BeltavikModel._NFe
{
    /// <summary>A batch of a medicine on an NF-e item (the med group of the XML).</summary>
    public class NFBaseItensLote
    {
        public long CodProduto { get; set; }
        public string NumLote { get; set; }
        public int QuantLote { get; set; }
        public DateTime DataFabr { get; set; }
        public DateTime DataValidade { get; set; }
        public float PrecoMaximo { get; set; }
    }
}
