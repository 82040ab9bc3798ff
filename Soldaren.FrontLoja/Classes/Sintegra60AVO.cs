namespace Soldaren.FrontLoja.Classes
{
    /// <summary>Row of the Sintegra 60A record: the day's total of one tax situation, under its 60M record.</summary>
    public class Sintegra60AVO
    {
        public int Id60M { get; set; }

        public string SituacaoTributaria { get; set; }

        public decimal Valor { get; set; }
    }
}
