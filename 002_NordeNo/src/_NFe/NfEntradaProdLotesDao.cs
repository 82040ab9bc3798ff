/*
 * Reads and maintains the batch rows of incoming invoices in NfEntradaProdLotes, and records an
 * invoice's controlled-medicine batches in the SNGPC tables. Deletion, update and the quantity sum
 * work on batch rows keyed by launch number, company, product and item sequence or by whole
 * invoice. GravarLotesSngpc drives the SNGPC path. It reads the controlled batches by NFe key,
 * then inserts one note, then the movements, then the stock rows, in that order. The last two
 * steps undo the note through DesfazerNotaSngpc when they fail, so the invoice can be recorded
 * again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using MaximusHelper;
using MaximusHelper.Db;
using BeltavikModel._NFe;
using BeltavikModel._Util;

namespace NordeNo._NFe
{
    public static class NfEntradaProdLotesDao
    {
        /// <summary>
        /// Apaga os itens dos lotes medicamentosos referente a uma nota específica
        /// </summary>
        public static void DeleteLotesProdNF(NfEntradaCab nfCab)
        {
            // Removes every batch row of the invoice whose launch number, company, NFe key and
            // invoice number all match. An invoice with no batches deletes nothing.
            StringBuilder strDelete = new StringBuilder();
            strDelete.Append("Delete From DetNEW..NfEntradaProdLotes ");
            strDelete.Append("Where NumLanc = @1 ");
            strDelete.Append("And CodEmpresa = @2 ");
            strDelete.Append("And ChaveNFE = @3 ");
            strDelete.Append("And NumNF = @4 ");

            IDbCommand cmd = DbHelper.CriarComando(strDelete.ToString());
            cmd.AddParametro("@1", nfCab.NumLanc);
            cmd.AddParametro("@2", nfCab.CodEmpresa);
            cmd.AddParametro("@3", nfCab.ChaveNFE);
            cmd.AddParametro("@4", nfCab.NumNF);

            // The deletion runs with a replication type and the current store number, the same
            // pair UpdateLoteProdNF passes.
            new DbHelper().ExecuteNonQuery(cmd, eTipoReplicacao.Nfce_Preco_Subst_Cfop_Plano, new[] { GerenciadorStatico.NumeroLoja });
        }

        public static void UpdateLoteProdNF(NfEntradaProdLotes loteProduto, string numLoteAntigo)
        {
            // The old batch number is matched apart from the new one because NumLote itself is
            // rewritten here. The row is found by launch, company, product, item sequence and old
            // number. The new number is stored upper-cased.
            StringBuilder strUpdateLote = new StringBuilder();
            strUpdateLote.Append("Update DetNEW..NfEntradaProdLotes Set ");
            strUpdateLote.Append("QuantLote = @QuantLote, ");
            strUpdateLote.Append("DataValidade = @DataValidade, ");
            strUpdateLote.Append("NumLote = @NumLote, ");
            strUpdateLote.Append("Ok = @Ok ");
            strUpdateLote.Append("Where NumLanc = @NumLanc ");
            strUpdateLote.Append("And CodEmpresa = @CodEmpresa ");
            strUpdateLote.Append("And CodProduto = @CodProduto ");
            strUpdateLote.Append("And SeqItem = @SeqItem ");
            strUpdateLote.Append("And NumLote = @numLoteAntigo ");

            IDbCommand cmd = DbHelper.CriarComando(strUpdateLote.ToString());
            cmd.AddParametro("@QuantLote", loteProduto.QuantLote);
            cmd.AddParametro("@DataValidade", loteProduto.DataValidade);
            cmd.AddParametro("@NumLote", loteProduto.NumLote.ToUpper());
            cmd.AddParametro("@Ok", loteProduto.Ok);
            cmd.AddParametro("@NumLanc", loteProduto.NumLanc);
            cmd.AddParametro("@CodEmpresa", loteProduto.CodEmpresa);
            cmd.AddParametro("@CodProduto", loteProduto.CodProduto);
            cmd.AddParametro("@SeqItem", loteProduto.SeqItem);
            cmd.AddParametro("@numLoteAntigo", numLoteAntigo);

            new DbHelper().ExecuteNonQuery(cmd, eTipoReplicacao.Nfce_Preco_Subst_Cfop_Plano, new[] { GerenciadorStatico.NumeroLoja });
        }

        public static int TotalQuantLote(NfEntradaProdLotes loteProduto)
        {
            IDbCommand cmd = DbHelper.CriarComando();
            StringBuilder strTotalQuant = new StringBuilder();

            // Sums the quantity of one batch of one item. SUM over no matching rows yields NULL,
            // which arrives as DBNull and is returned as 0.
            strTotalQuant.Append("Select Sum(QuantLote)  ");
            strTotalQuant.Append("From DetNEW..NfEntradaProdLotes  ");
            strTotalQuant.Append("Where NumLanc = @NumLanc ");
            strTotalQuant.Append("And CodEmpresa = @CodEmpresa ");
            strTotalQuant.Append("And CodProduto = @CodProduto ");
            strTotalQuant.Append("And SeqItem = @SeqItem ");
            strTotalQuant.Append("And NumLote = @NumLote");

            cmd.CommandText = strTotalQuant.ToString();
            cmd.AddParametro("@NumLanc", loteProduto.NumLanc);
            cmd.AddParametro("@CodEmpresa", loteProduto.CodEmpresa);
            cmd.AddParametro("@CodProduto", loteProduto.CodProduto);
            cmd.AddParametro("@SeqItem", loteProduto.SeqItem);
            cmd.AddParametro("@NumLote", loteProduto.NumLote);

            object result = new DbHelper().ExecuteScalar(cmd);
            return result == DBNull.Value ? 0 : Convert.ToInt32(result);
        }

        public static List<NfEntradaProdLotes> GetLotesProdutoNF(long numLanc, int codEmpresa)
        {
            StringBuilder strSelectLote = new StringBuilder();

            // The join to NfEntradaItens does not use SeqItem, so a product appearing in several
            // items repeats each batch row. Distinct collapses those identical rows. The product
            // join adds the description and the controlled and antibiotic flags.
            strSelectLote.Append("Select distinct L.SeqItem,L.NumLanc,L.CodEmpresa,L.ChaveNFE, ");
            strSelectLote.Append("L.NumNF,L.CodProdFornec,L.CodProduto, ");
            strSelectLote.Append("L.CodBarra,L.NumLote,L.QuantLote, ");
            strSelectLote.Append("L.DataValidade,L.DataFabr, ");
            strSelectLote.Append("P.DescricaoProduto,P.MedControlado, ");
            strSelectLote.Append("P.MedAntibiotico,L.Ok ");
            strSelectLote.Append("From NfEntradaProdLotes L ");
            strSelectLote.Append("Inner join NfEntradaItens N ");
            strSelectLote.Append("On L.NumLanc = N.NumLanc ");
            strSelectLote.Append("And L.CodEmpresa = N.CodEmpresa ");
            strSelectLote.Append("And L.CodProduto = N.CodProduto ");
            strSelectLote.Append("Inner Join Produto P ");
            strSelectLote.Append("On L.CodProduto = P.CodProduto ");
            strSelectLote.Append("Where L.NumLanc = @1 ");
            strSelectLote.Append("And L.CodEmpresa = @2 ");

            IDbCommand cmd = DbHelper.CriarComando();
            cmd.CommandText = strSelectLote.ToString();
            cmd.AddParametro("@1", numLanc);
            cmd.AddParametro("@2", codEmpresa);

            List<NfEntradaProdLotes>lista = new DbHelper().GetListaObjetos<NfEntradaProdLotes>(cmd);

            return lista;
        }

        public static List<NfEntradaProdLotes> GetLotesProdutoNF(string chaveNfe, int codEmpresa)
        {
            StringBuilder strSelectLote = new StringBuilder();

            // Unlike the launch-number overload, this one keeps only controlled medicines
            // (MedControlado = 'S'). It joins the entry header by company and NFe key to bring the
            // supplier code and entry date, which InserirNotaSngpc writes to the note.
            strSelectLote.Append(@"Select distinct
                              cab.CodPessoa
                            , cab.DataLanc
                            , L.SeqItem
                            , L.NumLanc
                            , L.CodEmpresa
                            , L.ChaveNFE
                            , L.NumNF
                            , L.CodProdFornec
                            , L.CodProduto
                            , L.CodBarra
                            , L.NumLote
                            , L.QuantLote
                            , L.DataValidade
                            , L.DataFabr
                            , P.DescricaoProduto
                            , P.MedControlado
                            , P.MedAntibiotico
                            , L.Ok
                            From
                              NfEntradaProdLotes L
                              Inner join
                                NfEntradaItens N
                                On
                                  L.NumLanc        = N.NumLanc
                                  And L.CodEmpresa = N.CodEmpresa
                                  And L.CodProduto = N.CodProduto
                              Inner Join
                                Produto P
                                On
                                  L.CodProduto = P.CodProduto
                              inner join
                                DETNEW..NfEntradaCab cab
                                on
                                  cab.CodEmpresa = L.CodEmpresa
                                  and L.ChaveNfe = cab.ChaveNFE
                            Where
                              L.ChaveNFE          = @1
                              And L.CodEmpresa    = @2
                              and P.MedControlado = 'S'");

            IDbCommand cmd = DbHelper.CriarComando();
            cmd.CommandText = strSelectLote.ToString();
            cmd.AddParametro("@1", chaveNfe);
            cmd.AddParametro("@2", codEmpresa);

            return new DbHelper().GetListaObjetos<NfEntradaProdLotes>(cmd);
        }

        public static bool GravarLotesSngpc(string chaveNfe, int loja)
        {
            // With no controlled batches there is nothing to record, so the call counts as done.
            var lotes = GetLotesProdutoNF(chaveNfe, loja);
            if (lotes.Count <= 0)
                return true;

            // Only the first batch supplies the note's key, number, supplier and date. Every row
            // carries the same NFe key and company the query filtered on.
            var retornoNota = InserirNotaSngpc(lotes.FirstOrDefault(), loja);
            // Zero comes back when a note with this key already exists for the store. So a second
            // call for the same invoice returns false and writes nothing more.
            if (retornoNota == 0)
            {
                return false;
            }

            // The && stops after a failed movement step, so the stock step runs only when every
            // movement was written.
            return InserirMovimentacoesSngpc(lotes, loja, retornoNota)
                    && InserirProdutosEstoqueSngpc(lotes, loja, retornoNota)
                ;
        }

        private static int InserirNotaSngpc(NfEntradaProdLotes lote, int loja)
        {
            // Looks for an existing note with this key in the store. A null NFe key is searched as
            // an empty string.
            IDbCommand cmdNotaExistente = DbHelper.CriarComando(
                "SELECT coalesce(Id_Not,0) from SNGPC..Notas where Chave_Not = @Chave AND Loja_Not =" + loja.ToString());
            cmdNotaExistente.AddParametro("@Chave", lote.ChaveNFE ?? string.Empty);
            // Prefixing "0" turns a null result into 0 and leaves a found Id unchanged: null gives
            // "0" and 0, while Id 7 gives "07" and 7.
            int ret = Convert.ToInt32("0" + new DbHelper().ExecuteScalar(cmdNotaExistente));
            if (ret > 0)
            {
                return 0;
            }

            //Numero de documento  
            // The note takes the store's next Id inside its insert, with the rows read locked to
            // the statement's end, so two entries saved at once never share one. The date is
            // passed as a parameter. The operation type is fixed at 1, the same value the
            // movements use.
            IDbCommand cmdInsertNota = DbHelper.CriarComando(
                    string.Format("INSERT INTO SNGPC..[Notas]([Loja_Not],[Id_Not],[Chave_Not],[Numero_Not],[Fornecedor_Not],[Data_Not],[TipoOper_Not]) OUTPUT inserted.Id_Not"
                    + " VALUES ({0}, (select coalesce(MAX(Id_Not),0)+1 from SNGPC..Notas WITH (UPDLOCK, HOLDLOCK) where Loja_Not = {0}), @Chave, @Numero, @Fornecedor, @Data, {3})", loja, ret, lote.DataLanc, 1));
            cmdInsertNota.AddParametro("@Data", lote.DataLanc);
            cmdInsertNota.AddParametro("@Chave", lote.ChaveNFE ?? string.Empty);
            cmdInsertNota.AddParametro("@Numero", lote.NumNF);
            cmdInsertNota.AddParametro("@Fornecedor", lote.CodPessoa);
            // The OUTPUT clause returns the Id just given to the note. It becomes the document
            // number of the movements and the key DesfazerNotaSngpc deletes by.
            ret = Convert.ToInt32(new DbHelper().ExecuteScalar(cmdInsertNota));

            return ret;
        }

        private static bool InserirMovimentacoesSngpc(List<NfEntradaProdLotes> lotes, int loja, int id)
        {
            try
            {
                // All inserts go into one command text. The index i suffixes each parameter name
                // (@Data0, @CodProd0, @Lote0, then @Data1 and so on), so every statement keeps its
                // own values.
                IDbCommand cmd = DbHelper.CriarComando();
                StringBuilder updates = new StringBuilder();
                for (int i = 0; i < lotes.Count; i++)
                {
                    NfEntradaProdLotes lote = lotes[i];
                    // Each ID_Mov is the table-wide maximum plus one, worked out inside the
                    // statement with the rows read locked to its end, as MovimentacoesDao does.
                    // Because the statements run in order, every batch after the first sees the
                    // row just inserted.
                    updates.AppendFormat(
                        "INSERT INTO sngpc..[Movimentacoes]([Loja_Mov],[Tipo_Mov],[Data_Mov],[NumDocumento_Mov],[CodProd_Mov],[Lote_Mov],[Quantidade_Mov],[Status_Mov],[AConfirm_Mov],[ID_Mov],[Obs_Mov],[UsoProlo_Mov])"
                        + " VALUES({0},{1},@Data{4},{3},@CodProd{4},@Lote{4},{5},0,0,(select coalesce(MAX(ID_Mov),0)+1 from SNGPC..[Movimentacoes] WITH (UPDLOCK, HOLDLOCK)),'','');"
                        , loja, 1, DateTime.Now, id, i, lote.QuantLote.ToInt32());
                    // The movement date is today's date without time, not the invoice's entry
                    // date. Type 1 and the note Id as document number tie each movement to the
                    // note.
                    cmd.AddParametro("@Data" + i, DateTime.Now.Date);
                    cmd.AddParametro("@CodProd" + i, lote.CodProduto);
                    // Batch numbers are upper-cased here and in the stock step, so both tables
                    // hold the same form.
                    cmd.AddParametro("@Lote" + i, lote.NumLote.ToUpper());
                }
                cmd.CommandText = updates.ToString();

                // Any exception from the batch lands in the catch below. There the note and any of
                // its movements already written are undone, and false is returned.
                new DbHelper().ExecuteNonQuery(cmd);
                return true;
            }
            catch 
            {
                DesfazerNotaSngpc(loja, id);
                return false;
            }
        }

        /// <summary>
        /// Withdraws the note and its entry movements, when its movement or stock step fails, so
        /// that the entry can be recorded again.
        /// </summary>
        private static void DesfazerNotaSngpc(int loja, int id)
        {
            // Movements are deleted before the note. Both are matched by store and note Id, and
            // the movements also by type 1.
            IDbCommand cmdDesfazer = DbHelper.CriarComando(
                "DELETE FROM SNGPC..[Movimentacoes] WHERE Loja_Mov = " + loja.ToString() + " AND Tipo_Mov = 1 AND NumDocumento_Mov = " + id.ToString()
                + "; DELETE FROM SNGPC..Notas WHERE Loja_Not = " + loja.ToString() + " AND Id_Not = " + id.ToString());
            // Called with throwException set to false, since it runs inside a catch block whose
            // result is already false.
            new DbHelper().ExecuteNonQuery(cmdDesfazer, throwException: false);
        }

        /// <summary>
        /// Adds each batch quantity to the stock row keyed by store, product and batch, or creates
        /// that row if none exists. Two batches with the same product and number add up in turn,
        /// because each statement sees the one before it. The batch runs in one transaction; when it
        /// fails, the note and its movements are withdrawn as well.
        /// </summary>
        private static bool InserirProdutosEstoqueSngpc(List<NfEntradaProdLotes> lotes, int loja, int id)
        {
            try
            {
                // Same parameter suffixing as the movement step: batch i uses @CodProd{i} and
                // @Lote{i}, while its quantity goes into the text as an integer.
                IDbCommand cmd = DbHelper.CriarComando();
                StringBuilder updates = new StringBuilder();
                for (int i = 0; i < lotes.Count; i++)
                {
                    NfEntradaProdLotes lote = lotes[i];
                    // The trailing Environment.NewLine puts each following if block on its own
                    // line in the batch.
                    updates.AppendFormat(
                            @"if exists(SELECT * from SNGPC..[Prod_Estoque] where Loja_Est ={0} and CodProd_Est = @CodProd{1} and Lote_Est = @Lote{1})            
                                BEGIN            
                                 UPDATE SNGPC..[Prod_Estoque]
                                   SET Quantidade_Est = Quantidade_Est + {2}
                                 where Loja_Est ={0} and CodProd_Est = @CodProd{1} and Lote_Est = @Lote{1}
                                End                    
                                else            
                                begin  
                                INSERT INTO SNGPC..[Prod_Estoque]
                                           ([Loja_Est]
                                           ,[CodProd_Est]
                                           ,[Lote_Est]
                                           ,[Quantidade_Est])
                                     VALUES
                                           ({0}
                                           ,@CodProd{1}
                                           ,@Lote{1}
                                           ,{2}) 
                                end; {3}"
                    , loja, i, lote.QuantLote.ToInt32(), Environment.NewLine);
                    cmd.AddParametro("@CodProd" + i, lote.CodProduto);
                    cmd.AddParametro("@Lote" + i, lote.NumLote.ToUpper());
                }
                // With XACT_ABORT ON, a runtime error rolls back the whole transaction, so no
                // stock change of this invoice stays half applied. The movements from the previous
                // step lie outside it and are removed by DesfazerNotaSngpc.
                cmd.CommandText = "SET XACT_ABORT ON; BEGIN TRAN; " + updates.ToString() + " COMMIT TRAN;";

                new DbHelper().ExecuteNonQuery(cmd);

                return true;
            }
            catch 
            {
                // Reached only after the movements succeeded, so this undo removes both the
                // movements and the note.
                DesfazerNotaSngpc(loja, id);
                return false;
            }

        }
    }
}
