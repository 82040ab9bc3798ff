using System;
using System.Collections.Generic;
using MaximusHelper.Db;

namespace Soldaren.Comp.Classes.AcessoDados
{
    public static class Gerenciador
    {
        /// <summary>The database server's date and time.</summary>
        public static DateTime GetDataHoraSQL()
        {
            return Convert.ToDateTime(new DbHelper().ExecuteScalar(DbHelper.CriarComando("SELECT GETDATE()")));
        }

        /// <summary>The highest value of the column in the object's table (0 when empty).</summary>
        public static long MaxValue<T>(this T obj, string coluna)
        {
            return Convert.ToInt64(obj.GetMaxId(coluna));
        }

        /// <summary>Inserts every object of the list in one transaction.</summary>
        public static int ExecuteBlockCommand<T>(List<T> lista)
        {
            return new DbHelper().ExecuteNonQueryLista(lista);
        }
    }
}
