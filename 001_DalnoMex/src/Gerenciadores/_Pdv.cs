/*
 * Point-of-sale data layer that records sale items and payments, moves finished sales into an
 * encrypted log, and reads that data back for refunds, reductions and operator closing reports.
 * Every method builds T-SQL text and runs it through DataBaseHelper or DbHelper against the CAIXA,
 * DETNEW and HISTORICO databases. The current sale comes from shared static state: Geral.NroCupom,
 * Geral.NumSerieECF, Geral.operador and Geral.Cliente, plus _Terminal.Dados.CodEmpresa.
 * CupomFiscal rows move through status letters: InsereListaProdutoCupom writes 'A';
 * FechaItensCupom sets 'F'; FinalizaItensCupom sets 'N', copies the rows into the encrypted
 * LogCaixa and LogCaixaSoldaren tables and then deletes them; cancelling sets 'C'. The closing
 * reports share the CAIXA..TEMP scratch table, which each of them clears and refills before
 * querying, so they must not run at the same time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;
using DalnoMex.ApiWsPbmCaixa;
using Soldaren.Comp.Classes;
using Soldaren.Comp.Classes.Config;
using Soldaren.Comp.Classes.Geral;
using Soldaren.Comp.Classes.Produtos;
using MaximusHelper;
using MaximusHelper.Db;
using MaximusHelper.Util;
using SelroVia._ClassesUtil;
using NFCe.Classes.Cupom;
using static DalnoMex.UDataEcf;

namespace DalnoMex.Gerenciadores
{
    public static class _Pdv
    {
        private const string SenhaLogCaixa = "<LOG_CAIXA_PASSWORD>";

        /// <summary>
        /// Doubles every single quote so the value can sit inside a T-SQL '...' literal, for
        /// example O'Neil becomes O''Neil. A null input returns null, which is why some callers add
        /// ?? "".
        /// </summary>
        private static string EscapaTexto(string texto)
        {
            return texto?.Replace("'", "''");
        }

        /// <summary>
        /// Turns a text number into a long before it is concatenated into SQL. Leading and trailing
        /// whitespace and a leading sign are accepted. Empty or non-numeric text throws
        /// FormatException, and values beyond the long range throw OverflowException, before any
        /// statement runs.
        /// </summary>
        private static long NumeroSql(string valor)
        {
            return long.Parse(valor.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        #region[Métodos]
        /// <summary>
        /// Adds quantidade to the stock of one product for the terminal's company; a negative
        /// quantity lowers it. If the product has no ProdEstoque row, nothing changes.
        /// </summary>
        public static void DevolveProduto(string Codigo, int quantidade)
        {
            DataBaseHelper banco = new DataBaseHelper();
            banco.LimparParametros();
            string instrucao = "UPDATE DETNEW..ProdEstoque Set Quantidade = (Quantidade + " + quantidade.ToString() + ") WHere CodEmpresa = " + _Terminal.Dados.CodEmpresa + " AND CodProduto =" + NumeroSql(Codigo);
            banco.ExecuteNonQuery(instrucao, eTipoReplicacao.Volta, null, true, System.Data.CommandType.Text);
        }
        /// <summary>
        /// Closes the current sale by moving only its still-open ('A') rows to 'F'. The rows are
        /// matched on company, Geral.NroCupom and the ECF serial, so rows already in 'N' or 'C' are
        /// left untouched.
        /// </summary>
        public static void FechaItensCupom()
        {
            DataBaseHelper banco = new DataBaseHelper();
            banco.LimparParametros();
            string instrucao = "UPDATE CAIXA..CupomFiscal Set Status_cf ='F' WHere CodEmpresa_cf =" + _Terminal.Dados.CodEmpresa + " AND NroCupom_cf=" + Geral.NroCupom + " AND NroEcf_cf='" + Geral.NumSerieECF + "' AND Status_cf ='A'";
            banco.ExecuteNonQuery(instrucao, eTipoReplicacao.Volta, null, true, System.Data.CommandType.Text);
        }
        /// <summary>
        /// Switches one payment of a recorded coupon from CodFpAnt to CodFpNovo and rebuilds the
        /// receivable titles. The change is made in both the plain CupomFormaPagto table and the
        /// encrypted LogCaixaSoldaren log, so it works whether or not FinalizaItensCupom has
        /// already moved the sale. The payment row is found by its value as well as its code, so
        /// two payments with the same code but different values stay separate.
        /// </summary>
        public static void AlterarFPagamento(long NroCupom, int CodFpAnt, double Valor, int CodFpNovo, string NSU, int NumParc, string NroSerie)
        {
            DataBaseHelper banco = new DataBaseHelper();
            banco.LimparParametros();
            // The value is matched as text: 12.5 becomes "12.50" through ToString("F") and
            // LimpaPrecoSql. The new NSU is stored on the same row.
            banco.ExecuteNonQuery("UPDATE CAIXA..CupomFormaPagto Set CodFPagto_cfp =" + CodFpNovo + ",Nsu_cfp='" + EscapaTexto(NSU) + "' WHere CodEmpresa_cfp =" + _Terminal.Dados.CodEmpresa + " AND NroCupom_cfp=" + NroCupom + " AND NroEcf_cfp='" + EscapaTexto(NroSerie) + "' AND Valor_Cfp ='" + (Valor.ToString("F")).LimpaPrecoSql() + "' AND CodFPagto_cfp = " + CodFpAnt, eTipoReplicacao.Volta, null, true, CommandType.Text);
            // Log columns can only be compared after decryption: Col1 is decrypted and cast to int
            // to match the old payment code, and Col2 is decrypted to numeric(18,2) and compared
            // with the value written with a dot, for example '12.50'. Col1 is then re-encrypted
            // with the new code.
            banco.ExecuteNonQuery(("UPDATE CAIXA..LogCaixaSoldaren Set Col1_Lcf = ENCRYPTBYPASSPHRASE(@senhaSoldaren,'" + CodFpNovo + "') WHere CodEmpresa_Lcf =" + _Terminal.Dados.CodEmpresa + " AND NroTerminal_lcf ='" + EscapaTexto(NroSerie) + "' AND cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col1_Lcf)) as int)=" + CodFpAnt + " AND Numero_Lcf=" + NroCupom + " AND cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col2_Lcf)) as numeric(18,2)) ='" + Valor.ToString("F").Replace(",", ".") + "'").Replace("@senhaSoldaren", Soldaren.Comp.Classes.Geral.Geral.GetSenha(SenhaLogCaixa)), eTipoReplicacao.Volta, null, true, CommandType.Text);
            // Convert.ToString turns a missing row or a DBNull into an empty string, so the
            // Contains checks below never see null.
            var descCPag = Convert.ToString(banco.ExecuteScalar("Select Descricao_fp FROM CAIXA..FormaPagto Where Codigo_fp =" + CodFpNovo, false));
            // Defaults used when FormaPagto cannot be read: a 1-day term and no fee.
            int prazoPagto = 1;
            double taxa = 0;
            try
            {
                // Prazo is read before Taxa, so a failure while reading or converting Taxa still
                // keeps the term that was read. A null Taxa_fp leaves "0.00", which converts to 0.
                prazoPagto = Convert.ToInt32(banco.ExecuteScalar("Select Prazo_fp FROM CAIXA..FormaPagto Where Codigo_fp =" + CodFpNovo, false));
                taxa = Convert.ToDouble("0.00" + banco.ExecuteScalar("Select Taxa_fp FROM CAIXA..FormaPagto Where Codigo_fp =" + CodFpNovo, false));

            }
            catch { }

            // The old title is deleted only when the old method's description contains CARTAO or
            // CHEQU. The match is case-sensitive.
            var descAntiga = Convert.ToString(banco.ExecuteScalar("Select Descricao_fp FROM CAIXA..FormaPagto Where Codigo_fp =" + CodFpAnt, false));

            //Deleta titulo anterior
            if (descAntiga.Contains("CARTAO") || descAntiga.Contains("CHEQU"))
            {
                // Receivable titles are tied to the coupon through ChaveNfe = coupon number and to
                // the payment method through CentroCusto = payment code.
                banco.ExecuteNonQuery("DELETE FROM DETNEW..ContasAReceber Where CodEmpresa =" + _Terminal.Dados.CodEmpresa + " AND ChaveNfe='" + NroCupom + "' AND CentroCusto =" + CodFpAnt, eTipoReplicacao.Volta, null, true, CommandType.Text);
            }

            //Refaz titulo
            if (descCPag.Contains("CARTAO") || descCPag.Contains("CHEQU"))
            {
                // A zero or negative installment count is treated as a single installment.
                NumParc = NumParc > 0 ? NumParc : 1;
                // Each installment is the value divided by the count and rounded to 2 places
                // through ToString("F"). For example, 100.00 in 3 installments gives 33.33 each,
                // 99.99 in total. With a 2% fee, taxaFinal is 0.67 per installment and the net
                // value is 32.66.
                var parcela = Convert.ToDouble((Valor / NumParc).ToString("F"));
                var taxaFinal = Convert.ToDouble(((parcela) * (taxa / 100)).ToString("F"));

                for (int i = 0; i < NumParc; i++)
                {
                    // The next NumeroLanc is MAX+1 within the company, or 1 for an empty table. It
                    // is read inside the loop so each installment sees the row inserted just
                    // before it.
                    var CodContA = Convert.ToInt32("0" +
                                                   banco.ExecuteScalar(
                                                       $"(select COALESCE(MAX(numerolanc),0)+1 from DETNEW..ContasAReceber where CodEmpresa = {_Terminal.Dados.CodEmpresa})",
                                                       false)?.ToString());

                    // DATEFORMAT DMY makes the server read the dd/MM/yyyy strings correctly.
                    // Installment i falls due (i+1)*prazoPagto days from today at midnight; with a
                    // 30-day term and 3 installments that is +30, +60 and +90 days. CodFornecedor
                    // is 0 and the title starts with status 'A'.
                    banco.ExecuteNonQuery(
                        "SET DATEFORMAT DMY;insert into DETNEW..ContasAReceber(NumeroLanc,CodEmpresa,CodFornecedor,DataLancamento,DataVencimento, " +
                        "ValorTotal,Desconto,ValorLiquido,Status,NumParc,CentroCusto,Compensada,NumeroDuplicata,ChaveNfe) values(" +
                        CodContA + "," + _Terminal.Dados.CodEmpresa + ",0" + ",'" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "','" +
                        DateTime.Now.AddDays((i + 1) * prazoPagto).ToString("dd/MM/yyyy 00:00:00") + "', " +
                        (parcela).ToString("F").LimpaPrecoSql() + "," + (taxaFinal).ToString("F").LimpaPrecoSql() + "," +
                        (parcela - (taxaFinal)).ToString("F").LimpaPrecoSql() + ",'A'," + (i + 1) + "," + CodFpNovo + ",0,'" + (EscapaTexto(NSU) ?? "") +
                        "','" + NroCupom + "') ", eTipoReplicacao.Volta, null, true, CommandType.Text);
                }


            }




        }
        /// <summary>
        /// Rebuilds today's finalized sales of the current operator from the encrypted LogCaixa.
        /// Each log number becomes one Autorizacao holding its items. The select columns are, by
        /// index: 0 product code, 1 description, 2 barcode, 3 and 5 unit value (total divided by
        /// quantity), 4 total, 6 quantity, 7 log number, 8 vendor, 9 Col7, 10 terminal, 11 Col8 and
        /// 12 the first same-day payment time from LogCaixaSoldaren. A decrypted quantity of 0
        /// makes the division fail in SQL, and the exception leaves the method.
        /// </summary>
        public static List<Autorizacao> AutorizacoesFinalizadas()
        {
            List<Autorizacao> Lista = new List<Autorizacao>();
            List<ProdAutorizacao> prod = new List<ProdAutorizacao>();
            long Numero = 0;
            DataBaseHelper banco = new DataBaseHelper();
            banco.LimparParametros();
            // The decrypted columns follow the layout written by FinalizaItensCupom: Col1 vendor,
            // Col2 product, Col3 quantity, Col4 total price, Col7 PreVenda_cf and Col8
            // PrecoCad_cf. The left join keeps log rows whose product no longer exists in Produto.
            // Ordering by Numero_lc keeps each sale's rows together, which the grouping loop
            // depends on.
            DataTable data = banco.GetDataTable(("SELECT cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col2_Lc)) as varchar),DescricaoProduto, CodBarra,(cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col4_Lc)) as numeric(18,2))/cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col3_Lc)) as int)),cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col4_Lc)) as numeric(18,2)),(cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col4_Lc)) as numeric(18,2)) / cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col3_Lc)) as int)),cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col3_Lc)) as int),Numero_Lc,cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col1_Lc)) as int),cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col7_Lc)) as int),NroTerminal_Lc,cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col8_Lc)) as numeric(18,2)), " +
                                                     "(select top 1 DataHora_Lcf from caixa..LogCaixaSoldaren lcf where lcf.CodEmpresa_Lcf = LogCaixa.CodEmpresa_Lc and lcf.Numero_Lcf = " +
                                                     "LogCaixa.Numero_Lc and CAST(DataHora_Lcf as date ) = cast(GETDATE() as date ) ) as DataHora_LC FROM CAIXA..LogCaixa LEFT JOIN DETNEW..Produto On " +
                                                     "CodProduto = cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col2_Lc)) as int) " +
                                                     "Where NroOperador_Lc=" + Geral.operador + " AND DataHora_Lc Between '" + DateTime.Now.ToString("dd/MM/yyyy 00:00:00") + "' and '" + DateTime.Now.ToString("dd/MM/yyyy 23:59:59") + "' order by Numero_lc").Replace("@senhaSoldaren", Soldaren.Comp.Classes.Geral.Geral.GetSenha(SenhaLogCaixa)));
            for (int i = 0; i < data.Rows.Count; i++)
            {
                // A change of log number closes the previous group. Numero starts at 0, so the
                // first row always opens a new Autorizacao.
                if (Numero != Convert.ToInt64(data.Rows[i].ItemArray.GetValue(7)))
                {
                    //itens
                    if (prod.Count > 0)
                    {
                        // The collected items are attached to the last Autorizacao, and the
                        // element is written back into the list. If Autorizacao is a value type, p
                        // is only a copy, so without the write-back the change would be lost.
                        var p = Lista[Lista.Count - 1];
                        p.Produtos = prod.ToArray();
                        prod = new List<ProdAutorizacao>();
                        Lista[Lista.Count - 1] = p;
                    }
                    Numero = Convert.ToInt64(data.Rows[i].ItemArray.GetValue(7));
                    // The "0" prefix turns a null Col7 into 0; for example "0"+"15" gives "015",
                    // which converts to 15. The result is used to look up patient and client data.
                    var au = _PreVenda.ConsultaAutor(Convert.ToInt64("0" + data.Rows[i].ItemArray.GetValue(9)?.ToString()));

                    Lista.Add(new Autorizacao
                    {
                        Numero = Convert.ToInt64(data.Rows[i].ItemArray.GetValue(7)),
                        NumVendedorPv = Convert.ToInt32(data.Rows[i].ItemArray.GetValue(8)),
                        NomePac = au.NomePac,
                        CodCliPV = au.CodCliPV,
                        Cupom = Convert.ToString(data.Rows[i].ItemArray.GetValue(10)),
                        NumTrans = Convert.ToInt32(data.Rows[i].ItemArray.GetValue(9)),
                        Data = Convert.ToDateTime(data.Rows[i].ItemArray.GetValue(12))
                    });
                }

                var pro = new ProdAutorizacao
                {
                    Codigo = Convert.ToString(data.Rows[i].ItemArray.GetValue(0)),
                    Descricao = Convert.ToString(data.Rows[i].ItemArray.GetValue(1)),
                    ValorBase = Convert.ToDecimal("0" + data.Rows[i].ItemArray.GetValue(3)?.ToString()),
                    Total = Convert.ToDecimal("0" + data.Rows[i].ItemArray.GetValue(4)?.ToString()),
                    ValorLiq = Convert.ToDecimal(Convert.ToDouble("0" + data.Rows[i].ItemArray.GetValue(5)?.ToString()).ToString("F")),
                    Quantidade = Convert.ToInt32(data.Rows[i].ItemArray.GetValue(6)),
                    PrecoCad = Convert.ToDecimal(Convert.ToDouble("0" + data.Rows[i].ItemArray.GetValue(11)?.ToString()).ToString("F")),
                    CodVendedor = Convert.ToInt32(data.Rows[i].ItemArray.GetValue(8))
                };
                prod.Add(pro);
            }
            // Attaches the items of the last group, which the loop never closes because no later
            // row changes the number.
            if (prod.Count > 0)
            {
                var p = Lista[Lista.Count - 1];
                p.Produtos = prod.ToArray();
                prod = new List<ProdAutorizacao>();

                Lista[Lista.Count - 1] = p;
            }

            return Lista;
        }

        #region VENDA

        /// <summary>
        /// Lists today's payments of a coupon from the encrypted LogCaixaSoldaren log. Each entry
        /// holds the printer-side payment code NroFpECF_fp and the value. Rows whose decrypted
        /// payment code is 0 or lower are left out. The coupon is matched by number and date only,
        /// with no company or terminal filter. Because of the left join, a code missing from
        /// FormaPagto gives an empty NroEcf.
        /// </summary>
        public static List<FormaPagto> BuscaFpCupom(string NroCupom)
        {
            var Lista = new List<FormaPagto>();
            DataBaseHelper banco = new DataBaseHelper();
            banco.LimparParametros();
            DataTable data =
                banco.GetDataTable(
                    ("SELECT NroFpECF_fp,cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col2_Lcf)) as numeric(18,2)) FROM CAIXA..LogCaixaSoldaren left join CAIXA..FormaPagto on Codigo_fp = " +
                     "cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col1_Lcf)) as int) " +
                     " Where Numero_lcf=" + NumeroSql(NroCupom) + " AND DataHora_Lcf Between '" + DateTime.Now.ToString("dd/MM/yyyy 00:00:00") + "' " +
                     "and '" + DateTime.Now.ToString("dd/MM/yyyy 23:59:59") + "' And cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col1_Lcf)) as int) >0").Replace("@senhaSoldaren", Soldaren.Comp.Classes.Geral.Geral.GetSenha(SenhaLogCaixa)));
            for (int i = 0; i < data.Rows.Count; i++)
            {
                Lista.Add(new FormaPagto()
                {
                    NroEcf = Convert.ToString(data.Rows[i].ItemArray.GetValue(0)),
                    Valor = Convert.ToDecimal(data.Rows[i].ItemArray.GetValue(1))
                });
            }
            return Lista;
        }
        /// <summary>
        /// Approximate tax of the open sale: the sum of PrecoTotal × PercImposto/100 over the
        /// items. For example, an item of 50.00 at 13.45% adds 6.725. An empty item list gives 0.
        /// </summary>
        public static decimal BuscaValAproxImposto()
        {
            return Geral.obj.ProdutosCupom.Sum(i => i.PrecoTotal * Convert.ToDecimal(i.PercImposto / 100));
        }
        /// <summary>
        /// Always refuses: it shows the alert and returns false whatever seq is.
        /// </summary>
        public static bool CancelaItemVenda(int seq)
        {
            Mbox.Show("Cancelamento de item não permitido!", MboxBtn.Ok, MboxImg.Alerta);
            return false;
        }

        /// <summary>
        /// Cancels every row of the current coupon that is still 'A' or 'N' by setting 'C'. It
        /// returns false only when the statement throws, and true even when no rows matched.
        /// </summary>
        public static bool CancelaVenda()
        {
            try
            {
                DataBaseHelper banco = new DataBaseHelper();
                banco.LimparParametros();
                string instrucao = "Update CAIXA..CupomFiscal set Status_cf='C' WHERE CodEmpresa_cf = " + _Terminal.Dados.CodEmpresa + " AND NroEcf_cf ='" + Geral.NumSerieECF + "' " +
                                   "AND nrocupom_cf='" + Geral.NroCupom + "' AND Status_cf in('A','N')";
                banco.ExecuteNonQuery(instrucao, eTipoReplicacao.Volta, null, true, CommandType.Text);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Recovers from a sale left open. It scans open rows across all companies, moves
        /// Geral.NroCupom and Geral.Vendedor to each new coupon number it meets, so the last coupon
        /// in Sequencia order wins, and then cancels this terminal's open rows. The inner join
        /// drops rows whose product no longer exists, so those rows alone never trigger the
        /// cancellation.
        /// </summary>
        public static void CupomEmAberto(bool TestaCupom)
        {
            List<ProdutoGeral2> Lista = new List<ProdutoGeral2>();

            DbHelper banco = new DbHelper();
            DataTable data = banco.GetDataTable(DbHelper.CriarComando("SELECT NroCupom_cf,NroVendedor_cf,CodProduto FROM CAIXA..CupomFiscal INNER JOIN DETNEW..Produto On CodProduto = CodProduto_cf Where Status_cf ='A' order by Sequencia_cf", 120));

            for (int i = 0; i < data.Rows.Count; i++)
            {
                ProdutoGeral2 obj = new ProdutoGeral2();
                if (Convert.ToInt32(data.Rows[i].ItemArray.GetValue(0)) != Geral.NroCupom)
                {
                    Geral.NroCupom = Convert.ToInt32(data.Rows[i].ItemArray.GetValue(0));
                    Geral.Vendedor = Convert.ToInt32(data.Rows[i].ItemArray.GetValue(1));
                }
                obj.CodProduto = Convert.ToInt64(data.Rows[i].ItemArray.GetValue(2));
                Lista.Add(obj);
            }
            try
            {
                if (Lista.Count > 0)
                {
                    // The distinct open coupon numbers are read before the cancellation, because
                    // after it no row has status 'A' any more.
                    DataTable data1 = banco.GetDataTable(DbHelper.CriarComando("SELECT Distinct NroCupom_cf FROM CAIXA..CupomFiscal where CodEmpresa_cf =" + _Terminal.Dados.CodEmpresa + " AND NroEcf_cf ='" + Geral.NumSerieECF + "' AND Status_cf='A'", 120));
                    // NFCeCab headers are cancelled first, because their join selects rows with
                    // Status_Cf = 'A', which the next statement changes to 'C'.
                    if (_Terminal.Nfce)
                        banco.ExecuteNonQuery(DbHelper.CriarComando("update NFCeCab set Status ='C' from CAIXA..cupomfiscal inner join CAIXA..NFCeCab on CodEmpresa = CodEmpresa_cf and " +
                                                                    "NroCupom_cf = NumLanc where Status_Cf = 'A' " +
                                                                    " and StatusNFCe = 'A' and NroECF_cf ='" + Geral.NumSerieECF + "' " +
                                                                    " and CodEmpresa_cf = " + _Terminal.Dados.CodEmpresa, 120), eTipoReplicacao.Volta, null, true);

                    banco.ExecuteNonQuery(DbHelper.CriarComando("Update CAIXA..CupomFiscal set Status_cf='C' where CodEmpresa_cf =" + _Terminal.Dados.CodEmpresa + " AND NroEcf_cf ='" + Geral.NumSerieECF + "' AND  Status_cf='A'", 120), eTipoReplicacao.Volta, null, true);
                    for (int i = 0; i < data1.Rows.Count; i++)
                    {
                        // Writes one CANCVENDA history entry per coupon that was open. Errors in
                        // this block are swallowed, so a partial cancellation can go unreported.
                        banco.ExecuteNonQuery(DbHelper.CriarComando("SET DATEFORMAT DMY;INSERT INTO HISTORICO..LogSistema( CodEmpresa,Chave,Local,NumDocumento,Data) VALUES(" + _Terminal.Dados.CodEmpresa + ",'CANCVENDA','VENDAS ATIVAS'," +
                                                                    data1.Rows[i].ItemArray.GetValue(0) + ",'" + DateTime.Now.ToString("dd/MM/yyyy") + "');", 120), eTipoReplicacao.Volta, null, true);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Operator closing report for one day, returned as an open reader. First CAIXA..TEMP is
        /// refilled with keys of the form "coupon;terminal;company", for example "123;DETFI01;1",
        /// taken from the operator's 'F' and 'N' coupons and from its LogCaixa sales. Payment rows
        /// are then matched against these keys. The date text is placed before ' 00:00:00' and '
        /// 23:59:59', so it must be in a date format the server accepts.
        /// </summary>
        public static IDataReader FechamentoOperador(int Empresa, int operador, string data)
        {
            DataBaseHelper banco = new DataBaseHelper();
            
            banco.LimparParametros();
            banco.ExecuteNonQuery("DELETE FROM CAIXA..TEMP", eTipoReplicacao.Nenhum, null, true, CommandType.Text);
            // LogCaixa stores the terminal as 'DETFI' + ECF, the same value FinalizaItensCupom
            // writes to LogCaixaSoldaren, so keys from this branch match the encrypted payment
            // rows in the report query.
            banco.ExecuteNonQuery(("insert into CAIXA..temp(chave_tmp) " +
                                   " select distinct cast( nrocupom_cf as varchar) +';' + NroEcf_Cf +';'+ cast(codempresa_cf as varchar) " +
                                   "from CAIXA..cupomfiscal " +
                                   "as cf where cf.Nrooperador_cf ='[OPER]'  and Cf.CodEmpresa_cf =[EMP] and cf.Status_cf IN('F','N') " +
                                   "and cf.dataHora_cf BETWEEN '[DATA] 00:00:00' AND '[DATA] 23:59:59' " +
                                   "UNION ALL " +
                                    "select distinct cast( numero_lc as varchar) +';' + NroTerminal_lc +';'+ cast(codempresa_lc as varchar) " +
                                   "from CAIXA..LogCaixa " +
                                   "where Nrooperador_Lc ='[OPER]'  and CodEmpresa_Lc =[EMP] " +
                                   "and dataHora_Lc BETWEEN '[DATA] 00:00:00' AND '[DATA] 23:59:59' "
                                  ).Replace("[DATA]", EscapaTexto(data)).Replace("[OPER]", operador.ToString()).Replace("[ECF]", Geral.NumSerieECF).Replace("[EMP]", Empresa.ToString()),
                                  eTipoReplicacao.Nenhum, null, true, CommandType.Text);

            // Four branches are unioned: plain cash rows (code 0 or 1, folded into Codigo 1
            // 'DINHEIRO'); plain non-cash rows per method (the left join lists every method above
            // 1, with 0 when unused); then the same two groups decrypted from LogCaixaSoldaren
            // (inner join, so only used methods appear). The outer query adds the four branches
            // together per code. Valor sums only codes above 1, so cash always contributes 0 to
            // Valor.
            var cmd = "SELECT Codigo,Formapagto,SUM(Total) as Total,SUM(Cupons) as Cupons,SUM(valor) as Valor FROM(" +
                      " Select 1 as Codigo,'DINHEIRO' as FormaPagto,coalesce(sum(cfp.valor_cfp),0) as Total,count(distinct cfp.nrocupom_cfp) as Cupons,COALESCE(sum( case " +
                      " WHEN codfpagto_cfp >1 then coalesce(cfp.valor_cfp,0) else  0 end),0) as Valor from CAIXA..cupomformapagto as cfp where cfp.CodEmpresa_cfp =[EMP] " +
                      "and CAST(cfp.nrocupom_cfp as varchar) +';' + nroecf_cfp +';'+ cast(cfp.codempresa_cfp as varchar) in(Select Chave_tmp from CAIXA..temp) " +
                      "and codfpagto_cfp<=1 " +
                      " UNION ALL " +
                      " Select fp.Codigo_fp as Codigo,fp.descricao_fp as FormaPagto,coalesce(sum(cfp.valor_cfp),0) as Total,count(distinct cfp.NroCupom_cfp) as Cupons,sum( case " +
                      " WHEN fp.codigo_fp >1 then coalesce(cfp.Valor_cfp,0) else  0 end) as Valor from CAIXA..formapagto as fp left join CAIXA..CupomFormaPagto as cfp on(fp.codigo_fp=cfp.CodFpagto_Cfp and cfp.CodEmpresa_cfp =[EMP]  and " +
                      "CAST(cfp.NRoCupom_cfp as varchar) +';' + NroEcf_Cfp+';'+ cast(cfp.codempresa_cfp as varchar) in(Select Chave_tmp from CAIXA..temp) )  " +
                      "where codigo_fp>1 group by fp.codigo_fp,fp.descricao_fp";
            cmd += " UNION ALL Select 1 as Codigo,'DINHEIRO' as FormaPagto,coalesce(sum( " +
                   "CAST(convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col2_LcF)) as numeric(18,2))),0) as Total,count(distinct Numero_Lcf) as Cupons,sum( " +
                   "case  WHEN CAST( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col1_LcF)) as int) >1 then coalesce(CAST( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col2_LcF)) as numeric(18,2)),0) else  0 end) as Valor from CAIXA..LogCaixaSoldaren as cfp where cfp.CodEmpresa_Lcf =[EMP] and CAST(cfp.Numero_Lcf as varchar) +';' + nroTerminal_Lcf +';'+ cast(codempresa_lcf as varchar) in(Select Chave_tmp from CAIXA..temp) and CAST( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col1_LcF)) as int)<=1  UNION ALL  Select fp.Codigo_fp as Codigo,fp.descricao_fp as FormaPagto,coalesce(sum( " +
                   "CAST(convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col2_LcF)) as numeric(18,2))),0) as Total,count(distinct Numero_Lcf) as Cupons,sum( " +
                   " case  WHEN fp.codigo_fp >1 then coalesce(CAST( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col2_LcF)) as numeric(18,2)),0) else  0 end) as Valor from CAIXA..formapagto as fp inner join CAIXA..LogCaixaSoldaren as cfp on(fp.codigo_fp=cast( " +
                   "convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col1_LcF)) as int)   and cfp.CodEmpresa_Lcf =[EMP] and CAST(cfp.Numero_Lcf as varchar) +';' + NroTerminal_Lcf +';'+ cast(codempresa_lcf as varchar) in(Select Chave_tmp from CAIXA..temp)) where codigo_fp>1 group by fp.codigo_fp,fp.descricao_fp";
            cmd += " ) AS Res Group by Codigo,Formapagto order by Codigo";

            // Placeholders are filled by plain text replacement. The date is quote-escaped, while
            // the numbers are inserted directly as digits.
            cmd = cmd.Replace("[DATA]", EscapaTexto(data)).Replace("[OPER]", operador.ToString()).Replace("[ECF]", Geral.NumSerieECF).Replace("[EMP]", Empresa.ToString()).Replace("@senhaSoldaren", Soldaren.Comp.Classes.Geral.Geral.GetSenha(SenhaLogCaixa));
            return banco.GetDataReader(cmd, false);
        }

        /// <summary>
        /// Same report as FechamentoOperador, but over an explicit date-time range. Clearing and
        /// refilling TEMP is sent as a single batch. The DateTime values are interpolated with the
        /// current culture's default format, so the server must be able to parse that text.
        /// </summary>
        public static IDataReader FechamentoOperadorNovo(int Empresa, int operador, DateTime dataInicial, DateTime dataFinal)
        {
            DataBaseHelper banco = new DataBaseHelper();
            banco.LimparParametros();
            banco.ExecuteNonQuery($@"DELETE FROM CAIXA..TEMP;
                                  insert into CAIXA..temp(chave_tmp)
                                  select distinct cast( nrocupom_cf as varchar) +';' + NroEcf_Cf +';'+ cast(codempresa_cf as varchar) 
                                  from CAIXA..cupomfiscal as cf 
                                  where cf.Nrooperador_cf = {operador}
                                  and Cf.CodEmpresa_cf = {Empresa} 
                                  and cf.Status_cf IN('F','N') 
                                  and cf.dataHora_cf BETWEEN '{dataInicial}' AND '{dataFinal}'
                                  UNION ALL 
                                  select distinct cast( numero_lc as varchar) +';' + NroTerminal_lc +';'+ cast(codempresa_lc as varchar) 
                                  from CAIXA..LogCaixa 
                                  where Nrooperador_Lc = {operador} 
                                  and CodEmpresa_Lc = {Empresa}  
                                  and dataHora_Lc BETWEEN '{dataInicial}' AND '{dataFinal}'",

                                  eTipoReplicacao.Nenhum, null, true, CommandType.Text);

            var cmd =
                $@"SELECT Codigo,
	                    Formapagto,
	                    SUM(Total) as Total,
	                    SUM(Cupons) as Cupons,
                        SUM(valor) as Valor 
                FROM(
	                Select 1 as Codigo,
		                    'DINHEIRO' as FormaPagto,
		                    coalesce(sum(cfp.valor_cfp),0) as Total,
		                    count(distinct cfp.nrocupom_cfp) as Cupons,
		                    COALESCE(sum( case  WHEN codfpagto_cfp >1 then coalesce(cfp.valor_cfp,0) else  0 end),0) as Valor 
	                from CAIXA..cupomformapagto as cfp 
	                where cfp.CodEmpresa_cfp = {Empresa} 
	                and CAST(cfp.nrocupom_cfp as varchar) +';' + nroecf_cfp +';'+ cast(cfp.codempresa_cfp as varchar) in(Select Chave_tmp from CAIXA..temp) 
	                and codfpagto_cfp <= 1
                    UNION ALL
                    Select fp.Codigo_fp as Codigo,
		                    fp.descricao_fp as FormaPagto,
		                    coalesce(sum(cfp.valor_cfp),0) as Total,
		                    count(distinct cfp.NroCupom_cfp) as Cupons,
		                    sum( case  WHEN fp.codigo_fp >1 then coalesce(cfp.Valor_cfp,0) else  0 end) as Valor 
	                from CAIXA..formapagto as fp 
	                left join CAIXA..CupomFormaPagto as cfp on(fp.codigo_fp=cfp.CodFpagto_Cfp and cfp.CodEmpresa_cfp = {Empresa} 
	                and CAST(cfp.NRoCupom_cfp as varchar) +';' + NroEcf_Cfp+';'+ cast(cfp.codempresa_cfp as varchar) in(Select Chave_tmp from CAIXA..temp)) 
	                where codigo_fp>1 
	                group by fp.codigo_fp,fp.descricao_fp
	                UNION ALL 
	                Select 1 as Codigo,'DINHEIRO' as FormaPagto,
		                    coalesce(sum( CAST(convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col2_LcF)) as numeric(18,2))),0) as Total,
		                    count(distinct Numero_Lcf) as Cupons,
		                    sum( case  WHEN CAST( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col1_LcF)) as int) >1 then coalesce(CAST( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col2_LcF)) as numeric(18,2)),0) else  0 end) as Valor 
	                from CAIXA..LogCaixaSoldaren as cfp where cfp.CodEmpresa_Lcf = {Empresa} 
	                and CAST(cfp.Numero_Lcf as varchar) +';' + nroTerminal_Lcf +';'+ cast(codempresa_lcf as varchar) in(Select Chave_tmp from CAIXA..temp) 
	                and CAST( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col1_LcF)) as int) <= 1 
                    UNION ALL 
                    Select fp.Codigo_fp as Codigo,
		                    fp.descricao_fp as FormaPagto,
		                    coalesce(sum( CAST(convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col2_LcF)) as numeric(18,2))),0) as Total,
		                    count(distinct Numero_Lcf) as Cupons,
		                    sum( case  WHEN fp.codigo_fp >1 then coalesce(CAST( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col2_LcF)) as numeric(18,2)),0) else  0 end) as Valor 
	                from CAIXA..formapagto as fp 
	                inner join CAIXA..LogCaixaSoldaren as cfp on(fp.codigo_fp=cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col1_LcF)) as int) 
	                and cfp.CodEmpresa_Lcf = {Empresa} 
	                and CAST(cfp.Numero_Lcf as varchar) +';' + NroTerminal_Lcf +';'+ cast(codempresa_lcf as varchar) in(Select Chave_tmp from CAIXA..temp)) 
	                where codigo_fp > 1 
	                group by fp.codigo_fp,fp.descricao_fp
                ) AS Res 
                Group by Codigo,Formapagto 
                order by Codigo";


            // Only the passphrase token needs replacing here, because company and operator are
            // already interpolated.
            cmd = cmd.Replace("@senhaSoldaren", Soldaren.Comp.Classes.Geral.Geral.GetSenha(SenhaLogCaixa));
            return banco.GetDataReader(cmd, false);
        }

        /// <summary>
        /// Marks every CAIXA..Config row of the current operator as status 0, with no company or
        /// terminal filter.
        /// </summary>
        public static void FecharOperador()
        {
            DataBaseHelper banco = new DataBaseHelper();
            banco.LimparParametros();
            string instrucao = "Update CAIXA..Config set status_Cof=0 where operador_cof=" + Geral.operador;
            banco.ExecuteNonQuery(instrucao, eTipoReplicacao.Nenhum, null, true, CommandType.Text);
        }

        /// <summary>
        /// Moves the current sale out of the working tables and into the encrypted log. The order
        /// matters: open rows are first marked 'N'; next the 'N' item rows and all payment rows are
        /// copied encrypted into LogCaixa and LogCaixaSoldaren with terminal 'DETFI' + ECF; only
        /// then are the originals deleted. Each step is a separate call, so a failure part-way
        /// leaves the steps already run in place.
        /// </summary>
        public static void FinalizaItensCupom()
        {
            DataBaseHelper banco = new DataBaseHelper();
            banco.LimparParametros();
            string instrucao = "UPDATE CAIXA..CupomFiscal Set Status_cf ='N' WHere CodEmpresa_cf =" + _Terminal.Dados.CodEmpresa + " AND NroCupom_cf=" + Geral.NroCupom + " AND NroEcf_cf='" + Geral.NumSerieECF + "' AND Status_cf ='A'";
            banco.ExecuteNonQuery(instrucao, eTipoReplicacao.Volta, null, true, CommandType.Text);
            // Column layout of LogCaixa that later readers depend on: Col1 vendor, Col2 product,
            // Col3 quantity, Col4 total price, Col5 client, Col6 price type, Col7 pre-sale, Col8
            // registered price and Col9 pricing code. The original sequence is kept in plain text
            // in Seq_Lc.
            instrucao = "insert into Caixa..logcaixa(CodEmpresa_lc,NroTerminal_lc,Numero_lc,DataHora_Lc,NroOperador_lc,Col1_lc,Col2_lc,Col3_lc,Col4_lc,Col5_lc,Col6_lc,Col7_lc,Col8_lc,Col9_lc,Seq_Lc) " +
                        "select CodEmpresa_cf,'DETFI' + NroEcf_cf,NroCupom_cf,DataHora_Cf,NroOperador_Cf,ENCRYPTBYPASSPHRASE(@senha,CAST(NroVendedor_Cf as Varchar)), " +
                        "ENCRYPTBYPASSPHRASE(@senha,CAST(CodProduto_Cf as Varchar)),ENCRYPTBYPASSPHRASE(@senha,CAST(Quantidade_Cf as Varchar)), " +
                        "ENCRYPTBYPASSPHRASE(@senha,CAST(PrecoTotal_Cf as Varchar)),ENCRYPTBYPASSPHRASE(@senha,CAST(Cliente_cf as Varchar)), ENCRYPTBYPASSPHRASE(@senha,CAST(TipoPreco_cf as Varchar))," +
                        "ENCRYPTBYPASSPHRASE(@senha,CAST(PreVenda_cf as Varchar)), ENCRYPTBYPASSPHRASE(@senha,CAST(PrecoCad_cf as Varchar))," +
                        "ENCRYPTBYPASSPHRASE(@senha,CAST(CodPrecificacao_cf as Varchar)),  Sequencia_cf  from CAIXA..cupomfiscal where CodEmpresa_cf =" + _Terminal.Dados.CodEmpresa + " AND NroCupom_cf=" + Geral.NroCupom + " AND NroEcf_cf='" + Geral.NumSerieECF + "' and Status_Cf ='N';  ";
            banco.ExecuteNonQuery(instrucao.Replace("@senha", Soldaren.Comp.Classes.Geral.Geral.GetSenha(SenhaLogCaixa)), eTipoReplicacao.Volta, null, true, CommandType.Text);
            // LogCaixaSoldaren receives every payment of the coupon, whatever its status: Col1
            // payment code, Col2 value and Col3 NSU.
            instrucao = "insert into Caixa..logcaixaSoldaren(CodEmpresa_lcf,NroTerminal_lcf,DataHora_lcf,Numero_Lcf,Col1_lcf,Col2_Lcf,Col3_Lcf) " +
                        "select CodEmpresa_cfp,'DETFI' + NroEcf_cfp,DataHora_Cfp,NroCupom_cfp, ENCRYPTBYPASSPHRASE(@senha,CAST(CodFPagto_Cfp as Varchar)), " +
                        "ENCRYPTBYPASSPHRASE(@senha,CAST(Valor_Cfp as Varchar)),ENCRYPTBYPASSPHRASE(@senha,CAST(Nsu_Cfp as Varchar))" +
                        "  from CAIXA..cupomformapagto where CodEmpresa_cfp =" + _Terminal.Dados.CodEmpresa + " AND NroCupom_cfp=" + Geral.NroCupom + " AND NroEcf_cfp='" + Geral.NumSerieECF + "' ";
            banco.ExecuteNonQuery(instrucao.Replace("@senha", Soldaren.Comp.Classes.Geral.Geral.GetSenha(SenhaLogCaixa)), eTipoReplicacao.Volta, null, true, CommandType.Text);
            // The item delete keeps the 'N' filter, so only rows that were copied are removed; all
            // payment rows of the coupon go.
            instrucao = "DELETE FROM Caixa..CupomFiscal where CodEmpresa_cf =" + _Terminal.Dados.CodEmpresa + " AND NroCupom_cf=" + Geral.NroCupom + " AND NroEcf_cf='" + Geral.NumSerieECF + "' and Status_Cf ='N';" +
                        " DELETE FROM Caixa..CupomFormaPagto where CodEmpresa_cfp =" + _Terminal.Dados.CodEmpresa + " AND NroCupom_cfp=" + Geral.NroCupom + " AND NroEcf_cfp='" + Geral.NumSerieECF + "' ";
            banco.ExecuteNonQuery(instrucao, eTipoReplicacao.Volta, null, true, CommandType.Text);
        }
        /// <summary>
        /// Records the Z reduction for a date. First it reads the last reduction data from the ECF
        /// and stores it twice, in reducoes and ReducoesPaf. Both of those methods catch their own
        /// errors, so the fallback below runs mainly when reading from the ECF throws.
        /// </summary>
        public static void GerarReducao(string data)
        {
            try
            {//primeiro caso
                // The text is a list of key=value lines; the two methods below read it.
                string STR = UDataEcf.ACBrECF.DadosUltimaReducaoZ();

                GerarReducaoAtrasada(data, STR);
                GerarReducaoPaf(data, STR);
            }
            catch
            {
                try
                {
                    DataBaseHelper banco = new DataBaseHelper();
                    banco.LimparParametros();
                    // Fallback when the ECF cannot be read: the previous total is the highest
                    // stored AcumuladoAtual for this ECF, and the day's total is the sum of that
                    // day's open ('A') items. For example, a previous 1000.00 and a day of 250.00
                    // are stored as 1000 / 1250.00 / 250.00. ICMS and ST are stored as 0, and COO,
                    // CRZ and CRO are read from the ECF.
                    double acumuladoant = 0;
                    double Atual = 0;
                    string instrucao = "Select MAX(AcumuladoAtual_Red) from CAIXA..reducoes WHERE NroEcf_red ='" + Geral.NumSerieECF + "'";
                    IDataReader data1 = banco.GetDataReader(instrucao, false);
                    // An aggregate always returns one row, so Read succeeds; an empty table gives
                    // DBNull, which the "0" prefix turns into 0.
                    if (data1.Read()) acumuladoant = Convert.ToDouble("0" + data1.GetValue(0).ToString());
                    else acumuladoant = 0;
                    data1.Close();

                    instrucao = "Select sum(precototal_cf) from CAIXA..cupomfiscal where dataHora_cf BETWEEN '" + EscapaTexto(data) + " 00:00:00' and '" + EscapaTexto(data) + " 23:59:59' and status_cf='A' And NroECF_cf ='" + Geral.NumSerieECF + "'";
                    data1 = banco.GetDataReader(instrucao, false);
                    if (data1.Read()) Atual = Convert.ToDouble("0" + data1.GetValue(0).ToString());
                    else Atual = 0;
                    data1.Close();

                    instrucao = "SET DATEFORMAT DMY;Insert into CAIXA..reducoes(CodEmpresa_red,NroECF_Red,data_Red,acumuladoant_red,acumuladoatual_red,totaldiario_red,TotalIcm_Red,TotalSt_Red,operador_red,coo_red,crz_red,cro_red,DataEmi_red) " +
                                "values(" + _Terminal.Dados.CodEmpresa + ",'" + Geral.NumSerieECF + "','" + EscapaTexto(data) + "','" + acumuladoant.ToString().LimpaPrecoSql() + "','" + (acumuladoant + Atual).ToString("F").LimpaPrecoSql() + "','" + Atual.ToString("F").LimpaPrecoSql() + "','0','0'," + Geral.operador + "," + UDataEcf.ACBrECF.NumCOO + "," + UDataEcf.ACBrECF.NumCRZ + "," + UDataEcf.ACBrECF.NumCRO + ",'" + DateTime.Now.ToString("dd/MM/yyyy") + "')";
                    banco.ExecuteNonQuery(instrucao, eTipoReplicacao.Volta, null, true, CommandType.Text);
                }
                catch (Exception ex)
                {
                    try
                    {
                        DataBaseHelper banco = new DataBaseHelper();
                        banco.LimparParametros();
                        // If the fallback fails too, the message is written as an ERRORED /
                        // REDUCOESNORMAL history entry; a failure of that write is ignored.
                        banco.ExecuteNonQuery("SET DATEFORMAT DMY;INSERT INTO HISTORICO..LogSistema( CodEmpresa,Chave,Local,NumDocumento,Data,obs) VALUES(" + _Terminal.Dados.CodEmpresa + ",'ERRORED','REDUCOESNORMAL',0,'" + DateTime.Now.ToString("dd/MM/yyyy") + "','" + EscapaTexto(ex.Message) + "');", eTipoReplicacao.Volta, null, true, CommandType.Text);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Gera reducao atrasada Alterada
        /// </summary>
        /// <param name="data">Data da Reducao</param>
        /// <param name="Informacoes">Informacoes que serão gravadas</param>
        public static void GerarReducaoAtrasada(string data, string Informacoes)
        {
            // Stores a reduction from the ECF text. Lines are split on LF after CR is removed, and
            // each key is found with Contains, so a later line containing the same key overwrites
            // an earlier one. VendaBruta goes to the accumulated total, VendaLiquida to the daily
            // total, and COO, CRZ, CRO, ICMS and ST to their own columns. For example,
            // "VendaBruta=1234,56" takes everything after '=' and converts it with the current
            // culture.
            try
            {
                double acumuladoant = 0;
                double Atual = 0;
                double acumuladoatual = 0;
                double TotalI = 0;
                double TotalST = 0;
                int COO = 0;
                int CRZ = 0;
                int CRO = 0;

                Informacoes = Informacoes.Replace("\r", "");
                var arr = Informacoes.Split(Convert.ToChar(10));
                foreach (var s in arr)
                {
                    if (s.Contains("VendaBruta")) acumuladoatual = Convert.ToDouble(s.Substring(s.IndexOf("=") + 1));
                    if (s.Contains("VendaLiquida")) Atual = Convert.ToDouble(s.Substring(s.IndexOf("=") + 1));
                    if (s.Contains("NumCOO")) COO = Convert.ToInt32(s.Substring(s.IndexOf("=") + 1));
                    if (s.Contains("NumCRZ")) CRZ = Convert.ToInt32(s.Substring(s.IndexOf("=") + 1));
                    if (s.Contains("NumCRO")) CRO = Convert.ToInt32(s.Substring(s.IndexOf("=") + 1));
                    if (s.Contains("TotalSubstituicaoTributaria")) TotalST = Convert.ToDouble(s.Substring(s.IndexOf("=") + 1));
                    if (s.Contains("TotalICMS")) TotalI = Convert.ToDouble(s.Substring(s.IndexOf("=") + 1));
                }

                var anterior = new DataBaseHelper();
                anterior.LimparParametros();
                // The previous accumulated total comes from the database, not from the ECF text:
                // the highest AcumuladoAtual already stored for this ECF, or 0 when there is none.
                acumuladoant = Convert.ToDouble("0" + anterior.ExecuteScalar("Select MAX(AcumuladoAtual_Red) from CAIXA..reducoes WHERE NroEcf_red ='" + Geral.NumSerieECF + "'", false)?.ToString());

                string instrucao1 = "SET DATEFORMAT DMY;Insert into CAIXA..reducoes(CodEmpresa_red,NroECF_Red,data_Red,acumuladoant_red,acumuladoatual_red,totaldiario_red,TotalIcm_Red,TotalSt_Red,operador_red,coo_red,crz_red,cro_red,DataEmi_red) " +
                             "values(" + _Terminal.Dados.CodEmpresa + ",'" + Geral.NumSerieECF + "','" + EscapaTexto(data) + "','" + acumuladoant.ToString("F").LimpaPrecoSql() + "','" + acumuladoatual.ToString("F").LimpaPrecoSql() + "','" + Atual.ToString("F").LimpaPrecoSql() + "','" + TotalI.ToString("F").LimpaPrecoSql() + "','" + TotalST.ToString("F").LimpaPrecoSql() + "'," + Geral.operador + "," + COO + "," + CRZ + "," + CRO + ",'" + DateTime.Now.ToString("dd/MM/yyyy") + "')";
                var local = new DataBaseHelper();
                local.LimparParametros();
                local.ExecuteNonQuery(instrucao1, eTipoReplicacao.Volta, null, true, CommandType.Text);
            }
            catch (Exception ex)
            {
                try
                {
                    var banco = new DataBaseHelper();
                    banco.LimparParametros();
                    // Any parsing or insert error is written as an ERRORED / REDUCOES history
                    // entry instead of being raised to the caller.
                    banco.ExecuteNonQuery("SET DATEFORMAT DMY;INSERT INTO HISTORICO..LogSistema( CodEmpresa,Chave,Local,NumDocumento,Data,obs) VALUES(" + _Terminal.Dados.CodEmpresa + ",'ERRORED','REDUCOES',0,'" + DateTime.Now.ToString("dd/MM/yyyy") + "','" + EscapaTexto(ex.Message) + "');", eTipoReplicacao.Volta, null, true, CommandType.Text);
                }
                catch { }
            }
        }


        /// <summary>
        /// Grava reducao PAF
        /// </summary>
        /// <param name="data">Data da Reducao</param>
        /// <param name="Informacoes">Informacoes que serão gravadas</param>
        public static void GerarReducaoPaf(string data, string Informacoes)
        {
            // Stores the PAF reduction from the same ECF text, indexed by key. A key is the text
            // before the character that comes right before '=': "DataMovimento = 05/03" gives the
            // key "DataMovimento", so the format relies on one character, such as a space, in
            // front of '='. A repeated key, a missing key or a line starting with '=' throws, and
            // the error is logged as REDUCOESPAF.
            var banco = new DataBaseHelper();
            banco.LimparParametros();
            try
            {
                var inf = new Dictionary<string, string>();
                int coo = 0;
                Informacoes = Informacoes.Replace("\r", "");
                var arr = Informacoes.Split(Convert.ToChar(10));
                foreach (var s in arr)
                    if (s.Contains("="))
                        inf.Add(s.Substring(0, s.IndexOf("=") - 1), s.Substring(s.IndexOf("=") + 1).Trim());

                var dataMov = Convert.ToDateTime(inf["DataMovimento"]);

                try
                {
                    // The first COO is the lowest Doctos COO for the movement date. If the query
                    // fails or returns NULL, it stays 0.
                    coo = Convert.ToInt32(banco.ExecuteScalar("SELECT MIN(Coo) from CAIXA..Doctos Where DtaMovimento ='" + dataMov.ToString("dd/MM/yyyy") + "'", false));
                }
                catch { }

                // Derived values: the final GT is GrandeTotal + VendaBruta, for example 10000.00 +
                // 500.00 = 10500.00. totalIcms is VendaLiquida - (TotalNaoFiscal + ST + Isencao),
                // for example 500 - (0 + 100 + 50) = 350.00. seqdocto takes the ECF's current COO,
                // while coofinal and coo both take NumCOO from the text.
                var inst1 = "SET DATEFORMAT DMY;Insert into CAIXA..ReducoesPaf (seqdocto,dtamovimento,serie,cooinicial,coofinal,coo,crz,cro,ccf,gnf,grg,cdc,gtinicial,gtfinal,vlrvendabruta,vlrcancelado,vlracrescimo,vlrdesconto,vlrtotal,vlrnaofiscal,totalIcms,totalSt,TotalIsento,CodEmpresa) VALUES(" + UDataEcf.ACBrECF.NumCOO + ",'" + dataMov.ToString("dd/MM/yyyy") + "','" + inf["NumSerie"] + "'," + coo.ToString() + "," + inf["NumCOO"] + "," + inf["NumCOO"] + "," + inf["NumCRZ"] + "," + inf["NumCRO"] + "," + inf["NumCCF"] + "," + inf["NumGNF"] + "," + inf["NumGRG"] + "," + inf["NumCDC"] + ",'" + inf["GrandeTotal"].LimpaPrecoSql() + "','" + (Convert.ToDouble(inf["GrandeTotal"]) + Convert.ToDouble(inf["VendaBruta"])).ToString("F").LimpaPrecoSql() + "','" + inf["VendaBruta"].LimpaPrecoSql() + "','" + inf["TotalCancelamentos"].LimpaPrecoSql() + "','" + inf["TotalAcrescimos"].LimpaPrecoSql() + "','" + inf["TotalDescontos"].LimpaPrecoSql() + "','" + inf["VendaLiquida"].LimpaPrecoSql() + "','" + inf["TotalNaoFiscal"].LimpaPrecoSql() + "','" + (Convert.ToDouble(inf["VendaLiquida"]) - (Convert.ToDouble(inf["TotalNaoFiscal"]) + Convert.ToDouble(inf["TotalSubstituicaoTributaria"]) + Convert.ToDouble(inf["TotalIsencao"]))).ToString("F").LimpaPrecoSql() + "','" + inf["TotalSubstituicaoTributaria"].LimpaPrecoSql() + "','" + inf["TotalIsencao"].LimpaPrecoSql() + "'," + _Terminal.Dados.CodEmpresa + ");";

                banco.ExecuteNonQuery(inst1, eTipoReplicacao.Volta, null, true, CommandType.Text);
            }
            catch (Exception ex)
            {
                try
                {
                    banco.ExecuteNonQuery("SET DATEFORMAT DMY;INSERT INTO HISTORICO..LogSistema( CodEmpresa,Chave,Local,NumDocumento,Data,obs) VALUES(" + _Terminal.Dados.CodEmpresa + ",'ERRORED','REDUCOESPAF',0,'" + DateTime.Now.ToString("dd/MM/yyyy") + "','" + EscapaTexto(ex.Message) + "');", eTipoReplicacao.Volta, null, true, CommandType.Text);
                }
                catch { }
            }
        }
        /// <summary>
        /// Next coupon number: the highest NroCupom_cf of the company + 1, or 1 when the table is
        /// empty. It also returns 1 on any error.
        /// </summary>
        public static long GetNumeroProxCupom()
        {
            try
            {
                DataBaseHelper banco = new DataBaseHelper();
                banco.LimparParametros();
                return Convert.ToInt64(banco.ExecuteScalar("select COALESCE(MAX(NroCupom_cf),0) + 1  from CAIXA..cupomfiscal Where CodEmpresa_cf =" + _Terminal.Dados.CodEmpresa, false));
            }
            catch
            {
                return 1;
            }
        }
        /// <summary>
        /// Same rule over LogCaixa numbers, without the error fallback, so an exception reaches the
        /// caller.
        /// </summary>
        public static long GetNumeroProxCupomF()
        {
            DataBaseHelper banco = new DataBaseHelper();
            banco.LimparParametros();
            return Convert.ToInt64(banco.ExecuteScalar("select COALESCE(MAX(Numero_Lc),0) + 1  from CAIXA..LogCaixa Where CodEmpresa_Lc =" + _Terminal.Dados.CodEmpresa, false));
        }
        /// <summary>
        /// Next transaction number: the highest NroTransacao_cfp across all companies + 1, or 1
        /// with no rows. The reader is closed in finally even when the conversion throws.
        /// </summary>
        public static long GetNumeroTrans()
        {
            DataBaseHelper banco = new DataBaseHelper();
            banco.LimparParametros();
            IDataReader cmd = banco.GetDataReader("select top 1  NroTransacao_cfp from CAIXA..cupomformapagto order by NroTransacao_cfp desc", false);
            try
            {
                if (cmd.Read())
                    return Convert.ToInt64(cmd.GetValue(0)) + 1;
                return 1;
            }
            finally
            {
                cmd.Close();
            }
        }
        /// <summary>
        /// Registers a delivery for the current coupon. Its number is the highest Numero_ent across
        /// all companies + 1, its status starts at 1 and only the date is stored. Fee and change
        /// are written with two decimals.
        /// </summary>
        public static void GravaEntrega(DadosEntrega Entr)
        {
            DataBaseHelper banco = new DataBaseHelper();
            banco.LimparParametros();
            long Numero = Convert.ToInt64(banco.ExecuteScalar("SELECT coalesce(MAX(Numero_ent),0)+1 from CAIXA..Entregas ", false));

            string SQL = "SET DATEFORMAT DMY;INSERT INTO CAIXA..ENTREGAS(Numero_ent,CodEmpresa_ent,NroECF_ent,NumCupom_ent,CodOperador_ent,Data_ent,Status_ent,Contato_ent," +
                         "Telefone_ent,Endereco_ent, Taxa_ent, Troco)  VALUES(" + Numero + "," + _Terminal.Dados.CodEmpresa + ",'" + Geral.NumSerieECF + "'," + Geral.NroCupom + "," +
                         Geral.operador + ",'" + DateTime.Now.ToString("dd/MM/yyyy") + "',1,'" + EscapaTexto(Entr.Contato) + "','" + EscapaTexto(Entr.Telefone) + "','" + EscapaTexto(Entr.Endereco) + "'," + Entr.TaxaEntrega.ToString("F").LimpaPrecoSql() + "," +
                         Entr.TrocoP.ToString("F").LimpaPrecoSql() + ")";
            banco.ExecuteNonQuery(SQL, eTipoReplicacao.Volta, null, true, CommandType.Text);
        }
        /// <summary>
        /// Grava formas de pagamento de devoluçao
        /// </summary>
        public static bool GravaVendaDevConv(FormaPagto form, string NroCupom, string NroEcf)
        {
            try
            {
                DataBaseHelper banco = new DataBaseHelper();
                banco.LimparParametros();
                banco.ExecuteNonQuery("SET DATEFORMAT DMY;Insert into CAIXA..CupomFormaPagto(CodEmpresa_Cfp,NroEcf_cfp,NroCupom_Cfp,CodFPagto_Cfp,Valor_Cfp,DataHora_Cfp,NroTransacao_cfp,nsu_cfp,gnf_cfp) " +
                                      "values(" + _Terminal.Dados.CodEmpresa + ",'" + EscapaTexto(NroEcf) + "'," + NumeroSql(NroCupom) + "," + form.Codigo + "," + form.Valor.ToString("F").LimpaPrecoSql() + ",'" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "'," + form.NroTransacao + ",'" + EscapaTexto(form.Nsu) + "','" + UDataEcf.ACBrECF.NumGNF + "')", eTipoReplicacao.Volta, null, true, CommandType.Text);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Records one payment of the sale and, for credit-type methods, its receivable
        /// installments. An empty NroCupom falls back to the ECF's current COO. GNF is read from
        /// the ECF only for fiscal-printer terminals; NFC-e terminals store "0".
        /// </summary>
        public static bool GravaVendaPagto(FormaPagto form, int seq, string NroCupom = "")
        {
            DataBaseHelper banco = new DataBaseHelper();
            banco.LimparParametros();
            try
            {
                string cupom = NroCupom;
                if (string.IsNullOrEmpty(NroCupom)) cupom = UDataEcf.ACBrECF.NumCOO;
                long numeroCupom = NumeroSql(cupom);

                string gnf = "0";
                if (!_Terminal.Nfce) gnf = UDataEcf.ACBrECF.NumGNF;

                banco.ExecuteNonQuery(
                    $@"SET DATEFORMAT DMY;Insert into CAIXA..CupomFormaPagto (CodEmpresa_Cfp,NroEcf_cfp,NroCupom_Cfp,CodFPagto_Cfp,Valor_Cfp,DataHora_Cfp,NroTransacao_cfp,nsu_cfp,gnf_cfp) 
                    values({_Terminal.Dados.CodEmpresa},'{Geral.NumSerieECF}',{numeroCupom},{form.Codigo},{form.Valor.ToString("F").LimpaPrecoSql()},'{DateTime.Now:dd/MM/yyyy HH:mm:ss}',{form.NroTransacao},'{EscapaTexto(form.Nsu)}','{gnf}')",
                    eTipoReplicacao.Volta, null, true);

                //Gerar Conta a Receber

                if ((form.NroEcf.ToInt32().IN(new int[] { 3, 4 }) ||
                     form.Descricao.Contains("CHEQU") || form.Descricao.Contains("BOLETO") || form.TipoTef == 1) && !form.Descricao.ToUpper().Contains("DINHEIRO"))
                {
                    // Installments follow the same rule as AlterarFPagamento: for example, 90.00
                    // in 2 installments at a 3% fee gives 45.00 gross, 1.35 fee and 43.65 net
                    // each, due +PrazoPgto and +2×PrazoPgto days. Here CodFornecedor is
                    // Geral.Cliente and ChaveNfe is the coupon text.
                    int NumParc = form.NumParc > 0 ? form.NumParc : 1;
                    var parcela = Convert.ToDouble((form.Valor / NumParc).ToString("F"));
                    var taxa = Convert.ToDouble(((parcela) * (form.Taxa / 100)).ToString("F"));
                    for (int i = 0; i < NumParc; i++)
                    {
                        var CodContA = Convert.ToInt32("0" +
                                                       banco.ExecuteScalar(
                                                           $"(select COALESCE(MAX(numerolanc),0)+1 from DETNEW..ContasAReceber where CodEmpresa = {_Terminal.Dados.CodEmpresa})",
                                                           false)?.ToString());

                        banco.ExecuteNonQuery(
                            "SET DATEFORMAT DMY;insert into DETNEW..ContasAReceber(NumeroLanc,CodEmpresa,CodFornecedor,DataLancamento,DataVencimento, " +
                            "ValorTotal,Desconto,ValorLiquido,Status,NumParc,CentroCusto,Compensada,NumeroDuplicata,ChaveNfe) values(" +
                            CodContA + "," + _Terminal.Dados.CodEmpresa + "," + Geral.Cliente + ",'" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "','" +
                            DateTime.Now.AddDays((i + 1) * form.PrazoPgto).ToString("dd/MM/yyyy 00:00:00") + "', " +
                            (parcela).ToString("F").LimpaPrecoSql() + "," + (taxa).ToString("F").LimpaPrecoSql() + "," +
                            (parcela - (taxa)).ToString("F").LimpaPrecoSql() + ",'A'," + (i + 1) + "," + form.Codigo + ",0,'" + (EscapaTexto(form.Nsu) ?? "") +
                            "','" + EscapaTexto(cupom) + "') ", eTipoReplicacao.Volta, null, true, CommandType.Text);
                    }


                }

                return true;
            }
            catch (Exception ex)
            {
                try
                {
                    // On failure the message is cut to 150 characters and logged as VENDAFICAATV
                    // before false is returned. A payment row inserted before the failure stays in
                    // place.
                    banco.ExecuteNonQuery("SET DATEFORMAT DMY;INSERT INTO HISTORICO..LogSistema( CodEmpresa,Chave,Local,NumDocumento,Data,Obs) VALUES(" + _Terminal.Dados.CodEmpresa + ",'VENDAFICAATV','VENDA FICOU ATIVA', " + Geral.NroCupom + ",'" + DateTime.Now.ToString("dd/MM/yyyy") +
                                          "','" + Geral.LimparTexto(Geral.CortarTexto(ex.Message, 150)) + "');", eTipoReplicacao.Volta, null, true, CommandType.Text);
                }
                catch { }
                return false;
            }

        }

        /// <summary>
        /// For each sold product, lowers stock by its quantity through ProdEstoque.AlterarEstoque
        /// for GerenciadorStatico.NumeroLoja and stamps today as the last exit date in ProdLoja for
        /// the terminal's company. Each product uses its own commands.
        /// </summary>
        public static void BaixaEstoqueGeraInformacoesDeMovimentacaoProdutoVenda(IEnumerable<ProdutoGeral2> produtos)
        {
            foreach (ProdutoGeral2 obj in produtos)
            {
                ProdEstoque.AlterarEstoque(GerenciadorStatico.NumeroLoja, obj.CodProduto, obj.Quantidade, eTipoAlteracaoEstoque.Baixa);
                new DbHelper().ExecuteNonQuery(DbHelper.CriarComando(
                    $"UPDATE DETNEW..ProdLoja Set DataUltSaida ='{DateTime.Now:dd/MM/yyyy}'  Where CodEmpresa = {_Terminal.Dados.CodEmpresa} AND CodProduto = {obj.CodProduto};",
                    120), eTipoReplicacao.Volta, null, true);
            }
        }

        /// <summary>
        /// Writes every item of the current sale to CupomFiscal in one batch. Sequence numbers run
        /// from 1 in enumeration order.
        /// </summary>
        public static void InsereListaProdutoCupom(IEnumerable<ProdutoGeral2> produtos)
        {
            StringBuilder str = new StringBuilder();
            int seq = 1;
            foreach (ProdutoGeral2 p in produtos)
            {
                // Any status other than A, N, F or C, including null or empty, becomes 'A'. This
                // changes the caller's objects.
                if (string.IsNullOrEmpty(p.Status) || !p.Status.IN("A", "N", "F", "C"))
                {
                    p.Status = "A";
                }

                // The stored total is Preco × Quantidade − Desconto with two decimals; for example
                // 10.00 × 3 − 2.50 = 27.50. Quantidade_Cf itself is written through ToInt32.
                str.AppendLine($"SET DATEFORMAT DMY;Insert Into CAIXA..cupomfiscal(CodEmpresa_cf, " +
                               $"NroECF_cf,NroCupom_cf, Sequencia_Cf, NroOperador_Cf, NroVendedor_Cf, CodProduto_Cf, Quantidade_Cf," +
                               $"PrecoUnitario_Cf, Desconto_cf,PrecoTotal_Cf, DataHora_Cf,Tributacao_Cf,Aliquota_Cf, Cliente_cf, Status_Cf, " +
                               $"Prevenda_cf, Gerente_Cf, TipoPreco_cf, PrecoCad_cf, CodPrecificacao_cf)  " +
                               $"values( {_Terminal.Dados.CodEmpresa}, " +
                               $"'{Geral.NumSerieECF}', {Geral.NroCupom}, {seq}, {Geral.operador}, {p.CodVendedor}, '{p.CodProduto}'," +
                               $" {p.Quantidade.ToInt32()}, {(p.Preco).ToString("F").LimpaPrecoSql()}, {p.Desconto.ToString("F").LimpaPrecoSql()}," +
                               $"{(((p.Preco * (decimal)p.Quantidade) - p.Desconto).ToString("F2")).LimpaPrecoSql()}, '{DateTime.Now:dd/MM/yyyy HH:mm:ss}'," +
                               $" '{p.Tributacao}', '{p.AliquotaIcms.ToString("F").LimpaPrecoSql()}', {Geral.Cliente}, '{p.Status}', " +
                               $"{p.NumPrevenda}, '{Geral.Gerente}', {p.TipoPreco}, {p.PrecoCad.ToString("F").LimpaPrecoSql()}," +
                               $" '{p.CodPrecificacao}');");
                seq++;
            }
            new DbHelper().ExecuteNonQuery(DbHelper.CriarComando(str.ToString(), 120), eTipoReplicacao.Volta, null, true);
        }
        /// <summary>
        /// Registers the refund for a returned pre-sale. It returns false only when a negative
        /// payment was recorded (an approved convênio or a cheque). It returns true when nothing
        /// was recorded: no sale or no coupon found, convênio not approved, another payment method,
        /// or any exception, whose message is shown.
        /// </summary>
        public static bool MontaDevolucao(Autorizacao PreVend)
        {
            DataBaseHelper banco = new DataBaseHelper();
            banco.LimparParametros();
            try
            {


                // A return pre-sale points to its original through PreVendaDevolucao; when no
                // mapping is found, the pre-sale's own number is used.
                long Pv = banco.ExecuteScalar($"select coalesce(NumPrevendaOriginal, 0) as NumPreVenda from detnew..PreVendaDevolucao where NumPrevendaDevolucao = {PreVend.Numero} and CodEmpresa = {GerenciadorStatico.NumeroLoja}", false).ToInt64();
                if (Pv <= 0) Pv = PreVend.Numero;

                var instrucao = new StringBuilder();
                instrucao.Append("SELECT * FROM ( ");
                // Each half of the union yields 'prefix;terminal': 1 for a sale still in
                // CupomFiscal, 2 for one already moved to LogCaixa. When a half has no rows, MAX
                // is NULL, the concatenation is NULL, and the outer WHERE drops it.
                instrucao.Append("SELECT '1' + ';' +   cast(MAX(NroECF_cf) as varchar) as Tipo from CAIXA..CupomFiscal ");
                instrucao.Append("where CodEmpresa_Cf = " + _Terminal.Dados.CodEmpresa + " ");
                instrucao.Append("AND Prevenda_cf = " + Pv + " ");
                instrucao.Append("UNION ");
                instrucao.Append("select '2'+ ';' + CAST(max(nroterminal_lc) AS VARCHAR) ");
                instrucao.Append("from caixa..logcaixa ");
                instrucao.Append("where CodEmpresa_Lc = " + _Terminal.Dados.CodEmpresa);
                instrucao.Append("and cast(convert(varchar(20),DECRYPTBYPASSPHRASE('<LOG_CAIXA_KEY>', Col7_Lc)) as Numeric(18, 0)) = " + Pv + " ");
                instrucao.Append(") as Res ");
                instrucao.Append(" WHERE TIPO is not null ");

                var Retorno = Convert.ToString(banco.ExecuteScalar(instrucao.ToString(), false));
                if (Retorno == null) throw new Exception("Não foi encontrado número de terminal!");
                // dados[0] is the source prefix, which later decides where to read the payment
                // code and NSU, and dados[1] is the terminal.
                var dados = Retorno.Split(';');
                string Terminal = dados[1];
                instrucao.Clear();
                instrucao.Append("SELECT * FROM ( ");
                instrucao.Append("SELECT MAX(NROCUPOM_CF) as Tipo from CAIXA..CupomFiscal ");
                instrucao.Append("where CodEmpresa_Cf = " + _Terminal.Dados.CodEmpresa + " ");
                instrucao.Append("and NroEcf_cf = '" + Terminal + "' ");
                instrucao.Append("AND Prevenda_cf = " + Pv + " ");
                instrucao.Append("UNION ");
                instrucao.Append("select CAST(max(numero_lc) AS VARCHAR) ");
                instrucao.Append("from caixa..logcaixa ");
                instrucao.Append("where CodEmpresa_Lc = " + _Terminal.Dados.CodEmpresa + " ");
                instrucao.Append("and nroterminal_lc = '" + Terminal + "' ");
                instrucao.Append("and cast(convert(varchar(20),DECRYPTBYPASSPHRASE('<LOG_CAIXA_KEY>', Col7_Lc)) as Numeric(18, 0)) = " + Pv + " ");
                instrucao.Append(") as Res ");
                instrucao.Append(" WHERE TIPO is not null ");

                var NroCUpom = Convert.ToString(banco.ExecuteScalar(instrucao.ToString(), false));
                // Before the coupon check, the original pre-sale's registered prices are reset:
                // the promotional price divided by its multiple when above 1, otherwise the plain
                // sale price. For example, a promotion of 10.00 with multiple 2 gives 5.00, and
                // multiple 0 or 1 gives 10.00.
                banco.ExecuteNonQuery("UPDATE DETNEW..PrevendaProd Set PrecoCad = (CASE WHEN ProdPreco.PrecoPromocao >0  THEN (ProdPreco.PrecoPromocao / CASE WHEN COALESCE(ProdPreco.PPromMultiplo,0) <=1 THEN 1 ELSE ProdPreco.PPromMultiplo END ) ELSE ProdPreco.PrecoVenda END) FROM DETNEW..PrevendaProd INNER JOIN DETNEW..ProdPreco ON ProdPreco.CodEmpresa = PrevendaProd.CodEmpresa and ProdPreco.CodProduto = PrevendaProd.CodProduto  WHere PrevendaProd.CodEmpresa =" + _Terminal.Dados.CodEmpresa + " AND PrevendaProd.NumPrevenda=" + Pv + " ", eTipoReplicacao.Volta, null, true, CommandType.Text);
                if (string.IsNullOrEmpty(NroCUpom)) return true;

                // The payment code comes from the plain payment table for prefix 1, or is
                // decrypted from LogCaixadet for prefix 2. When nothing is found it is 0.
                int NroFp = 0;
                if (dados[0].Equals("1"))
                {
                    NroFp = Convert.ToInt32("0" +
                                            banco.ExecuteScalar("SELECT MAX(CodFPagto_cfp) from CAIXA..CupomFormaPagto where NroEcf_cfp ='" + Terminal + "' and NroCupom_cfp =" + NroCUpom, false)?.ToString());
                }
                else
                {
                    NroFp = Convert.ToInt32("0" +
                                            banco.ExecuteScalar("select MAX(cast( convert(varchar(20),DECRYPTBYPASSPHRASE('<LOG_CAIXA_KEY>',Col1_Lcf)) as int)) as CodFpagto from caixa..logcaixadet where NroTerminal_Lcf ='" + Terminal + "' and numero_lcf = " + NroCUpom, false)?.ToString());
                }

                // The method is looked up in the in-memory _FormaPagto.FormasPgto list; a miss
                // shows "Venda não encontrada.".
                FormaPagto fp = _FormaPagto.FormasPgto.Find(i => i.Codigo == NroFp);
                // The refund amount is the sum of Quantidade × ValorLiq and is sent negated; for
                // example 2 × 5.00 + 1 × 3.50 = 13.50 is recorded as -13.50.
                decimal Valor = PreVend.Produtos.ToList().Sum(i => i.Quantidade * i.ValorLiq);
                if (fp != null)
                {
                    if (fp.Descricao.ToUpper().Contains("CONVENIO"))
                    {
                        StringBuilder str = new StringBuilder();
                        string Nsu = "";
                        if (dados[0].Equals("1"))
                        {
                            Nsu = Convert.ToString(banco.ExecuteScalar("SELECT MAX(Nsu_cfp) from CAIXA..CupomFormaPagto where NroEcf_cfp ='" + Terminal + "' and NroCupom_cfp =" + NroCUpom, false));
                        }
                        else
                        {
                            Nsu = Convert.ToString(banco.ExecuteScalar("select Max(cast(convert(varchar(20), DECRYPTBYPASSPHRASE('<LOG_CAIXA_KEY>', Col3_Lcf)) as VARCHAR)) as nsu from caixa..LogCaixaSoldaren where NroTerminal_Lcf = '" + Terminal + "' and Numero_Lcf = " + NroCUpom, false));
                        }
                        List<string> Alertas = new List<string>(); long cheque = 0;
                        // The reversal is sent to the convênio with a negative value and the
                        // original pre-sale number.
                        bool aprovado = _Convenio.RealizaTransacao(PreVend.CodCliPV.ToString(), (Valor * -1), 1, out Alertas, Pv, out cheque);
                        if (aprovado == true)
                        {
                            // On approval the payment is stored with the coupon number as NSU and
                            // the pre-sale as the transaction, under the terminal where the sale
                            // was found.
                            fp.Nsu = NroCUpom;
                            fp.NroTransacao = Pv;
                            fp.Valor = (Valor * -1);
                            GravaVendaDevConv(fp, NroCUpom, Terminal);
                            // Product codes are joined as ",1,2", then the leading comma is
                            // removed, giving "1,2" for the IN list. The matching convênio
                            // purchases are marked 'D'.
                            foreach (ProdAutorizacao p in PreVend.Produtos) str.Append("," + p.Codigo);
                            if (str.Length > 0)
                            {
                                str.Remove(0, 1);
                                banco.ExecuteNonQuery("UPDATE Historico..ProdComprasConv Set Status ='D' where Autorizacao =" + Nsu + " AND CodPessoa = " + PreVend.CodCliPV + " AND CodProduto in( " + str + ")", eTipoReplicacao.Volta, null, true, CommandType.Text);
                            }
                            return false;
                        }
                        Mbox.Show("Nao foi aprovada");
                        return true;
                    }
                    // For cheque payments, the negative amount goes through GravaVendaPagto. That
                    // writes the row with the current terminal's ECF serial and, when its
                    // conditions hold, negative installments.
                    if (fp.Descricao.ToUpper().Contains("CHEQ"))
                    {
                        fp.Nsu = NroCUpom;
                        fp.NroTransacao = Pv;
                        fp.Valor = (Valor * -1);
                        GravaVendaPagto(fp, 1, NroCUpom);
                        return false;
                    }
                }
                else
                {
                    Mbox.Show("Venda não encontrada.");
                }
                return true;
            }
            catch (Exception ex)
            {
                Mbox.Show(ex.Message);
                return true;
            }
        }

        /// <summary>
        /// Always returns 0.
        /// </summary>
        public static int NumFormaPagamentoTef()
        {
            return 0;
        }

        /// <summary>
        /// Transfere os pagamentos de um cupom finalizado para o número do cupom já impresso
        /// </summary>
        /// <param name="NroCupom">Nro do Cupom Fiscal Anterior Que Deu Erro</param>
        /// <param name="NovoNumero">Nro do Cupom Já Impresso</param>
        public static void ReativaFinalizada(long NroCupom, string NovoNumero, string NroEcfAnt)
        {
            DataBaseHelper banco = new DataBaseHelper();
            banco.LimparParametros();
            long numeroNovo = NumeroSql(NovoNumero);
            string instrucao = "UPDATE CAIXA..CupomFiscal Set Status_cf ='F' WHere CodEmpresa_cf =" + _Terminal.Dados.CodEmpresa + " AND NroCupom_cf=" + numeroNovo + " AND NroEcf_cf='" + Geral.NumSerieECF + "' AND Status_cf ='A';" +
                               "DELETE FROM Caixa..logcaixa where CodEmpresa_Lc =" + _Terminal.Dados.CodEmpresa + " AND Numero_lc=" + NroCupom + " AND NroTerminal_Lc='" + EscapaTexto(NroEcfAnt) + "' ";

            banco.ExecuteNonQuery(instrucao, eTipoReplicacao.Volta, null, true, CommandType.Text);
            // On NFC-e terminals, payments already recorded for the new number are removed first,
            // so the copy below does not duplicate them.
            if (_Terminal.Nfce)
            {
                instrucao = "DELETE FROM Caixa..CupomFormaPagto where CodEmpresa_cfp =" + _Terminal.Dados.CodEmpresa + " AND NroCupom_cfp=" + numeroNovo + " AND NroEcf_cfp='" + Geral.NumSerieECF + "' ";
                banco.ExecuteNonQuery(instrucao, eTipoReplicacao.Volta, null, true, CommandType.Text);
            }
            // Payments are rebuilt by decrypting code and value from LogCaixadet under the current
            // ECF serial and the new number; NSU and transaction are not restored. The
            // LogCaixaSoldaren rows are deleted only after this copy.
            instrucao = ("insert into Caixa..CupomFormaPagto(CodEmpresa_cfp,NroEcf_cfp,DataHora_cfp,NroCupom_cfp,CodFPagto_cfp,Valor_Cfp) select CodEmpresa_Lcf,'" + Geral.NumSerieECF + "',DataHora_Lcf,'" + numeroNovo + "', cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senha,Col1_Lcf)) as numeric(18,0)), cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senha,Col2_Lcf)) as numeric(18,2))  from CAIXA..LogCaixadet where CodEmpresa_Lcf =" + _Terminal.Dados.CodEmpresa + " AND Numero_Lcf=" + NroCupom + " AND NroTerminal_lcf='" + EscapaTexto(NroEcfAnt) + "' ").Replace("@senha", Soldaren.Comp.Classes.Geral.Geral.GetSenha(SenhaLogCaixa));

            banco.ExecuteNonQuery(instrucao, eTipoReplicacao.Volta, null, true, CommandType.Text);
            instrucao = "DELETE FROM Caixa..logcaixaSoldaren where CodEmpresa_Lcf =" + _Terminal.Dados.CodEmpresa + " AND Numero_lcf=" + NroCupom + " AND NroTerminal_Lcf='" + EscapaTexto(NroEcfAnt) + "' ";

            banco.ExecuteNonQuery(instrucao, eTipoReplicacao.Volta, null, true, CommandType.Text);
        }

        /// <summary>
        /// Total received by an operator on a day, across all payment methods. CAIXA..TEMP is
        /// refilled with the same keys as FechamentoOperador, then plain payments and decrypted
        /// LogCaixadet values are summed. When nothing matches, SUM gives NULL, which the "0"
        /// prefix turns into 0.
        /// </summary>
        public static double SangriaOperador(int Empresa, int operador, string data)
        {
            DataBaseHelper Banco = new DataBaseHelper();
            Banco.LimparParametros();

            Banco.ExecuteNonQuery("DELETE FROM CAIXA..TEMP", eTipoReplicacao.Nenhum, null, true, CommandType.Text);
            Banco.ExecuteNonQuery(("insert into CAIXA..temp(chave_tmp) " +
                                   " select distinct cast( nrocupom_cf as varchar) +';' + NroEcf_Cf +';'+ cast(codempresa_cf as varchar) " +
                                   "from CAIXA..cupomfiscal " +
                                   "as cf where cf.Nrooperador_cf ='[OPER]'  and Cf.CodEmpresa_cf =[EMP] and cf.Status_cf IN('F','N') " +
                                   "and cf.dataHora_cf BETWEEN '[DATA] 00:00:00' AND '[DATA] 23:59:59' " +
                                   "UNION ALL " +
                                    "select distinct cast( numero_lc as varchar) +';' + NroTerminal_lc +';'+ cast(codempresa_lc as varchar) " +
                                   "from CAIXA..LogCaixa " +
                                   "where Nrooperador_Lc ='[OPER]'  and CodEmpresa_Lc =[EMP] " +
                                   "and dataHora_Lc BETWEEN '[DATA] 00:00:00' AND '[DATA] 23:59:59' "
                                  ).Replace("[DATA]", EscapaTexto(data)).Replace("[OPER]", operador.ToString()).Replace("[ECF]", Geral.NumSerieECF).Replace("[EMP]", Empresa.ToString()),
                                  eTipoReplicacao.Nenhum, null, true, CommandType.Text);

            string codigo = "SELECT SUM(Total) FROM( Select SUM(Valor_Cfp) as Total from CAIXA..cupomformapagto as cfp left join CAIXA..formapagto as fp on(fp.codigo_fp=cfp.codFPagto_cfp) " +
                            " where cfp.CodEmpresa_Cfp=[EMP] and cast( Cfp.nrocupom_cfp as varchar) +';' + cfp.NroEcf_Cfp +';'+ cast(cfp.codempresa_cfp as varchar) in(Select Chave_tmp from CAIXA..temp) " +
                            " UNION ALL " +
                            " SELECT SUM(cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col2_Lcf)) as numeric(18,2))) FROM CAIXA..LOGCAIXADET left join CAIXA..formapagto as fp " +
                            " on(fp.codigo_fp= cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col1_Lcf)) as numeric(18,0)) ) " +
                            " where CodEmpresa_Lcf=[EMP] and cast( Numero_lcf as varchar) +';' + NroTerminal_lcf +';'+ cast(codempresa_Lcf as varchar) in(Select Chave_tmp from CAIXA..temp) " +
                            " )as Res";
            codigo = codigo.Replace("[DATA]", EscapaTexto(data)).Replace("[OPER]", operador.ToString()).Replace("[ECF]", Geral.NumSerieECF).Replace("[EMP]", Empresa.ToString()).Replace("@senhaSoldaren", Soldaren.Comp.Classes.Geral.Geral.GetSenha(SenhaLogCaixa));
            return Convert.ToDouble("0" + Banco.ExecuteScalar(codigo, false)?.ToString());
        }
        /// <summary>
        /// Same calculation as SangriaOperador, limited to payment codes 0 and 1 in both the plain
        /// and the decrypted rows.
        /// </summary>
        public static double TotalDinheiroOperador(int Empresa, int operador, string data)
        {
            DataBaseHelper Banco = new DataBaseHelper();
            Banco.LimparParametros();

            Banco.ExecuteNonQuery("DELETE FROM CAIXA..TEMP", eTipoReplicacao.Nenhum, null, true, CommandType.Text);
            Banco.ExecuteNonQuery(("insert into CAIXA..temp(chave_tmp) " +
                                   " select distinct cast( nrocupom_cf as varchar) +';' + NroEcf_Cf +';'+ cast(codempresa_cf as varchar) " +
                                   "from CAIXA..cupomfiscal " +
                                   "as cf where cf.Nrooperador_cf ='[OPER]'  and Cf.CodEmpresa_cf =[EMP] and cf.Status_cf IN('F','N') " +
                                   "and cf.dataHora_cf BETWEEN '[DATA] 00:00:00' AND '[DATA] 23:59:59' " +
                                   "UNION ALL " +
                                    "select distinct cast( numero_lc as varchar) +';' + NroTerminal_lc +';'+ cast(codempresa_lc as varchar) " +
                                   "from CAIXA..LogCaixa " +
                                   "where Nrooperador_Lc ='[OPER]'  and CodEmpresa_Lc =[EMP] " +
                                   "and dataHora_Lc BETWEEN '[DATA] 00:00:00' AND '[DATA] 23:59:59' "
                                  ).Replace("[DATA]", EscapaTexto(data)).Replace("[OPER]", operador.ToString()).Replace("[ECF]", Geral.NumSerieECF).Replace("[EMP]", Empresa.ToString()),
                                  eTipoReplicacao.Nenhum, null, true, CommandType.Text);

            string codigo = "SELECT SUM(Total) FROM( Select SUM(Valor_Cfp) as Total from CAIXA..cupomformapagto as cfp left join CAIXA..formapagto as fp on(fp.codigo_fp=cfp.codFPagto_cfp) " +
                            " where cfp.CodEmpresa_Cfp=[EMP] and cfp.CodFPagto_cfp <=1 and cast( Cfp.nrocupom_cfp as varchar) +';' + cfp.NroEcf_Cfp +';'+ cast(cfp.codempresa_cfp as varchar) in(Select Chave_tmp from CAIXA..temp) " +
                            " UNION ALL " +
                            " SELECT SUM(cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col2_Lcf)) as numeric(18,2))) FROM CAIXA..LOGCAIXADET left join CAIXA..formapagto as fp " +
                            " on(fp.codigo_fp= cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col1_Lcf)) as numeric(18,0)) ) " +
                            " where CodEmpresa_Lcf=[EMP] and cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col1_Lcf)) as numeric(18,0)) <=1  and cast( Numero_lcf as varchar) +';' + NroTerminal_lcf +';'+ cast(codempresa_Lcf as varchar) in(Select Chave_tmp from CAIXA..temp) " +
                            " )as Res";
            codigo = codigo.Replace("[DATA]", EscapaTexto(data)).Replace("[OPER]", operador.ToString()).Replace("[ECF]", Geral.NumSerieECF).Replace("[EMP]", Empresa.ToString()).Replace("@senhaSoldaren", Soldaren.Comp.Classes.Geral.Geral.GetSenha(SenhaLogCaixa));
            return Convert.ToDouble("0" + Banco.ExecuteScalar(codigo, false)?.ToString());
        }
        /// <summary>
        /// A pre-sale counts as already sold when at least one 'F' or 'N' item in CupomFiscal
        /// carries it, or a LogCaixa row's decrypted Col7 equals it. Col7 holds PreVenda_cf, as
        /// written by FinalizaItensCupom.
        /// </summary>
        public static bool VendaImpressa(long NumPrevenda)
        {
            DataBaseHelper banco = new DataBaseHelper();
            banco.LimparParametros();
            int count = 0;
            count = Convert.ToInt32(banco.ExecuteScalar("SELECT COUNT(*) FROM CAIXA..CUPOMFISCAL WHERE PREVENDA_cf =" + NumPrevenda + " AND CODEMPRESA_CF =" + _Terminal.Dados.CodEmpresa + " AND STATUS_cf in('F','N')", false));

            count += Convert.ToInt32(banco.ExecuteScalar(("SELECT COUNT(*) FROM CAIXA..logcaixa WHERE cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col7_Lc)) as Numeric(18,0)) =" + NumPrevenda + " AND CODEMPRESA_lc =" + _Terminal.Dados.CodEmpresa.ToString()).Replace("@senhaSoldaren", Soldaren.Comp.Classes.Geral.Geral.GetSenha(SenhaLogCaixa)), false));
            return count > 0;

        }

        /// <summary>
        /// Sales per vendor between two dates for 'F' and 'N' rows in all companies. It returns the
        /// vendor name, the gross value (quantity × unit price, before discount), the distinct
        /// coupon count and the quantity sold. The coupon count compares numbers only, so equal
        /// numbers on different terminals count once.
        /// </summary>
        public static IDataReader VendaPorVendedor(string datainicial, string datafinal)
        {
            DataBaseHelper banco = new DataBaseHelper();
            banco.LimparParametros();
            string cmd = "Select COALESCE( vn.Nome_Usr,'') as Vend,sum(cf.Quantidade_cf * cf.PrecoUnitario_cf),count(distinct cf.nrocupom_cf),Sum(cf.quantidade_cf) " +
                         "from CAIXA..Usuarios as vn inner join CAIXA..cupomFiscal as cf on(vn.codigo_usr=cf.NroVendedor_cf)" +
                         " where cf.dataHora_cf BETWEEN '" + EscapaTexto(datainicial) + " 00:00:00' and '" + EscapaTexto(datafinal) + " 23:59:59' and cf.Status_cf IN('F','N') " +
                         "group by vn.Nome_Usr ";
            return banco.GetDataReader(cmd, false);
        }

        /// <summary>
        /// Same per-vendor totals as VendaPorVendedor, but the range uses full date-time values in
        /// dd/MM/yyyy HH:mm:ss instead of whole days.
        /// </summary>
        public static IDataReader VendaPorOperadorNovo(DateTime datainicial, DateTime datafinal)
        {
            var banco = new DataBaseHelper();
            banco.LimparParametros();
            var cmd = "Select COALESCE( vn.Nome_Usr,'') as Vend,sum(cf.Quantidade_cf * cf.PrecoUnitario_cf),count(distinct cf.nrocupom_cf),Sum(cf.quantidade_cf) " +
                      "from CAIXA..Usuarios as vn inner join CAIXA..cupomFiscal as cf on(vn.codigo_usr=cf.NroVendedor_cf)" +
                      " where cf.dataHora_cf BETWEEN '" + datainicial.ToString("dd/MM/yyyy HH:mm:ss") + "' and '" + datafinal.ToString("dd/MM/yyyy HH:mm:ss") + "' and cf.Status_cf IN('F','N') " +
                      "group by vn.Nome_Usr ";
            return banco.GetDataReader(cmd, false);
        }
        #endregion
        #endregion
    }
}
