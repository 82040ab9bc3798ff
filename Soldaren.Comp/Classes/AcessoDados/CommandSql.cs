using System.Data;
using MaximusHelper.Db;

namespace Soldaren.Comp.Classes.AcessoDados
{
    public static class CommandSql
    {
        /// <summary>A command for a SELECT text.</summary>
        public static IDbCommand Select(string sql)
        {
            return DbHelper.CriarComando(sql);
        }
    }
}
