using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MaximusHelper.Db;
using BeltavikModel._Empresa;
using BeltavikModel._Util;

namespace NordeNo._Empresa
{
    /// <summary>
    /// Reads and writes coded lookup values grouped by Numero.
    /// </summary>
    public static class EnumeradorDao
    {
        /// <summary>
        /// Buscar lista de enumeradores pelo numero
        /// </summary>
        /// <param name="numero"></param>
        /// <returns></returns>
        public static List<EnumeradorModel> Buscar(int numero)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Select Numero,DescrEnum,CodEnum,Descricao From  Enumeradores  Where Numero = @1 ");
            // Created with empty text and filled afterwards; the parameter is added once the text
            // is set.
            IDbCommand cmd = DbHelper.CriarComando("", 120, CommandType.Text);
            cmd.CommandText = sb.ToString();
            cmd.AddParametro("@1", numero);

            return new DbHelper().GetListaObjetos<EnumeradorModel>(cmd);
        }

        /// <summary>
        /// Busca o proximo CodEnum do enumerador
        /// </summary>
        /// <param name="Numero"></param>
        /// <returns></returns>
        public static int MaxCodEnum(int Numero)
        {
            // MAX over no rows gives NULL, which converts to an empty string and so fails
            // IsNumeric.
            string retorno = Convert.ToString(new DbHelper().ExecuteScalar(DbHelper.CriarComando(@"SELECT MAX(CodEnum) FROM DETNEW..Enumeradores where Numero =" + Numero, 120, CommandType.Text), false));
            // Example: highest CodEnum 7 gives 8; a group with no rows gives 0, so the first code
            // is 0 rather than 1.
            if (retorno.IsNumeric())
                return Convert.ToInt32(retorno) + 1;
            else
                return 0;
        }

        /// <summary>
        /// Armazena Novo Enumerador
        /// </summary>
        /// <param name="Enu"></param>
        public static void Gravar(EnumeradorModel Enu)
        {
            // Delete then insert acts as an upsert keyed by Numero and CodEnum, so saving an
            // existing code replaces it instead of duplicating it.
            // Both statements run in one transaction, so a failed insert leaves the original row.
            // Null values are sent as empty strings so the parameter always has a value.
            IDbCommand cmdInsert = DbHelper.CriarComando("SET XACT_ABORT ON; BEGIN TRAN; DELETE FROM DETNEW..Enumeradores WHERE Numero = @numero AND CodEnum = @codEnum; INSERT INTO DETNEW..Enumeradores(Numero,DescrEnum,CodEnum,Descricao) VALUES(@numero,@descrEnum,@codEnum,@descricao); COMMIT TRAN;", 120, CommandType.Text);
            cmdInsert.AddParametro("@numero", Enu.Numero);
            cmdInsert.AddParametro("@descrEnum", (object)Enu.DescrEnum ?? string.Empty);
            cmdInsert.AddParametro("@codEnum", (object)Enu.CodEnum ?? string.Empty);
            cmdInsert.AddParametro("@descricao", (object)Enu.Descricao ?? string.Empty);
            new DbHelper().ExecuteNonQuery(cmdInsert, eTipoReplicacao.Unitaria, null, true);
        }

    }


}
