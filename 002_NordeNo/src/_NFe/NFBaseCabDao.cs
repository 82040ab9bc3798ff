/*
 * Works out the next invoice number and the current series for a company by querying the database.
 * RetornaNumNf asks two helpers for the next free number, one after the highest issued invoice and
 * one after the highest voided range end, and returns the larger as text. Both helpers restart at
 * 1 beyond nine digits. SerieNota reports the highest series stored for the company.
 */
using MaximusHelper.Db;
using BeltavikModel._NFe;
using System;

namespace NordeNo._NFe
{
    public static class NFBaseCabDao
    {
        #region Métodos

        private static long ProxNumNF(int codEmpresa)
        {

            DbHelper dbHelper = new DbHelper();

            object objResult = dbHelper.ExecuteScalar(
                DbHelper.CriarComando("SELECT COALESCE(MAX(CAST(NUMNF as numeric)),0)+1 from NFSaidaCab Where CodEmpresa =" + (codEmpresa).ToString()));

            long numNF = Convert.ToInt64(objResult);

            // Beyond nine digits the number restarts at 1; for example, a stored max of 999999999
            // yields 1000000000, which becomes 1.
            if (numNF > 999999999)
                numNF = 1;

            return numNF;
        }

        private static long ProxNumInutizacao(int codEmpresa)
        {
            DbHelper dbHelper = new DbHelper();

            var sql = string.Format("SELECT COALESCE(MAX(CAST(NumFinal as numeric)),0)+1 from NFeInutilizadas Where CodLoja ={0}",
                codEmpresa);

            object objResult = dbHelper.ExecuteScalar(
                DbHelper.CriarComando(sql));

            long numNF = Convert.ToInt64(objResult);

            if (numNF > 999999999)
                numNF = 1;

            return numNF;
        }

        public static string RetornaNumNf(int CodEmpresa)
        {
            long result = ProxNumNF(CodEmpresa);
            long resultInutilizar = ProxNumInutizacao(CodEmpresa);

            // Example: invoices up to 120 give 121 and a voided range ending at 130 gives 131, so
            // "131" is returned.
            return result > resultInutilizar ? result.ToString() : resultInutilizar.ToString();
        }

        public static string SerieNota(int codEmpresa)
        {
            var dbHelper = new DbHelper();

            // Without the +1 used above, a company with no invoices yields "0".
            object objResult = dbHelper.ExecuteScalar(
                DbHelper.CriarComando("SELECT COALESCE(MAX(CAST(SerieNF as numeric)),0) from NFSaidaCab Where CodEmpresa =" + (codEmpresa)));

            return Convert.ToInt64(objResult).ToString();
        }
        #endregion
    }
}
