using System.Collections.Generic;
using System.Data;
using MaximusHelper.Db;

namespace NFCe.Classes.Config
{
    public static class DataCommand
    {
        /// <summary>As linhas do comando como objetos, cada coluna na propriedade de mesmo nome.</summary>
        public static List<T> ListT<T>(IDbCommand cmd) where T : new()
        {
            return new DbHelper().GetListaObjetos<T>(cmd);
        }
    }
}
