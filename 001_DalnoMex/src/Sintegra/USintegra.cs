/*
 * Builds a Sintegra fiscal text file for one store and one date range through the ACBrFramework
 * Sintegra component. GerarArquivoSintegra stores the period and header codes in static fields and
 * replaces the shared UDataEcf.ACBrSintegra instance with one bound to a new file name. It then
 * calls record builders in a fixed order and asks the component to write the file. Each builder
 * reads company settings or SQL rows filtered by DataInicial, DataFinal and _Terminal.NumLoja, and
 * appends record objects to the matching list on that shared component. Some builders copy their
 * dates from record 10, so they depend on GerarRegistro10 having run first.
 */
using System;
using ACBrFramework.Sintegra;
using Soldaren.Comp.Classes.AcessoDados;
using MaximusHelper.Db;
using Soldaren.Comp.Classes.Config;
using System.Windows.Forms;
using SelroVia._ClassesUtil;
using System.Data;
using DalnoMex.Gerenciadores;

namespace DalnoMex.Sintegra
{
    /// <summary>
    /// Every member is static, so the period fields and the UDataEcf.ACBrSintegra instance are
    /// shared by every caller. Two exports running at the same time would overwrite each other's
    /// period and records.
    /// </summary>
    public static class USintegra
    {
        /// <summary>
        /// The period of the export, set by GerarArquivoSintegra before any builder runs. Every
        /// query sends these as dd/MM/yyyy text inside a BETWEEN, so both the first and the last
        /// day are included.
        /// </summary>
        public static DateTime DataInicial;
        public static DateTime DataFinal;
        /// <summary>
        /// Only GerarRegistro60M assigns this, from its NumSerie argument.
        /// </summary>
        public static string SerieImpressora;
        public static string Contato;
        /// <summary>
        /// This and the next two fields are copied unchanged into record 10 by GerarRegistro10.
        /// </summary>
        public static int CodigoConvenio;
        public static int NaturezaInformacao;
        public static int FinalidadeArquivo;

        /// <summary>
        /// Fills the header record from the current company's settings and from the static period
        /// and code fields. The static fields must already be set. Called before
        /// GerarArquivoSintegra assigns them, the dates would be default(DateTime).
        /// </summary>
        public static void GerarRegistro10()
        {
            // An exception here is caught and dropped. Fields assigned before the failing line
            // keep their values, and the export carries on with a partial header.
            try
            {

                UDataEcf.ACBrSintegra.Registro10.CNPJ = NFCe.Classes.Config.Parametros.EmpresaAtual.Cnpj;
                UDataEcf.ACBrSintegra.Registro10.Inscricao = NFCe.Classes.Config.Parametros.EmpresaAtual.InscEst;
                UDataEcf.ACBrSintegra.Registro10.RazaoSocial = NFCe.Classes.Config.Parametros.EmpresaAtual.RazaoSocial;
                UDataEcf.ACBrSintegra.Registro10.Cidade = NFCe.Classes.Config.Parametros.EmpresaAtual.NomeCidade;
                UDataEcf.ACBrSintegra.Registro10.Estado = NFCe.Classes.Config.Parametros.EmpresaAtual.UF;
                UDataEcf.ACBrSintegra.Registro10.Telefone = NFCe.Classes.Config.Parametros.EmpresaAtual.Telefone;
                // Convert.ToDateTime on a DateTime returns the same value, so these two
                // conversions leave the dates unchanged.
                UDataEcf.ACBrSintegra.Registro10.DataInicial = Convert.ToDateTime(DataInicial);
                UDataEcf.ACBrSintegra.Registro10.DataFinal = Convert.ToDateTime((Convert.ToDateTime(DataFinal)));
                UDataEcf.ACBrSintegra.Registro10.CodigoConvenio = CodigoConvenio;
                UDataEcf.ACBrSintegra.Registro10.NaturezaInformacoes = NaturezaInformacao;
                UDataEcf.ACBrSintegra.Registro10.FinalidadeArquivo = FinalidadeArquivo;
            }
            catch (Exception Ex)
            {
                
            }
        }

        /// <summary>
        /// Fills the address record from the same company settings as record 10. It has the same
        /// catch-and-continue behaviour.
        /// </summary>
        public static void GerarRegistro11()
        {
            try
            {
                UDataEcf.ACBrSintegra.Registro11.Endereco = NFCe.Classes.Config.Parametros.EmpresaAtual.Endereco;
                UDataEcf.ACBrSintegra.Registro11.Numero = NFCe.Classes.Config.Parametros.EmpresaAtual.NumCasa;
                UDataEcf.ACBrSintegra.Registro11.Bairro = NFCe.Classes.Config.Parametros.EmpresaAtual.Bairro;
                UDataEcf.ACBrSintegra.Registro11.Cep = NFCe.Classes.Config.Parametros.EmpresaAtual.CEP;
                // Responsavel always receives the literal shown here. The Contato field is not
                // read anywhere in this class.
                UDataEcf.ACBrSintegra.Registro11.Responsavel = "TESTE";
                UDataEcf.ACBrSintegra.Registro11.Telefone = NFCe.Classes.Config.Parametros.EmpresaAtual.Telefone;
            }
            catch (Exception ex)
            {
                
            }
        }

