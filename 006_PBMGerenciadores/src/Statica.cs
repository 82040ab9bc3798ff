namespace PBM.Gerenciadores
{
    public static class Statica
    {
        /// <summary>A price written with the decimal comma as SQL's decimal point: "12,50" becomes "12.50".</summary>
        public static string LimpaPrecoSql(string valor)
        {
            return valor.LimpaPrecoSql();
        }
    }
}
