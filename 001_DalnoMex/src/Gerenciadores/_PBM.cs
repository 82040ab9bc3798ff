/*
 * Keeps an in-memory cache of PBM finalizers read from CAIXA..ConfigPBM and looks them up by code,
 * loading the table on first use.
 */
using System.Collections.Generic;
using System;
using DalnoMex.Formularios;
using MaximusHelper.Db;

namespace DalnoMex.Gerenciadores
{
    public static class _PBM
    {
        public static List<FinalizaPBM> Finalizadores = new List<FinalizaPBM>();
        public static FinalizaPBM Buscar(int CodPBM)
        {
            // Reloads whenever the list is empty, so an empty table is queried again on every
            // call. Find returns null when no code matches.
            if (Finalizadores.Count == 0) Carregar();
            return Finalizadores.Find(b=> b.Codigo == CodPBM);
        }

        public static void Carregar()
        {
            var DadosFinalizador = new List<FinalizaPBM>();
            DataBaseHelper baseHelper = new DataBaseHelper();
            baseHelper.LimparParametros();
            var reader= baseHelper.GetDataReader("Select CodPBM_cpbm,Descricao_cpbm,CodFPagto_cpbm"
                + " FROM CAIXA..ConfigPBM ", false,System.Data.CommandType.Text);
            while (reader.Read())
            {
                var Finalizador = new FinalizaPBM();
                Finalizador.Codigo = Convert.ToInt32(reader.GetValue(0));
                Finalizador.Descricao = Convert.ToString(reader.GetValue(1));
                // Prefixing "0" turns a null column into 0 and turns 5 into "05", which converts
                // to 5.
                Finalizador.CodFPagto = Convert.ToInt32("0" +  reader.GetValue(2));
                DadosFinalizador.Add(Finalizador);
            }
            // The list is built separately and replaces the old one only once every row has been
            // read.
            Finalizadores = DadosFinalizador;
        }
    }
}
