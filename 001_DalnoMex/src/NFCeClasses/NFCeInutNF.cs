/*
 * Maps rows of the Caixa NFCeInutNF table, keyed by company, lanc and number. Consulta reads one
 * company's rows for a date range.
 */
using MaximusHelper.Db;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Soldaren.Comp.Classes.AcessoDados;
using System.Data;
using class_Soldaren = Soldaren.Comp.Classes;
using NFCe.Classes.Config;

namespace DalnoMex.NFCeClasses
{
    [MaximusHelper.Db.DataBase(NOME = "Caixa..")]
    public class NFCeInutNF
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }

        [Coluna(CHAVE_PRIMARIA = true)]
        public long NumLanc { get; set; }

        [Coluna(CHAVE_PRIMARIA = true)]
        public string NumNF { get; set; }

        public string SerieNF { get; set; }

        public DateTime DataLanc { get; set; }

        public string NumProtAut { get; set; }

        public string InfProtAut { get; set; }

        public string DataAut { get; set; }

        public string Justificativa { get; set; }

        /// <summary>
        /// BETWEEN includes both dates. Rows come back ordered by DataLanc. InfProtAut is not
        /// selected, so it stays null in the results.
        /// </summary>
        public static List<NFCeInutNF> Consulta(int codEmpresa, DateTime dataInicial, DateTime dataFinal)
        {

            StringBuilder stbQuery = new StringBuilder();
            stbQuery.Append("Select ");
            stbQuery.Append("CodEmpresa,NumLanc, ");
            stbQuery.Append("NumNF,SerieNF,DataLanc, ");
            stbQuery.Append("NumProtAut,DataAut,Justificativa  ");
            stbQuery.Append("From Caixa..NFCeInutNF ");
            stbQuery.Append("Where CodEmpresa = @codEmpresa ");
            stbQuery.Append("And DataLanc between @dataInicial And @dataFinal ");
            stbQuery.Append("Order by DataLanc ");

            IDbCommand icmdPesquisa = class_Soldaren.AcessoDados.DAL.ObjectCommand();
            icmdPesquisa.CommandText = stbQuery.ToString();
            icmdPesquisa.Parameters.Add(class_Soldaren.AcessoDados.DAL.ObjectParameter("@codEmpresa", codEmpresa));
            icmdPesquisa.Parameters.Add(class_Soldaren.AcessoDados.DAL.ObjectParameter("@dataInicial", dataInicial));
            icmdPesquisa.Parameters.Add(class_Soldaren.AcessoDados.DAL.ObjectParameter("@dataFinal", dataFinal));

            return DataCommand.ListT<NFCeInutNF>(icmdPesquisa);
        }


    }
}
