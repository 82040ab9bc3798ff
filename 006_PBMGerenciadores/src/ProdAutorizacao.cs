namespace PBM.Gerenciadores
{
    /// <summary>A product of a PBM pre-sale, or of the product cache, with its authorised quantities and prices.</summary>
    public class ProdAutorizacao
    {
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public string Ean { get; set; }
        public string UN { get; set; }
        public string Lote { get; set; }
        public int Quantidade { get; set; }
        public int QuantAut { get; set; }
        public int QuantEmb { get; set; }
        public decimal ValorBase { get; set; }
        public decimal ValorSubs { get; set; }
        public decimal ValorLiq { get; set; }
        public decimal PMaximo { get; set; }
        public decimal PrecoFP { get; set; }
        public decimal PrecoCad { get; set; }
        public int TipoPreco { get; set; }
        public int CodPrecificacao { get; set; }
        public int CodVendedor { get; set; }
        public long NumPrevenda { get; set; }
        public bool Controlado { get; set; }
    }
}
