/*
 * Stores stock movements: Gravar overwrites NumLanc with the value from ProxLanc and then inserts
 * the record, replicated for its company.
 */
using MaximusHelper.Db;
using BeltavikModel._Produtos._Estoque;
using System;

namespace NordeNo._Produtos._Estoque
{  
    public static class MovimentacaoProdDao
    {
        public static void Gravar(MovimentacaoProdModel Mov)
        {
            Mov.NumLanc = ProxLanc();
            var dbHelper = new DbHelper();
            dbHelper.ExecuteNonQueryObjeto(Mov,
                eTipoPersistencia.Inserir,
                eTipoReplicacao.Sincronizar,
                new int[] { Mov.CodEmpresa });
        }

        public static int ProxLanc()
        {
            // Convert.ToInt32 throws an OverflowException if the value from GetMaxId exceeds int
            // range.
            return Convert.ToInt32(DbExtensao.GetMaxId(new MovimentacaoProdModel(), "NumLanc"));
        }
    }
}
