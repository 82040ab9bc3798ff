namespace PBM.Gerenciadores
{
    /// <summary>
    /// A product of a pre-sale (DETNEW..PreVendaProd) or of the catalogue, as the pre-sale service reads and
    /// writes it; the till's client (DalnoMex.ApiWsPbmCaixa.ProdAutorizacao) carries the same fields.
    /// ValorBase is the unit price, ValorSubs the unit discount and ValorLiq the net unit price; UN,
    /// QuantEmb and PrecoFP are the popular-pharmacy programme's unit, pack size and price.
    /// </summary>
    public class ProdAutorizacao
    {
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public string Ean { get; set; }
        public int Quantidade { get; set; }
        public int QuantAut { get; set; }
        public decimal ValorBase { get; set; }
        public decimal ValorSubs { get; set; }
        public decimal ValorLiq { get; set; }
        public string Lote { get; set; }
        public int QuantEmb { get; set; }
        public string UN { get; set; }
        public decimal PrecoFP { get; set; }
        public decimal PMaximo { get; set; }
        public int TipoPreco { get; set; }
        public decimal PrecoCad { get; set; }
        public int CodPrecificacao { get; set; }
        public long NumPrevenda { get; set; }
        public int CodVendedor { get; set; }
        public bool Controlado { get; set; }
    }
}