        /// <summary>
        /// Builds record 50 from two sources, in this order: incoming invoices summed per CFOP and
        /// rate from their items, then outgoing invoices taken from their header totals.
        /// </summary>
        public static void GerarRegistro50()
        {
            // Any exception ends this method at the failing row and goes on to the caller, which
            // shows it instead of writing the file.
            try
            {
                // The grouping includes item CFOP and item ICMS rate. An incoming invoice whose
                // items carry two rates therefore gives two rows, each with the sums of its own
                // items. The dates go to the server as dd/MM/yyyy text, so the session must read
                // dates day first.
                DataTable Tabela50 = DAL.GetDataTable(CommandSql.Select("select c.Numlanc,cpf,ie,dataemissao,SerieNF,uf,sum(i.ValorBCIcms) as ValorBCIcms,sum(i.TotalItem) as totalnf,sum(i.ValorIcms) as ValorIcms,Tipo, c.ChaveNFE,c.NumNF,CFOP,i.AliquotaIcms, sum(i.ValorIcmsSubstTrib) as ValorIcmsSubstTrib, sum(i.ValorOutro) as ValorOutro from DETNEW..NfEntradaItens i inner join DETNEW..NfEntradaCab c on c.ChaveNFE = i.ChaveNFE inner join detnew..pessoa p on p.codpessoa = c.codpessoa where c.DataEmissao between '" + DataInicial.ToString("dd/MM/yyyy")+"' AND '"+DataFinal.ToString("dd/MM/yyyy")+"' and c.CodEmpresa = " + _Terminal.NumLoja.ToString()+" group by c.Numlanc,cpf,ie,dataemissao,SerieNF,uf,Tipo, c.ChaveNFE,c.NumNF,CFOP,i.AliquotaIcms"));
                // Each row is one group of the query above, so one incoming note can yield several
                // record 50 entries, one for each CFOP and rate pair.
                foreach (DataRow row in Tabela50.Rows)
                {
                    // Series is left-padded to three digits, so "1" becomes "001". The rate and the
                    // amounts come from the items of the row's CFOP and rate.
                    SintegraRegistro50 Reg50 = new SintegraRegistro50()
                    {
                        CPFCNPJ = row["cpf"].ToString(),
                        Inscricao = row["ie"].ToString(),
                        DataDocumento = Convert.ToDateTime(row["dataemissao"]),
                        UF = row["uf"].ToString(),
                        ValorContabil = Convert.ToDecimal(row["totalnf"]),
                        Modelo = "55",
                        Serie = row["SerieNF"].ToString().PadLeft(3, '0'),
                        Numero = row["NumNF"].ToString(),
                        Cfop = row["CFOP"].ToString(),
                        EmissorDocumento = "T",
                        BasedeCalculo = Convert.ToDecimal(row["ValorBCIcms"]),
                        Icms = Convert.ToDecimal(row["ValorIcms"]),
                        Isentas = Convert.ToDecimal(row["ValorIcmsSubstTrib"]),
                        Outras = Convert.ToDecimal(row["ValorOutro"]),
                        Aliquota = Convert.ToDecimal(row["AliquotaIcms"]),
                        Situacao = "N"
                    };
                    
                    // A NULL ie arrives as DBNull, and its ToString is an empty string, so it is
                    // replaced too. The replacement is "ISENTO" padded with spaces to 14
                    // characters.
                    if (string.IsNullOrEmpty(Reg50.Inscricao))
                        Reg50.Inscricao = "ISENTO".PadRight(14,' ');
                    // Entries are appended in query order. Incoming entries therefore come before
                    // outgoing ones in the list.
                    UDataEcf.ACBrSintegra.Registro50.Add(Reg50);
                }

                // The outgoing source returns one row per note header. Its CFOP comes from a TOP 1
                // subquery with no ORDER BY, so on a note with several CFOPs it is whichever item
                // row the server returns first.
                DataBaseHelper helper = new DataBaseHelper();
                helper.LimparParametros();
                // Columns are read by ordinal: 0 Numlanc, 1 cpf, 2 ie, 3 dataemissao, 4 SerieNF, 5
                // numnf, 6 uf, 7 totalnf, 8 ValorBCIcms, 9 ValorIcms, 10 Tipo, 11 Cfop, 12
                // ValorIcmsSubstTrib, 13 ValorOutro. Inserting a column anywhere in the select
                // shifts every later ordinal below it.
                IDataReader dr = helper.GetDataReader("select Numlanc,cpf,ie,dataemissao,SerieNF,numnf,uf,totalnf,ValorBCIcms,ValorIcms,Tipo, (select top 1 cfop from detnew..NfSaidaItens where NfSaidaItens.numlanc = NfSaidaCab.NumLanc and NfSaidaItens.NumNf = NfSaidaCab.NumNf and NfSaidaItens.ChaveNfe = NfSaidaCab.ChaveNfe and NfSaidaItens.CodEmpresa = NfSaidaCab.CodEmpresa) as Cfop , (ValorIcmsSubstTrib), ValorOutro from detnew..NfSaidaCab   inner join detnew..pessoa on pessoa.codpessoa = NfSaidaCab.codpessoa  where  DataEmissao between '" + DataInicial.ToString("dd/MM/yyyy") + "' AND '" + DataFinal.ToString("dd/MM/yyyy") + "'  AND CodEmpresa =" + _Terminal.NumLoja.ToString()+" ", false, System.Data.CommandType.Text);
                while (dr.Read())
                {

                    // The note number is forced to exactly six characters. "42" becomes "000042"
                    // through padding. "1234567" first stays seven long and is then cut from the
                    // left to "234567".
                    string Nro = Convert.ToString(dr.GetValue(5)).PadLeft(6, '0');
                    if (Nro.Length > 6)
                        Nro = Nro.Remove(0, Nro.Length - 6);

                    // Unlike the incoming loop, Serie is taken as stored with no padding, so "1"
                    // stays "1". The emitter is "P" here, where it is "T" for incoming notes.
                    SintegraRegistro50 Reg51 = new SintegraRegistro50()
                    {
                        CPFCNPJ = Convert.ToString(dr.GetValue(1)),
                        Inscricao = Convert.ToString(dr.GetValue(2)),
                        DataDocumento = dr.GetDateTime(3),
                        UF = Convert.ToString(dr.GetValue(6)),
                        ValorContabil = Convert.ToDecimal(dr.GetValue(7)),
                        Modelo = "55",
                        Serie = Convert.ToString(dr.GetValue(4)),
                        Numero = Nro,
                        Cfop = Convert.ToString(dr.GetValue(11)),
                        EmissorDocumento = "P",
                        BasedeCalculo = Convert.ToDecimal(dr.GetValue(8)),
                        Icms = Convert.ToDecimal(dr.GetValue(9)),
                        Isentas = Convert.ToDecimal(dr.GetValue(12)),
                        Outras = Convert.ToDecimal(dr.GetValue(13))
                    };
                    // The rate is derived from the header values. ICMS 18 on a total of 100 gives
                    // 18. A total of zero gives a rate of zero.
                    Reg51.Aliquota = Reg51.ValorContabil == 0 ? 0 : Reg51.Icms * 100 / Reg51.ValorContabil;
                    // Situacao is set after the initializer. It is still set before the entry is
                    // added, so the stored record is complete.
                    Reg51.Situacao = "N";
                    // Same empty-inscription rule as the incoming loop, padded to 14 characters.
                    if (string.IsNullOrEmpty(Reg51.Inscricao))
                        Reg51.Inscricao = "ISENTO".PadRight(14, ' ');
                    UDataEcf.ACBrSintegra.Registro50.Add(Reg51);
                }

            }
            catch (Exception Ex)
            {
                // A bare throw keeps the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Builds record 51 for notes whose header ValorIpi is above zero, outgoing first and then
        /// incoming. An exception ends the method quietly, and the entries added before it stay in
        /// the list.
        /// </summary>
        public static void GerarRegistro51()
        {
            try
            {
                DataBaseHelper helper = new DataBaseHelper();
                helper.LimparParametros();
                // Ordinals: 0 NumLanc, 1 CPF, 2 IE, 3 DataEmissao, 4 SerieNF, 5 NumNf, 6 UF, 7
                // TotalNF, 8 ValorOutro, 9 ValorIpi, 10 TIPO, 11 CFOP. CFOP again comes from a TOP
                // 1 item subquery.
                IDataReader dr = helper.GetDataReader("select NumLanc, P.CPF, P.IE,DataEmissao,SerieNF,NumNf,P.UF,TotalNF,ValorOutro,ValorIpi,P.TIPO, (select top 1 cfop from DETNEW..Nfsaidaitens as NI WHERE NI.Numlanc = N.NumLanc AND NI.CodEmpresa = N.CodEmpresa AND NI.ChaveNFE = N.ChaveNFE AND NI.NumNF = N.NumNf) as CFOP from DETNEW..NfSaidacab as N INNER join Detnew..Pessoa as P On P.Codpessoa = N.CodPessoa  where DataEmissao between '" + DataInicial.ToString("dd/MM/yyyy") + "' AND '" + DataFinal.ToString("dd/MM/yyyy") + "'  AND CodEmpresa =" + _Terminal.NumLoja.ToString()+" AND ValorIpi >0 ", false, System.Data.CommandType.Text);
                while (dr.Read())
                {
                    // Inscricao is kept as read, so an empty IE stays empty here, unlike records
                    // 50 and 53. ValorIsentas is always zero.
                    SintegraRegistro51 Reg = new SintegraRegistro51()
                    {
                        CPFCNPJ = Convert.ToString(dr.GetValue(1)),
                        Inscricao = Convert.ToString(dr.GetValue(2)),
                        DataDocumento = dr.GetDateTime(3),
                        Estado = Convert.ToString(dr.GetValue(6)),
                        Serie = Convert.ToString(dr.GetValue(4)),
                        Numero = Convert.ToString(dr.GetValue(5)),
                        Cfop = Convert.ToString(dr.GetValue(11)),
                        ValorContabil = Convert.ToDecimal(dr.GetValue(7)),
                        ValorIpi = Convert.ToDecimal(dr.GetValue(9)),
                        ValorOutras = Convert.ToDecimal(dr.GetValue(8)),
                        ValorIsentas = 0M,
                        Situacao = "N"
                    };
                    UDataEcf.ACBrSintegra.Registro51.Add(Reg);
                }

                // Reads incoming notes with the same column list and ordinals, so the mapping
                // below mirrors the outgoing loop.
                IDataReader dr1 = helper.GetDataReader("select NumLanc, P.CPF, P.IE,DataEmissao,SerieNF,NumNf,P.UF,TotalNF,ValorOutro,ValorIpi,P.TIPO, (select top 1 cfop from DETNEW..NfEntradaitens as NI WHERE NI.Numlanc = N.NumLanc AND NI.CodEmpresa = N.CodEmpresa AND NI.ChaveNFE = N.ChaveNFE AND NI.NumNF = N.NumNf) as CFOP from DETNEW..NfEntradacab as N INNER join Detnew..Pessoa as P On P.Codpessoa = N.CodPessoa  where DataEmissao between '" + DataInicial.ToString("dd/MM/yyyy") + "' AND '" + DataFinal.ToString("dd/MM/yyyy") + "'  AND CodEmpresa =" + _Terminal.NumLoja.ToString() + " AND ValorIpi >0 ", false, System.Data.CommandType.Text);
                while (dr1.Read())
                {
                    SintegraRegistro51 Reg = new SintegraRegistro51()
                    {
                        CPFCNPJ = Convert.ToString(dr1.GetValue(1)),
                        Inscricao = Convert.ToString(dr1.GetValue(2)),
                        DataDocumento = dr1.GetDateTime(3),
                        Estado = Convert.ToString(dr1.GetValue(6)),
                        Serie = Convert.ToString(dr1.GetValue(4)),
                        Numero = Convert.ToString(dr1.GetValue(5)),
                        Cfop = Convert.ToString(dr1.GetValue(11)),
                        ValorContabil = Convert.ToDecimal(dr1.GetValue(7)),
                        ValorIpi = Convert.ToDecimal(dr1.GetValue(9)),
                        ValorOutras = Convert.ToDecimal(dr1.GetValue(8)),
                        ValorIsentas = 0M,
                        Situacao = "N"
                    };
                    UDataEcf.ACBrSintegra.Registro51.Add(Reg);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Builds record 53 for notes with substitution ICMS above zero, incoming first and then
        /// outgoing. Both loops mark the emitter as "T".
        /// </summary>
        public static void GerarRegistro53()
        {
            try
            {
                DataBaseHelper helper = new DataBaseHelper();
                helper.LimparParametros();
                // Ordinal 12 is ValorFrete + ValorSeguro + ValorOutro summed in SQL. If any of the
                // three is NULL the sum is NULL, Convert.ToDecimal on DBNull throws, and the catch
                // then ends the method.
                IDataReader dr = helper.GetDataReader("select Numlanc,cpf,ie,dataemissao,SerieNF,numnf,uf,totalnf,ValorBCSubstTrib,ValorIcmsSubstTrib,Tipo, (select top 1 cfop from detnew..NfEntradaItens where NfEntradaItens.numlanc = Nfentradacab.NumLanc and NfEntradaItens.NumNf = NfEntradacab.NumNf and NfEntradaItens.ChaveNfe = NfEntradacab.ChaveNfe and NfEntradaItens.CodEmpresa = NfEntradaCab.CodEmpresa) as Cfop , (ValorFrete + ValorSeguro + ValorOutro) from detnew..nfentradacab   inner join detnew..pessoa on pessoa.codpessoa = nfentradacab.codpessoa  where  DataEmissao between '" + DataInicial.ToString("dd/MM/yyyy") + "' AND '" + DataFinal.ToString("dd/MM/yyyy") + "'  AND CodEmpresa =" + _Terminal.NumLoja.ToString()+" AND ValorIcmsSubstTrib >0", false, System.Data.CommandType.Text);
                while (dr.Read())
                {
                    SintegraRegistro53 Reg53 = new SintegraRegistro53();
                    Reg53.CPFCNPJ = Convert.ToString(dr.GetValue(1));
                    Reg53.Inscricao = Convert.ToString(dr.GetValue(2));
                    // Here the replacement is "ISENTO" without padding, unlike the 14-character
                    // form used for record 50.
                    if (string.IsNullOrEmpty(Reg53.Inscricao))
                        Reg53.Inscricao = "ISENTO";
                    Reg53.DataDocumento = dr.GetDateTime(3);
                    Reg53.Estado = Convert.ToString(dr.GetValue(6));
                    Reg53.Modelo = "55";
                    Reg53.Serie = Convert.ToString(dr.GetValue(4));
                    Reg53.Numero = Convert.ToString(dr.GetValue(5));
                    Reg53.Cfop = Convert.ToString(dr.GetValue(11));
                    Reg53.Emitente = "T";
                    Reg53.BaseST = Convert.ToDecimal(dr.GetValue(8));
                    Reg53.IcmsRetido = Convert.ToDecimal(dr.GetValue(9));
                    Reg53.Situacao = "N";
                    Reg53.Despesas = Convert.ToDecimal(dr.GetValue(12));
                    UDataEcf.ACBrSintegra.Registro53.Add(Reg53);
                }

                // Same columns and ordinals as the incoming query, read from the outgoing header
                // and item tables.
                IDataReader dr2 = helper.GetDataReader("select Numlanc,cpf,ie,dataemissao,SerieNF,numnf,uf,totalnf,ValorBCSubstTrib,ValorIcmsSubstTrib,Tipo, (select top 1 cfop from detnew..NfSaidaItens where NfSaidaItens.numlanc = NfSaidaCab.NumLanc and NfSaidaItens.NumNf = NfSaidaCab.NumNf and NfSaidaItens.ChaveNfe = NfSaidaCab.ChaveNfe and NfSaidaItens.CodEmpresa = NfSaidaCab.CodEmpresa) as Cfop , (ValorFrete + ValorSeguro + ValorOutro) from detnew..NfSaidaCab   inner join detnew..pessoa on pessoa.codpessoa = NfSaidaCab.codpessoa  where  DataEmissao between '" + DataInicial.ToString("dd/MM/yyyy") + "' AND '" + DataFinal.ToString("dd/MM/yyyy") + "'  AND CodEmpresa =" + _Terminal.NumLoja.ToString() + " AND ValorIcmsSubstTrib >0", false, System.Data.CommandType.Text);
                while (dr2.Read())
                {
                    SintegraRegistro53 Reg = new SintegraRegistro53()
                    {
                        CPFCNPJ = Convert.ToString(dr2.GetValue(1)),
                        Inscricao = Convert.ToString(dr2.GetValue(2)),
                        DataDocumento = dr2.GetDateTime(3),
                        Estado = Convert.ToString(dr2.GetValue(6)),
                        Modelo = "55",
                        Serie = Convert.ToString(dr2.GetValue(4)),
                        Numero = Convert.ToString(dr2.GetValue(5)),
                        Cfop = Convert.ToString(dr2.GetValue(11)),
                        Emitente = "T",
                        BaseST = Convert.ToDecimal(dr2.GetValue(8)),
                        IcmsRetido = Convert.ToDecimal(dr2.GetValue(9)),
                        Situacao = "N",
                        Despesas = Convert.ToDecimal(dr2.GetValue(12))
                    };
                    // The empty-inscription check runs after the initializer because an object
                    // initializer cannot test a value it has just set.
                    if (string.IsNullOrEmpty(Reg.Inscricao))
                        Reg.Inscricao = "ISENTO";
                    UDataEcf.ACBrSintegra.Registro53.Add(Reg);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// For every note in the period, outgoing and incoming together, adds one record 54 and one
        /// record 75 per item. A product that appears on several notes therefore gets several
        /// record 75 entries.
        /// </summary>
        public static void GerarRegistro54()
        {
            try
            {
                DataBaseHelper helper = new DataBaseHelper();
                helper.LimparParametros();
                // UNION ALL keeps every header row. The trailing constant column, ordinal 13,
                // marks the source, 0 for outgoing and 1 for incoming, and picks the item table
                // below. It shares the name Tipo with P.TIPO, so it is read by position.
                IDataReader dr = helper.GetDataReader("select NumLanc, P.CPF, P.IE,DataEmissao,SerieNF,NumNf,P.UF,TotalNF,ValorBCIcms,ValorIcms,P.TIPO, (select top 1 cfop from DETNEW..Nfsaidaitens as NI WHERE NI.Numlanc = N.NumLanc AND NI.CodEmpresa = N.CodEmpresa AND NI.ChaveNFE = N.ChaveNFE AND NI.NumNF = N.NumNf) as CFOP,N.ChaveNFE,0 as Tipo from DETNEW..NfSaidacab as N INNER join Detnew..Pessoa as P On P.Codpessoa = N.CodPessoa  where DataEmissao between '" + DataInicial.ToString("dd/MM/yyyy") + "' AND '" + DataFinal.ToString("dd/MM/yyyy") + "' AND CodEmpresa =" + _Terminal.NumLoja.ToString() + " UNION ALL select NumLanc, P.CPF, P.IE,DataEmissao,SerieNF,NumNf,P.UF,TotalNF,ValorBCIcms,ValorIcms,P.TIPO, (select top 1 cfop from DETNEW..NfEntradaitens as NI WHERE NI.Numlanc = N.NumLanc AND NI.CodEmpresa = N.CodEmpresa AND NI.ChaveNFE = N.ChaveNFE AND NI.NumNF = N.NumNf) as CFOP,N.ChaveNFE,1 as Tipo from DETNEW..NfEntradacab as N INNER join Detnew..Pessoa as P On P.Codpessoa = N.CodPessoa  where DataEmissao between '" + DataInicial.ToString("dd/MM/yyyy") + "' AND '" + DataFinal.ToString("dd/MM/yyyy") + "' AND CodEmpresa =" + _Terminal.NumLoja.ToString(), false, System.Data.CommandType.Text);

                while (dr.Read())
                {
                    // The item query is chosen by that flag and filtered by store, key, NumLanc
                    // and NumNF taken from the current header row. It is opened on the same helper
                    // while the header reader is still being read.
                    IDataReader dr1 = Convert.ToString(dr.GetValue(13)) == "0" ? helper.GetDataReader("SELECT SeqItem,DescrProdFornec,CST,CodProduto,cfop,Quantidade,TotalItem,ValorBCIcms,ValorBCSubstTrib,IpiValor,AliquotaIcms,CodNCM,UniComer,IpiAliquota,PercRedBCIcms  FROM DETNEW..Nfsaidaitens WHERE CodEmpresa =" + _Terminal.NumLoja.ToString() + " AND ChaveNFE = '" + dr.GetValue(12) + "' and NumLanc = " + dr.GetValue(0) + " AND NumNF = " + dr.GetValue(5) + "", false, System.Data.CommandType.Text) : helper.GetDataReader("SELECT SeqItem,DescrProdFornec,CST,CodProduto,cfop,Quantidade,TotalItem,ValorBCIcms,ValorBCSubstTrib,IpiValor,AliquotaIcms,CodNCM,UniComer,IpiAliquota,PercRedBCIcms  FROM DETNEW..NfEntradaitens WHERE CodEmpresa =" + _Terminal.NumLoja.ToString() + " AND ChaveNFE = '" + dr.GetValue(12) + "' and NumLanc = " + dr.GetValue(0) + " AND NumNF = " + dr.GetValue(5) + "", false, System.Data.CommandType.Text);

                    // Item ordinals: 0 SeqItem, 1 DescrProdFornec, 2 CST, 3 CodProduto, 4 cfop, 5
                    // Quantidade, 6 TotalItem, 7 ValorBCIcms, 8 ValorBCSubstTrib, 9 IpiValor, 10
                    // AliquotaIcms, 11 CodNCM, 12 UniComer, 13 IpiAliquota, 14 PercRedBCIcms.
                    while (dr1.Read())
                    {
                        // This uses the same six-character rule as record 50 and depends only on
                        // the header. Every item of a note gets the same number.
                        string Nro = Convert.ToString(dr.GetValue(5)).PadLeft(6, '0');
                        if (Nro.Length > 6)
                            Nro = Nro.Remove(0, Nro.Length - 6);

                        // Serie and CST are left-padded to three characters, so a CST of "60"
                        // becomes "060". ValorDescontoDespesa is always zero.
                        SintegraRegistro54 Reg = new SintegraRegistro54()
                        {
                            CPFCNPJ = Convert.ToString(dr.GetValue(1)),
                            Modelo = "55",
                            Serie = Convert.ToString(dr.GetValue(4)).PadLeft(3, '0'),
                            Numero = Nro,
                            NumeroItem = Convert.ToInt32(dr1.GetValue(0)),
                            Descricao = Convert.ToString(dr1.GetValue(1)),
                            CST = Convert.ToString(dr1.GetValue(2)).PadLeft(3, '0'),
                            Codigo = Convert.ToString(dr1.GetValue(3)),
                            CFOP = Convert.ToString(dr1.GetValue(4)),
                            Quantidade = Convert.ToDecimal(dr1.GetValue(5)),
                            Valor = Convert.ToDecimal(dr1.GetValue(6)),
                            ValorDescontoDespesa = Convert.ToDecimal(0),
                            BasedeCalculo = Convert.ToDecimal(dr1.GetValue(7)),
                            BaseST = Convert.ToDecimal(dr1.GetValue(8)),
                            ValorIpi = Convert.ToDecimal(dr1.GetValue(9)),
                            Aliquota = Convert.ToDecimal(dr1.GetValue(10))
                        };
                        UDataEcf.ACBrSintegra.Registro54.Add(Reg);

                        // The record 75 dates come from the static period fields rather than from
                        // record 10. Its product data comes from the same item row as the record
                        // 54 just added.
                        SintegraRegistro75 Reg75 = new SintegraRegistro75()
                        {
                            DataInicial = DataInicial,
                            DataFinal = DataFinal,
                            Codigo = Convert.ToString(dr1.GetValue(3)),
                            NCM = Convert.ToString(dr1.GetValue(11)),
                            Descricao = Convert.ToString(dr1.GetValue(1)),
                            Unidade = Convert.ToString(dr1.GetValue(12)),
                            AliquotaIpi = Convert.ToDecimal(dr1.GetValue(13)),
                            AliquotaICMS = Convert.ToDecimal(dr1.GetValue(10)),
                            Reducao = Convert.ToDecimal(dr1.GetValue(14)),
                            BaseST = Convert.ToDecimal(dr1.GetValue(8))
                        };

                        UDataEcf.ACBrSintegra.Registro75.Add(Reg75);
                    }
                }
            }
            catch (Exception ex)
            {
                // The rethrow lets GerarArquivoSintegra stop before writing the file and show the
                // message.
                throw;
            }
        }

        /// <summary>
        /// Adds one 60M per reduction row in the period. Under each one it adds 60A entries taken
        /// from that day's coupons and from that row's totals. An exception ends the method
        /// quietly.
        /// </summary>
        public static void GerarRegistro60M(string NumSerie)
        {
            try
            {
                DataBaseHelper helper = new DataBaseHelper();
                helper.LimparParametros();
                IDataReader dr = helper.GetDataReader("select dtamovimento,serie,cooinicial,coofinal,crz,cro,vlrvendabruta,gtfinal from caixa..reducoespaf  where dtamovimento between '"+DataInicial.ToString("dd/MM/yyyy")+"' AND '"+DataFinal.ToString("dd/MM/yyyy")+"' AND CodEmpresa =" + _Terminal.NumLoja.ToString(), false, System.Data.CommandType.Text);
                // The argument is only stored. Each record takes its serial number from the
                // reduction row instead.
                SerieImpressora = NumSerie;
                while (dr.Read())
                {
                    // NumOrdem is always 1 and ModeloDoc always "2D", whatever the serial.
                    SintegraRegistro60M Reg = new SintegraRegistro60M()
                    {
                        Emissao = Convert.ToDateTime(dr.GetValue(0)),
                        NumSerie = Convert.ToString(dr.GetValue(1)),
                        NumOrdem = 1,
                        ModeloDoc = "2D",
                        CooInicial = Convert.ToInt32(dr.GetValue(2)),
                        CooFinal = Convert.ToInt32(dr.GetValue(3)),
                        CRZ = Convert.ToInt32(dr.GetValue(4)),
                        CRO = Convert.ToInt32(dr.GetValue(5)),
                        VendaBruta = Convert.ToDecimal(dr.GetValue(6)),
                        ValorGT = Convert.ToDecimal(dr.GetValue(7))
                    };
                    UDataEcf.ACBrSintegra.Registro60M.Add(Reg);
                    // Coupon items of that day and serial are summed per tax code: the rate text
                    // for "T" items and the tax code itself otherwise. Cancelled coupons are
                    // skipped. Labelled CANC, DESC and N rows from the reduction are added. UNION,
                    // not UNION ALL, drops rows that are identical in all three columns.
                    IDataReader dr1 = helper.GetDataReader("select CASE WHEN Tributacao_cf ='T' THEN cast( Aliquota_cf as varchar) ELSE Tributacao_cf END as Aliquota,'',sum(PrecoTotal_Cf) from caixa..cupomfiscal where CAST( datahora_Cf as date) = '" + Reg.Emissao.ToString("dd/MM/yyyy") + "' and Status_cf <>'C' and CodEmpresa_cf = " + _Terminal.NumLoja + " AND NroEcf_cf ='" + Reg.NumSerie + "'group by Tributacao_cf,Aliquota_cf  UNION   select 'CANC','',VlrCancelado from caixa..reducoespaf where dtamovimento = '" + Reg.Emissao.ToString("dd/MM/yyyy") + "' AND CodEmpresa =" + _Terminal.NumLoja + " AND Serie ='" + Reg.NumSerie + "'  UNION   select 'DESC','',vlrDesconto from caixa..reducoespaf where dtamovimento = '" + Reg.Emissao.ToString("dd/MM/yyyy") + "' AND CodEmpresa =" + _Terminal.NumLoja + " AND Serie ='" + Reg.NumSerie + "'  UNION  select 'N','',vlrNaoFiscal from caixa..reducoespaf where dtamovimento = '" + Reg.Emissao.ToString("dd/MM/yyyy") + "' AND CodEmpresa =" + _Terminal.NumLoja + " AND Serie ='" + Reg.NumSerie + "'", false, System.Data.CommandType.Text);


                    // Each row becomes one 60A with the code from ordinal 0 and the total from
                    // ordinal 2. A NULL total throws on conversion and ends the method.
                    while (dr1.Read())
                    {
                        SintegraRegistro60A Reg60A = new SintegraRegistro60A()
                        {
                            Emissao = Reg.Emissao,
                            NumSerie = Reg.NumSerie,
                            Aliquota = Convert.ToString(dr1.GetValue(0)),
                            Valor = Convert.ToDecimal(dr1.GetValue(2))
                        };
                        UDataEcf.ACBrSintegra.Registro60A.Add(Reg60A);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// For each reduction row, sums that day's non-cancelled coupon items for that serial per
        /// tax code and rate, and adds a 60D entry and a record 75 entry for each. An exception
        /// ends the method quietly.
        /// </summary>
        public static void GerarRegistro60D()
        {
            try
            {
                DataBaseHelper helper = new DataBaseHelper();
                helper.LimparParametros();
                IDataReader dr = helper.GetDataReader("select dtamovimento,serie,cooinicial,coofinal,crz,cro,vlrvendabruta,gtfinal,gtinicial from caixa..reducoespaf  where dtamovimento between '" + DataInicial.ToString("dd/MM/yyyy") + "' AND '" + DataFinal.ToString("dd/MM/yyyy") + "' AND CodEmpresa =" + _Terminal.NumLoja.ToString(), false, System.Data.CommandType.Text);

                while (dr.Read())
                {
                    // Ordinals: 0 Aliquota_cf, 1 Tributacao_cf, 2 summed quantity, 3 summed total.
                    // The day is matched by casting the coupon timestamp to a date.
                    IDataReader dr1 = helper.GetDataReader("select Aliquota_cf ,Tributacao_cf,sum(Quantidade_Cf) as Quant,sum(PrecoTotal_Cf) as Total from caixa..cupomfiscal where CAST( datahora_Cf as date) = '" + Convert.ToDateTime(dr.GetValue(0)).ToString("dd/MM/yyyy") + "' and Status_cf <>'C' and CodEmpresa_cf = " + _Terminal.NumLoja.ToString() + " AND NroEcf_cf ='" + dr.GetValue(1) + "'group by Tributacao_cf,Aliquota_cf  ", false, System.Data.CommandType.Text);

                    while (dr1.Read())
                    {
                        string Tributacao = Convert.ToString(dr1.GetValue(1));
                        // Codigo is the rate for "T" items and the tax code otherwise. Quantity
                        // and value go through double to be rounded to two places before turning
                        // back into decimal.
                        SintegraRegistro60D Reg = new SintegraRegistro60D()
                        {
                            Emissao = Convert.ToDateTime(dr.GetValue(0)),
                            NumSerie = Convert.ToString(dr.GetValue(1)),
                            Codigo = Convert.ToString(dr1.GetValue(1)) == "T" ? Convert.ToString(dr1.GetValue(0)) : Convert.ToString(dr1.GetValue(1)),
                            Quantidade = (Convert.ToDouble(dr1.GetValue(2))).RoundDouble(2).ToDecimal(),
                            Valor = Convert.ToDouble(dr1.GetValue(3)).RoundDouble(2).ToDecimal()
                        };

                        // Every code except "I", including non-"T" codes, gets base equal to value
                        // and ICMS equal to value times Aliquota_cf, rounded to two places. For
                        // example, 100.00 × 0.18 gives 18.00.
                        if (Tributacao != "I")
                        {
                            Reg.BaseDeCalculo = Reg.Valor;
                            Reg.StAliquota = Convert.ToString(dr1.GetValue(1));
                            Reg.ValorIcms = (Convert.ToDouble(Reg.Valor * Convert.ToDecimal(dr1.GetValue(0)))).RoundDouble(2).ToDecimal();
                        }
                        else
                        {
                            // For "I" the base and ICMS are zero and StAliquota is the literal
                            // "I".
                            Reg.BaseDeCalculo = Convert.ToDecimal(0);
                            Reg.StAliquota = "I";
                            Reg.ValorIcms = Convert.ToDecimal(0);
                        }
                        UDataEcf.ACBrSintegra.Registro60D.Add(Reg);
                        // Dates come from record 10, so GerarRegistro10 must have run first. The
                        // text fields get fixed literals and the rates are zero.
                        SintegraRegistro75 Reg75 = new SintegraRegistro75()
                        {
                            DataInicial = UDataEcf.ACBrSintegra.Registro10.DataInicial,
                            DataFinal = UDataEcf.ACBrSintegra.Registro10.DataFinal,
                            Codigo = Reg.Codigo,
                            NCM = "nulo?",
                            Descricao = "nulo?",
                            Unidade = "nulo?",
                            AliquotaIpi = 0,
                            AliquotaICMS = 0,
                            Reducao = 0,
                            BaseST = 0
                        };
                        UDataEcf.ACBrSintegra.Registro75.Add(Reg75);
                    }
                }
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Builds monthly 60R totals per tax code and rate from non-cancelled coupons of the whole
        /// period, for every serial of the store. Each row also adds a record 75. An exception ends
        /// the method quietly.
        /// </summary>
        public static void GerarRegistro60R(string Nro)
        {
            try
            {
                DataBaseHelper helper = new DataBaseHelper();
                helper.LimparParametros();
                // Ordinals: 0 month, 1 year, 2 Aliquota_cf, 3 Tributacao_cf, 4 quantity, 5 total.
                IDataReader dr = helper.GetDataReader("select MONTH(datahora_Cf),YEAR(Datahora_Cf),Aliquota_cf ,Tributacao_cf,sum(Quantidade_Cf) as Quant,sum(PrecoTotal_Cf) as Total from caixa..cupomfiscal where CAST( datahora_Cf as date) between '" + DataInicial.ToString("dd/MM/yyyy") + "' AND '" + DataFinal.ToString("dd/MM/yyyy") + "' and Status_cf <>'C' and CodEmpresa_cf = " + _Terminal.NumLoja.ToString() + " group by MONTH(datahora_Cf),YEAR(Datahora_Cf),Tributacao_cf,Aliquota_cf  ", false, System.Data.CommandType.Text);

                while (dr.Read())
                {
                    string Tributacao = Convert.ToString(dr.GetValue(3));
                    SintegraRegistro60R Reg60R = new SintegraRegistro60R()
                    {
                        MesAno = Convert.ToString(dr.GetValue(0)).PadLeft(2, '0') + Convert.ToString(dr.GetValue(1)),
                        Codigo = Convert.ToString(dr.GetValue(3)) == "T" ? Convert.ToString(dr.GetValue(2)) : Convert.ToString(dr.GetValue(3)),
                        Qtd = Convert.ToDouble(dr.GetValue(4)).RoundDouble(2).ToDecimal(),
                        Valor = Convert.ToDouble(dr.GetValue(5)).RoundDouble(2).ToDecimal()
                    };

                    // Aliquota receives the tax code itself, so "T" rows store "T" there while
                    // Codigo holds the rate. Non-"I" rows take the full value as base.
                    if (Tributacao != "I")
                    {
                        Reg60R.BaseDeCalculo = Reg60R.Valor;
                        Reg60R.Aliquota = Tributacao;
                    }
                    else
                    {
                        Reg60R.BaseDeCalculo = Convert.ToDecimal(0);
                        Reg60R.Aliquota = "I";
                    }

                    UDataEcf.ACBrSintegra.Registro60R.Add(Reg60R);

                    // Like the 60D loop, this takes its dates from record 10 and adds one record
                    // 75 per summary row.
                    SintegraRegistro75 Reg75 = new SintegraRegistro75()
                    {
                        DataInicial = UDataEcf.ACBrSintegra.Registro10.DataInicial,
                        DataFinal = UDataEcf.ACBrSintegra.Registro10.DataFinal,
                        Codigo = Reg60R.Codigo,
                        NCM = "nulo?",
                        Descricao = "nulo?",
                        Unidade = "nulo?",
                        AliquotaIpi = 0,
                        AliquotaICMS = 0,
                        Reducao = 0,
                        BaseST = 0
                    };
                    UDataEcf.ACBrSintegra.Registro75.Add(Reg75);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Builds record 61 from manual notes, one entry per note number and timestamp. An
        /// exception ends the method quietly.
        /// </summary>
        public static void GerarRegistro61()
        {
            try
            {
                DataBaseHelper helper = new DataBaseHelper();
                helper.LimparParametros();
                // @Loja is only referenced by the two subqueries. The outer WHERE clause puts the
                // store number into the text directly.
                helper.AddParametros("@Loja", _Terminal.NumLoja);
                // Minimo and Maximo cover the store's whole period. Every row repeats the same
                // pair. Products without a ProdTributacao row have a NULL Tributacao, so their
                // value counts in the base while their ICMS counts as zero.
                IDataReader dr = helper.GetDataReader("select (select min(numero_NFM) from CAIXA..nfemanual where CAST(datahora_nfm as Date) between '" + DataInicial.ToString("dd/MM/yyyy") + "' and '" + DataFinal.ToString("dd/MM/yyyy") + "' AND CodEmpresa_NFM = @Loja) as Minimo, (select max(numero_NFM) from CAIXA..nfemanual where CAST(datahora_nfm as date) between '" + DataInicial.ToString("dd/MM/yyyy") + "' and '" + DataFinal.ToString("dd/MM/yyyy") + "' AND CodEmpresa_NFM = @Loja) as Maximo, Numero_NFM,DataHora_NFM,SUM(PrecoTotal_NFM) as Total,SUM(CASE WHEN Tributacao ='I' THEN 0 ELSE PrecoTotal_NFM END) as BaseICMS,SUM(CASE WHEN Tributacao ='T' THEN (PrecoTotal_NFM * AliquotaICMS) ELSE 0 END) as ValorIcms  from caixa..nfemanual  left join DETNEW..ProdTributacao on Prodtributacao.CodProduto = CodProduto_NFM and Prodtributacao.CodEmpresa = CodEmpresa_NFM where CAST(datahora_nfm as Date) between '" + DataInicial.ToString("dd/MM/yyyy") + "' and '" + DataFinal.ToString("dd/MM/yyyy") + "' AND CodEmpresa_NFM =" + _Terminal.NumLoja.ToString() + " group by Numero_NFM,DataHora_NFM ", false, System.Data.CommandType.Text);

                while (dr.Read())
                {
                    // Grouping is by number and timestamp, so one number saved with two different
                    // timestamps gives two entries. Model "02", series "D", an empty subseries and
                    // Outras of zero are fixed.
                    SintegraRegistro61 Reg = new SintegraRegistro61()
                    {
                        Emissao = Convert.ToDateTime(dr.GetValue(3)),
                        Modelo = "02",
                        NumOrdemInicial = Convert.ToInt32(dr.GetValue(0)),
                        NumOrdemFinal = Convert.ToInt32(dr.GetValue(1)),
                        Serie = "D",
                        SubSerie = "",
                        Valor = Convert.ToDecimal(dr.GetValue(4)),
                        BaseDeCalculo = Convert.ToDecimal(dr.GetValue(5)),
                        ValorIcms = Convert.ToDecimal(dr.GetValue(6)),
                        Outras = Convert.ToDecimal(0)
                    };
                    UDataEcf.ACBrSintegra.Registro61.Add(Reg);
                }
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Builds monthly record 61R totals from manual notes per month, year and tax code. Each
        /// row also adds a record 75. An exception ends the method quietly.
        /// </summary>
        public static void GerarRegistro61R()
        {
            try
            {
                DataBaseHelper helper = new DataBaseHelper();
                helper.LimparParametros();
                // For "T" items the code is the ICMS rate cast to int and then to text, which
                // truncates it in SQL Server, so 18.5 becomes "18". Other items keep their tax
                // code, and items with no tax row get a NULL code.
                IDataReader dr = helper.GetDataReader("select month(datahora_NFM),YEAR(datahora_NFM),SUM(PrecoTotal_NFM) as Total,SUM(Quantidade_NFM) as Quant,SUM(CASE WHEN Tributacao ='I' THEN 0 ELSE PrecoTotal_NFM END) as BaseICMS,SUM(CASE WHEN Tributacao ='T' THEN (PrecoTotal_NFM * AliquotaICMS) ELSE 0 END) as ValorIcms, CASE WHEN Tributacao ='T' THEN CAST( CAST( AliquotaICMS as int) as Varchar) ELSE Tributacao END as Trib   from caixa..nfemanual  left join DETNEW..ProdTributacao on Prodtributacao.CodProduto = CodProduto_NFM and Prodtributacao.CodEmpresa = CodEmpresa_NFM where CAST(datahora_nfm as Date) between '" + DataInicial.ToString("dd/MM/yyyy") + "' and '" + DataFinal.ToString("dd/MM/yyyy") + "' AND CodEmpresa_NFM =" + _Terminal.NumLoja.ToString() + " group by month(datahora_NFM),YEAR(datahora_NFM),CASE WHEN Tributacao ='T' THEN CAST( CAST( AliquotaICMS as int) as Varchar) ELSE Tributacao END", false, System.Data.CommandType.Text);


                while (dr.Read())
                {
                    SintegraRegistro61R Reg = new SintegraRegistro61R()
                    {
                        MesAno = Convert.ToString(dr.GetValue(0)).PadLeft(2, '0') + Convert.ToString(dr.GetValue(1)),
                        Codigo = Convert.ToString(dr.GetValue(6)),
                        Qtd = Convert.ToDecimal(dr.GetValue(3)),
                        Valor = Convert.ToDecimal(dr.GetValue(2)),
                        BaseDeCalculo = Convert.ToDecimal(dr.GetValue(4))
                    };
                    // The rate is parsed back from the code text using the current culture. "18"
                    // gives 18. Letter codes, and the empty string that a NULL code becomes, fail
                    // to parse and fall back to 0.
                    try
                    {
                        Reg.Aliquota = Convert.ToDecimal(Reg.Codigo);
                    }
                    catch (Exception ex)
                    {
                        Reg.Aliquota = 0;
                    }
                    UDataEcf.ACBrSintegra.Registro61R.Add(Reg);
                    // Like the 60D and 60R loops, this copies the dates from record 10 and adds
                    // one record 75 per row.
                    SintegraRegistro75 Reg75 = new SintegraRegistro75()
                    {
                        DataInicial = UDataEcf.ACBrSintegra.Registro10.DataInicial,
                        DataFinal = UDataEcf.ACBrSintegra.Registro10.DataFinal,
                        Codigo = Reg.Codigo,
                        NCM = "nulo?",
                        Descricao = "nulo?",
                        Unidade = "nulo?",
                        AliquotaIpi = 0,
                        AliquotaICMS = 0,
                        Reducao = 0,
                        BaseST = 0
                    };
                    UDataEcf.ACBrSintegra.Registro75.Add(Reg75);
                }

            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Entry point for an export. It sets the shared period and codes, creates a fresh
        /// component, builds the records, writes the file and reports the result in a message box.
        /// </summary>
        public static void GerarArquivoSintegra(DateTime pDataIni, DateTime pDataFim, int pCodigoConvenio, int pNaturezaInformacao, int pFinalidadeArquivo, string NroSerie)
        {
            try
            {
                // These assignments must come before the builders run, because every builder reads
                // the static fields.
                CodigoConvenio = pCodigoConvenio;
                NaturezaInformacao = pNaturezaInformacao;
                FinalidadeArquivo = pFinalidadeArquivo;
                DataInicial = pDataIni;
                DataFinal = pDataFim;
                // The file goes in the application's startup folder. Its name is the Laudo value
                // followed by the current time down to the second, so each run gets a new file.
                string arquivo = Application.StartupPath + @"\" + _Terminal.DadosSH.Laudo + DateTime.Now.ToString("ddMMyyyyhhmmss") + ".txt";
                // A new component instance is created on every call, so records built by an
                // earlier export are not carried into this file.
                UDataEcf.ACBrSintegra = new ACBrFramework.Sintegra.ACBrSintegra
                {
                    FileName = arquivo,
                    VersaoValidador = VersaoValidador.Uniao_de_Estados
                };

                // The file holds records 10, 11, 50 and 54, plus the record 75 entries that
                // GerarRegistro54 adds. A failure reading the notes or items reaches the catch
                // below, and no file is written.
                GerarRegistro10();
                GerarRegistro11();
                GerarRegistro50();
                GerarRegistro54();
                // Errors from writing the file are not caught inside either, so they reach the
                // catch below and are shown as a message.
                UDataEcf.ACBrSintegra.GeraArquivo();
                // The path is shown only after GeraArquivo returns without throwing.
                Mbox.Show("Arquivo armazenado em: " + arquivo);
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. No file path is reported when the export
                // fails.
                Mbox.Show(ex.Message);
            }
        }
    }

}
