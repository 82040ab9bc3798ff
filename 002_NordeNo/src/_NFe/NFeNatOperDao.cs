/*
 * Returns the NFeNatOperModel list that DbHelper.SelectTable produces, with no filtering here.
 */
using MaximusHelper.Db;
using BeltavikModel._NFe;
using System.Collections.Generic;
namespace NordeNo._NFe
{
    public static class NFeNatOperDao
    {
        public static List<NFeNatOperModel> Buscar()
        {
            return DbHelper.SelectTable<NFeNatOperModel>();
        }
    }
}
