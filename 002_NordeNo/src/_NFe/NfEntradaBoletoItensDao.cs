/*
 * Reads and writes the boleto installment rows of incoming invoices. Rows are built from
 * accounts-payable entries by Convert and added one at a time or as a list, and list inserts can
 * be returned unexecuted for a caller's batch. The bulk status update and the bulk delete act on
 * every row matching the invoice header's NumLanc, CodEmpresa and CodPessoa, replicating to the
 * company or to the store respectively.
 */
using MaximusHelper;
using MaximusHelper.Db;
using BeltavikModel._Contas;
using BeltavikModel._NFe;
using BeltavikModel._Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace NordeNo._NFe
{
    public static class NfEntradaBoletoItensDao
    {
        /// <summary>
        /// The column names are paired in order with the two values, so NumLanc matches numLanc and
        /// CodEmpresa matches codEmpresa.
        /// </summary>
        public static List<NfEntradaBoletoItens> GetBoletosNF(long numLanc, int codEmpresa)
        {
            StringBuilder sqlquery = DbExtensao.GerarSelect(new NfEntradaBoletoItens());
            return DbExtensao.GetListaObjetoWhere<NfEntradaBoletoItens>(sqlquery,
                new StringBuilder("NumLanc,CodEmpresa"),
                new List<object>() { numLanc, codEmpresa });
        }

        /// <summary>
        /// Inserts without replication arguments, unlike AddListBoleto.
        /// </summary>
        public static void AddBoleto(NfEntradaBoletoItens boleto)
        {
            DbHelper dbHelper = new DbHelper();

            dbHelper.ExecuteNonQueryObjeto(boleto,
                eTipoPersistencia.Inserir);
        }

        /// <summary>
        /// Payable fields are renamed on the way: NumeroDuplicata fills CodBarra, Acrescimos fills
        /// Multa, DataLancamento fills both DataEmissao and DataLancamento, and money values become
        /// float through ToFloat.
        /// </summary>
        public static NfEntradaBoletoItens Convert(ContaPagarModel Cont)
        {
            NfEntradaBoletoItens boletoItens = new NfEntradaBoletoItens()
            {
                NumLanc = Cont.NumeroLanc,
                CodEmpresa = Cont.CodEmpresa,
                CodPessoa = Cont.CodFornecedor,
                DataEmissao = Cont.DataLancamento,
                CodBarra = Cont.NumeroDuplicata,
                ChaveNfe = Cont.ChaveNFE,
                NumParcela = Cont.NumParc,
                Status = Cont.Status,
                Valor = Cont.ValorTotal.ToFloat(),
                Vencimento = Cont.DataVencimento,
                Desconto = Cont.Desconto.ToFloat(),
                Multa = Cont.Acrescimos.ToFloat(),
                CentroCusto = Cont.CentroCusto,
                DataLancamento = Cont.DataLancamento,
                Obs = Cont.Obs,
                NumDocumento = Cont.NumDocumento
            };
            return boletoItens;
        }

        public static List<IDbCommand> AddListBoleto(List<NfEntradaBoletoItens> lstBoleto, bool executeCommand = true)
        {
            // Without execution, only the generated insert commands are returned and nothing is
            // written.
            if (!executeCommand)
                return DbExtensao.GerarListaComandos(lstBoleto, eTipoPersistencia.Inserir);

            NfEntradaBoletoItens boleto = lstBoleto.FirstOrDefault();
            // An empty list writes nothing and returns a single select getdate() command, so the
            // caller still receives a non-empty list.
            if (boleto == null)
                return new List<IDbCommand>() { DbHelper.CriarComando("select getdate();") };

            DbHelper dbHelper = new DbHelper();
            // The first boleto's CodEmpresa is the replication target for the whole list, so all
            // entries are expected to share one company.
            dbHelper.ExecuteNonQueryListaComandos(DbExtensao.GerarListaComandos(lstBoleto, eTipoPersistencia.Inserir),
                eTipoReplicacao.Sincronizar,
                new int[] { boleto.CodEmpresa });
            // The commands are generated a second time for the return value, after the first set
            // has already run.
            return DbExtensao.GerarListaComandos(lstBoleto, eTipoPersistencia.Inserir);
        }

        public static void DeleteBoleto(NfEntradaBoletoItens boleto)
        {
            DbHelper dbHelper = new DbHelper();
            // Deletes this single row without replication arguments, unlike the bulk
            // DeleteBoletosNF.
            dbHelper.ExecuteNonQueryObjeto(boleto,
                eTipoPersistencia.Excluir);
        }

        public static void UpdateBoleto(NfEntradaBoletoItens boleto)
        {
            DbHelper dbHelper = new DbHelper();
            dbHelper.ExecuteNonQueryObjeto(boleto,
                    eTipoPersistencia.Editar);
        }

        /// <summary>
        /// Sets the header's status on every installment of that launch, company and supplier, with
        /// no filter on NumNF or ChaveNfe.
        /// </summary>
        public static void UpdateStatusBoleto(NfEntradaCab nfCab)
        {
            StringBuilder sqlquery = new StringBuilder();

            sqlquery.Append("Update CyraRix..NfEntradaBoletoItens Set ");
            sqlquery.Append("Status = @1 ");
            sqlquery.Append("Where NumLanc = @2 ");
            sqlquery.Append("And CodEmpresa = @3 ");
            sqlquery.Append("And CodPessoa = @4 ");

            // The command is created empty and given its text afterwards; parameters are bound
            // once the text is in place.
            IDbCommand cmd = DbHelper.CriarComando("");
            cmd.CommandText = sqlquery.ToString();
            cmd.AddParametro("@1", nfCab.Status);
            cmd.AddParametro("@2", nfCab.NumLanc);
            cmd.AddParametro("@3", nfCab.CodEmpresa);
            cmd.AddParametro("@4", nfCab.CodPessoa);


            var dbHelper = new DbHelper();
            dbHelper.ExecuteNonQuery(cmd,
                eTipoReplicacao.Sincronizar,
                new int[] { nfCab.CodEmpresa });
        }

        /// <summary>
        /// Removes all installments of the launch, company and supplier, not just those of one
        /// invoice number or key.
        /// </summary>
        public static void DeleteBoletosNF(NfEntradaCab nfCab)
        {
            StringBuilder sqlquery = new StringBuilder();

            sqlquery.Append("Delete From CyraRix..NfEntradaBoletoItens ");
            sqlquery.Append("Where NumLanc = @1 ");
            sqlquery.Append("And CodEmpresa = @2 ");
            sqlquery.Append("And CodPessoa = @3 ");

            IDbCommand cmd = DbHelper.CriarComando(sqlquery.ToString());
            cmd.AddParametro("@1", nfCab.NumLanc);
            cmd.AddParametro("@2", nfCab.CodEmpresa);
            cmd.AddParametro("@3", nfCab.CodPessoa);

            var dbHelper = new DbHelper();
            // As with the header delete, replication goes to GerenciadorStatico.NumeroLoja, not
            // nfCab.CodEmpresa.
            dbHelper.ExecuteNonQuery(cmd,
                eTipoReplicacao.Sincronizar,
                new int[] { GerenciadorStatico.NumeroLoja });
        }

        public static bool ExistBoleto(NfEntradaBoletoItens boleto)
        {
            return DbExtensao.ExistsForeignKey(boleto);
        }
    }
}
