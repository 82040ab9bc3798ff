namespace MaximusHelper.Util
{
    /// <summary>Named access to the library's text helpers (the extension forms are in ExtensoesGlobais).</summary>
    public static class Extensoes
    {
        public static string LimpaPrecoSql(string valor)
        {
            return valor.LimpaPrecoSql();
        }
    }
}
