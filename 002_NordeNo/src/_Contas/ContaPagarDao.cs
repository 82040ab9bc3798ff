/*
 * Reads and writes a store's payables from two tables: manual entries in ContasAPagar, returned
 * with Tipo 0, and grouped boleto instalments from nfentradaboletoitens, returned with Tipo 1; a
 * UNION merges both into one ContaPagarModel list. The save and delete methods route on Tipo: Tipo
 * 0 goes through DbHelper object persistence, and other items are converted and handed to
 * NfEntradaBoletoItensDao. GerarArqPagamento picks a payment file writer by bank number. Each
 * writer emits a header, up to two batches of segment J lines with trailers, and a file trailer,
 * then calls AlterarStatus with "P". AlterarStatus turns boleto items into new ContasAPagar rows,
 * so callers see their models change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using MaximusHelper;
using MaximusHelper.Db;
using MaximusHelper.Util;
using BeltavikModel._Contas;
using BeltavikModel._Empresa;
using NordeNo._Empresa;
using BeltavikModel._Util;
using NordeNo._NFe;
using BeltavikModel._NFe;
using System.Text.RegularExpressions;
using System.IO;

namespace NordeNo._Contas
{
    /// <summary>
    /// Stateless: every method opens its own DbHelper or DataBaseHelper, so calls share nothing
    /// except the database, GerenciadorStatico.NumeroLoja and the configuration value
    /// W_ARQGERADOCAIXA.
    /// </summary>
    public static class ContaPagarDao
    {

        /// <summary>
        /// Payables of the current store (GerenciadorStatico.NumeroLoja) whose due date falls
        /// inside the range. DataIni is widened to the start of its day and DataFim to 23:59:59 of
        /// its day, so both end days count in full.
        /// </summary>
        public static List<ContaPagarModel> Buscar(DateTime DataIni, DateTime DataFim)
        {
            // The DbHelper instance is only used to run the query; the command itself comes from
            // the static CriarComando with a 120-second timeout.
            DbHelper db = new DbHelper();
            // SET DATEFORMAT DMY is needed because the dates travel as day/month/year strings. The
            // UNION takes its column names from the first SELECT, so the boleto half must keep the
            // same column order to fill the same model properties. Boleto status F or A becomes A,
            // C stays C, and anything else becomes B; rows already at B are excluded. GROUP BY
            // collapses duplicate boleto rows, with MAX picking one NumDocumento, NumLanc and
            // ChaveNFE. NomeFornecedor comes from the first matching Pessoa row.
            IDbCommand cmd = DbHelper.CriarComando("SET DATEFORMAT DMY;" + "SELECT Result.*,(SELECT TOP 1 Nome FROM DETNEW..Pessoa Where CodPessoa = Result.CodFornecedor) as NomeFornecedor " +
                                                    "FROM (select NumDocumento,NumeroLanc,CodEmpresa,CodFornecedor,DataLancamento,ChaveNFE,NumeroDuplicata,DataVencimento,ValorTotal,Desconto,Acrescimos,ValorLiquido,Status,TipoNota,CentroCusto,0 as Tipo,NumParc,Obs " +
                                                    "from ContasAPagar " +
                                                    " Where CodEmpresa = @CodLoja AND DataVencimento between @DataInicial AND  @DataFinal " +
                                                     " UNION " +
                                                    " select MAX(NumDocumento),MAX(NumLanc) as NumLanc,CodEmpresa,CodPessoa,DataEmissao,MAX(ChaveNFE) as ChaveNfe,CodBarra,Vencimento,Valor,Desconto,Multa,(valor -Desconto + multa) as ValorLiq," +
                                                    "CASE WHEN Status in('F','A') THEN 'A' ELSE CASE WHEN Status ='C' THEN 'C' ELSE 'B' END END as Status,0,CentroCusto,1 as Tipo,NumParcela,Obs " +
                                                    "from nfentradaboletoitens " +
                                                    " Where CodEmpresa = @CodLoja AND Vencimento between @DataInicial  AND  @DataFinal AND Status <>'B' " +
                            " group by CodEmpresa,CodPessoa,DataEmissao,CodBarra,Vencimento,Valor,Desconto,Multa,CentroCusto,NUmParcela,Status,Obs  ) AS Result "
                                             , 120, CommandType.Text);
            cmd.AddParametro("@CodLoja", GerenciadorStatico.NumeroLoja);
            // The hour part is fixed text, so any time of day in DataIni or DataFim is dropped and
            // only the calendar day is used.
            cmd.AddParametro("@DataInicial", DataIni.ToString("dd/MM/yyyy 00:00:00"));
            cmd.AddParametro("@DataFinal", DataFim.ToString("dd/MM/yyyy 23:59:59"));
            // Rows are mapped to ContaPagarModel by GetListaObjetos; the Tipo column (0 or 1) is
            // what the save, delete and file methods later branch on.
            List<ContaPagarModel> Result = db.GetListaObjetos<ContaPagarModel>(cmd);

            return Result;
        }

        /// <summary>
        /// Same two-table query as the date version, filtered by NFe key (ChaveNfe in ContasAPagar,
        /// ChaveNFE in the boleto items) for the current store. A key with no match returns an
        /// empty list.
        /// </summary>
        public static List<ContaPagarModel> Buscar(string chave)
        {
            IDbCommand cmd = DbHelper.CriarComando("SET DATEFORMAT DMY;" + "SELECT Result.*,(SELECT TOP 1 Nome FROM DETNEW..Pessoa Where CodPessoa = Result.CodFornecedor) as NomeFornecedor " +
                                                    "FROM (select NumDocumento,NumeroLanc,CodEmpresa,CodFornecedor,DataLancamento,ChaveNFE,NumeroDuplicata,DataVencimento,ValorTotal,Desconto,Acrescimos,ValorLiquido,Status,TipoNota,CentroCusto,0 as Tipo,NumParc,Obs " +
                                                    "from ContasAPagar " +
                                                    " Where CodEmpresa = @CodLoja AND ChaveNfe = @Chave " +
                                                     " UNION " +
                                                    " select MAX(NumDocumento),MAX(NumLanc) as NumLanc,CodEmpresa,CodPessoa,DataEmissao,MAX(ChaveNFE) as ChaveNfe,CodBarra,Vencimento,Valor,Desconto,Multa,(valor -Desconto + multa) as ValorLiq," +
                                                    "CASE WHEN Status in('F','A') THEN 'A' ELSE CASE WHEN Status ='C' THEN 'C' ELSE 'B' END END as Status,0,CentroCusto,1 as Tipo,NumParcela,Obs " +
                                                    "from nfentradaboletoitens " +
                                                     " Where CodEmpresa = @CodLoja AND ChaveNFE = @Chave AND Status <>'B' " +
                            " group by CodEmpresa,CodPessoa,DataEmissao,CodBarra,Vencimento,Valor,Desconto,Multa,CentroCusto,NUmParcela,Status,Obs  ) AS Result  "
                                             , 120, CommandType.Text);
            // Unlike the date version, there is no date parameter here, so SET DATEFORMAT has no
            // effect on the filter.
            DbHelper db = new DbHelper();
            cmd.AddParametro("@CodLoja", GerenciadorStatico.NumeroLoja);
            cmd.AddParametro("@Chave", chave);
            List<ContaPagarModel> Result = db.GetListaObjetos<ContaPagarModel>(cmd);

            return Result;
        }

        /// <summary>
        /// Every payable and every non-B boleto instalment of the current store, with no date or
        /// key filter; the result can be large.
        /// </summary>
        public static List<ContaPagarModel> Buscar()
        {
            IDbCommand cmd = DbHelper.CriarComando("SET DATEFORMAT DMY;" + "SELECT Result.*,(SELECT TOP 1 Nome FROM DETNEW..Pessoa Where CodPessoa = Result.CodFornecedor) as NomeFornecedor " +
                                                    "FROM (select NumDocumento,NumeroLanc,CodEmpresa,CodFornecedor,DataLancamento,ChaveNFE,NumeroDuplicata,DataVencimento,ValorTotal,Desconto,Acrescimos,ValorLiquido,Status,TipoNota,CentroCusto,0 as Tipo,NumParc,Obs " +
                                                    "from ContasAPagar " +
                                                    " Where CodEmpresa = @CodLoja  UNION " +
                                                    " select MAX(NumDocumento),MAX(NumLanc) as NumLanc,CodEmpresa,CodPessoa,DataEmissao,MAX(ChaveNFE) as ChaveNfe,CodBarra,Vencimento,Valor,Desconto,Multa,(valor -Desconto + multa) as ValorLiq," +
                                                    "CASE WHEN Status in('F','A') THEN 'A' ELSE CASE WHEN Status ='C' THEN 'C' ELSE 'B' END END as Status,0,CentroCusto,1 as Tipo,NumParcela,Obs " +
                                                    "from nfentradaboletoitens " +
                                                    " Where CodEmpresa = @CodLoja AND Status <>'B' " +
                            " group by CodEmpresa,CodPessoa,DataEmissao,CodBarra,Vencimento,Valor,Desconto,Multa,CentroCusto,NUmParcela,Status,Obs  ) AS Result  "
                                             , 120, CommandType.Text);
            DbHelper db = new DbHelper();
            cmd.AddParametro("@CodLoja", GerenciadorStatico.NumeroLoja);
            List<ContaPagarModel> Result = db.GetListaObjetos<ContaPagarModel>(cmd);

            return Result;
        }

        /// <summary>
        /// Multi-store search where DataRef names the date to filter on. The text is checked in
        /// order for VENC, then LAN, then EMI, ignoring case. VENC filters ContasAPagar on
        /// DataVencimento and uses DataRef itself as the boleto column. LAN uses DataLancamento in
        /// both tables. EMI uses DataLancamento in ContasAPagar and DataEmissao in the boleto
        /// table. Callers must pass text containing one of these fragments, because Coldata stays
        /// empty otherwise.
        /// </summary>
        public static List<ContaPagarModel> Buscar(int NumLoja, DateTime DataIni, DateTime DataFim, string DataRef)
        {
            string Coldata = "";

            // Only the ContasAPagar column is replaced here; DataRef is kept as passed. For
            // example, "Vencimento" becomes DataVencimento for the first half and [Vencimento] for
            // the boleto half.
            if (DataRef.ToUpper().Contains("VENC")) Coldata = "DataVencimento";
            else if (DataRef.ToUpper().Contains("LAN"))
            {
                Coldata = "DataLancamento";
                DataRef = "DataLancamento";
            }
            else if (DataRef.ToUpper().Contains("EMI"))
            {
                Coldata = "DataLancamento";
                DataRef = "DataEmissao";
            }


            // NumLoja 100 is mapped to 0, and any value that is not above 0 drops the CodEmpresa
            // condition from both halves, so the search spans all stores.
            if (NumLoja == 100) NumLoja = 0;
            // The column names are written straight into the SQL. DataRef is wrapped in brackets
            // with any "]" doubled, so it stays a single quoted identifier. This boleto half
            // leaves DataEmissao out of the GROUP BY and returns MAX(COALESCE(DataLancamento,
            // DataEmissao)), so instalments that differ only in those dates still come back as one
            // row.
            IDbCommand cmd = DbHelper.CriarComando("SET DATEFORMAT DMY;" + "SELECT Result.*,(SELECT TOP 1 Nome FROM DETNEW..Pessoa Where CodPessoa = Result.CodFornecedor) as NomeFornecedor " +
                                                    "FROM (select NumDocumento,NumeroLanc,CodEmpresa,CodFornecedor,DataLancamento,ChaveNFE,NumeroDuplicata,DataVencimento,ValorTotal,Desconto,Acrescimos,ValorLiquido,Status,TipoNota,CentroCusto,0 as Tipo,NumParc,Obs " +
                                                    "from ContasAPagar " +
                                                    " Where " + (NumLoja > 0 ? " CodEmpresa = @CodLoja AND " : "") + Coldata + " between @DataInicial AND  @DataFinal  UNION " +
                                                    " select MAX(NumDocumento),MAX(NumLanc) as NumLanc,CodEmpresa,CodPessoa,MAX(COALESCE( DataLancamento,DataEmissao)) as DataLancamento ,MAX(ChaveNFE) as ChaveNfe,CodBarra,Vencimento,Valor,Desconto,Multa,(valor -Desconto + multa) as ValorLiq," +
                                                    "CASE WHEN Status in('F','A') THEN 'A' ELSE CASE WHEN Status ='C' THEN 'C' ELSE 'B' END END as Status,0,CentroCusto,1 as Tipo,NumParcela,Obs " +
                                                    "from nfentradaboletoitens " +
                                                    " Where " + (NumLoja > 0 ? " CodEmpresa = @CodLoja AND " : "") + "[" + DataRef.Replace("]", "]]") + "] between @DataInicial AND  @DataFinal AND Status <>'B' " +
                            " group by CodEmpresa,CodPessoa,CodBarra,Vencimento,Valor,Desconto,Multa,CentroCusto,NUmParcela,Status,Obs  ) AS Result  "
                                             , 120, CommandType.Text);
            DbHelper db = new DbHelper();
            // @CodLoja is always added, even when the WHERE text does not use it because NumLoja
            // is 0.
            cmd.AddParametro("@CodLoja", NumLoja);
            cmd.AddParametro("@DataInicial", DataIni.ToString("dd/MM/yyyy 00:00:00"));
            cmd.AddParametro("@DataFinal", DataFim.ToString("dd/MM/yyyy 23:59:59"));
            List<ContaPagarModel> Result = db.GetListaObjetos<ContaPagarModel>(cmd);

            return Result;
        }


        /// <summary>
        /// Saves one payable and returns its NumeroLanc. For Tipo 0, a NumeroLanc of 0 means a new
        /// row, and the next number is computed for that company before the insert; any other value
        /// edits the existing row. Any other Tipo updates the boleto row through
        /// NfEntradaBoletoItensDao, and the model's NumeroLanc comes back unchanged.
        /// </summary>
        public static long GravarConta(ContaPagarModel Cont)
        {
            if (Cont.Tipo == 0)
            {
                DbHelper db = new DbHelper();
                if (Cont.NumeroLanc ==0)
                {
                    // The next number is MAX+1 within the company, or 1 when the company has none
                    // because of COALESCE; for example, a company whose highest entry is 57 gets
                    // 58. It must be assigned before the insert so the persisted object carries
                    // it.
                    Cont.NumeroLanc = Convert.ToInt64(db.ExecuteScalar(DbHelper.CriarComando("SELECT COALESCE(MAX(NumeroLanc),0)+1 from DETNEW..ContasAPagar where CodEmpresa ="
                        + Cont.CodEmpresa.ToString(), 120, CommandType.Text), false));
                    db.ExecuteNonQueryObjeto<ContaPagarModel>(Cont, eTipoPersistencia.Inserir, eTipoReplicacao.N_Replicar, null, true);
                }
                else
                {
                    db.ExecuteNonQueryObjeto<ContaPagarModel>(Cont, eTipoPersistencia.Editar, eTipoReplicacao.N_Replicar, null, true);
                }

                
            }
            else
            {
                // Convert maps the payable back to a boleto item; UpdateBoleto receives only that
                // item, so changes to fields Convert does not map are not saved.
                NfEntradaBoletoItens nfbol = NfEntradaBoletoItensDao.Convert(Cont);
                NfEntradaBoletoItensDao.UpdateBoleto(nfbol);
            }

            return Cont.NumeroLanc;
        }


        /// <summary>
        /// Always allocates a fresh company-scoped NumeroLanc and overwrites whatever the model
        /// held, then inserts. It does not look at Tipo, so Salvar with Inserir writes a
        /// ContasAPagar row even for a boleto item.
        /// </summary>
        private static long Inserir(ContaPagarModel conta)
        {
            DbHelper db = new DbHelper();

            conta.NumeroLanc = Extensao.ToInt64(db.ExecuteScalar(DbHelper.CriarComando(string.Format("SELECT COALESCE(MAX(NumeroLanc), 0) + 1 from DETNEW..ContasAPagar where CodEmpresa = {0}", conta.CodEmpresa), 120, CommandType.Text), false));

            db.ExecuteNonQueryObjeto(conta, eTipoPersistencia.Inserir, eTipoReplicacao.N_Replicar);
            return conta.NumeroLanc;
        }

        /// <summary>
        /// Boleto items (Tipo other than 0) are updated in the boleto table. A Tipo 0 item without
        /// a number (NumeroLanc 0) is treated as new and inserted through Inserir; otherwise the
        /// ContasAPagar row is edited.
        /// </summary>
        private static long Editar(ContaPagarModel conta)
        {
            if (conta.Tipo != 0)
            {
                NfEntradaBoletoItens nfbol = NfEntradaBoletoItensDao.Convert(conta);
                NfEntradaBoletoItensDao.UpdateBoleto(nfbol);
                return conta.NumeroLanc;
            }

            if (conta.NumeroLanc == 0) return Inserir(conta);

            DbHelper db = new DbHelper();
            db.ExecuteNonQueryObjeto(conta, eTipoPersistencia.Editar, eTipoReplicacao.N_Replicar);
            return conta.NumeroLanc;
        }

        /// <summary>
        /// Removes a Tipo 0 row with delete replication, or removes the boleto item for any other
        /// Tipo. Either way it returns the NumeroLanc the model carried.
        /// </summary>
        private static long Deletar(ContaPagarModel conta)
        {
            if (conta.Tipo == 0)
            {
                DbHelper db = new DbHelper();
                db.ExecuteNonQueryObjeto(conta, eTipoPersistencia.Deletar, eTipoReplicacao.Deletar);
                return conta.NumeroLanc;
            }
                
            else
            {
                NfEntradaBoletoItens nfbol = NfEntradaBoletoItensDao.Convert(conta);
                NfEntradaBoletoItensDao.DeleteBoleto(nfbol);
                return conta.NumeroLanc;
            }
            
        }


        /// <summary>
        /// Same routing as Deletar, without a return value: Tipo 0 deletes the ContasAPagar row
        /// with delete replication, and other types delete the boleto item.
        /// </summary>
        public static void ExcluirConta(ContaPagarModel Cont)
        {
            if (Cont.Tipo == 0)
            {
                DbHelper db = new DbHelper();
                db.ExecuteNonQueryObjeto(Cont, eTipoPersistencia.Deletar, eTipoReplicacao.Deletar);
            }
            else
            {
                NfEntradaBoletoItens nfbol = NfEntradaBoletoItensDao.Convert(Cont);
                NfEntradaBoletoItensDao.DeleteBoleto(nfbol);
            }
        }

        /// <summary>
        /// Single entry point for persistence: Deletar and Inserir go to their own methods, and
        /// every other persistence value, including Editar, goes to Editar.
        /// </summary>
        public static long Salvar(ContaPagarModel conta, eTipoPersistencia persistencia)
        {
            if (persistencia == eTipoPersistencia.Deletar)
                return Deletar(conta);

            if (persistencia == eTipoPersistencia.Inserir)
                return Inserir(conta);

            return Editar(conta);
        }

        //Arquivo FEBRABAN
        private static void GerarArqFrebraban(EmpresaModel Empresa, List<ContaPagarModel> Titulos, DadosBancariosModel Banco)
        {
            // novemMilhoes is never changed, so the file sequence field in this header is written
            // as zeros. qtdLotes counts the batches actually written, 0 to 2, for the file
            // trailer.
            int novemMilhoes = 0;
            int qtdLotes = 0;
            PessoaModel forn = new PessoaModel();
            // BkpTitulos keeps the full selection because Titulos is reassigned to each batch's
            // subset inside the loop.
            List<ContaPagarModel> BkpTitulos = new List<ContaPagarModel>();
            BkpTitulos.AddRange(Titulos);

            StringBuilder linha = new StringBuilder();

            // The file name is the store number plus the current day and month. StreamWriter(path)
            // replaces an existing file, so a second run on the same day overwrites the first.
            System.IO.StreamWriter sArq = new System.IO.StreamWriter(@"C:\DET\CPG" + GerenciadorStatico.NumeroLoja.ToString() + DateTime.Now.ToString("ddMM") + ".txt");
            string nomeArq = "";
            // Only bank 399 gets a file name in the header; other banks get an empty value in that
            // 20-position field.
            if (Banco.NumBanco == 399) nomeArq = "CPGY2K";
            // Find returns null when no bank entry has a CodEnum equal to the bank number, and
            // reading Descricao then throws, so the bank must be registered for the company.
            string nomeConvenio = DadosBancariosDao.BuscarBanco(Empresa.CodEmpresa).Find(i => i.CodEnum == Banco.NumBanco.ToString()).Descricao;

            //Header arquivo
            linha.Append(Banco.NumBanco.FormatNumeric(3) + "00000");
            linha.Append("         ");
            linha.Append("2" + Empresa.Cnpj.FormatNumeric(14) + Banco.ConvenioPag.FormatString(20) + Banco.NumAgencia.FormatNumeric(5) + Banco.DVAgencia.FormatString(1) +
                                Banco.NumConta.FormatNumeric(12) + Banco.DVConta.FormatString(1) + Banco.DVAgConta.FormatString(1) + Empresa.RazaoSocial.FormatString(30) + nomeConvenio.FormatString(30));
            linha.Append("".FormatString(10) + "1" + DateTime.Now.ToString("ddMMyyyyHHmmss")
                                + novemMilhoes.FormatNumeric(6) + "084");
            linha.Append("00000" + nomeArq.FormatString(20) + "".FormatString(49));
            // Each record is written and the builder cleared before the next one is built, so one
            // StringBuilder serves every line.
            sArq.WriteLine(linha.ToString()); linha.Remove(0, linha.Length);
            //Registros Tipo Segmento J 
            for (int i = 0; i < 2; i++)
            {
                // NumLote is 30 for the first pass and 31 for the second; it goes into the batch
                // header right after "C01".
                int NumLote = i + 30;
                if (i == 0) {
                    // The first three digits of NumeroDuplicata are compared to the bank number.
                    // Pass 0 takes titles that match, and pass 1 takes all the others. A
                    // NumeroDuplicata shorter than three characters, or one that does not start
                    // with digits, throws here.
                    Titulos = BkpTitulos.FindAll(b => System.Convert.ToInt32(b.NumeroDuplicata.Substring(0, 3)) == Banco.NumBanco);
                } else
                {
                    Titulos = BkpTitulos.FindAll(b => System.Convert.ToInt32(b.NumeroDuplicata.Substring(0, 3)) != Banco.NumBanco);
                }
                // An empty subset writes no batch at all, so a file can hold zero, one or two
                // batches.
                if (Titulos.Count > 0)
                {
                    qtdLotes++;
                    // The batch digit is the pass index plus 1. If no title matches the paying
                    // bank, the only batch written is numbered 2.
                    linha.Append(Banco.NumBanco.FormatNumeric(3) + "000" + (i + 1).ToString() + "1");
                    linha.Append("C01" + NumLote.FormatNumeric(2) + "030");
                    linha.Append(" ");
                    linha.Append("2" + Empresa.Cnpj.FormatNumeric(14) + Banco.ConvenioPag.FormatString(20) + Banco.NumAgencia.FormatNumeric(5) + Banco.DVAgencia.FormatString(1) +
                                Banco.NumConta.FormatNumeric(12) + Banco.DVConta.FormatString(1) + Banco.DVAgConta.FormatString(1) + Empresa.RazaoSocial.FormatString(30));
                    linha.Append(DateTime.Now.ToString("ddMMyyyy").FormatString(40));
                    linha.Append(Empresa.Endereco.FormatString(30) + Empresa.NumCasa.FormatNumeric(5) + "".FormatString(15) + Empresa.NomeCidade.FormatString(20) +
                                            Convert.ToInt32("0" + Empresa.CEP.LimparCaracteres()).FormatNumeric(5) + "   " + Empresa.UF + "".FormatString(8) +
                                            "".FormatString(10));
                    sArq.WriteLine(linha.ToString()); linha.Remove(0, linha.Length);
                    //------------  SEGMENTOS ------------------------
                    for (int x = 0; x < Titulos.Count; x++)
                    {
                        // One PessoaDao lookup per title supplies the supplier name for its
                        // segment.
                        PessoaModel pesF = PessoaDao.Buscar(Titulos[x].CodFornecedor);
                        linha.Append(Banco.NumBanco.FormatNumeric(3) + "000" + (i + 1).ToString() + "3");
                        // The segment sequence is x+1 and restarts at 1 in each batch.
                        linha.Append((x + 1).FormatNumeric(5) + "J000");
                        // NumeroDuplicata is stored as the typed line and is converted to the
                        // barcode layout before it is written.
                        linha.Append(CalcularCodigoBarra(Titulos[x].NumeroDuplicata).FormatNumeric(44) + pesF.Nome.FormatString(30) +
                            Titulos[x].DataVencimento.ToString("ddMMyyyy"));
                        // Amounts are formatted with ToString("F"), which gives two decimals using
                        // the current culture, and are then fitted by FormatNumeric into 15
                        // positions each.
                        linha.Append(Titulos[x].ValorTotal.ToString("F").FormatNumeric(15) + Titulos[x].Desconto.ToString("F").FormatNumeric(15) +
                        Titulos[x].Acrescimos.ToString("F").FormatNumeric(15));
                        linha.Append(DateTime.Now.ToString("ddMMyyyy") + Titulos[x].ValorLiquido.ToString("F").FormatNumeric(15) + (100000).FormatNumeric(15)
                            + Titulos[x].NumeroLanc.ToString().FormatString(20) + "".FormatString(20) + "09" + "".FormatString(16));
                        sArq.WriteLine(linha.ToString()); linha.Remove(0, linha.Length);

                    }
                    ////------------  SEGMENTOS ------------------------
                    /// Trailler do lote
                    linha.Append(Banco.NumBanco.FormatNumeric(3) + "000" + (i + 1).ToString() + "5");
                    linha.Append("".FormatString(9));
                    // The batch trailer carries the title count, the sum of ValorLiquido over this
                    // batch's titles, and the count again in 13 positions.
                    linha.Append(Titulos.Count.FormatNumeric(6) + Titulos.Sum(t => t.ValorLiquido).ToString("F").FormatNumeric(18) + Titulos.Count.FormatNumeric(13) +
                                "00000" + 0.FormatNumeric(6) + "".FormatString(175));
                    sArq.WriteLine(linha.ToString()); linha.Remove(0, linha.Length);
                }

            }

            //Trailler do banco
            linha.Append(Banco.NumBanco.FormatNumeric(3) + "99999");
            linha.Append("".FormatString(9));
            int valor = 0;
            if (Banco.NumBanco == 399) valor = BkpTitulos.Count;
            // The line total adds the titles, two lines per batch (header and trailer) and two
            // file lines. With 3 same-bank and 2 other-bank titles that is 5 + 2*2 + 2 = 11,
            // matching the lines written. Only bank 399 gets the title count in the last field;
            // other banks get 0.
            linha.Append(qtdLotes.FormatNumeric(6) +
                        (BkpTitulos.Count + (qtdLotes * 2) + 2).FormatNumeric(6) + valor.FormatNumeric(6) + "".FormatString(205));
            sArq.WriteLine(linha.ToString()); linha.Remove(0, linha.Length);


            sArq.Close();

            // Status changes only after the file is closed; every selected title, from either
            // batch, goes to P.
            AlterarStatus(BkpTitulos, "P");
        }

        //Arquivo FEBRABAN nova versão
        private static void GerarArqFrebraban050(EmpresaModel Empresa, List<ContaPagarModel> Titulos, DadosBancariosModel Banco)
        {
            // Same layout flow as GerarArqFrebraban, with these differences: a persisted file
            // sequence number, a fixed convenio block, arqCaixa as the batch number, and batch
            // counts that include the batch header and trailer.
            byte arqCaixa = 0;
            List<ContaPagarModel> BkpTitulos = new List<ContaPagarModel>();
            BkpTitulos.AddRange(Titulos);

            StringBuilder linha = new StringBuilder();

            System.IO.StreamWriter sArq = new System.IO.StreamWriter(@"C:\DET\CPG" + GerenciadorStatico.NumeroLoja.ToString() + DateTime.Now.ToString("ddMM") + ".txt");
            string nomeArq = "";
            if (Banco.NumBanco == 399) nomeArq = "CPGY2K";
            // The payment convenio is cut to 6 positions and followed by a fixed suffix, giving
            // the header's 20-position convenio field.
            string convenio = Banco.ConvenioPag.FormatString(6) + @"00P    0000   ";

            // Prefixing "0" turns an empty setting into 0 instead of a parse error; 0 is then
            // raised to 1.
            int numArq = Convert.ToInt32("0" + ConfiguracaoGeral.W_ARQGERADOCAIXA);

            // The setting holds the number to use for this file. For example, "7" puts 000007 in
            // the header and stores 8 afterwards, and an empty setting gives 1 and stores 2.
            if (numArq == 0) numArq = 1;

            string codBanco = DadosBancariosDao.BuscarBanco(Empresa.CodEmpresa).Find(i => i.CodEnum == Banco.NumBanco.ToString()).Descricao;

            //Header arquivo
            linha.Append(Banco.NumBanco.FormatNumeric(3) + "00000");
            linha.Append("         ");
            linha.Append("2" + Empresa.Cnpj.FormatNumeric(14) + convenio + Banco.NumAgencia.FormatNumeric(5) + Banco.DVAgencia.FormatString(1) +
                                Banco.NumConta.FormatNumeric(12) + Banco.DVConta.FormatString(1) + Banco.DVAgConta.FormatString(1) +
                                Empresa.RazaoSocial.FormatString(30) + codBanco.FormatString(30));
            linha.Append("".FormatString(10) + "1" + DateTime.Now.ToString("ddMMyyyyHHmmss")
                                + numArq.FormatNumeric(6) + "080");
            linha.Append("01600" + nomeArq.FormatString(20) + "".FormatString(34) + "000" + "  " + "".FormatString(10));
            sArq.WriteLine(linha.ToString()); linha.Remove(0, linha.Length);
            //Registros Tipo Segmento J 
            for (int i = 0; i < 2; i++)
            {
                int NumLote = i + 30;
                if (i == 0)
                {
                    Titulos = BkpTitulos.FindAll(b => System.Convert.ToInt32(b.NumeroDuplicata.Substring(0, 3)) == Banco.NumBanco);
                }
                else
                {
                    Titulos = BkpTitulos.FindAll(b => System.Convert.ToInt32(b.NumeroDuplicata.Substring(0, 3)) != Banco.NumBanco);
                }
                if (Titulos.Count > 0)
                {
                    // arqCaixa counts only batches that are written, so the first batch written is
                    // always 1, even when the same-bank subset is empty.
                    arqCaixa++;
                    linha.Append(Banco.NumBanco.FormatNumeric(3) + "000" + arqCaixa.ToString() + "1");
                    linha.Append("C20" + NumLote.FormatNumeric(2) + "041");
                    linha.Append(" ");
                    linha.Append("2" + Empresa.Cnpj.FormatNumeric(14) + Banco.ConvenioPag.FormatString(6) + @"00000000      " + Banco.NumAgencia.FormatNumeric(5) + Banco.DVAgencia.FormatString(1) +
                                Banco.NumConta.FormatNumeric(12) + Banco.DVConta.FormatString(1) + Banco.DVAgConta.FormatString(1) + Empresa.RazaoSocial.FormatString(30));
                    linha.Append(DateTime.Now.ToString("ddMMyyyy").FormatString(40));
                    // This layout gives the CEP 8 positions and puts the UF right after it, with
                    // no spaces in between.
                    linha.Append(Empresa.Endereco.FormatString(30) + Empresa.NumCasa.FormatNumeric(5) + "".FormatString(15) + Empresa.NomeCidade.FormatString(20) +
                                            Convert.ToInt32("0" + Empresa.CEP.LimparCaracteres()).FormatNumeric(8) + Empresa.UF + "".FormatString(8) +
                                            "".FormatString(10));
                    sArq.WriteLine(linha.ToString()); linha.Remove(0, linha.Length);
                    //------------  SEGMENTOS ------------------------
                    for (int x = 0; x < Titulos.Count; x++)
                    {
                        PessoaModel pesF = PessoaDao.Buscar(Titulos[x].CodFornecedor);
                        linha.Append(Banco.NumBanco.FormatNumeric(3) + "000" + arqCaixa.ToString() + "3");
                        linha.Append((x + 1).FormatNumeric(5) + "J000");
                        linha.Append(CalcularCodigoBarra(Titulos[x].NumeroDuplicata).FormatNumeric(44) + 
                            pesF.Nome.FormatString(30) + Titulos[x].DataVencimento.ToString("ddMMyyyy"));
                        linha.Append(Titulos[x].ValorTotal.ToString("F").FormatNumeric(15) + Titulos[x].Desconto.ToString("F").FormatNumeric(15) +
                        Titulos[x].Acrescimos.ToString("F").FormatNumeric(15));
                        // NumeroLanc is given only 6 positions here, followed by 34 blanks before
                        // the closing "09".
                        linha.Append(DateTime.Now.ToString("ddMMyyyy") + Titulos[x].ValorLiquido.ToString("F").FormatNumeric(15) + (100000).FormatNumeric(15)
                            + Titulos[x].NumeroLanc.ToString().FormatNumeric(6) + "".FormatString(34) + "09" + "".FormatString(16));
                        sArq.WriteLine(linha.ToString()); linha.Remove(0, linha.Length);
                    }
                    ////------------  SEGMENTOS ------------------------
                    /// Trailler do lote
                    linha.Append(Banco.NumBanco.FormatNumeric(3) + "000" + arqCaixa.ToString() + "5");
                    linha.Append("".FormatString(9));
                    // The batch line count is titles + 2 (batch header and trailer). With 4 titles
                    // it is 6. The 13-position field after the total is zero in this layout.
                    linha.Append((Titulos.Count + 2).FormatNumeric(6) + Titulos.Sum(t => t.ValorLiquido).ToString("F").FormatNumeric(18) + 
                                0.FormatNumeric(13) + "00000" + 0.FormatNumeric(6) + "".FormatString(175));
                    sArq.WriteLine(linha.ToString()); linha.Remove(0, linha.Length);
                }

            }

            //Trailler do banco
            linha.Append(Banco.NumBanco.FormatNumeric(3) + "99999");
            linha.Append("".FormatString(9));
            int valor = 0;
            if (Banco.NumBanco == 399)
                valor = BkpTitulos.Count;
            // The file line total has the same form as in the first layout: titles, plus two per
            // batch, plus two. The last 6-position field is always written as zero.
            linha.Append(arqCaixa.FormatNumeric(6) +
                        (BkpTitulos.Count + (arqCaixa * 2) + 2).FormatNumeric(6) + 
                        0.FormatNumeric(6) + "".FormatString(205));
            sArq.WriteLine(linha.ToString()); linha.Remove(0, linha.Length);

            
            sArq.Close();

            // The incremented sequence is saved only after the file is closed, so an exception
            // before this point leaves the counter unchanged.
            DbExtensao.GravarConfigGeral("W_ARQGERADOCAIXA", (numArq + 1).ToString());

            AlterarStatus(BkpTitulos, "P");
        }

        //Arquivo FEBRABAN nova versão
        private static void GerarArqFrebraban080(EmpresaModel Empresa, List<ContaPagarModel> Titulos, DadosBancariosModel Banco)
        {
            // Layout writer with version text 080 in the header. Convenio, agency and account
            // check digits are written as blanks, and the batch operation code is 040.
            // GerarArqPagamento's routing does not select it.
            byte arqCaixa = 0;
            PessoaModel forn = new PessoaModel();
            List<ContaPagarModel> BkpTitulos = new List<ContaPagarModel>();
            BkpTitulos.AddRange(Titulos);

            StringBuilder linha = new StringBuilder();

            System.IO.StreamWriter sArq = new System.IO.StreamWriter(@"C:\DET\CPG" + GerenciadorStatico.NumeroLoja.ToString() + DateTime.Now.ToString("ddMM") + ".txt");
            string nomeArq = "";
            if (Banco.NumBanco == 399) nomeArq = "CPGY2K";
            // Same empty-to-1 rule for the sequence as in the 050 writer, although this header
            // writes zeros in place of the number.
            int numArq = Convert.ToInt32("0" + ConfiguracaoGeral.W_ARQGERADOCAIXA); 
            if (numArq == 0) numArq = 1;
            string codBanco = DadosBancariosDao.BuscarBanco(Empresa.CodEmpresa).Find(i => i.CodEnum == Banco.NumBanco.ToString()).Descricao;

            //Header arquivo
            linha.Append(Banco.NumBanco.FormatNumeric(3) + "00000");
            linha.Append("      080");
            linha.Append("2" + Empresa.Cnpj.FormatNumeric(14) + "".FormatString(20) + Banco.NumAgencia.FormatNumeric(5) + " " +
                                Banco.NumConta.FormatNumeric(12) + " " + Banco.DVAgConta.FormatString(1) + Empresa.RazaoSocial.FormatString(30) + codBanco.FormatString(30));
            linha.Append("".FormatString(10) + "1" + DateTime.Now.ToString("ddMMyyyyHHmmss")
                                + 0.FormatNumeric(14));
            linha.Append("".FormatString(69));
            sArq.WriteLine(linha.ToString()); linha.Remove(0, linha.Length);
            //Registros Tipo Segmento J 
            for (int i = 0; i < 2; i++)
            {
                int NumLote = i + 30;
                if (i == 0)
                {
                    Titulos = BkpTitulos.FindAll(b => System.Convert.ToInt32(b.NumeroDuplicata.Substring(0, 3)) == Banco.NumBanco);
                }
                else
                {
                    Titulos = BkpTitulos.FindAll(b => System.Convert.ToInt32(b.NumeroDuplicata.Substring(0, 3)) != Banco.NumBanco);
                }
                if (Titulos.Count > 0)
                {
                    arqCaixa++;
                    linha.Append(Banco.NumBanco.FormatNumeric(3) + "000" + arqCaixa.ToString() + "1");
                    // NumLote is still 30 or 31, while the batch field in each record uses
                    // arqCaixa, which counts written batches from 1.
                    linha.Append("C20" + NumLote.FormatNumeric(2) + "040");
                    linha.Append(" ");
                    linha.Append("2" + Empresa.Cnpj.FormatNumeric(14) + "".FormatString(20) + Banco.NumAgencia.FormatNumeric(5) + " " +
                                Banco.NumConta.FormatNumeric(12) + " " + Banco.DVAgConta.FormatString(1) + Empresa.RazaoSocial.FormatString(30));
                    linha.Append("".FormatString(40));
                    linha.Append(Empresa.Endereco.FormatString(30) + Empresa.NumCasa.FormatNumeric(5) + "".FormatString(15) + Empresa.NomeCidade.FormatString(20) +
                                            Convert.ToInt32("0" + Empresa.CEP.LimparCaracteres()).FormatNumeric(8) + Empresa.UF + "".FormatString(8) +
                                            "".FormatString(10));
                    sArq.WriteLine(linha.ToString()); linha.Remove(0, linha.Length);
                    //------------  SEGMENTOS ------------------------
                    for (int x = 0; x < Titulos.Count; x++)
                    {
                        PessoaModel pesF = PessoaDao.Buscar(Titulos[x].CodFornecedor);
                        linha.Append(Banco.NumBanco.FormatNumeric(3) + "000" + arqCaixa.ToString() + "3");
                        linha.Append((x + 1).FormatNumeric(5) + "J000");
                        linha.Append(CalcularCodigoBarra(Titulos[x].NumeroDuplicata).FormatNumeric(44) + pesF.Nome.FormatString(30) +
                            Titulos[x].DataVencimento.ToString("ddMMyyyy"));
                        linha.Append(Titulos[x].ValorTotal.ToString("F").FormatNumeric(15) + Titulos[x].Desconto.ToString("F").FormatNumeric(15) +
                        Titulos[x].Acrescimos.ToString("F").FormatNumeric(15));
                        // This segment writes NumeroLanc in 20 numeric positions and ends with 38
                        // blanks, with no "09" code.
                        linha.Append(DateTime.Now.ToString("ddMMyyyy") + Titulos[x].ValorLiquido.ToString("F").FormatNumeric(15) + 0.FormatNumeric(15)
                            + Titulos[x].NumeroLanc.ToString().FormatNumeric(20) + "".FormatString(38));
                        sArq.WriteLine(linha.ToString()); linha.Remove(0, linha.Length);
                    }
                    ////------------  SEGMENTOS ------------------------
                    /// Trailler do lote
                    linha.Append(Banco.NumBanco.FormatNumeric(3) + "000" + arqCaixa.ToString() + "5");
                    linha.Append("".FormatString(9));
                    // The batch count is titles + 2 (header and trailer), followed by the
                    // ValorLiquido total and an 18-position zero field.
                    linha.Append((Titulos.Count + 2).FormatNumeric(6) + Titulos.Sum(t => t.ValorLiquido).ToString("F").FormatNumeric(18) +
                                0.FormatNumeric(18) + "".FormatString(181));
                    sArq.WriteLine(linha.ToString()); linha.Remove(0, linha.Length);
                }

            }

            //Trailler do banco
            linha.Append(Banco.NumBanco.FormatNumeric(3) + "99999");
            linha.Append("".FormatString(9));
            linha.Append(arqCaixa.FormatNumeric(6) +
                        (BkpTitulos.Count + (arqCaixa * 2) + 2).FormatNumeric(6) + "".FormatString(211));
            sArq.WriteLine(linha.ToString()); linha.Remove(0, linha.Length);


            sArq.Close();
            // Stores numArq back without adding 1, so the setting keeps the value used here, or
            // becomes 1 if it was empty.
            DbExtensao.GravarConfigGeral("W_ARQGERADOCAIXA", numArq.ToString());
            AlterarStatus(BkpTitulos, "P");
        }

        //Arquivo FEBRABAN nova versão
        private static void GerarArqFrebraban081(EmpresaModel Empresa, List<ContaPagarModel> Titulos, DadosBancariosModel Banco)
        {
            // Layout writer with version text 081. Each title produces two segment lines: a J
            // record and a J record with code 52 holding company and supplier identities. All the
            // counts are doubled to match.
            byte arqCaixa = 0;
            List<ContaPagarModel> BkpTitulos = new List<ContaPagarModel>();
            BkpTitulos.AddRange(Titulos);

            StringBuilder linha = new StringBuilder();

            System.IO.StreamWriter sArq = new System.IO.StreamWriter(@"C:\DET\CPG" + GerenciadorStatico.NumeroLoja.ToString() + DateTime.Now.ToString("ddMM") + ".txt");
            string nomeArq = "";
            if (Banco.NumBanco == 399) nomeArq = "CPGY2K";

            // Same empty-to-1 sequence rule as the other writers; the header itself writes zeros
            // in that position.
            int numArq = Convert.ToInt32("0" + ConfiguracaoGeral.W_ARQGERADOCAIXA);

            if (numArq == 0) numArq = 1;

            string codBanco = DadosBancariosDao.BuscarBanco(Empresa.CodEmpresa).Find(i => i.CodEnum == Banco.NumBanco.ToString()).Descricao;

            //Header arquivo
            linha.Append(Banco.NumBanco.FormatNumeric(3) + "00000");
            linha.Append("      081");
            linha.Append("2" + Empresa.Cnpj.FormatNumeric(14) + "".FormatString(20) + Banco.NumAgencia.FormatNumeric(5) + " " +
                                Banco.NumConta.FormatNumeric(12) + " " + Banco.DVAgConta.FormatString(1) + Empresa.RazaoSocial.FormatString(30) + 
                                codBanco.FormatString(30));
            linha.Append("".FormatString(10) + "1" + DateTime.Now.ToString("ddMMyyyyHHmmss")
                                + 0.FormatNumeric(14));
            linha.Append("".FormatString(69));
            sArq.WriteLine(linha.ToString()); linha.Remove(0, linha.Length);
            //Registros Tipo Segmento J 
            for (int i = 0; i < 2; i++)
            {
                int NumLote = i + 30;
                if (i == 0)
                {
                    Titulos = BkpTitulos.FindAll(b => System.Convert.ToInt32(b.NumeroDuplicata.Substring(0, 3)) == Banco.NumBanco);
                }
                else
                {
                    Titulos = BkpTitulos.FindAll(b => System.Convert.ToInt32(b.NumeroDuplicata.Substring(0, 3)) != Banco.NumBanco);
                }
                if (Titulos.Count > 0)
                {
                    arqCaixa++;
                    linha.Append(Banco.NumBanco.FormatNumeric(3) + "000" + arqCaixa.ToString() + "1");
                    // The batch operation code is 030 here, compared with 040 in the 080 writer.
                    linha.Append("C20" + NumLote.FormatNumeric(2) + "030");
                    linha.Append(" ");
                    linha.Append("2" + Empresa.Cnpj.FormatNumeric(14) + "".FormatString(20) + Banco.NumAgencia.FormatNumeric(5) + " " +
                                Banco.NumConta.FormatNumeric(12) + " " + Banco.DVAgConta.FormatString(1) + Empresa.RazaoSocial.FormatString(30));
                    linha.Append("".FormatString(40));
                    linha.Append(Empresa.Endereco.FormatString(30) + Empresa.NumCasa.FormatNumeric(5) + "".FormatString(15) + Empresa.NomeCidade.FormatString(20) +
                                            Convert.ToInt32("0" + Empresa.CEP.LimparCaracteres()).FormatNumeric(8) + Empresa.UF + "".FormatString(8) +
                                            "".FormatString(10));
                    sArq.WriteLine(linha.ToString()); linha.Remove(0, linha.Length);
                    //------------  SEGMENTOS ------------------------
                    int nsua = 0;
                    foreach (ContaPagarModel cp in Titulos)
                    {
                        // Sequence trace: the first title takes 1 for J and 2 for J-52, and the
                        // next title takes 3 and 4, because nsua becomes num+1 after the J line.
                        int num = nsua + 1;
                        PessoaModel pesF = PessoaDao.Buscar(cp.CodFornecedor);
                        linha.Append(Banco.NumBanco.FormatNumeric(3) + "000" + arqCaixa.ToString() + "3");
                        linha.Append(num.FormatNumeric(5) + "J000");
                        linha.Append(CalcularCodigoBarra(cp.NumeroDuplicata).FormatNumeric(44) + pesF.Nome.FormatString(30) +
                        cp.DataVencimento.ToString("ddMMyyyy"));
                        linha.Append(cp.ValorTotal.ToString("F").FormatNumeric(15) + cp.Desconto.ToString("F").FormatNumeric(15) +
                        cp.Acrescimos.ToString("F").FormatNumeric(15));
                        linha.Append(DateTime.Now.ToString("ddMMyyyy") + cp.ValorLiquido.ToString("F")
                                .FormatNumeric(15) + 0.FormatNumeric(15) + cp.NumeroLanc.ToString().FormatNumeric(20) + "".FormatString(38));
                        sArq.WriteLine(linha.ToString()); linha.Remove(0, linha.Length);
                        nsua = num + 1;
                        linha.Append(Banco.NumBanco.FormatNumeric(3) + "000" + arqCaixa.ToString() + "3");
                        linha.Append(nsua.FormatNumeric(5) + "J000");
                        linha.Append("52");
                        // The company CNPJ and the supplier's Cpf are each given 15 numeric
                        // positions, each after a "2" marker, with their names in 40 positions. A
                        // supplier without a stored Cpf depends on how FormatNumeric handles it.
                        linha.Append("2" + Empresa.Cnpj.FormatNumeric(15) + Empresa.RazaoSocial.FormatString(40));
                        linha.Append("2" + pesF.Cpf.FormatNumeric(15) + pesF.Nome.FormatString(40));
                        linha.Append("0" + 0.FormatNumeric(15) + "".FormatString(40) + "".FormatString(53));
                        sArq.WriteLine(linha.ToString()); linha.Remove(0, linha.Length);
                    }
                    
                    ////------------  SEGMENTOS ------------------------
                    /// Trailler do lote
                    linha.Append(Banco.NumBanco.FormatNumeric(3) + "000" + arqCaixa.ToString() + "5");
                    linha.Append("".FormatString(9));
                    // Each title adds two lines, so the batch count is 2*titles + 2. With 3 titles
                    // that gives 8: the batch header, 6 segments and the trailer.
                    linha.Append((Titulos.Count * 2 + 2).FormatNumeric(6) + Titulos.Sum(t => t.ValorLiquido).ToString("F").FormatNumeric(18) +
                                0.FormatNumeric(18) + "".FormatString(181));
                    sArq.WriteLine(linha.ToString()); linha.Remove(0, linha.Length);
                }

            }

            linha.Append(Banco.NumBanco.FormatNumeric(3) + "99999");
            linha.Append("".FormatString(9));
            // The file total follows the same doubling. One batch of 3 titles gives 3*2 + 1*2 + 2
            // = 10 lines: file header, batch header, 6 segments, batch trailer and file trailer.
            linha.Append(arqCaixa.FormatNumeric(6) + (BkpTitulos.Count * 2 + (arqCaixa * 2) + 2).FormatNumeric(6) + "".FormatString(211));
            sArq.WriteLine(linha.ToString()); linha.Remove(0, linha.Length);

            sArq.Close();
            // Like the 080 writer, this stores the number used rather than the next one.
            DbExtensao.GravarConfigGeral("W_ARQGERADOCAIXA", numArq.ToString());
            AlterarStatus(BkpTitulos, "P");
        }


        /// <summary>
        /// Routes by bank number: 104 uses the 050 writer, 341 uses the 081 writer, and any other
        /// bank uses the first layout. Each writer creates the file and marks the titles P.
        /// </summary>
        public static void GerarArqPagamento(EmpresaModel Empresa, List<ContaPagarModel> Titulos, 
            DadosBancariosModel Banco)
        {

            if (Banco.NumBanco.IN(104)) {
                GerarArqFrebraban050(Empresa, Titulos, Banco);
            }
            else if (Banco.NumBanco.IN(341))
            {
                GerarArqFrebraban081(Empresa, Titulos, Banco);
            } else
            {
                GerarArqFrebraban(Empresa, Titulos, Banco);
            }
        }

        /// <summary>
        /// Applies a status to each payable. It first sets the boleto rows with the same company
        /// and barcode (NumeroDuplicata) to B, whatever status was asked for. A Tipo 1 item is then
        /// inserted into ContasAPagar as a new Tipo 0 row, and the status update targets that new
        /// row. The caller's models are changed in place: Tipo, NumeroLanc, Status and Obs.
        /// </summary>
        public static void AlterarStatus(List<ContaPagarModel> Contas, string status, DateTime? dataPag= default(DateTime?))
        {
            DataBaseHelper db = new DataBaseHelper();
            foreach (ContaPagarModel conta in Contas)
            {
                // Parameters are cleared before every statement because one DataBaseHelper and its
                // parameter list serve the whole loop.
                db.LimparParametros();
                db.AddParametros("@CodEmpresa", conta.CodEmpresa);
                db.AddParametros("@CodBarra", conta.NumeroDuplicata);
                db.ExecuteNonQuery("UPDATE NfEntradaBoletoItens Set Status = 'B' Where CodEmpresa = @CodEmpresa  AND CodBarra = @CodBarra;");
                if (conta.Tipo == 1)
                {
                    db.LimparParametros();
                    // NumeroLanc must be 0 and Tipo 0 before Salvar runs. Inserir then allocates
                    // the next company number, and the new row's number replaces the boleto's so
                    // the later update finds it.
                    conta.Tipo = 0;
                    conta.NumeroLanc = 0;
                    // The P written on insert is overwritten right after by the status argument,
                    // since the UPDATE below runs for every item.
                    conta.Status = "P";
                    conta.Obs = "Conta gerada automaticamente a partir de boleto";
                    conta.NumeroLanc = Salvar(conta, eTipoPersistencia.Inserir);
                }
                    
                db.LimparParametros();
                db.AddParametros("@CodEmpresa", conta.CodEmpresa);
                db.AddParametros("@NumeroLanc", conta.NumeroLanc);
                db.AddParametros("@Status", status);
                // DataCompensacao is written only when the status is B and a date was given; any
                // other call changes only Status.
                if (status == "B" && dataPag != null) {
                    db.AddParametros("@DataCompensacao", dataPag);
                    db.ExecuteNonQuery("UPDATE contasAPagar Set Status = @Status, DataCompensacao = @DataCompensacao Where CodEmpresa = @CodEmpresa AND NumeroLanc = @NumeroLanc");
                }
                else
                {
                    db.ExecuteNonQuery("UPDATE contasAPagar Set Status = @Status Where CodEmpresa = @CodEmpresa AND NumeroLanc = @NumeroLanc");
                };
                
            }

        }

        /// <summary>
        /// Single-item status change. A boleto instalment is updated by barcode, and any other
        /// item updates the ContasAPagar row with its NumeroLanc. The statement goes through
        /// replication for the item's company.
        /// </summary>
        public static void AlterarStatusConta(ContaPagarModel Contas, char Status)
        {
            

            // A Tipo 1 item is matched by company and barcode; every other Tipo is matched by
            // company and NumeroLanc.
            DbHelper db = new DbHelper();
            if (Contas.Tipo == 1)
            {
                IDbCommand cmdBoleto = DbHelper.CriarComando(@"UPDATE NfEntradaBoletoItens Set Status ='" + Status.ToString() + "'"
                                                                          + " Where CodEmpresa=" + Contas.CodEmpresa.ToString() + " AND CodBarra = @CodBarra"
                                                  , 120, CommandType.Text);
                // A null barcode is sent as an empty string, so the parameter always has a value;
                // it then matches only rows whose CodBarra is empty.
                cmdBoleto.AddParametro("@CodBarra", Contas.NumeroDuplicata ?? "");
                db.ExecuteNonQuery(cmdBoleto, eTipoReplicacao.Update, new int[] { Contas.CodEmpresa }, true);
            }
            else
            db.ExecuteNonQuery(DbHelper.CriarComando(@"UPDATE contasAPagar Set Status ='" + Status.ToString() + "'"
                                                                          + " Where CodEmpresa=" + Contas.CodEmpresa.ToString() + " AND NumeroLanc =" + Contas.NumeroLanc.ToString()
                                                  , 120, CommandType.Text), eTipoReplicacao.Update, new int[] { Contas.CodEmpresa }, true);

        }


        /// <summary>
        /// Converts a typed line into the 44-digit barcode order. Non-digits are removed, and
        /// anything shorter than 47 digits is padded with zeros on the right. Digits 0-3 are then
        /// joined with 32-46 (15 digits), 4-8, 10-19 and 21-30. Positions 9, 20 and 31 are the
        /// typed line's field check digits, so they are left out, and 4+15+5+10+10 gives 44 digits.
        /// </summary>
        public static string CalcularCodigoBarra(string LinhaDig)
        {
            string srexp = @"[^0-9]";
            string CodBarra = Regex.Replace(LinhaDig, srexp, "");
            // Padding keeps every Substring below within range. A line longer than 47 digits is
            // not shortened, and its extra digits are ignored.
            if (CodBarra.Length < 47)
            {
                CodBarra = CodBarra.PadRight(47, '0');
            }

            // posições de 01 a 09 (9 posições de comprimento) da LD com sequência de
            // 4 posições até o código de barras 01-03 + 05-09
            // CÓDIGO BANCO 4 POS + CODIGO MOEDA 1POSICAO + 4 FATOR VENCIMENTO + 10 VALOR + 25 CAMPO LIVRE
            CodBarra = CodBarra.Substring(0, 4) + CodBarra.Substring(32, 15) + CodBarra.Substring(4, 5) + CodBarra.Substring(10, 10) + CodBarra.Substring(21, 10);
            int dv = Extensao.DigitoModulo11(CodBarra.Substring(0, 4) + CodBarra.Substring(5, 39));
            return CodBarra;
        }

        /// <summary>
        /// Inverse of CalcularCodigoBarra: builds the 47-digit typed line from a 44-digit barcode.
        /// Three fields get a modulo-10 check digit each, and the last field copies digit 4 plus
        /// digits 5-18 unchanged. Any exception, such as a null argument to Regex.Replace, returns
        /// an empty string.
        /// </summary>
        public static string CalcularLinhaDig(string CodBarra)
        {
            try
            {
                string srexp = @"[^0-9]";
                string LinhaDig = Regex.Replace(CodBarra, srexp, "");

                // Right-padding to 44 zeros keeps the fixed Substring ranges valid for short
                // input.
                if (LinhaDig.Length < 44)
                {
                    LinhaDig = LinhaDig.PadRight(44, '0');
                }

                //CODIGO BANCO 4 POS + CODIGO MOEDA 1POSICAO + 19 A 23 CAMPO LIVRE [43-4]
                string bloco1 = LinhaDig.Substring(0, 4) + LinhaDig.Substring(19, 5);
                // Field 1 is digits 0-3 plus 19-23, nine digits followed by its check digit,
                // making 10 characters.
                int bloco1DV = Extensao.DigitoModule10(bloco1);
                //24 A 34 CAMPO LIVRE [33-24]
                string bloco2 = LinhaDig.Substring(24, 10);
                // Fields 2 and 3 take ten digits each (24-33 and 34-43), each followed by its
                // check digit, for 11 characters apiece.
                int bloco2DV = Extensao.DigitoModule10(bloco2);
                //35 A 44 CAMPO LIVRE [44-35]
                string bloco3 = LinhaDig.Substring(34, 10);
                int bloco3DV = Extensao.DigitoModule10(bloco3);
                //5  FATOR VENCIMENTO E VALOR
                string bloco4 = LinhaDig.Substring(4, 1) + LinhaDig.Substring(5, 4) + LinhaDig.Substring(9, 10);
                return bloco1 + bloco1DV.ToString() + bloco2 + bloco2DV.ToString() + bloco3 + bloco3DV.ToString() + bloco4;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Next NumeroLanc taken across the whole ContasAPagar table, with no company filter and
        /// the column cast to numeric. It can therefore differ from the per-company number
        /// GravarConta and Inserir assign. An empty table gives 1.
        /// </summary>
        public static long ProxNumLanc()
        {
            long NumLanc = Convert.ToInt64(new DbHelper().ExecuteScalar(DbHelper.CriarComando("SELECT COALESCE(MAX(CAST(NumeroLanc as numeric)),0)+1 from contasAPagar "
                                                                                             , 120, CommandType.Text), false));
            return NumLanc;
        }


        /// <summary>
        /// Links each item to payable codConta: it sets CodConta and status A on the caller's
        /// objects, then inserts them one by one with normal replication. An empty list writes
        /// nothing.
        /// </summary>
        public static void GravarContaVinculada(List<ContasVinculadas> listaPedidos, long codConta)
        {
            DbHelper db = new DbHelper();
            foreach (ContasVinculadas movX in listaPedidos)
            {
                movX.CodConta = codConta;
                movX.Status = "A";
                db.ExecuteNonQueryObjeto<ContasVinculadas>(movX, eTipoPersistencia.Inserir, eTipoReplicacao.Normal, null, true);
            }
        }

    }
}
