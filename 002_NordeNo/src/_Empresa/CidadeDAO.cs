/*
 * Reads city and state data from the Cidades and EstadosUf tables through DbHelper, each static
 * method building one SQL command, running it and shaping the result as a DataTable, a scalar, one
 * CidadeModel or a list. No state is kept between calls, and every call creates its own DbHelper.
 * Some methods pass values as @parameters while others write them into the SQL text, and several
 * turn null or NULL results into 0.
 */
using MaximusHelper.Db;
using BeltavikModel._Empresa;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace NordeNo._Empresa
{
    public static class CidadeDao
    {

        public static float UfAliquotaFCP(string sigla)
        {
            IDbCommand cmd = DbHelper.CriarComando("Select AliquotaFCP From EstadosUf Where Sigla = @sigla ");
            cmd.AddParametro("@sigla", sigla ?? string.Empty);
            object valor = new DbHelper().ExecuteScalar(cmd, false);
            // A null or DBNull scalar becomes 0, so a state with no stored rate reads as 0.
            return valor == null || valor is DBNull ? 0 : Convert.ToSingle(valor);
        }
        /// <summary>
        /// Lista o nome das cidades
        /// </summary>
        /// <param name="sigla">Je vem do estado</param>
        /// <returns></returns>
        public static DataTable ListarCidades(string sigla)
        {
            IDbCommand cmd = DbHelper.CriarComando("SELECT CodMunicipio,Nome FROM Cidades Where UF=@sigla order by Nome");
            // A null sigla is sent as an empty string instead of a null parameter value.
            cmd.AddParametro("@sigla", sigla ?? string.Empty);
            return new DbHelper().GetDataTable(cmd, false);
        }

        public static List<CidadeModel> ListarCidades(int codUf)
        {
            DataTable dt = new DbHelper().GetDataTable(DbHelper.CriarComando($"SELECT CodMunicipio,Nome FROM Cidades Where CodUf= '{codUf}' order by Nome"), false);

            // Only CodMunicipio and Nome are filled, and the other CidadeModel fields keep their
            // defaults. A NULL CodMunicipio would make Convert.ToInt32 throw.
            return dt.Rows.Cast<DataRow>().Select(r => new CidadeModel
            {
                CodMunicipio = Convert.ToInt32(r["CodMunicipio"]),
                Nome = r["Nome"].ToString()
            }).ToList();
        }


        public static DataTable ListarUfs1478974651()
        {
            // DISTINCT applies to the CodUf and UF pair, so a UF stored with two different CodUf
            // values would come back twice.
            return new DbHelper().GetDataTable(DbHelper.CriarComando($"SELECT Distinct CodUf, UF FROM Cidades ORDER BY Uf"), false);
        }

        public static List<CidadeModel> Buscar()
        {
            StringBuilder strSQL = new StringBuilder();

            strSQL.Append("Select CodMunicipio,Nome,CodUf,UF ");
            strSQL.Append("From Cidades ");

            return new DbHelper().GetListaObjetos<CidadeModel>
                (DbHelper.CriarComando(strSQL.ToString()));
        }

        /// <summary>
        /// PortalCreateXml reads CodUf and Nome from this result, so every municipality code it
        /// passes in must exist in Cidades.
        /// </summary>
        public static CidadeModel Buscar(int CodMunicipio)
        {

            StringBuilder strSQL = new StringBuilder();

            strSQL.Append($"Select CodMunicipio,Nome,CodUf,UF From Cidades Where CodMunicipio = {CodMunicipio}");

            return new DbHelper().GetObjeto<CidadeModel>(DbHelper.CriarComando(strSQL.ToString()));
        }
        /// <summary>
        /// The filter can match many cities of one state, yet only a single CidadeModel is
        /// returned, whichever one GetObjeto takes from the rows.
        /// </summary>
        public static CidadeModel Buscar(string UF)
        {
            StringBuilder strSQL = new StringBuilder();

            strSQL.Append("Select CodMunicipio,Nome,CodUf,UF ");
            strSQL.Append("From Cidades ");
            strSQL.Append("Where UF = @uf");

            IDbCommand cmd = DbHelper.CriarComando(strSQL.ToString());
            cmd.AddParametro("@uf", UF ?? string.Empty);

            return new DbHelper().GetObjeto<CidadeModel>(cmd);
        }

        /// <summary>
        /// Busca todas cidades por estado.
        /// </summary>
        /// <param name="codEstado">Cod estado</param>
        /// <returns></returns>
        public static List<CidadeModel> BuscarPorEstado(int codEstado)
        {
            StringBuilder strSQL = new StringBuilder();

            strSQL.Append($"Select CodMunicipio,Nome,CodUf,UF From Cidades Where CodUf = {codEstado}");

            return new DbHelper().GetListaObjetos<CidadeModel>
                (DbHelper.CriarComando(strSQL.ToString()));
        }

        public static int BuscarCodGoiania(int CodMunicipio)
        {
            try
            {
                // COALESCE turns a NULL CodGoiania into 0, Convert.ToInt32 turns a null scalar
                // from a missing row into 0, and the catch maps any failure to 0 as well. A result
                // of 0 therefore means either no code or an error.
                return Convert.ToInt32(new DbHelper().ExecuteScalar(
                    DbHelper.CriarComando("Select  COALESCE( CodGoiania,0)     from Cidades Where CodMunicipio =" +
                                               CodMunicipio), false));
            }
            catch
            {
                return 0;
            }
        }

        public static int Buscar(string uf, string nomeCidade)
        {
            StringBuilder strSQL = new StringBuilder();

            // MAX always yields one row. With no match its value is NULL, which arrives as DBNull,
            // whose ToString is empty, so 0 is returned. If several rows share the UF and the
            // name, the highest code is returned.
            strSQL.Append("Select Max(CodMunicipio) ");
            strSQL.Append("From DetNEW..Cidades ");
            strSQL.Append("Where UF = @uf ");
            strSQL.Append("And  Nome = @nomeCidade ");

            IDbCommand cmd = DbHelper.CriarComando(strSQL.ToString());
            cmd.AddParametro("@uf", uf);
            cmd.AddParametro("@nomeCidade", nomeCidade);

            object codefetivo = new DbHelper().ExecuteScalar(cmd, false);
            return string.IsNullOrEmpty(codefetivo.ToString()) ? 0 : Convert.ToInt32(codefetivo.ToString());


        }
    }
}
