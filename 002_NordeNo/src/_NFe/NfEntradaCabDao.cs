/*
 * Reads and writes the header rows of incoming NF-e notes in the NfEntradaCab table. It answers
 * existence and status questions by access key, loads one note or filtered lists as NfEntradaCab
 * objects, updates status and confirmation fields, deletes headers, and saves or rewrites a whole
 * note with its items, stock movement and bank-slip rows. Each method builds parameterised SQL
 * with StringBuilder, wraps it with DbHelper.CriarComando and runs it on a new DbHelper. Most
 * single-note updates and deletes match rows on NumLanc, CodEmpresa, ChaveNFE and NumNF together.
 * GerenciadorStatico.NumeroLoja is read as shared state, both to filter by company and as the
 * replication target passed to the helper.
 */
using MaximusHelper;
using MaximusHelper.Db;
using BeltavikModel._NFe;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace NordeNo._NFe
{
    public static class NfEntradaCabDao
    {

        /// <summary>
        /// Returns true when at least one header row carries the given access key; a null scalar
        /// from the helper is treated as a count of 0, so the result is then false.
        /// </summary>
        public static bool GetExistChaveNfe(string chaveNfe)
        {
            var query = new StringBuilder();
            query.Append("Select Count(ChaveNfe) ");
            query.Append("From DetNEW..NfEntradaCab ");
            query.Append("Where ChaveNfe = @1 ");
            var cmd = DbHelper.CriarComando(query.ToString());
            cmd.AddParametro("@1", chaveNfe);
            int count = Convert.ToInt32(new DbHelper().ExecuteScalar(cmd) ?? 0);
            return count > 0;
        }

        /// <summary>
        /// Uses Max(Status), so if several rows share the key, the single highest status value
        /// comes back as a string.
        /// </summary>
        public static string StatusNota(string chaveNfe)
        {
            var query = new StringBuilder();
            query.Append("Select Max(Status) ");
            query.Append("From DetNEW..NfEntradaCab ");
            query.Append("Where ChaveNfe = @chaveNfe ");
            var cmd = DbHelper.CriarComando(query.ToString());
            cmd.AddParametro("@chaveNfe", chaveNfe);
            return new DbHelper().ExecuteScalar(cmd).ToString();
        }

        /// <summary>
        /// Loads one note by access key, together with the supplier name from Pessoa and the
        /// company name from EmpresaNF. Both joins are inner joins, so a header without a matching
        /// person or company is not found.
        /// </summary>
        public static NfEntradaCab GetFindNFe(string chaveNFe)
        {
            var query = new StringBuilder();
            query.Append("Select NC.NumLanc,NC.CodPessoa, ");
            query.Append("NC.CodEmpresa,NC.ChaveNFE,NC.NumNF, ");
            query.Append("NC.SerieNF,NC.DataEmissao,NC.DataLanc, ");
            query.Append("NC.HoraLanc,NC.ValorProd,NC.ValorFrete, ");
            query.Append("NC.ValorSeguro,NC.ValorDesconto,NC.ValorOutro, ");
            query.Append("NC.TotalNF,NC.ValorBCIcms,NC.ValorIcms, ");
            query.Append("NC.ValorBCSubstTrib,NC.ValorIcmsSubstTrib, ");
            query.Append("NC.ValorIpi,NC.InfAdicionais,NC.Status, ");
            query.Append("NC.TipoNF,NC.UsuarioLanc,NC.EstacaoLanc, ");
            query.Append("NC.DataHoraAceiteNF,NC.ConfConferente, ");
            query.Append("NC.ConfHora,NC.ConfData,NC.ConfStatus, ");
            query.Append("NC.BoletoNF,PE.Nome NomePessoa, ");
            query.Append("EM.RazaoSocial NomeEmpresa,NC.ConfRecNF  ");
            query.Append("From NfEntradaCab NC ");
            query.Append("Inner Join Pessoa PE ");
            query.Append("On NC.CodPessoa = PE.CodPessoa ");
            query.Append("Inner Join EmpresaNF EM ");
            query.Append("On NC.CodEmpresa = EM.CodEmpresa ");
            query.Append("Where NC.ChaveNfe = @ChaveNfe ");


            var cmd = DbHelper.CriarComando(query.ToString());
            cmd.AddParametro("@ChaveNfe", chaveNFe);
            // When no row matches, an empty NfEntradaCab is returned instead of null, so callers
            // must check its fields rather than test for null.
            NfEntradaCab result = new DbHelper().GetObjeto<NfEntradaCab>(cmd) ?? new NfEntradaCab();

            return result;
        }

        /// <summary>
        /// Sets the posting data and status from nfCab and forces ConfStatus to 'F'. The row must
        /// match on all four key fields (NumLanc, CodEmpresa, ChaveNFE, NumNF); otherwise nothing
        /// is changed.
        /// </summary>
        public static IDbCommand UpdateStatusNF(NfEntradaCab nfCab, bool executeCommand = true)
        {
            var query = new StringBuilder();
            query.Append("Update DetNEW..NfEntradaCab Set ");
            query.Append("DataLanc = @1, ");
            query.Append("DataHoraAceiteNF = @2, ");
            query.Append("UsuarioLanc = @3, ");
            query.Append("EstacaoLanc = @4, ");
            query.Append("HoraLanc = @10, ");
            query.Append("Status = @5, ");
            query.Append("ConfStatus = 'F' ");
            query.Append("Where NumLanc = @6 ");
            query.Append("And CodEmpresa = @7 ");
            query.Append("And ChaveNFE = @8 ");
            query.Append("And NumNF = @9 ");

            var cmd = DbHelper.CriarComando(query.ToString());
            cmd.AddParametro("@1", nfCab.DataLanc);
            cmd.AddParametro("@2", nfCab.DataHoraAceiteNF);
            cmd.AddParametro("@3", nfCab.UsuarioLanc);
            cmd.AddParametro("@4", nfCab.EstacaoLanc);
            cmd.AddParametro("@5", nfCab.Status);
            cmd.AddParametro("@6", nfCab.NumLanc);
            cmd.AddParametro("@7", nfCab.CodEmpresa);
            cmd.AddParametro("@8", nfCab.ChaveNFE);
            cmd.AddParametro("@9", nfCab.NumNF);
            cmd.AddParametro("@10", nfCab.HoraLanc);

            // With executeCommand false the prepared command is returned without running, so a
            // caller can add it to its own batch of commands.
            if (!executeCommand)
                return cmd;

            // Runs with the replication type StatusFinalizado and the current store number as the
            // only target.
            new DbHelper().ExecuteNonQuery(cmd, eTipoReplicacao.StatusFinalizado, new int[] { GerenciadorStatico.NumeroLoja });

            return cmd;
        }

        /// <summary>
        /// Writes only the conference fields (status, time, date, checker) of the row matched by
        /// the same four key fields as UpdateStatusNF.
        /// </summary>
        public static void UpdateStatusConfNF(NfEntradaCab nfCab)
        {
            var query = new StringBuilder();
            query.Append("Update DetNEW..NfEntradaCab Set ");
            query.Append("ConfStatus = @1, ");
            query.Append("ConfHora = @2, ");
            query.Append("ConfData = @3, ");
            query.Append("ConfConferente = @4 ");
            query.Append("Where NumLanc = @5 ");
            query.Append("And CodEmpresa = @6 ");
            query.Append("And ChaveNFE = @7 ");
            query.Append("And NumNF = @8 ");

            var cmd = DbHelper.CriarComando(query.ToString());
            cmd.AddParametro("@1", nfCab.ConfStatus);
            cmd.AddParametro("@2", nfCab.ConfHora);
            cmd.AddParametro("@3", nfCab.ConfData);
            cmd.AddParametro("@4", nfCab.ConfConferente);
            cmd.AddParametro("@5", nfCab.NumLanc);
            cmd.AddParametro("@6", nfCab.CodEmpresa);
            cmd.AddParametro("@7", nfCab.ChaveNFE);
            cmd.AddParametro("@8", nfCab.NumNF);

            new DbHelper().ExecuteNonQuery(cmd, eTipoReplicacao.StatusFinalizado, new int[] { GerenciadorStatico.NumeroLoja });
        }

        /// <summary>
        /// Marks receipt as confirmed with 'S' on every row that has this access key, whatever its
        /// company or NumLanc.
        /// </summary>
        public static void UpdateConfirmacaoRecNF(string chaveNFe)
        {
            var query = new StringBuilder();
            query.Append("Update DetNEW..NfEntradaCab Set ");
            query.Append("ConfRecNF = 'S' ");
            query.Append("Where ChaveNFE = @chaveNFe ");
            var cmd = DbHelper.CriarComando(query.ToString());
            cmd.AddParametro("@chaveNFe", chaveNFe);
            new DbHelper().ExecuteNonQuery(cmd, eTipoReplicacao.StatusFinalizado, new int[] { GerenciadorStatico.NumeroLoja });
        }

        /// <summary>
        /// Deletes only the header row matched by the four key fields; item and bank-slip rows are
        /// not touched by this command.
        /// </summary>
        public static void DeleteNF(NfEntradaCab nfCab)
        {
            var query = new StringBuilder();
            query.Append("Delete From DetNEW..NfEntradaCab ");
            query.Append("Where NumLanc = @1 ");
            query.Append("And CodEmpresa = @2 ");
            query.Append("And ChaveNFE = @3 ");
            query.Append("And NumNF = @4 ");

            var cmd = DbHelper.CriarComando(query.ToString());
            cmd.AddParametro("@1", nfCab.NumLanc);
            cmd.AddParametro("@2", nfCab.CodEmpresa);
            cmd.AddParametro("@3", nfCab.ChaveNFE);
            cmd.AddParametro("@4", nfCab.NumNF);

            new DbHelper().ExecuteNonQuery(cmd, eTipoReplicacao.StatusFinalizado, new int[] { GerenciadorStatico.NumeroLoja });
        }

        /// <summary>
        /// Searches notes by number, status and confirmation patterns within a date range. The
        /// supplier name is not taken from a join. It is looked up from Pessoa through the access
        /// key, so notes without a matching person still appear, with a null NomePessoa.
        /// </summary>
        public static List<NfEntradaCab> GetPesquisaNF2(DateTime dataInicial, DateTime dataFinal, string numNF, string nomePessoa, string status, int codEmpresa, string Conferida = "%", int tipoData = 0)
        {
            var query = new StringBuilder();
            query.Append("Select ");
            query.Append("NC.NumLanc,NC.CodPessoa,NC.CodEmpresa,NC.ChaveNFE, ");
            query.Append("NC.NumNF,NC.SerieNF,NC.DataEmissao,NC.DataLanc, ");
            query.Append("NC.HoraLanc,NC.ValorProd,NC.ValorFrete, ");
            query.Append("NC.ValorSeguro,NC.ValorDesconto,NC.ValorOutro, ");
            query.Append("NC.TotalNF,NC.ValorBCIcms,NC.ValorIcms,NC.ValorBCSubstTrib, ");
            query.Append("NC.ValorIcmsSubstTrib,NC.ValorIpi,NC.InfAdicionais, ");
            // Takes the 14 characters starting at position 7 of the key, which in a 44-digit NF-e
            // access key are the issuer's CNPJ. It then compares them with Pessoa.CPF and keeps
            // the first match.
            query.Append("NC.TipoNF,(SELECT TOP 1 Nome from Detnew..Pessoa where CPF = SUBSTRING(ChaveNFE,7,14)) as  NomePessoa,NC.Status, ");
            query.Append("EM.RazaoSocial NomeEmpresa, ");
            query.Append("Isnull(NC.ConfRecNF,'N')ConfRecNF ");
            query.Append("From DetNEW..NfEntradaCab NC ");
            query.Append("Inner Join EmpresaNF EM ");
            query.Append("On NC.CodEmpresa = EM.CodEmpresa ");
            // numNF, status and Conferida are LIKE patterns, so "%" matches all; a null ConfRecNF
            // is matched as 'N', as it is shown.
            query.Append("Where NC.NumNF Like @numNF ");
            query.Append("And NC.Status LIKE @status ");
            query.Append("And Isnull(NC.ConfRecNF,'N') LIKE @Conferida ");
            // The company filter is added only when the current store number is between 1 and
            // 9998. For any other value, notes of every company are returned.
            if (GerenciadorStatico.NumeroLoja > 0 && GerenciadorStatico.NumeroLoja < 9999) query.Append("And NC.CodEmpresa = @codEmpresa ");
            // tipoData 0 filters on DataLanc. Any other value filters on DataHoraAceiteNF,
            // converted with style 103 (dd/mm/yyyy), so a stored text such as 05/03/2024 is read
            // as 5 March.
            query.Append(tipoData == 0 ? "And NC.DataLanc between @dataInicial And @dataFinal " : "And CAST(CONVERT(datetime, NC.DataHoraAceiteNF, 103) as datetime) between @dataInicial And @dataFinal ");

            var cmd = DbHelper.CriarComando(query.ToString());
            cmd.AddParametro("@dataInicial ", dataInicial);
            cmd.AddParametro("@dataFinal", dataFinal);
            cmd.AddParametro("@numNF", numNF);
            cmd.AddParametro("@status", status);
            cmd.AddParametro("@Conferida", Conferida);
            if (GerenciadorStatico.NumeroLoja > 0) cmd.AddParametro("@codEmpresa", codEmpresa);

            return new DbHelper().GetListaObjetos<NfEntradaCab>(cmd);
        }

        /// <summary>
        /// Like GetPesquisaNF2, but the supplier comes from an inner join on CodPessoa, and
        /// nomePessoa is a LIKE pattern on PE.Nome. Notes whose person is missing are therefore
        /// left out.
        /// </summary>
        public static List<NfEntradaCab> GetPesquisaNF(DateTime dataInicial, DateTime dataFinal, string numNF, string nomePessoa, string status, int codEmpresa, string Conferida = "%", int tipoData = 0)
        {
            var query = new StringBuilder();
            query.Append("Select ");
            query.Append("NC.NumLanc,NC.CodPessoa,NC.CodEmpresa,NC.ChaveNFE, ");
            query.Append("NC.NumNF,NC.SerieNF,NC.DataEmissao,NC.DataLanc, ");
            query.Append("NC.HoraLanc,NC.ValorProd,NC.ValorFrete, ");
            query.Append("NC.ValorSeguro,NC.ValorDesconto,NC.ValorOutro, ");
            query.Append("NC.TotalNF,NC.ValorBCIcms,NC.ValorIcms,NC.ValorBCSubstTrib, ");
            query.Append("NC.ValorIcmsSubstTrib,NC.ValorIpi,NC.InfAdicionais, ");
            query.Append("NC.TipoNF,PE.Nome NomePessoa,NC.Status, ");
            query.Append("EM.RazaoSocial NomeEmpresa, ");
            query.Append("Isnull(NC.ConfRecNF,'N')ConfRecNF ");
            query.Append("From DetNEW..NfEntradaCab NC ");
            query.Append("Inner Join DetNEW..Pessoa PE ");
            query.Append("On NC.CodPessoa = PE.CodPessoa ");
            query.Append("Inner Join EmpresaNF EM ");
            query.Append("On NC.CodEmpresa = EM.CodEmpresa ");
            query.Append("Where NC.NumNF Like @numNF ");
            query.Append("And PE.Nome Like @nomePessoa ");
            query.Append("And NC.Status LIKE @status ");
            query.Append("And Isnull(NC.ConfRecNF,'N') LIKE @Conferida ");
            if (GerenciadorStatico.NumeroLoja > 0) query.Append("And NC.CodEmpresa = @codEmpresa ");
            // When status is exactly "A", no date condition is added, so the date range is
            // ignored. For example, status "A" returns matching notes from any date. Any other
            // value, including "%", applies the range chosen by tipoData.
            if (status != "A") query.Append(tipoData == 0 ? "And NC.DataLanc between @dataInicial And @dataFinal " : "And CAST(CONVERT(datetime, NC.DataHoraAceiteNF, 103) as datetime) between @dataInicial And @dataFinal ");

            var cmd = DbHelper.CriarComando(query.ToString());
            // The date parameters are added under the same condition as the date clause, so the
            // command never carries parameters its SQL does not use.
            if (status != "A")
            {
                cmd.AddParametro("@dataInicial ", dataInicial);
                cmd.AddParametro("@dataFinal", dataFinal);
            }
            cmd.AddParametro("@numNF", numNF);
            cmd.AddParametro("@nomePessoa", nomePessoa);
            cmd.AddParametro("@status", status);
            cmd.AddParametro("@Conferida", Conferida);
            if (GerenciadorStatico.NumeroLoja > 0) cmd.AddParametro("@codEmpresa", codEmpresa);

            return new DbHelper().GetListaObjetos<NfEntradaCab>(cmd);
        }

        /// <summary>
        /// Totals ValorProd per supplier and company over headers flagged with a divergence ('S')
        /// whose ConfTipoOperacao is 1, 2 or 3. Only CodPessoa, CodEmpresa, the sum and the name
        /// are filled in on the returned objects.
        /// </summary>
        public static List<NfEntradaCab> BuscaNotaPendDev()
        {
            var query = new StringBuilder();
            query.Append("Select ");
            query.Append("NC.CodPessoa,NC.CodEmpresa,SUM(NC.ValorProd) as ValorProd,PE.Nome NomePessoa ");
            query.Append("From DetNEW..NfEntradaCab NC ");
            query.Append("Inner Join DetNEW..Pessoa PE ");
            query.Append("On NC.CodPessoa = PE.CodPessoa ");
            query.Append("Where NC.ConfTipoOperacao in(1,2,3) AND NC.ConfDivergencia ='S'");
            query.Append("And PE.Nome Like @2 ");
            query.Append("GROUP BY NC.CodPessoa,NC.CodEmpresa,PE.Nome ");

            var cmd = DbHelper.CriarComando(query.ToString());
            // The name pattern is fixed to "%", which matches any non-null name.
            cmd.AddParametro("@2", "%");

            return new DbHelper().GetListaObjetos<NfEntradaCab>(cmd);
        }

        /// <summary>
        /// Lists finished notes (Status 'F') that still have at least one item whose StatusDiverg
        /// is not 'F' and whose ConfTipoOperacao is 1, 2 or 3. Items with a null StatusDiverg do
        /// not satisfy the &lt;&gt; test and so do not count.
        /// </summary>
        public static List<NfEntradaCab> GetNfDevPendente()
        {
            var query = new StringBuilder();
            query.Append("Select ");
            query.Append("NC.NumLanc,NC.CodPessoa, ");
            query.Append("NC.CodEmpresa,NC.NumNF, ");
            query.Append("NC.DataEmissao,NC.DataLanc, ");
            query.Append("PE.Nome NomePessoa,EM.RazaoSocial NomeEmpresa  ");
            query.Append("From NfEntradaCab NC ");
            query.Append("Inner Join NfEntradaItens NI ");
            query.Append("On NC.NumLanc = NI.NumLanc ");
            query.Append("And NC.CodEmpresa = NI.CodEmpresa ");
            query.Append("Inner Join Pessoa PE ");
            query.Append("On NC.CodPessoa = PE.CodPessoa ");
            query.Append("Inner Join EmpresaNF EM ");
            query.Append("On NC.CodEmpresa = EM.CodEmpresa ");
            query.Append("Where NC.Status = 'F' ");
            query.Append("And NI.StatusDiverg <> 'F' ");
            query.Append("And NI.ConfTipoOperacao In(1,2,3) ");
            // Grouping on every selected column collapses a note with several qualifying items
            // into a single row.
            query.Append("Group By ");
            query.Append("NC.NumLanc,NC.CodPessoa, ");
            query.Append("NC.CodEmpresa,NC.NumNF, ");
            query.Append("NC.DataEmissao,NC.DataLanc, ");
            query.Append("PE.Nome,EM.RazaoSocial  ");


            var cmd = DbHelper.CriarComando(query.ToString());

            return new DbHelper().GetListaObjetos<NfEntradaCab>(cmd);
        }

        /// <summary>
        /// Inserts a new note as one batch: header, items, stock increase and, if there are
        /// bank-slip items, the slip header and its items. NumLanc, SeqItem and the key fields are
        /// assigned here, so any values already on the objects are overwritten.
        /// </summary>
        public static void GravarNota(NfEntradaCab nfCab, List<NfEntradaItens> lstNfItens, List<NfEntradaBoletoItens> lstBoletoItens)
        {
            // The new NumLanc is the current maximum plus one. For example, if the highest stored
            // NumLanc is 120, this note and all its items and slips get 121.
            long numLanc = Convert.ToInt64(new NfEntradaCab().GetMaxId("NumLanc")) + 1;
            nfCab.NumLanc = numLanc;
            int item = 0;

            // Items are numbered in list order from 1, so three items get SeqItem 1, 2 and 3.
            lstNfItens.ForEach(l =>
            {
                l.SeqItem = ++item;
                l.NumLanc = nfCab.NumLanc;
                l.NumNF = nfCab.NumNF;
                l.CodEmpresa = nfCab.CodEmpresa;
                l.ChaveNFE = nfCab.ChaveNFE;
            });

            // Slip items inherit NumLanc, company, supplier and access key from the header so they
            // link to it.
            lstBoletoItens.ForEach(l =>
            {
                l.NumLanc = nfCab.NumLanc;
                l.CodEmpresa = nfCab.CodEmpresa;
                l.CodPessoa = nfCab.CodPessoa;
                l.ChaveNfe = nfCab.ChaveNFE;
            });

            List<IDbCommand> cmds = new List<IDbCommand>();
            cmds.Add(nfCab.GerarComando());
            // Item rows are inserted here; bank slip item commands are added further down, after
            // their header, when the list is not empty.
            cmds.AddRange(lstNfItens.GerarListaComandos());
            // Stock is raised from the items in memory, alongside the item inserts.
            cmds.AddRange(NfEntradaItensDao.GetAtualizarEstoque(lstNfItens));

            if (lstBoletoItens.Count > 0)
            {
                NfEntradaBoletoCab nfBoletoCab = new NfEntradaBoletoCab()
                {
                    ChaveNFE = nfCab.ChaveNFE,
                    CodEmpresa = nfCab.CodEmpresa,
                    NumLanc = nfCab.NumLanc,
                    NumNF = nfCab.NumNF
                };

                // This existence check runs immediately, outside the batch. It prevents inserting
                // a second slip header with the same keys, while the slip items are still
                // inserted.
                if (!NfEntradaBoletoCabDao.ExistBoletoCab(nfBoletoCab))
                {
                    cmds.Add(nfBoletoCab.GerarComando());
                }

                cmds.AddRange(lstBoletoItens.GerarListaComandos());
            }

            // All commands go to the helper as one list, replicated to the note's own CodEmpresa
            // rather than to the current store number.
            new DbHelper().ExecuteNonQueryListaComandos(cmds,
                eTipoReplicacao.StatusFinalizado,
                new int[] { nfCab.CodEmpresa });
        }

        /// <summary>
        /// Rewrites an existing note under its current NumLanc. It reverses the old stock, deletes
        /// the header, items and slip rows for NumLanc and company, then inserts everything again
        /// from the given objects and adds the new stock. Items are renumbered from 1 just as in
        /// GravarNota.
        /// </summary>
        public static void AlterarNota(NfEntradaCab nfCab, List<NfEntradaItens> lstNfItens, List<NfEntradaBoletoItens> lstBoletoItens)
        {
            int item = 0;
            lstNfItens.ForEach(l =>
            {
                l.SeqItem = ++item;
                l.NumLanc = nfCab.NumLanc;
                l.NumNF = nfCab.NumNF;
                l.CodEmpresa = nfCab.CodEmpresa;
                l.ChaveNFE = nfCab.ChaveNFE;
            });

            lstBoletoItens.ForEach(l =>
            {
                l.NumLanc = nfCab.NumLanc;
                l.CodEmpresa = nfCab.CodEmpresa;
                l.CodPessoa = nfCab.CodPessoa;
                l.ChaveNfe = nfCab.ChaveNFE;
            });

            List<IDbCommand> cmds = new List<IDbCommand>();

            // Must stay first: it subtracts the quantities of the items still stored under this
            // NumLanc, so it has to run before those items are deleted, or the old stock would
            // never be taken back out. The quantities are summed per product, so a product on
            // several lines is taken out once per line.
            IDbCommand cmdAtuEstoque = DbHelper.CriarComando("UPDATE ProdEstoque Set Quantidade =(ProdEstoque.Quantidade - Tmp.Quantidade) FROM DETNEW..ProdEstoque inner join (SELECT CodProduto, CodEmpresa, SUM(Quantidade) as Quantidade FROM DETNEW..Nfentradaitens Where NumLanc = @NumLanc And CodEmpresa = @CodEmpresa GROUP BY CodProduto, CodEmpresa) Tmp on Tmp.CodProduto = ProdEstoque.CodProduto and Tmp.CodEmpresa = ProdEstoque.CodEmpresa;");
            cmdAtuEstoque.AddParametro("@NumLanc", nfCab.NumLanc);
            cmdAtuEstoque.AddParametro("@CodEmpresa", nfCab.CodEmpresa);
            cmds.Add(cmdAtuEstoque);

            // These deletes match only on NumLanc and CodEmpresa, so every row of this posting is
            // removed, whatever its access key or note number.
            IDbCommand cmdCab = DbHelper.CriarComando("Delete From NfEntradaCab Where NumLanc = @NumLanc And CodEmpresa = @CodEmpresa;");
            cmdCab.AddParametro("@NumLanc", nfCab.NumLanc);
            cmdCab.AddParametro("@CodEmpresa", nfCab.CodEmpresa);
            cmds.Add(cmdCab);

            IDbCommand cmdItens = DbHelper.CriarComando("Delete From NfEntradaItens Where NumLanc = @NumLanc And CodEmpresa = @CodEmpresa;");
            cmdItens.AddParametro("@NumLanc", nfCab.NumLanc);
            cmdItens.AddParametro("@CodEmpresa", nfCab.CodEmpresa);
            cmds.Add(cmdItens);

            IDbCommand cmdBoletoItens = DbHelper.CriarComando("Delete From NfEntradaBoletoItens Where NumLanc = @NumLanc And CodEmpresa = @CodEmpresa;");
            cmdBoletoItens.AddParametro("@NumLanc", nfCab.NumLanc);
            cmdBoletoItens.AddParametro("@CodEmpresa", nfCab.CodEmpresa);
            cmds.Add(cmdBoletoItens);

            IDbCommand cmdBoleto = DbHelper.CriarComando("Delete From NfEntradaBoletoCab Where NumLanc = @NumLanc And CodEmpresa = @CodEmpresa;");
            cmdBoleto.AddParametro("@NumLanc", nfCab.NumLanc);
            cmdBoleto.AddParametro("@CodEmpresa", nfCab.CodEmpresa);
            cmds.Add(cmdBoleto);


            // The header is re-inserted after the deletes, and the items follow it. The stock
            // update reads the in-memory items, so it does not depend on the rows just deleted.
            cmds.AddRange(new List<NfEntradaCab>() { nfCab }.GerarListaComandos());
            cmds.AddRange(lstNfItens.GerarListaComandos());
            cmds.AddRange(NfEntradaItensDao.GetAtualizarEstoque(lstNfItens));

            if (lstBoletoItens.Count > 0)
            {
                NfEntradaBoletoCab nfBoletoCab = new NfEntradaBoletoCab()
                {
                    ChaveNFE = nfCab.ChaveNFE,
                    CodEmpresa = nfCab.CodEmpresa,
                    NumLanc = nfCab.NumLanc,
                    NumNF = nfCab.NumNF
                };

                // The old slip header is deleted earlier in this same batch, so the new one is
                // always inserted.
                cmds.AddRange(new List<NfEntradaBoletoCab>() { nfBoletoCab }.GerarListaComandos());

                cmds.AddRange(lstBoletoItens.GerarListaComandos());
            }

            // Unlike the other write methods, this batch is passed without a replication type or
            // store list.
            new DbHelper().ExecuteNonQueryListaComandos(cmds);
        }

        /// <summary>
        /// Returns finished notes of the current store whose access key has exactly 44 characters
        /// and whose DataLanc lies in the range, both ends included.
        /// </summary>
        public static List<NfEntradaCab> ConsultaNotasPeriodo(DateTime dataInicial, DateTime dataFinal)
        {
            StringBuilder query = new StringBuilder();
            query.Append("Select NC.NumLanc,NC.CodPessoa, ");
            query.Append("NC.CodEmpresa,NC.ChaveNFE,NC.NumNF, ");
            query.Append("NC.SerieNF,NC.DataEmissao,NC.DataLanc, ");
            query.Append("NC.HoraLanc,NC.ValorProd,NC.ValorFrete, ");
            query.Append("NC.ValorSeguro,NC.ValorDesconto,NC.ValorOutro, ");
            query.Append("NC.TotalNF,NC.ValorBCIcms,NC.ValorIcms, ");
            query.Append("NC.ValorBCSubstTrib,NC.ValorIcmsSubstTrib, ");
            query.Append("NC.ValorIpi,NC.InfAdicionais,NC.Status, ");
            query.Append("NC.TipoNF,NC.UsuarioLanc,NC.EstacaoLanc, ");
            query.Append("NC.DataHoraAceiteNF,NC.ConfConferente, ");
            query.Append("NC.ConfHora,NC.ConfData,NC.ConfStatus, ");
            query.Append("NC.BoletoNF ");
            query.Append("From NfEntradaCab NC ");
            query.Append("Where Status = 'F' ");
            query.Append("And len(NC.ChaveNFe) = 44 ");
            query.Append("And NC.CodEmpresa = @CodEmpresa ");
            query.Append("And NC.DataLanc Between  @dataInicial ");
            query.Append("And @dataFinal  ");

            IDbCommand cmd = DbHelper.CriarComando(query.ToString());
            // The company comes from GerenciadorStatico.NumeroLoja, not from a parameter of this
            // method.
            cmd.AddParametro("@CodEmpresa", GerenciadorStatico.NumeroLoja);
            cmd.AddParametro("@dataInicial", dataInicial);
            cmd.AddParametro("@dataFinal", dataFinal);

            // A null result from the helper becomes an empty list, so callers can iterate without
            // a null check.
            return new DbHelper().GetListaObjetos<NfEntradaCab>(cmd) ?? new List<NfEntradaCab>();
        }
    }
}
