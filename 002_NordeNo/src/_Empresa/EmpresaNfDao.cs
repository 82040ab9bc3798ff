/*
 * Builds and runs SQL for company records in the EmpresaNF table. UpdateNFeDestUltNSU only builds
 * its command and leaves running it to the caller, while the lookup methods run their queries
 * through DbHelper. GetFindEmpresa and Buscar share the select and join from
 * ColunasDaTabelaEmpresaNf, so a column added there reaches both EmpresaModel results.
 */
using BeltavikModel._Empresa;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MaximusHelper;
using MaximusHelper.Db;

namespace NordeNo._Empresa
{
    public static class EmpresaNfDao
    {

        /// <summary>
        /// The command is returned without being executed, so the caller must run it, for example
        /// inside its own transaction.
        /// </summary>
        public static IDbCommand UpdateNFeDestUltNSU(int codEmpresa, string ultimoNSU)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Update EmpresaNf Set ");
            sb.Append("NFeDestUltNSU = @ultimoNSU ");
            sb.Append("Where CodEmpresa = @codEmpresa ");

            IDbCommand cmd = DbHelper.CriarComando(sb.ToString(), 120, CommandType.Text);

            cmd.AddParametro("@codEmpresa", codEmpresa);
            cmd.AddParametro("@ultimoNSU", ultimoNSU);

            return cmd;
        }

        public static int GetFindCodEmpresa(string Cnpj)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Select Max(CodEmpresa) ");
            sb.Append("From DetNEW..EmpresaNF ");
            sb.Append("Where Cnpj = @1 ");

            IDbCommand cmd = DbHelper.CriarComando(sb.ToString(), 120, CommandType.Text);
            cmd.AddParametro("@1", Cnpj);
            object result = new DbHelper().ExecuteScalar(cmd, false);

            return result == DBNull.Value ? 0 : Convert.ToInt32(result);
        }

        /// <summary>
        /// Busca uma empresa pelo CodEmpresa
        /// </summary> 
        /// <returns></returns>
        public static EmpresaModel GetFindEmpresa(int codEmpresa)
        {
            StringBuilder sb = ColunasDaTabelaEmpresaNf();
            // The shared builder ends with a space, so this filter can be appended directly.
            sb.Append("Where EP.CodEmpresa = @1 ");

            IDbCommand cmd = DbHelper.CriarComando(sb.ToString(), 120, CommandType.Text);
            cmd.AddParametro("@1", codEmpresa);

            return new DbHelper().GetObjeto<EmpresaModel>(cmd);
        }

        /// <summary>
        /// Buscar todos as empresa
        /// </summary>
        /// <returns></returns>
        public static List<EmpresaModel> Buscar()
        {
            // No Where clause is added, so every company whose city matches in the join is
            // returned.
            StringBuilder sb = ColunasDaTabelaEmpresaNf();
            IDbCommand cmd = DbHelper.CriarComando(sb.ToString(), 120, CommandType.Text);
            return new DbHelper().GetListaObjetos<EmpresaModel>(cmd);
        }

        public static string ObtenhaCNPJDaEmpresaPeloCodigo(int codEmpresa)
        {
            StringBuilder SqlText = new StringBuilder();
            SqlText.Append(string.Format("SELECT Cnpj FROM EmpresaNf WHERE CodEmpresa = {0}", codEmpresa));
            IDbCommand cmd = DbHelper.CriarComando(SqlText.ToString(), 120, CommandType.Text);
            DataTable tb = new DbHelper().GetDataTable(cmd, false);

            // With no matching row, Rows[0] throws instead of returning an empty value.
            return tb.Rows[0][0].ToString();
        }

        /// <summary>
        /// Busca o maior codigo de Empresa /Filial
        /// </summary>
        /// <returns></returns>
        public static int MaxCodigo()
        {
            return Convert.ToInt32(new EmpresaModel().GetMaxId("CodEmpresa"));
        }

        #region Auxilares
        // ReSharper disable once InconsistentNaming
        private static StringBuilder ColunasDaTabelaEmpresaNf()
        {
            // The inner join leaves out companies whose CodCidade has no CodMunicipio in Cidades,
            // so they are missing from both GetFindEmpresa and Buscar.
            StringBuilder sb = new StringBuilder();
            sb.Append("Select EP.CodEmpresa,EP.RazaoSocial, ");
            sb.Append("EP.NomeFant,EP.DescEtiqEmp, ");
            sb.Append("EP.Cnpj,EP.InscEst,EP.InscMun, ");
            sb.Append("EP.Endereco,EP.NumCasa,");
            sb.Append("EP.Bairro,EP.CodCidade,EP.CodPais, ");
            sb.Append("EP.CEP,EP.Telefone,EP.Fax,EP.IdEmail, ");
            sb.Append("CI.Nome NomeCidade,CI.UF,CI.CodUf,EP.RegimeTrib,   ");
            sb.Append("EP.NFeDestUltNSU,EP.EndWebService,EP.AliquotaICMSSN, EP.CodZona, EP.Cnae, EP.CodFaixaImendes, EP.SiglaRegimeEspecial, EP.TipoRegEmp ");
            sb.Append("From DetNEW..EmpresaNF EP ");
            sb.Append("Inner Join DETNEW..Cidades CI ");
            sb.Append("On EP.CodCidade = CI.CodMunicipio ");
            return sb;
        }
        #endregion Auxilares
    }
}
