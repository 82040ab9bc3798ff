/*
 * Stores and lists card brands kept in the CAIXA..BandeiraCartaoSitef table, building each SQL
 * statement as text with quoted values passed through EscaparTexto. Saving first deletes any row
 * with the same Codigo, and reading appends the stored rows to the list returned by
 * BandeiraCartao.BandeiraCartoes().
 */
using MaximusHelper.Db;
using BRINOFEN.Tef.SiTef;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DalnoMex.ControladorTef
{
    public class UtilSitef
    {
        public static void SalvarBandeiraSitef(BandeiraCartao bandeiraCartao)
        {
            // Deleting first means saving a Codigo that already exists replaces its row instead of
            // adding a second one.
            DeletarBandeiraSitef(bandeiraCartao);
            DataBaseHelper DB = new DataBaseHelper();
            DB.LimparParametros();
            DB.ExecuteNonQuery("INSERT INTO CAIXA..BandeiraCartaoSitef (Codigo,Descricao) VALUES ('" + EscaparTexto(bandeiraCartao.Codigo) + "','" + EscaparTexto(bandeiraCartao.Descricao) + "')", eTipoReplicacao.Nenhum, null);
        }

        public static void DeletarBandeiraSitef(BandeiraCartao bandeiraCartao)
        {
            DataBaseHelper DB = new DataBaseHelper();
            DB.LimparParametros();
            DB.ExecuteNonQuery("DELETE FROM CAIXA..[BandeiraCartaoSitef] WHERE Codigo = '" + EscaparTexto(bandeiraCartao.Codigo) + "'", eTipoReplicacao.Nenhum, null);
        }

        public static List<BandeiraCartao> GetCartoesSitef()
        {
            List<BandeiraCartao> bandeiraCartaos = BandeiraCartao.BandeiraCartoes();

            IDataReader dr;

            DataBaseHelper DB = new DataBaseHelper();
            DB.LimparParametros();
            dr = DB.GetDataReader("SELECT Codigo,Descricao FROM CAIXA..[BandeiraCartaoSitef]");

            while (dr.Read())
            {
                // Rows read from the table are always added with Padrao set to false.
                bandeiraCartaos.Add(new BandeiraCartao() { Codigo = dr.GetString(0), Descricao = dr.GetString(1), Padrao = false });
            }
            return bandeiraCartaos.ToList();
        }

        private static string EscaparTexto(string valor)
        {
            // Doubling each single quote keeps the value inside its SQL string literal, so ab'c
            // becomes ab''c.
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
