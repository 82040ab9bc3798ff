/*
 * Reads, writes and deletes outgoing invoice headers in NFSaidaCab, together with their item, lot
 * and transport rows, and builds the stock and receivable commands that follow an emission or
 * cancellation return. Each method opens its own DbHelper and runs either one query or a set of
 * commands. Writes that take an origemAdm flag replicate with BroadcastTodos to the note's company
 * when it is true, and with Normal and no company list otherwise. GravarNF and AlterarNF copy the
 * header keys onto the child rows before inserting them, so children always carry the header's
 * NumLanc, NumNF and CodEmpresa. The two AtualizarRetornos methods send their commands as a single
 * list, so the header update and its stock effects go out in one call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NordeNo._Contas;
using NordeNo._Empresa;
using NordeNo._NFe._PortalNFE;
using MaximusHelper;
using MaximusHelper.Db;
using MaximusHelper.Util;
using BeltavikModel._NFe;
using BeltavikModel._Contas;
using BeltavikModel._Empresa;
using BeltavikModel._Util;

namespace NordeNo._NFe
{
    public static class NFSaidaCabDao
    {

        /// <summary>
        /// Lists NFCe headers of one company whose emission falls between the two dates, read from
        /// the Caixa database with the person name from DetNew. The LEFT JOIN keeps notes that have
        /// no matching Pessoa row, and for those the name falls back to the literal in the
        /// COALESCE.
        /// </summary>
        public static List<NFSaidaCab> ConsultaNFCe(int codEmpresa, DateTime dataInicial, DateTime dataFinal)
        {

            StringBuilder sql = new StringBuilder();
            sql.Append("Select ");
            sql.Append("NC.CodEmpresa,NC.NumLanc,NC.NumNF,NC.SerieNF,NC.ChaveNFE, ");
            sql.Append("NC.CodPessoa,NC.DataEmissao, ");
            sql.Append("NC.HoraEmissao HoraLanc,NC.ValorProd,NC.ValorFrete, ");
            sql.Append("NC.ValorSeguro,NC.ValorDesconto,NC.ValorOutro,  ");
            sql.Append("NC.TotalNF,NC.ValorBCIcms,NC.ValorIcms,  ");
            sql.Append("NC.ValorBCSubstTrib,NC.ValorIcmsSubstTrib, ");
            sql.Append("NC.ValorIpi,NC.InfAdicionais,  ");
            sql.Append("NC.TipoNF,NC.TipoEmissao, ");
            sql.Append("NC.EstacaoLanc,NC.ValorPis,NC.ValorCofins, ");
            sql.Append("NC.NumProtAut,NC.InfProtAut, ");
            sql.Append("NC.NumProtCanc,NC.InfProtCanc,NC.NumRecEnvLote, ");
            sql.Append("NC.NatOperacao,NC.DataHoraRecAut, ");
            sql.Append("NC.CodNatOper,NC.CpfPessoa, ");
            sql.Append("NC.StatusNFCe Status,NC.ValorTotTributo, ");
            sql.Append("COALESCE(PE.Nome,'COMSUMIDOR FINAL') NomePessoa, ");
            sql.Append("NC.JustContigencia  ");
            sql.Append("From Caixa..NFCeCab NC ");
            sql.Append("LEFT Join DetNew..Pessoa PE ");
            sql.Append("On NC.CodPessoa = PE.CodPessoa ");
            sql.Append("Where NC.CodEmpresa = @codEmpresa ");
            // The CAST drops the time part of DataEmissao, so a note emitted late on the final day
            // still matches when dataFinal holds that same day.
            sql.Append("And CAST(NC.DataEmissao as date) Between @dataInicial And @dataFinal ");

            var cmd = DbHelper.CriarComando(sql.ToString());
            cmd.AddParametro("@CodEmpresa", codEmpresa);
            cmd.AddParametro("@dataInicial", dataInicial);
            cmd.AddParametro("@dataFinal", dataFinal);

            // GetListaObjetos maps each row onto NFSaidaCab, so the column aliases (HoraLanc,
            // Status, NomePessoa) must match property names.
            return new DbHelper().GetListaObjetos<NFSaidaCab>(cmd);

        }


        /// <summary>
        /// Returns every header in NFSaidaCab, with no filter, ordered by person name and then
        /// emission date. The inner join leaves out headers whose CodPessoa has no Pessoa row.
        /// </summary>
        public static List<NFSaidaCab> Buscar()
        {
            StringBuilder sql = new StringBuilder();
            // The command is created empty and gets its text only after the SQL is built.
            var cmd = DbHelper.CriarComando("");
            sql.Append("Select ");
            sql.Append("NC.ChaveNFE,NC.NumLanc,NC.CodPessoa,NC.CodEmpresa, ");
            sql.Append("NC.SerieNF,NC.NumNF,NC.SerieNF,NC.DataEmissao, ");
            sql.Append("NC.DataLanc,NC.HoraLanc,NC.ValorProd, ");
            sql.Append("NC.TotalNF,NC.ValorBCIcms,NC.ValorIcms, NC.ValorFCP ,");
            sql.Append("NC.ValorBCSubstTrib, NC.ValorIcmsSubstTrib, ");
            sql.Append("NC.InfAdicionais,CC.Nome as NomePessoa,NC.Status, ");
            sql.Append("NC.NumProtAut,NC.InfProtAut,NC.NumProtCanc, ");
            sql.Append("NC.InfProtCanc,NC.NumRecEnvLote,NC.SignatureAut, ");
            sql.Append("NC.ValorPis,NC.ValorCofins,NC.ValorIpi, ");
            sql.Append("NC.NatOperacao,NC.TipoNF,InfAdicionais,NC.CodNatOper, ");
            sql.Append("NC.DataHoraRecAut,NC.MotivoCancelamento,NC.DevDocRef ");
            sql.Append("From NFSaidaCab NC ");
            sql.Append("Inner Join Pessoa CC ");
            sql.Append("On NC.CodPessoa = CC.CodPessoa ");
            sql.Append("Order By CC.Nome,NC.DataEmissao ");

            cmd.CommandText = sql.ToString();

            return new DbHelper().GetListaObjetos<NFSaidaCab>(cmd);
        }



        /// <summary>
        /// Lists NF-e headers of one company by emission range, note number pattern and person name
        /// pattern, adding the company's RazaoSocial as NomeEmpresa. Both inner joins drop headers
        /// that lack a Pessoa or EmpresaNf row.
        /// </summary>
        public static List<NFSaidaCab> ConsultaNFe(DateTime dataInicial, DateTime dataFinal, int codEmpresa, string numNF, string nomePessoa)
        {

            StringBuilder sql = new StringBuilder();
            sql.Append("Select ");
            sql.Append("NC.ChaveNFE,NC.NumLanc,NC.CodPessoa,NC.CodEmpresa, ");
            sql.Append("NC.SerieNF,NC.NumNF,NC.SerieNF,NC.DataEmissao, ");
            sql.Append("NC.DataLanc,NC.HoraLanc,NC.ValorProd, ");
            sql.Append("NC.TotalNF,NC.ValorBCIcms,NC.ValorIcms, NC.ValorFCP, ");
            sql.Append("NC.ValorBCSubstTrib, NC.ValorIcmsSubstTrib, ");
            sql.Append("NC.InfAdicionais,CC.Nome as NomePessoa,NC.Status, ");
            sql.Append("NC.NumProtAut,NC.InfProtAut,NC.NumProtCanc, ");
            sql.Append("NC.InfProtCanc,NC.NumRecEnvLote,NC.SignatureAut, ");
            sql.Append("NC.ValorPis,NC.ValorCofins,NC.ValorIpi,NC.ValorOutro,");
            sql.Append("NC.NatOperacao,NC.TipoNF,InfAdicionais,NC.CodNatOper,");
            sql.Append("NC.DataHoraRecAut,NC.MotivoCancelamento,NC.DevDocRef,EM.RazaoSocial NomeEmpresa,NC.EstacaoLanc ");
            sql.Append("From DETNEW..NFSaidaCab NC ");
            sql.Append("Inner Join DETNEW..Pessoa CC ");
            sql.Append("On NC.CodPessoa = CC.CodPessoa ");
            sql.Append("Inner Join DETNEW..EmpresaNf EM ");
            sql.Append("On NC.CodEmpresa = EM.CodEmpresa ");
            // DataEmissao is compared without a cast, so the time part counts here, unlike
            // ConsultaNFCe.
            sql.Append("Where NC.DataEmissao Between @dataInicial And @dataFinal ");
            sql.Append("And NC.CodEmpresa = @codEmpresa ");
            // No wildcards are added to numNF or nomePessoa, so the caller must pass them; for
            // example numNF "%" and nomePessoa "%" match every number and name.
            sql.Append("And NC.NumNF Like @numNF ");
            sql.Append("And CC.Nome Like @nomePessoa ");
            sql.Append("Order By NC.DataEmissao,CC.Nome ");

            var cmd = DbHelper.CriarComando(sql.ToString());
            cmd.AddParametro("@dataInicial", dataInicial);
            cmd.AddParametro("@dataFinal", dataFinal);
            cmd.AddParametro("@codEmpresa", codEmpresa);
            cmd.AddParametro("@numNF", numNF);
            cmd.AddParametro("@nomePessoa", nomePessoa);

            return new DbHelper().GetListaObjetos<NFSaidaCab>(cmd);
        }


        /// <summary>
        /// Saves a new header with its items under the next NumLanc of the company, then asks the
        /// user whether to emit, and records the outcome in StatusNfe. The header and items are
        /// written before the question, so they stay saved whatever the answer or the outcome of
        /// the XML step.
        /// </summary>
        public static void Gravar(NFSaidaCab notaCab, List<NFSaidaItens> lstNotaItens)
        {
            var _db = new DbHelper();

            // Next NumLanc is the company's highest NumLanc plus one, or 1 when the company has no
            // rows yet; for example MAX 41 gives 42.
            notaCab.NumLanc = Convert.ToInt64(
                    _db.ExecuteScalar(DbHelper.CriarComando(
                        "SELECT COALESCE(MAX(NumLanc),0)+1 FROM DETNEW..NFSaidaCab WHERE CodEmpresa = " +
                        notaCab.CodEmpresa), false));

            // A null item list becomes empty, so the header is still saved with no items.
            if (lstNotaItens == null)
                lstNotaItens = new List<NFSaidaItens>();

            // Each item takes the header's keys and Status so that it joins back to the header it
            // was saved with.
            foreach (var i in lstNotaItens)
            {
                i.Status = notaCab.Status;
                i.NumNF = notaCab.NumNF;
                i.NumLanc = notaCab.NumLanc;
                i.CodEmpresa = notaCab.CodEmpresa;
            }

            _db.ExecuteNonQueryObjeto<NFSaidaCab>(notaCab);
            _db.ExecuteNonQueryLista<NFSaidaItens>(lstNotaItens);

            // The dialog blocks inside this data method, and everything below depends on the
            // user's Yes or No.
            if (MessageBox.Show("Deseja emitir nfe para esse lancamento??", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {

                //deixar o barna em branco para nfe. alguns parceiros nao tem barra cadastradas no cad de produtos.
                //Tem que add este update aqui enesta cardinalidade.pois na fatura ira valer a barra cadastrada.
                //por enquanto sera assim.
                //porem desta forma o dados da nota ira dar diferenca com os produtos.
                lstNotaItens.UpdateAll(i => Convert.ToInt64(i.CodBarra) == i.CodProduto, b => b.CodBarra = "0");

                // CreateXml receives the header, the company from EmpresaNfDao, the person from
                // PessoaDao, the items and an empty lot list; its boolean result picks the
                // StatusNfe written below.
                if (!PortalCreateXml.CreateXml(notaCab, EmpresaNfDao.GetFindEmpresa(notaCab.CodEmpresa), PessoaDao.Buscar(notaCab.CodPessoa), lstNotaItens, new List<NFBaseItensLote>()))
                {
                    MessageBox.Show("Houve algum problema na geração da nfe, tente novamente mais tarde.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // StatusNfe 'E' marks a failed generation; the note is matched by company and
                    // NumLanc only.
                    _db.ExecuteNonQuery(DbHelper.CriarComando("UPDATE DETNEW..NFSaidaCab set StatusNfe ='E' where CodEmpresa = " + notaCab.CodEmpresa + " AND NumLanc=" + notaCab.NumLanc));
                }
                else
                {
                    //atualiza a nota como emitida..
                    _db.ExecuteNonQuery(DbHelper.CriarComando("UPDATE DETNEW..NFSaidaCab set StatusNfe ='F' where CodEmpresa = " + notaCab.CodEmpresa + " AND NumLanc=" + notaCab.NumLanc), eTipoReplicacao.Nenhuma);

                }
            }
            else
            {
                // StatusNfe 'N' is recorded when the user declines emission.
                _db.ExecuteNonQuery(DbHelper.CriarComando("UPDATE DETNEW..NFSaidaCab set StatusNfe ='N' where CodEmpresa = " + notaCab.CodEmpresa + " AND NumLanc=" + notaCab.NumLanc));
            }
        }



        /// <summary>
        /// Replaces a stored note by deleting its header, items, lots and transport rows and
        /// inserting the given objects again, and returns the sum of the counts reported by every
        /// delete and insert. Deleting first lets the inserts reuse the same CodEmpresa and NumLanc
        /// without key clashes.
        /// </summary>
        public static int AlterarNF(NFSaidaCab notaCab, List<NFSaidaItens> LstNotaItens, NFeTransporte transporte,
            List<NfSaidaProdLotes> LstNotaLotes, bool origemAdm)
        {


            // Each item takes the header's keys, ChaveNFE and TipoNF so the reinserted rows line
            // up with the new header row.
            foreach (var i in LstNotaItens)
            {
                i.Status = notaCab.Status;
                i.NumNF = notaCab.NumNF;
                i.NumLanc = notaCab.NumLanc;
                i.CodEmpresa = notaCab.CodEmpresa;
                i.ChaveNFE = notaCab.ChaveNFE;
                i.TipoNF = notaCab.TipoNF;
                i.TipoNF = notaCab.TipoNF;

                // For CodNatOper 2, 6 and 7 the PIS and COFINS fields are zeroed and their CST set
                // to "07" before saving.
                if (notaCab.CodNatOper == 2 || notaCab.CodNatOper == 6 || notaCab.CodNatOper == 7)
                {
                    i.PisAliquota = 0;
                    i.PisBaseCalculo = 0;
                    i.PisCST = "07";
                    i.PisCST = "07";
                    i.PisValor = 0;
                    i.CofinsAliquota = 0;
                    i.CofinsBaseCalculo = 0;
                    i.CofinsCST = "07";
                    i.CofinsCST = "07";
                    i.CofinsValor = 0;
                }

                // A null ProdLotes becomes empty so the stamping loop can run; the keys are copied
                // only onto each item's own lots, while the rows inserted further down come from
                // LstNotaLotes as passed.
                if (i.ProdLotes == null)
                {
                    i.ProdLotes = new List<NfSaidaProdLotes>();
                }
                foreach (var x in i.ProdLotes)
                {
                    x.NumNF = notaCab.NumNF;
                    x.NumLanc = notaCab.NumLanc;
                    x.CodEmpresa = notaCab.CodEmpresa;
                    x.ChaveNFE = notaCab.ChaveNFE;
                }
            }

            var db = new DbHelper();

            // The transport row takes the header's company, key and NumLanc so that the delete by
            // CodEmpresa and NumLanc below also finds it the next time.
            transporte.CodEmpresa = notaCab.CodEmpresa;
            transporte.ChaveNFe = notaCab.ChaveNFE;
            transporte.NumLanc = notaCab.NumLanc;


            // Each delete and insert passes the same replication choice, so with origemAdm every
            // change is broadcast to the note's company.
            var cont = db.ExecuteNonQuery(DbHelper.CriarComando(string.Format(
                "Delete from DETNEW..NFSaidaCab Where NumLanc = {0} and CodEmpresa = {1};", notaCab.NumLanc,
                notaCab.CodEmpresa)),
                origemAdm ? eTipoReplicacao.BroadcastTodos : eTipoReplicacao.Normal,
                origemAdm ? new int[] { notaCab.CodEmpresa } : null);

            cont += db.ExecuteNonQuery(DbHelper.CriarComando(string.Format(
                "Delete from DETNEW..NFSaidaItens Where NumLanc = {0} and CodEmpresa = {1};", notaCab.NumLanc,
                notaCab.CodEmpresa)),
                origemAdm ? eTipoReplicacao.BroadcastTodos : eTipoReplicacao.Normal,
                origemAdm ? new int[] { notaCab.CodEmpresa } : null);
            cont += db.ExecuteNonQuery(DbHelper.CriarComando(string.Format(
                "Delete from DETNEW..NfSaidaProdLotes Where NumLanc = {0} and CodEmpresa = {1};", notaCab.NumLanc,
                notaCab.CodEmpresa)),
                origemAdm ? eTipoReplicacao.BroadcastTodos : eTipoReplicacao.Normal,
                origemAdm ? new int[] { notaCab.CodEmpresa } : null);
            cont += db.ExecuteNonQuery(DbHelper.CriarComando(string.Format(
                "Delete From DETNEW..NFeTransporte Where CodEmpresa = {0} And NumLanc = {1};", notaCab.CodEmpresa,
                notaCab.NumLanc)),
                origemAdm ? eTipoReplicacao.BroadcastTodos : eTipoReplicacao.Normal,
                origemAdm ? new int[] { notaCab.CodEmpresa } : null);
            //transporte
            cont += db.ExecuteNonQueryObjeto<NFeTransporte>(transporte, eTipoPersistencia.Insert,
                origemAdm ? eTipoReplicacao.BroadcastTodos : eTipoReplicacao.Normal,
                origemAdm ? new int[] { notaCab.CodEmpresa } : null);

            cont += db.ExecuteNonQueryObjeto<NFSaidaCab>(notaCab, eTipoPersistencia.Insert,
                origemAdm ? eTipoReplicacao.BroadcastTodos : eTipoReplicacao.Normal,
                origemAdm ? new int[] { notaCab.CodEmpresa } : null);
            cont += db.ExecuteNonQueryLista<NFSaidaItens>(LstNotaItens, eTipoPersistencia.Insert,
                origemAdm ? eTipoReplicacao.BroadcastTodos : eTipoReplicacao.Normal,
                origemAdm ? new int[] { notaCab.CodEmpresa } : null);

            // Lots are inserted only when the list holds any rows, so an empty list adds nothing
            // to the count.
            if (LstNotaLotes.Count > 0)
                cont += db.ExecuteNonQueryLista<NfSaidaProdLotes>(LstNotaLotes, eTipoPersistencia.Insert,
                origemAdm ? eTipoReplicacao.BroadcastTodos : eTipoReplicacao.Normal,
                origemAdm ? new int[] { notaCab.CodEmpresa } : null);


            return cont;
        }

        /// <summary>
        /// Inserts a new note: header, transport, items and lots, after copying the header keys
        /// onto every child. Unlike AlterarNF it deletes nothing first, so an existing row with the
        /// same keys is not removed here. Returns the sum of the counts from each insert call.
        /// </summary>
        public static int GravarNF(NFSaidaCab notaCab, List<NFSaidaItens> LstNotaItens, NFeTransporte transporte,
            List<NfSaidaProdLotes> LstNotaLotes,bool origemAdm)
        {

            foreach (var i in LstNotaItens)
            {
                i.Status = notaCab.Status;
                i.NumNF = notaCab.NumNF;
                i.NumLanc = notaCab.NumLanc;
                i.CodEmpresa = notaCab.CodEmpresa;
                i.ChaveNFE = notaCab.ChaveNFE;
                i.TipoNF = notaCab.TipoNF;

                // Same CodNatOper rule as AlterarNF: for 2, 6 and 7 the PIS and COFINS values
                // become zero with CST "07".
                if (notaCab.CodNatOper == 2 || notaCab.CodNatOper == 6 || notaCab.CodNatOper == 7)
                {
                    i.PisAliquota = 0;
                    i.PisBaseCalculo = 0;
                    i.PisCST = "07";
                    i.PisCST = "07";
                    i.PisValor = 0;
                    i.CofinsAliquota = 0;
                    i.CofinsBaseCalculo = 0;
                    i.CofinsCST = "07";
                    i.CofinsCST = "07";
                    i.CofinsValor = 0;
                }
            }
            // A null lot list becomes empty, so the Count check below skips the lot insert instead
            // of failing.
            if (LstNotaLotes == null)
                LstNotaLotes = new List<NfSaidaProdLotes>();

            // Here the keys are stamped onto LstNotaLotes itself, the list that is inserted, not
            // onto each item's ProdLotes.
            foreach (var x in LstNotaLotes)
            {
                x.NumNF = notaCab.NumNF;
                x.NumLanc = notaCab.NumLanc;
                x.CodEmpresa = notaCab.CodEmpresa;
                x.ChaveNFE = notaCab.ChaveNFE;
            }

            transporte.CodEmpresa = notaCab.CodEmpresa;
            transporte.ChaveNFe = notaCab.ChaveNFE;
            transporte.NumLanc = notaCab.NumLanc;


            var db = new DbHelper();

            // The header is inserted before its children; the count starts from its result and
            // adds each later insert.
            var cont = db.ExecuteNonQueryObjeto<NFSaidaCab>(notaCab, eTipoPersistencia.Insert,
                origemAdm ? eTipoReplicacao.BroadcastTodos : eTipoReplicacao.Normal, 
                origemAdm ? new int[] { notaCab.CodEmpresa } : null);
            cont += db.ExecuteNonQueryObjeto<NFeTransporte>(transporte, eTipoPersistencia.Insert, 
                origemAdm ? eTipoReplicacao.BroadcastTodos : eTipoReplicacao.Normal,
                origemAdm ? new int[] { notaCab.CodEmpresa } : null);
            cont += db.ExecuteNonQueryLista<NFSaidaItens>(LstNotaItens, eTipoPersistencia.Insert,
                origemAdm ? eTipoReplicacao.BroadcastTodos : eTipoReplicacao.Normal,
                origemAdm ? new int[] { notaCab.CodEmpresa } : null);

            if (LstNotaLotes.Count > 0)
                cont += db.ExecuteNonQueryLista<NfSaidaProdLotes>(LstNotaLotes, eTipoPersistencia.Insert,
                    origemAdm ? eTipoReplicacao.BroadcastTodos : eTipoReplicacao.Normal,
                    origemAdm ? new int[] { notaCab.CodEmpresa } : null);


            return cont;
        }

        /// <summary>
        /// Deletes the header, item and transport rows matched by ChaveNFe, CodEmpresa and NumLanc,
        /// and returns the sum of the three delete counts.
        /// </summary>
        public static int Excluir(NFSaidaCab notaCab, bool origemAdm)
        {
            var db = new DbHelper();
            var cmdCab = DbHelper.CriarComando(string.Format(
                "Delete From DETNEW..NFSaidaCab Where ChaveNFe = @chaveNFe And CodEmpresa = {0} And NumLanc = {1};",
                notaCab.CodEmpresa,
                notaCab.NumLanc));
            // A null ChaveNFE is sent as an empty string, so only rows whose ChaveNFe is an empty
            // string can then match; rows holding NULL do not.
            cmdCab.AddParametro("@chaveNFe", notaCab.ChaveNFE ?? string.Empty);
            var cont = db.ExecuteNonQuery(cmdCab,
                origemAdm ? eTipoReplicacao.BroadcastTodos : eTipoReplicacao.Normal,
                origemAdm ? new int[] { notaCab.CodEmpresa } : null);
            var cmdItens = DbHelper.CriarComando(string.Format(
                "Delete From DETNEW..NFSaidaItens Where ChaveNFe = @chaveNFe And CodEmpresa = {0} And NumLanc = {1};",
                notaCab.CodEmpresa,
                notaCab.NumLanc));
            cmdItens.AddParametro("@chaveNFe", notaCab.ChaveNFE ?? string.Empty);
            cont += db.ExecuteNonQuery(cmdItens,
                origemAdm ? eTipoReplicacao.BroadcastTodos : eTipoReplicacao.Normal,
                origemAdm ? new int[] { notaCab.CodEmpresa } : null);
            var cmdTransp = DbHelper.CriarComando(string.Format(
                "Delete From DETNEW..NFeTransporte Where ChaveNFe = @chaveNFe And CodEmpresa = {0} And NumLanc = {1};",
                notaCab.CodEmpresa,
                notaCab.NumLanc));
            cmdTransp.AddParametro("@chaveNFe", notaCab.ChaveNFE ?? string.Empty);
            cont += db.ExecuteNonQuery(cmdTransp,
                origemAdm ? eTipoReplicacao.BroadcastTodos : eTipoReplicacao.Normal,
                origemAdm ? new int[] { notaCab.CodEmpresa } : null);

            return cont;

        }



        /// <summary>
        /// Lists headers of one company by launch date (DataLanc, not DataEmissao), ordered by
        /// person name and then emission date, using the shared SELECT from StringBuscarCabNFe.
        /// </summary>
        public static List<NFSaidaCab> Buscar(DateTime dataInicial, DateTime dataFinal, int codigoEmpresa)
        {
            var sql = new StringBuilder();

            sql.Append(StringBuscarCabNFe());
            sql.Append("Where NC.DataLanc Between @dataInicial And @dataFinal ");
            sql.Append("And NC.CodEmpresa = @codigoEmpresa ");
            sql.Append("Order By CC.Nome,NC.DataEmissao ");

            var cmd = DbHelper.CriarComando(sql.ToString());
            cmd.AddParametro("@dataInicial", dataInicial);
            cmd.AddParametro("@dataFinal", dataFinal);
            cmd.AddParametro("@codigoEmpresa", codigoEmpresa);

            return new DbHelper().GetListaObjetos<NFSaidaCab>(cmd);
        }


        /// <summary>
        /// Returns the single header with the given key whose Status is 'F'; a note with the key
        /// but another status does not match.
        /// </summary>
        public static NFSaidaCab Buscar(string chaveNFe)
        {

            var sql = new StringBuilder();

            sql.Append(StringBuscarCabNFe());
            sql.Append("Where NC.ChaveNFe = @chaveNFe And NC.Status = 'F' ");

            var cmd = DbHelper.CriarComando(sql.ToString());
            cmd.AddParametro("@chaveNFe", chaveNFe);

            return new DbHelper().GetObjeto<NFSaidaCab>(cmd);
        }

        /// <summary>
        /// Finds one header by NumLanc, company and person; all three must match.
        /// </summary>
        public static NFSaidaCab Buscar(long numLanc, int codEmpresa, int codPessoa)
        {
            var sql = new StringBuilder();

            sql.Append(StringBuscarCabNFe());
            sql.Append("Where NC.NumLanc = @numLanc ");
            sql.Append("And NC.CodEmpresa = @codEmpresa ");
            sql.Append("And NC.CodPessoa = @codPessoa ");

            var cmd = DbHelper.CriarComando(sql.ToString());
            cmd.AddParametro("@numLanc", numLanc);
            cmd.AddParametro("@codEmpresa", codEmpresa);
            cmd.AddParametro("@codPessoa", codPessoa);

            return new DbHelper().GetObjeto<NFSaidaCab>(cmd);
        }

        /// <summary>
        /// Builds the SELECT and the Pessoa inner join shared by the three Buscar overloads that
        /// take parameters; each caller appends its own WHERE and ORDER BY after it.
        /// </summary>
        private static string StringBuscarCabNFe()
        {
            var sql = new StringBuilder();

            sql.Append("Select ");
            sql.Append("NC.ChaveNFE,NC.NumLanc,NC.CodPessoa,NC.CodEmpresa, ");
            sql.Append("NC.SerieNF,NC.NumNF,NC.SerieNF,NC.DataEmissao, ");
            sql.Append("NC.DataLanc,NC.HoraLanc,NC.ValorProd,NC.ValorFCP, ");
            sql.Append("NC.TotalNF,NC.ValorBCIcms,NC.ValorIcms, ");
            sql.Append("NC.ValorBCSubstTrib, NC.ValorIcmsSubstTrib, ");
            sql.Append("NC.InfAdicionais,CC.Nome as NomePessoa,NC.Status, ");
            sql.Append("NC.NumProtAut,NC.InfProtAut,NC.NumProtCanc, ");
            sql.Append("NC.InfProtCanc,NC.NumRecEnvLote,NC.SignatureAut, ");
            sql.Append("NC.ValorPis,NC.ValorCofins,NC.ValorIpi, ");
            // The trailing space after the join line lets callers append "Where ..." directly.
            sql.Append("NC.NatOperacao,NC.TipoNF,InfAdicionais,NC.DevDocRef,NC.Status ");
            sql.Append("From Detnew..NFSaidaCab NC ");
            sql.Append("Inner Join Detnew..Pessoa CC ");
            sql.Append("On NC.CodPessoa = CC.CodPessoa ");

            return sql.ToString();
        }

        /// <summary>
        /// Reports whether the company has any header with Status 'A' other than the one numbered
        /// numNF; the note passed in is excluded, so only another such note makes this true.
        /// </summary>
        public static bool ExistNFeAberta(string numNF, int CodEmpresa)
        {
            var sql = new StringBuilder();

            sql.Append("Select Isnull(Count(*),0)  " +
                       "From DETNEW..NFSaidaCab  Where Status = 'A' And NumNF <> @numNF AND CodEmpresa = " + CodEmpresa);
            var cmd = DbHelper.CriarComando(sql.ToString());
            cmd.AddParametro("@numNF", numNF);

            // COUNT(*) already returns 0 on no rows, and the result is true for one or more
            // matches.
            return (Convert.ToInt32(new DbHelper().ExecuteScalar(cmd, false)) >= 1);
        }


        /// <summary>
        /// Returns the company's highest NumLanc plus one, cast to numeric so the maximum is
        /// numeric; with no rows it returns 1.
        /// </summary>
        public static long ProxNumLanc(int codEmpresa)
        {
            var cmd = DbHelper.CriarComando("SELECT COALESCE(MAX(CAST(NumLanc as numeric)),0)+1 from DETNEW..NFSaidaCab Where CodEmpresa ="+ codEmpresa);
            return Convert.ToInt64(new DbHelper().ExecuteScalar(cmd, false));
        }

        /// <summary>
        /// Builds the access key by joining, in order: the emitter's CodUf, the emission year and
        /// month as yyMM, the CNPJ left-padded with zeros to 14, the literal "55", the series
        /// padded to 3, the note number padded to 9, tipoEmissao and NumLanc padded to 8. With a
        /// two-character CodUf this gives 43 characters, for example series "1" becomes "001",
        /// number "123" becomes "000000123" and NumLanc 45 becomes "00000045"; the ChaveNfe
        /// extension then produces the value returned.
        /// </summary>
        public static string MontarChaveNFe(NFSaidaCab nfeCab, EmpresaModel emitente, string tipoEmissao = "1")
        {
            var chave = new StringBuilder();

            chave.Append(emitente.CodUf.ToString());
            chave.Append(nfeCab.DataEmissao.ToString("yyMM"));
            chave.Append(emitente.Cnpj.PadLeft(14, '0'));
            chave.Append("55");
            chave.Append(nfeCab.SerieNF.PadLeft(3, '0'));
            chave.Append(nfeCab.NumNF.PadLeft(9, '0'));
            chave.Append(tipoEmissao);
            // PadLeft never truncates, so a NumLanc of more than eight digits makes the key longer
            // than the fixed layout.
            chave.Append(nfeCab.NumLanc.ToString().PadLeft(8, '0'));

            return chave.ToString().ChaveNfe();
        }

        /// <summary>
        /// Writes one value into the named column of the header matched by NumNF, NumLanc and
        /// company, and broadcasts the update to that company.
        /// </summary>
        public static void AtualizarRetornosEnvioNFe(string fieldName, string value, string numNF, long numLanc, int codEmpresa)
        {
            var sql = new StringBuilder();

            // The column name is bracketed and any ']' inside it is doubled, so the name is read
            // as a single identifier; a null name becomes empty.
            sql.Append("Update DETNEW..NFSaidaCab Set [" + (fieldName ?? string.Empty).Replace("]", "]]") + "] = @value ");
            sql.Append("Where NumNF = @numNF ");
            sql.Append("And NumLanc = @numLanc ");
            sql.Append("And CodEmpresa = @codEmpresa ");

            var cmd = DbHelper.CriarComando(sql.ToString());

            cmd.AddParametro("@value", value);
            cmd.AddParametro("@numNF", numNF);
            cmd.AddParametro("@numLanc", numLanc);
            cmd.AddParametro("@codEmpresa", codEmpresa);

            new DbHelper().ExecuteNonQuery(cmd, eTipoReplicacao.BroadcastTodos, new int[] { codEmpresa });
        }

        /// <summary>
        /// Applies an emission return: updates the header's protocol, signature, reception time,
        /// key, emission type and Status, copies the key onto the items and the transport row, and,
        /// when stock lowering applies, adds the stock decrease and a receivable. All commands go
        /// to ExecuteNonQueryListaComandos in one call with Normal replication.
        /// </summary>
        public static void AtualizarRetornosEnvioNFe(NFSaidaCab nfCab, List<NFSaidaItens> lstNFItens, bool baixaEstoque = true)
        {

            var sql = new StringBuilder();

            sql.Append("Update DETNEW..NFSaidaCab Set ");
            sql.Append("NumProtAut = @NumProtAut, ");
            sql.Append("InfProtAut = @InfProtAut, ");
            sql.Append("SignatureAut = @SignatureAut, ");
            sql.Append("DataHoraRecAut = @DataHoraRecAut, ");
            sql.Append("ChaveNFe = @chaveNFe, ");
            sql.Append("TipoEmissao = @tipoEmissao, ");
            sql.Append("Status = @Status ");
            sql.Append("Where NumNF = @numNF ");
            sql.Append("And NumLanc = @numLanc ");
            sql.Append("And CodEmpresa = @codEmpresa ");

            var lstComandos = new List<IDbCommand>();
            var cma = DbHelper.CriarComando(sql.ToString());

            cma.AddParametro("@Status", nfCab.Status);
            cma.AddParametro("@NumProtAut", nfCab.NumProtAut);
            cma.AddParametro("@InfProtAut", nfCab.InfProtAut);
            cma.AddParametro("@SignatureAut", nfCab.SignatureAut);
            cma.AddParametro("@DataHoraRecAut", nfCab.DataHoraRecAut);
            cma.AddParametro("@numNF", nfCab.NumNF);
            cma.AddParametro("@numLanc", nfCab.NumLanc);
            cma.AddParametro("@codEmpresa", nfCab.CodEmpresa);
            cma.AddParametro("@chaveNFe", nfCab.ChaveNFE);
            cma.AddParametro("@tipoEmissao", nfCab.TipoEmissao);

            lstComandos.Add(cma);

            sql = new StringBuilder();
            sql.Append("Update DETNEW..NFSaidaItens Set ");
            sql.Append("ChaveNFe = @chaveNFe ");
            sql.Append("Where NumNF = @numNF ");
            sql.Append("And NumLanc = @numLanc ");
            sql.Append("And CodEmpresa = @codEmpresa ");

            var cmi = DbHelper.CriarComando(sql.ToString());

            cmi.AddParametro("@numNF", nfCab.NumNF);
            cmi.AddParametro("@numLanc", nfCab.NumLanc);
            cmi.AddParametro("@codEmpresa", nfCab.CodEmpresa);
            cmi.AddParametro("@chaveNFe", nfCab.ChaveNFE);

            lstComandos.Add(cmi);

            sql = new StringBuilder();
            // This update names NFeTransporte without the DETNEW prefix, so it runs against the
            // connection's current database.
            sql.Append("Update NFeTransporte Set ");
            sql.Append("ChaveNFe = @chaveNFe ");
            sql.Append("Where NumLanc = @numLanc ");
            sql.Append("And CodEmpresa = @codEmpresa ");
            var cmt = DbHelper.CriarComando(sql.ToString());

            cmt.AddParametro("@numLanc", nfCab.NumLanc);
            cmt.AddParametro("@codEmpresa", nfCab.CodEmpresa);
            cmt.AddParametro("@chaveNFe", nfCab.ChaveNFE);

            lstComandos.Add(cmt);

            // Only these natures of operation lower stock and create a receivable; cancellation in
            // AtualizarRetornosCancNFe gives stock back only for 4 and 11.
            var lstNatOper = new List<int>() { 1, 4, 6, 11, 7 };

            // With baixaEstoque false, only the three key and status updates run.
            if (baixaEstoque)
                if (lstNatOper.Contains(nfCab.CodNatOper))
                {
                    // Stock is lowered and the receivable created only when the return marks the
                    // note authorised ('F').
                    if (nfCab.Status == "F")
                    {
                        // The stock command is built from lstNFItens as passed, so its quantities
                        // come from the in-memory items, not from the stored rows.
                        lstComandos.Add(CommandBaixaEstoqueNFe(lstNFItens));

                    // The receivable is one installment for the full TotalNF, with no discount or
                    // additions, due 30 days after DataLanc; for example a launch on the 1st falls
                    // due on the 31st of a 30-day month. ContaReceberDao.ProxNumLanc is read while
                    // the object is built, before the batch runs.
                    lstComandos.Add(
                        new ContaReceberModel
                        {
                            Acrescimos = 0,
                            CentroCusto = 100,
                            ChaveNFE = nfCab.ChaveNFE,
                            CodEmpresa = nfCab.CodEmpresa,
                            CodFornecedor = nfCab.CodPessoa,
                            DataCompensacao = null,
                            DataLancamento = nfCab.DataLanc,
                            DataVencimento = nfCab.DataLanc.AddDays(30),
                            Desconto = 0,
                            NumArquivo = 0,
                            NumeroDuplicata = nfCab.NumNF,
                            NumeroLanc = ContaReceberDao.ProxNumLanc(),
                            NumParc = 1,
                            Status = "F",
                            Tipo = 0,
                            TipoNota = nfCab.TipoNF,
                            ValorLiquido = Convert.ToDecimal(nfCab.TotalNF),
                            ValorTotal = Convert.ToDecimal(nfCab.TotalNF)
                        }.GerarComando(eTipoPersistencia.Insert));
                    }
                }

            // Every collected command runs in one call, in the order added: header, items,
            // transport, then stock and receivable when present.
            new DbHelper().ExecuteNonQueryListaComandos(lstComandos, eTipoReplicacao.Normal, null, true);
        }


        /// <summary>
        /// Builds one UPDATE ... FROM ProdEstoque JOIN (VALUES ...) command that subtracts sold
        /// quantities from stock. Quantities are summed per key first, so each stock row is hit
        /// once per statement; with lot control on and lots present it lowers by lot and also
        /// QuantLocFisica, otherwise by product alone.
        /// </summary>
        private static IDbCommand CommandBaixaEstoqueNFe(List<NFSaidaItens> lstNFItens)
        {
          
           
            var sql = new StringBuilder();
            string ch;
            var ij = 0;


            // The configuration value "1" turns on lot control; any other value takes the
            // product-only branch.
            bool ctllote = ConfiguracaoGeral.W_CONTRESTLOTE == "1";

            StringBuilder base_sql = new StringBuilder();
            // base_sql ends at "Values ", so each branch appends its own rows, the Tmp column list
            // and the join condition.
            base_sql.Append("Update PR Set PR.Quantidade = (PR.Quantidade - Tmp.Quantidade) ");
            if( ctllote )
                        base_sql.Append(", PR.QuantLocFisica = (PR.QuantLocFisica - Tmp.Quantidade) ");
           
            base_sql.Append("From DETNEW..ProdEstoque PR ");
            base_sql.Append("Join ( ");
            base_sql.Append("Values ");

            List<NfSaidaProdLotes> lstItensLotes = new List<NfSaidaProdLotes>();

             if( ctllote ){

                // Lots of every non-null item are gathered into one list; with lot control off
                // this list stays empty and the else branch runs.
                lstNFItens.ForEach(lotes => {
                    if (lotes != null)
                    {
                        lstItensLotes.AddRange(lotes.ProdLotes.ToList());
                    }
                });
             }

            if (ctllote && lstItensLotes.Count>0)
            {
                ch = string.Empty;
                ij = 0;

                sql = new StringBuilder();
                sql.Append(base_sql);


                // Lots are summed per company, product and lot number; for example two lots of
                // product 10, lot "L1", with 2 and 3 units give one row (10, company, 5, 'L1').
                var ite = lstItensLotes.GroupBy(g => new { g.CodEmpresa,g.CodProduto,g.NumLote})
                    .Select(x => new { x.Key.CodEmpresa, x.Key.CodProduto,x.Key.NumLote, Quantidade = x.Sum(l => l.QuantLote) })
                     .ToList();


                foreach (var i in ite)
                {
                    ij += 1;
                    // Every row but the last ends with a comma, so the VALUES list has no trailing
                    // separator; for three rows the separators are ",", "," and " ".
                    ch = ij < ite.Count ? "," : " ";

                    sql.Append("(");
                    sql.Append(i.CodProduto.ToString() + ",");
                    sql.Append(i.CodEmpresa.ToString() + ",");
                    // Convert.ToInt32 rounds a fractional sum to the nearest whole number,
                    // rounding halves to the even number, so 2.5 becomes 2 and 3.5 becomes 4.
                    sql.Append(Convert.ToInt32(i.Quantidade).ToString() + ",");
                    // The lot number is written as a quoted literal with single quotes doubled; a
                    // null lot becomes an empty literal.
                    sql.Append("'" + (i.NumLote ?? string.Empty).Replace("'", "''") + "'");
                    sql.Append(")" + ch);
                }
                sql.Append(") Tmp (CodProduto,CodEmpresa,Quantidade,Lote) ");
                sql.Append("On PR.CodProduto = Tmp.CodProduto ");
                sql.Append("And PR.CodEmpresa = Tmp.CodEmpresa ");
                // Lot rows match stock only when PR.Lote equals the lot number, so stock rows for
                // other lots of the same product are left as they are.
                sql.Append("And PR.Lote = Tmp.Lote ");

                // Items with no lots are lowered by product in a second statement.
                var semLote = lstNFItens.Where(x => x != null && !x.ProdLotes.Any())
                    .GroupBy(g => new { g.CodEmpresa, g.CodProduto })
                    .Select(x => new { x.Key.CodEmpresa, x.Key.CodProduto, Quantidade = x.Sum(l => l.Quantidade) })
                    .ToList();
                // The second statement reuses base_sql, so with lot control on it also lowers
                // QuantLocFisica for the lotless products.
                if (semLote.Count > 0)
                {
                    sql.Append("; ");
                    sql.Append(base_sql);
                    ij = 0;
                    foreach (var i in semLote)
                    {
                        ij += 1;
                        ch = ij < semLote.Count ? "," : " ";
                        // Lotless rows carry three values, matching the three-column Tmp list that
                        // follows.
                        sql.Append("(" + i.CodProduto.ToString() + "," + i.CodEmpresa.ToString() + "," + Convert.ToInt32(i.Quantidade).ToString() + ")" + ch);
                    }
                    sql.Append(") Tmp (CodProduto,CodEmpresa,Quantidade) ");
                    sql.Append("On PR.CodProduto = Tmp.CodProduto ");
                    sql.Append("And PR.CodEmpresa = Tmp.CodEmpresa ");
                }
            }
            else
            {
                // Product-only path, used when lot control is off or when no lots were found: item
                // quantities are summed per company and product.
                ch = string.Empty;
                ij = 0;

                sql = new StringBuilder();
                sql.Append(base_sql);

                // For example items of product 7 with 4 and 6 units under the same company give
                // one row (7, company, 10).
                var ite = lstNFItens.GroupBy(g => new { g.CodEmpresa, g.CodProduto })
                   .Select(x => new { x.Key.CodEmpresa, x.Key.CodProduto, Quantidade = x.Sum(l => l.Quantidade) })
                   .ToList();


                foreach (var i in ite)
                {
                    ij += 1;
                    ch = ij < ite.Count ? "," : " ";

                    sql.Append("(");
                    sql.Append(i.CodProduto.ToString() + ",");
                    sql.Append(i.CodEmpresa.ToString() + ",");
                    sql.Append(Convert.ToInt32(i.Quantidade).ToString());
                    sql.Append(")" + ch);
                }

                sql.Append(") Tmp (CodProduto,CodEmpresa,Quantidade) ");
                sql.Append("On PR.CodProduto = Tmp.CodProduto ");
                sql.Append("And PR.CodEmpresa = Tmp.CodEmpresa ");
            }

            

            // The command is returned unexecuted; AtualizarRetornosEnvioNFe adds it to its batch.
            var lstComandos = DbHelper.CriarComando(sql.ToString());

            return lstComandos;
        }

        /// <summary>
        /// Applies a cancellation return: stores the cancellation protocol and reason, sets Status
        /// to 'C', and for natures 4 and 11 adds item quantities back to ProdEstoque by product.
        /// Both commands run in one call broadcast to the note's company.
        /// </summary>
        public static void AtualizarRetornosCancNFe(NFSaidaCab nfCab, List<NFSaidaItens> lstNFItens)
        {
            var sql = new StringBuilder();

            sql.Append("Update DETNEW..NFSaidaCab Set ");
            sql.Append("NumProtCanc = @NumProtCanc, ");
            sql.Append("InfProtCanc = @InfProtCanc, ");
            sql.Append("MotivoCancelamento = @MotivoCancelamento, ");
            sql.Append("Status = 'C' ");
            sql.Append("Where NumNF = @numNF ");
            sql.Append("And NumLanc = @numLanc ");
            sql.Append("And CodEmpresa = @codEmpresa ");

            var lstComandos = new List<IDbCommand>();
            var cmd = DbHelper.CriarComando(sql.ToString());
            // CriarComando already received this text, so setting CommandText again leaves the
            // same SQL.
            cmd.CommandText = sql.ToString();

            cmd.AddParametro("@NumProtCanc", nfCab.NumProtCanc);
            cmd.AddParametro("@InfProtCanc", nfCab.InfProtCanc);
            cmd.AddParametro("@MotivoCancelamento", nfCab.MotivoCancelamento);
            cmd.AddParametro("@numNF", nfCab.NumNF);
            cmd.AddParametro("@numLanc", nfCab.NumLanc);
            cmd.AddParametro("@codEmpresa", nfCab.CodEmpresa);

            lstComandos.Add(cmd);

            // Stock is given back only for CodNatOper 4 and 11, and by product alone, with no lot
            // or QuantLocFisica change.
            if (nfCab.CodNatOper == 4 || nfCab.CodNatOper == 11)
            {
                var ij = 0;

                sql = new StringBuilder();

                sql.Append("Update PR Set ");
                sql.Append("PR.Quantidade = (PR.Quantidade + Tmp.Quantidade) ");
                sql.Append("From DETNEW..ProdEstoque PR ");
                sql.Append("Join ( ");
                sql.Append("Values ");

                // Quantities are summed per company and product and added back; for example sold
                // lines of 4 and 6 units of one product return 10.
                var ite = lstNFItens.GroupBy(g => new { g.CodEmpresa, g.CodProduto })
                   .Select(x => new { x.Key.CodEmpresa, x.Key.CodProduto, Quantidade = x.Sum(l => l.Quantidade) })
                   .ToList();
                foreach (var i in ite)
                {
                    ij += 1;
                    // The last row ends with a space instead of a comma so the VALUES list closes
                    // cleanly before ") Tmp".
                    var ch = ij < ite.Count ? "," : " ";

                    sql.Append("(");
                    sql.Append(i.CodProduto.ToString() + ",");
                    sql.Append(i.CodEmpresa.ToString() + ",");
                    sql.Append(Convert.ToInt32(i.Quantidade).ToString());
                    sql.Append(")" + ch);
                }

                sql.Append(") Tmp (CodProduto,CodEmpresa,Quantidade) ");
                sql.Append("On PR.CodProduto = Tmp.CodProduto ");
                sql.Append("And PR.CodEmpresa = Tmp.CodEmpresa ");

                var cmdPr = DbHelper.CriarComando(sql.ToString());
                lstComandos.Add(cmdPr);
            }

            new DbHelper().ExecuteNonQueryListaComandos(lstComandos, eTipoReplicacao.BroadcastTodos, new int[] { nfCab.CodEmpresa });
        }


        /// <summary>
        /// Tells whether the company already has a header with this key, counted in NFSaidaCab of
        /// the connection's current database.
        /// </summary>
        public static bool ExistNFe(string chaveNFe, int codEmpresa)
        {
            var sql = new StringBuilder();

            sql.Append("Select Isnull(Count(*),0)  ");
            sql.Append("From NFSaidaCab ");
            sql.Append("Where ChaveNFe = @chaveNFe ");
            sql.Append("And CodEmpresa = @codEmpresa ");

            var cmd = DbHelper.CriarComando(sql.ToString());
            cmd.AddParametro("@chaveNFe", chaveNFe);
            cmd.AddParametro("@codEmpresa", codEmpresa);

            return (Convert.ToInt32(new DbHelper().ExecuteScalar(cmd, false)) > 0);
        }

        /// <summary>
        /// Tells whether a header with this NumLanc exists for the company; the SQL filters only on
        /// NumLanc and CodEmpresa.
        /// </summary>
        public static bool ExistNFe(long numLanc, int codEmpresa, int codPessoa)
        {
            var sql = new StringBuilder();

            sql.Append("Select Isnull(Count(*),0)  ");
            sql.Append("From NFSaidaCab ");
            sql.Append("Where NumLanc = @numLanc ");
            sql.Append("And CodEmpresa = @codEmpresa ");

            var cmd = DbHelper.CriarComando(sql.ToString());
            cmd.AddParametro("@numLanc", numLanc);
            cmd.AddParametro("@codEmpresa", codEmpresa);
            cmd.AddParametro("@codPessoa", codPessoa);

            var teste = Convert.ToInt32(new DbHelper().ExecuteScalar(cmd, false));

            return teste > 0;
        }



        /// <summary>
        /// Stores the NumLancs string in the header's EstacaoLanc column, matched by NumNF, NumLanc
        /// and company; null inputs are sent as empty strings.
        /// </summary>
        public static void AtualizarFaturaNfe(NFSaidaCab nfCab, string NumLancs)
        {

            var cm = DbHelper.CriarComando(string.Format("Update DETNEW..NFSaidaCab Set EstacaoLanc = @numLancs Where NumNF = @numNF And NumLanc = {0} And CodEmpresa = {1}", nfCab.NumLanc, nfCab.CodEmpresa));
            cm.AddParametro("@numLancs", NumLancs ?? string.Empty);
            cm.AddParametro("@numNF", nfCab.NumNF ?? string.Empty);
            // Replication targets GerenciadorStatico.NumeroLoja, not the note's CodEmpresa as the
            // other broadcast writes in this class do.
            new DbHelper().ExecuteNonQuery(cm, eTipoReplicacao.BroadcastTodos, new int[] { GerenciadorStatico.NumeroLoja });
        }
    }
}
