using System.Collections.Generic;
using System.Data;
using MaximusHelper.Db;

namespace NFCe.Classes.Config
{
    public static class DataCommand
    {
        /// <summary>The rows of the command as objects, each column in the property of the same name.</summary>
        public static List<T> ListT<T>(IDbCommand cmd) where T : new()
        {
            return new DbHelper().GetListaObjetos<T>(cmd);
        }
    }
}
