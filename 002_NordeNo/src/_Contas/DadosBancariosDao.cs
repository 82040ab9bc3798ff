/*
 * Reads a company's bank account settings from the DadosBancarios table and lists enumerator
 * entries for the banks that company has on file. Both Buscar overloads run the same column list,
 * one filtered by company alone and one by company and bank number, and hand the open reader to
 * CarregarDadosBancarios, which turns each row into a DadosBancariosModel. The overloads reach the
 * database through two different helpers, DataBaseHelper and DbHelper. BuscarBanco uses a subquery
 * on DadosBancarios, so it returns only enumerator rows whose CodEnum matches a NumBanco stored
 * for the company.
 */
using MaximusHelper.Db;
using BeltavikModel._Contas;
using BeltavikModel._Empresa;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace NordeNo._Contas
{
    public static class DadosBancariosDao
    {
        /// <summary>
        /// Returns every bank data row for the company, or an empty list when the company has none;
        /// it builds a new DataBaseHelper on each call, so no parameters carry over between calls.
        /// </summary>
        public static List<DadosBancariosModel> Buscar(int codEmpresa)
        {
            DataBaseHelper dataBaseHelper = new DataBaseHelper();
            dataBaseHelper.LimparParametros();

            dataBaseHelper.AddParametros("@CodEmpresa", codEmpresa);

            IDataReader dr = dataBaseHelper.GetDataReader(@"SELECT
	                                        CodEmpresa
                                          , NumBanco
                                          , NumAgencia
                                          , DVAgencia
                                          , NumConta
                                          , DVConta
                                          , ConvenioPag
                                          , Carteira
                                          , NossoNumIni
                                          , NossoNumFin
                                          , NossoNumAtu
                                          , TipoEmissaoRec
                                          , DVAgConta
                                          , ConvenioRec
                                        from
	                                        DadosBancarios
                                        Where
	                                        CodEmpresa = @CodEmpresa");

            return CarregarDadosBancarios(dr);
        }

        /// <summary>
        /// Narrows the result to one bank number; codBanco is sent as a string parameter and
        /// compared with NumBanco, so a company with one row per bank gets at most that row back.
        /// </summary>
        public static List<DadosBancariosModel> Buscar(int codEmpresa, string codBanco)
        {
            IDbCommand dbCommand = DbHelper.CriarComando($@"SELECT
	                                        CodEmpresa
                                          , NumBanco
                                          , NumAgencia
                                          , DVAgencia
                                          , NumConta
                                          , DVConta
                                          , ConvenioPag
                                          , Carteira
                                          , NossoNumIni
                                          , NossoNumFin
                                          , NossoNumAtu
                                          , TipoEmissaoRec
                                          , DVAgConta
                                          , ConvenioRec
                                        from
	                                        DadosBancarios
                                        Where
	                                        CodEmpresa = @CodEmpresa and NumBanco = @NumBanco");
            dbCommand.AddParametro("@CodEmpresa", codEmpresa);
            dbCommand.AddParametro("@NumBanco", codBanco);
            IDataReader dr = new DbHelper().GetDataReader(dbCommand);


            return CarregarDadosBancarios(dr);
        }

        /// <summary>
        /// Reads the reader to its end and maps columns by position, so the order of the SELECT
        /// lists above must stay the same as the indexes used here; the NossoNumFin column fills
        /// the NossoNumFim property.
        /// </summary>
        private static List<DadosBancariosModel> CarregarDadosBancarios(IDataReader dr)
        {
            List<DadosBancariosModel> listaRetorno = new List<DadosBancariosModel>();
            
            while (dr.Read())
            {
                // Numeric columns are prefixed with "0" before parsing, so a null or DBNull value
                // becomes "0" and maps to 0, while a value such as 123 becomes "0123" and still
                // parses as 123; text columns go through Convert.ToString.
                listaRetorno.Add(new DadosBancariosModel
                {
                    CodEmpresa = Convert.ToInt32(dr.GetValue(0)),
                    NumBanco = Convert.ToInt32("0" + dr.GetValue(1)?.ToString()),
                    NumAgencia = Convert.ToInt32("0" + dr.GetValue(2)?.ToString()),
                    DVAgencia = Convert.ToString(dr.GetValue(3)),
                    NumConta = Convert.ToInt32("0" + dr.GetValue(4)?.ToString()),
                    DVConta = Convert.ToString(dr.GetValue(5)),
                    ConvenioPag = Convert.ToString(dr.GetValue(6)),
                    Carteira = Convert.ToString(dr.GetValue(7)),
                    NossoNumIni = Convert.ToInt64("0" + dr.GetValue(8)?.ToString()),
                    NossoNumFim = Convert.ToInt64("0" + dr.GetValue(9)?.ToString()),
                    NossoNumAtu = Convert.ToInt64("0" + dr.GetValue(10)?.ToString()),
                    TipoEmissaoRec = Convert.ToInt32("0" + dr.GetValue(11)?.ToString()),
                    DVAgConta = Convert.ToString(dr.GetValue(12)),
                    ConvenioRec = Convert.ToString(dr.GetValue(13))
                });
            }

            return listaRetorno;
        }

        /// <summary>
        /// Returns the enumerator rows under number 16 whose CodEnum is one of the company's stored
        /// bank numbers, mapped to EnumeradorModel by DbHelper.GetListaObjetos.
        /// </summary>
        public static List<EnumeradorModel> BuscarBanco(int CodEmpresa)
        {
            StringBuilder SqlDeclaracao = new StringBuilder();

            SqlDeclaracao.Append("Select Numero,DescrEnum,CodEnum,Descricao ");
            SqlDeclaracao.Append("From  Enumeradores  ");
            SqlDeclaracao.Append("Where Numero = @1 ");
            SqlDeclaracao.Append("AND  CodEnum IN(select NumBanco from DadosBancarios where codEmpresa = @2) ");

            IDbCommand cmd = DbHelper.CriarComando("");
            cmd.CommandText = SqlDeclaracao.ToString();
            // The enumerator group is fixed at 16 here, while only the company code comes from the
            // caller.
            cmd.AddParametro("@1", 16);
            cmd.AddParametro("@2", CodEmpresa);

            return new DbHelper().GetListaObjetos<EnumeradorModel>(cmd);
        }
    }
}
