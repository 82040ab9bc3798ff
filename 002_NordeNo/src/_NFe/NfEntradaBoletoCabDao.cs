/*
 * Checks, inserts and deletes boleto header rows tied to incoming invoices. AddBoletoCab can write
 * the row at once, replicated for the record's company, and in both cases returns an insert
 * command so a caller can also run it within its own batch. DeleteCabBoletoNF builds a
 * parameterized delete keyed by the invoice header.
 */
using MaximusHelper;
using MaximusHelper.Db;
using BeltavikModel._NFe;
using BeltavikModel._Util;
using System.Data;
using System.Linq;
using System.Text;

namespace NordeNo._NFe
{
    public static class NfEntradaBoletoCabDao
    {
        public static bool ExistBoletoCab(NfEntradaBoletoCab boletoCab)
        {
            return DbExtensao.ExistsForeignKey(boletoCab);
        }

        public static IDbCommand AddBoletoCab(NfEntradaBoletoCab boletoCab, bool executeCommand = true)
        {
            if (executeCommand)
            {
                var dbHelper = new DbHelper();
                dbHelper.ExecuteNonQueryObjeto(boletoCab,
                eTipoPersistencia.Inserir,
                eTipoReplicacao.Sincronizar,
                new int[] { boletoCab.CodEmpresa });
            }

            // The insert command is built and returned whether or not the insert above already
            // ran.
            return DbExtensao.GerarComando(boletoCab, eTipoPersistencia.Inserir);
        }

        public static void DeleteCabBoletoNF(NfEntradaCab nfCab)
        {
            StringBuilder sqlquery = new StringBuilder();

            // Matching all four of NumLanc, CodEmpresa, NumNF and ChaveNfe limits the delete to
            // this invoice's header.
            sqlquery.Append("Delete From CyraRix..NfEntradaBoletoCab ");
            sqlquery.Append("Where NumLanc = @1 ");
            sqlquery.Append("And CodEmpresa = @2 ");
            sqlquery.Append("And NumNF = @3 ");
            sqlquery.Append("And ChaveNfe = @4 ");

            IDbCommand cmd = DbHelper.CriarComando(sqlquery.ToString());
            cmd.AddParametro("@1", nfCab.NumLanc);
            cmd.AddParametro("@2", nfCab.CodEmpresa);
            cmd.AddParametro("@3", nfCab.NumNF);
            cmd.AddParametro("@4", nfCab.ChaveNFE);

            var dbHelper = new DbHelper();
            // Replication targets GerenciadorStatico.NumeroLoja rather than nfCab.CodEmpresa.
            dbHelper.ExecuteNonQuery(cmd,
                eTipoReplicacao.Sincronizar,
                new int[] { GerenciadorStatico.NumeroLoja });
        }
    }
}
