using MaximusHelper.Db;

namespace PBM.Gerenciadores
{
    public static class _Geral
    {
        /// <summary>
        /// Makes the connection string the data helpers use point at a catalog: one that names none gets
        /// DETNEW, the catalog the pre-sale tables are read from by default.
        /// </summary>
        public static void OrganizaConexaoDb()
        {
            var conexao = DbHelper.StringConexao;
            if (!string.IsNullOrEmpty(conexao) && conexao.IndexOf("Initial Catalog", System.StringComparison.OrdinalIgnoreCase) < 0)
                DbHelper.StringConexao = conexao.TrimEnd(';') + ";Initial Catalog=DETNEW";
        }

        /// <summary>The digits of a product code or barcode.</summary>
        public static string LimparCaracteres(string texto)
        {
            return texto.ValuesNumeric();
        }
    }
}
