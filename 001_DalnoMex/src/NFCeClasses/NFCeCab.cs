using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Soldaren.Comp.Classes.AcessoDados;
using Soldaren.Comp.Classes.Config;
using Soldaren.Comp.Classes.Geral;
using DalnoMex.Gerenciadores;
using MaximusHelper.Db;
using SelroVia._ClassesUtil;
using NFCe.Classes;
using NFCe.Classes.NFE;


namespace DalnoMex.NFCeClasses
{
    [DataBase(NOME = "Caixa..")]
    public class NFCeCab
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }

        [Coluna(CHAVE_PRIMARIA = true)]
        public long NumLanc { get; set; }

        [Coluna(CHAVE_PRIMARIA = true)]
        public string NumNF { get; set; }


        public string SerieNF { get; set; }

        public string ChaveNFe { get; set; }

        public long CodPessoa { get; set; }

        public int CodOperador { get; set; }

        public DateTime DataEmissao { get; set; }

        public string HoraEmissao { get; set; }

        public decimal ValorProd { get; set; }

        public decimal ValorFrete { get; set; }

        public decimal ValorSeguro { get; set; }

        public decimal ValorDesconto { get; set; }

        public decimal ValorOutro { get; set; }

        public decimal TotalNF { get; set; }

        public decimal ValorBCIcms { get; set; }

        public decimal ValorIcms { get; set; }

        public decimal ValorBCSubstTrib { get; set; }

        public decimal ValorIcmsSubstTrib { get; set; }

        public decimal ValorIpi { get; set; }

        public string InfAdicionais { get; set; }

        public string Status { get; set; }


        public int TipoNF { get; set; }

        public string TipoEmissao { get; set; }

        public string UsuarioLanc { get; set; }

        public string EstacaoLanc { get; set; }

        public decimal ValorPis { get; set; }

        public decimal ValorCofins { get; set; }

        public string StatusNFCe { get; set; }

        public string NumProtAut { get; set; }

        public string InfProtAut { get; set; }

        public string NumProtCanc { get; set; }

        public string InfProtCanc { get; set; }

        public string NumRecEnvLote { get; set; }

        public string DigestValue { get; set; }

        public string NatOperacao { get; set; }

        public string DataHoraRecAut { get; set; }

        public string MotivoCanc { get; set; }

        public int CodNatOper { get; set; }

        public string CpfPessoa { get; set; }

        public string JustContigencia { get; set; }

        public decimal ValorTotTributo { get; set; }


        [Coluna(NAO_MAPEADA = true)]
        public string NomePessoa { get; set; }

        [Coluna(NAO_MAPEADA = true)]
        public string TipoAmbiente { get; set; }

        [Coluna(NAO_MAPEADA = true)]
        public string UrlQrcode { get; set; }

        [Coluna(NAO_MAPEADA = true)]
        public string MsgViaNFCe { get; set; }

        public decimal ValorFCP { get; set; }

        [Coluna(NAO_MAPEADA = true)]
        public int ContagemContigencia { get; set; }

        [Coluna(NAO_MAPEADA = true)]
        public List<NFCeItens> Itens { get; set; }

        static NFCeCab()
        {
            if (File.Exists(@"C:\SOLDAREN\SitePBM.xml"))
            {
                if (String.IsNullOrEmpty(DAL.StringConnection))
                {
                    var atualizador = Atualizador.LoadFromFile(@"C:\SOLDAREN\SitePBM.xml");
                    DAL.StringConnection = (Criptografia.DecryptPassword(atualizador.Conexao).Replace("Provider=SQLOLEDB.1;", "")) +
                                               (Criptografia.DecryptPassword(atualizador.Conexao).ToUpper().Contains("INITIAL") ? "" : ";Initial Catalog=SoldarenNew");
                                  _Terminal.NumLoja = atualizador.CodEmpresa;
                    Soldaren.Comp.Classes.Geral.Geral.UsaReplicSiteConv = File.Exists(@"c:\SOLDAREN\Replic\Conexoes.xml");
                    System.Net.ServicePointManager.Expect100Continue = false;
                    DAL.Replic.Url = atualizador.sqlProdutos.ToUpper().Replace("WSSNGPC.ASMX", "WsGeral.asmx");

                    DAL.WsIntegra.Url = DAL.Replic.Url.ToUpper().Replace("/SNGPC/WS/WSGERAL.ASMX", "/WSPBM/WS/WsIntegrador.asmx");
                }
            }

        }
        public static void AddContagemContigencia(int loja, long numLanc)
        {
            DataBaseHelper db = new DataBaseHelper();

            db.LimparParametros();
            db.ExecuteNonQuery($@"UPDATE Caixa..NFCeCab SET ContagemContigencia = (COALESCE(ContagemContigencia, 0) + 1) WHERE NumLanc = {numLanc} AND CodEmpresa = {loja}"
                               , eTipoReplicacao.Retaguarda, null, true, CommandType.Text);
        }

        public static void AtualizarNumeroNFCe(int codEmpresa, long numLanc, string numNf, string novoNumNf)
        {
            StringBuilder sql = new StringBuilder();
            StringBuilder setSql = new StringBuilder();

            setSql.Append("NumNF = @novoNumNF ");
            setSql.Append("Where CodEmpresa = @codEmpresa ");
            setSql.Append("And NumLanc = @numLanc ");
            setSql.Append("And NumNF = @numNF ;");

            sql.Append("Update Caixa..NFCeCab Set ");
            sql.Append(setSql);

            sql.Append("Update Caixa..NFCeItens Set ");
            sql.Append(setSql);

            sql.Append("Update Caixa..NFCeFormaPagto Set ");
            sql.Append(setSql);

            IDbCommand cmd = DbHelper.CriarComando(sql.ToString(), 120, CommandType.Text);
            cmd.AddParametros("@novoNumNF", novoNumNf ?? string.Empty);
            cmd.AddParametros("@codEmpresa", codEmpresa);
            cmd.AddParametros("@numLanc", numLanc);
            cmd.AddParametros("@numNF", numNf ?? string.Empty);

            DbHelper db = new DbHelper();
            db.ExecuteNonQuery(cmd, eTipoReplicacao.Retaguarda, null, true);
        }

        public static string MontarChaveNFCe_Epharma(string CodUf, string Cnpj, string SerieNF, string NumNF, string TipoEmissao, string NumLanc, DateTime dataNota)
        {
            StringBuilder chaveNfe = new StringBuilder();
            chaveNfe.Append(CodUf);
            chaveNfe.Append(dataNota.ToString("yyMM"));
            chaveNfe.Append(Cnpj.PadLeft(14, '0'));
            chaveNfe.Append("65");
            chaveNfe.Append(SerieNF.PadLeft(3, '0'));
            chaveNfe.Append(NumNF.PadLeft(9, '0'));
            chaveNfe.Append(TipoEmissao);
            chaveNfe.Append(NumLanc.PadLeft(8, '0'));
            string retorno = chaveNfe.ToString().ChaveNfe();
            return retorno;
        }

        public static NFCeBase GravarVendaFormapagto(NFCeBase NotaBase, List<NFCe.Classes.Cupom.FormaPagto> lstFormaPagto)
        {
            DbHelper db = new DbHelper();
            try
            {
                StringBuilder CabBuilder = new StringBuilder();

                CabBuilder.Append("Set DateFormat dmy; ");
                List<NFCeFormaPagto> lstNFCeFormaPagto;
                CabBuilder.Append(NFCeFormaPagto.SqlCommandInsert(
                           NotaBase.NFCeCab,
                           lstFormaPagto,
                           out lstNFCeFormaPagto) + ";");
                try
                {
                    db.ExecuteNonQuery(DbHelper.CriarComando(CabBuilder.ToString(), 120, CommandType.Text), eTipoReplicacao.Retaguarda, null, true);
                    NotaBase.NFCeFormaPagto = lstNFCeFormaPagto;
                    return NotaBase;
                }
                catch (Exception ex)
                {
                    NotaBase.Erros = ex.Message;
                    try
                    {
                        db.ExecuteNonQuery(DbHelper.CriarComando("SET DATEFORMAT DMY;INSERT INTO HISTORICO..LogSistema( CodEmpresa,Chave,Local,NumDocumento,Data,Obs) VALUES(" + NotaBase.NFCeCab.CodEmpresa.ToString() + ",'ERRORGRAVANFCETR','ERRORGRAVANFCETR'," + NotaBase.NFCeCab.NumLanc.ToString() + ",'" + DateTime.Now.ToString("dd/MM/yyyy") + "','" + Soldaren.Comp.Classes.Geral.Geral.LimparTexto(Soldaren.Comp.Classes.Geral.Geral.CortarTexto(ex.Message, 150)) + "');", 120, CommandType.Text), eTipoReplicacao.Retaguarda, null, true);

                    }
                    catch { }

                    try
                    {
                        db.ExecuteNonQuery(DbHelper.CriarComando("SET DATEFORMAT DMY;INSERT INTO HISTORICO..LogSistema( CodEmpresa,Chave,Local,NumDocumento,Data,Obs) VALUES(" + NotaBase.NFCeCab.CodEmpresa.ToString() + ",'ERRORGRAVANFCETR2','ERRORGRAVANFCETR2'," + NotaBase.NFCeCab.NumLanc.ToString() + ",'" + DateTime.Now.ToString("dd/MM/yyyy") + "','" + Soldaren.Comp.Classes.Geral.Geral.LimparTexto(Soldaren.Comp.Classes.Geral.Geral.CortarTexto(CabBuilder.ToString(), 150)) + "');", 120, CommandType.Text), eTipoReplicacao.Retaguarda, null, true);

                    }
                    catch { }

                    return NotaBase;
                }
            }
            catch (Exception ex)
            {
                NotaBase.Erros = ex.Message;

                try
                {
                    db.ExecuteNonQuery(DbHelper.CriarComando("SET DATEFORMAT DMY;INSERT INTO HISTORICO..LogSistema( CodEmpresa,Chave,Local,NumDocumento,Data,Obs) VALUES(" + NotaBase.NFCeCab.CodEmpresa.ToString() + ",'ERRORGRAVANFCE','ERRORGRAVANFCE'," + NotaBase.NFCeCab.NumLanc.ToString() + ",'" + DateTime.Now.ToString("dd/MM/yyyy") + "','" + Soldaren.Comp.Classes.Geral.Geral.LimparTexto(Soldaren.Comp.Classes.Geral.Geral.CortarTexto(ex.Message, 150)) + "');", 120, CommandType.Text), eTipoReplicacao.Retaguarda, null, true);

                }
                catch { }

                return NotaBase;
            }
        }
        public static NFCeBase GravarVenda(List<NFCeItens> lstItensNFCe, long numPreVenda)
        {
            NFCeBase retorno = new NFCeBase();
            NFCeCab nfceCab = NFCeCab.NovaVenda(lstItensNFCe);

            lstItensNFCe.ForEach(delegate(NFCeItens l)
            {
                l.NumLanc = nfceCab.NumLanc;
                l.NumNF = nfceCab.NumNF;
                l.CodEmpresa = nfceCab.CodEmpresa;
                l.DescricaoProduto = l.DescricaoProduto.Replace("'", "''").Replace("|", " ").ToUpper();
                l.SerieNF = nfceCab.SerieNF;
            });

            NFCeCab.GravaNFCeCab(nfceCab);

            NFCeItens.GravaItnesNFCe(lstItensNFCe);

            retorno.NFCeCab = nfceCab;
            retorno.NFCeItens = lstItensNFCe;
            retorno.Erros = string.Empty;

            return retorno;

        }

        public static void GravarNFCeImportada(List<NFCeCab> cabs)
        {
            foreach (NFCeCab n in cabs)
            {
                n.NumLanc = ProxNumLanc(_Terminal.NumLoja);
                foreach (NFCeItens it in n.Itens)
                {
                    it.NumLanc = n.NumLanc;
                    it.NumNF = n.NumNF;
                    it.CodEmpresa = n.CodEmpresa;
                    it.DescricaoProduto = it.DescricaoProduto.Replace("'", "''").Replace("|", " ").ToUpper();
                    it.SerieNF = n.SerieNF;
                }
                if (NFCeExiste(n.ChaveNFe, _Terminal.NumLoja))
                {
                    continue;
                }
                NFCeCab.GravaNFCeCab(n);
                NFCeItens.GravaItnesNFCe(n.Itens);
            }
        }

        private static bool NFCeExiste(string nfceCabChaveNFe, int numeroLoja)
        {
            IDbCommand cmd = DbHelper.CriarComando("select COUNT(*) from caixa..NFCeCab where ChaveNFe like @ChaveNFe and CodEmpresa = @CodEmpresa", 120, CommandType.Text);
            cmd.AddParametros("@CodEmpresa", numeroLoja);
            cmd.AddParametros("@ChaveNFe", nfceCabChaveNFe);
            var retornoConsulta = new DbHelper().ExecuteScalar(cmd, false);
            var texto = "0" + retornoConsulta?.ToString();
            var quantidade = Convert.ToInt32(texto);

            return quantidade > 0;
        }

        private static NFCeCab NovaVenda(List<NFCeItens> lstItensNFCe)
        {
            long numLanc = ProxNumLanc(_Terminal.NumLoja);
            string numNf = ProxNumNF(_Terminal.NumLoja);
            DateTime dataEmissao = Extension.ToDateTime(Parametrizacao.DataAtualServidor().ToString("dd/MM/yyyy"));
            string horarioEmissao = Parametrizacao.DataFormatoUTCServidor();

            NFCeConfig.Config(_Terminal.NumTerminal);
            string justContigencia = NFCeConfig.MsgContribuinte.Trim();

            if (NFCe.Classes.Config.Parametros.PessoaAtual == null)
                NFCe.Classes.Config.Parametros.PessoaAtual = new Pessoa();

            NFCeCab cab = new NFCeCab()
            {
                ChaveNFe = "0",
                CodEmpresa = _Terminal.NumLoja,
                CodNatOper = 1,
                CodOperador = NFCe.Classes.Config.Parametros.CodOperadorAtual,
                CodPessoa = NFCe.Classes.Config.Parametros.PessoaAtual.CodPessoa,
                CpfPessoa = NFCe.Classes.Config.Parametros.CpfVendaAtual,
                DataEmissao = dataEmissao,
                DataHoraRecAut = string.Empty,
                EstacaoLanc = Function.ComputerName,
                HoraEmissao = horarioEmissao,
                InfAdicionais = justContigencia,
                InfProtAut = string.Empty,
                InfProtCanc = string.Empty,
                MotivoCanc = string.Empty,
                NatOperacao = "VENDA",

                NumLanc = numLanc,
                NumNF = numNf,
                NumProtAut = string.Empty,
                NumProtCanc = string.Empty,
                NumRecEnvLote = string.Empty,
                SerieNF = NFCe.Classes.NFE.NFCeConfig.NFCeSerie,
                DigestValue = string.Empty,
                Status = "F",
                StatusNFCe = "A",
                TipoEmissao = "1",
                TipoNF = 1,
                TotalNF = lstItensNFCe.Sum(l => l.TotalItem),
                UsuarioLanc = NFCe.Classes.Config.Parametros.CodOperadorAtual.ToString(),
                ValorBCIcms = lstItensNFCe.Sum(l => l.ValorBCIcms),
                ValorBCSubstTrib = 0,
                ValorCofins = lstItensNFCe.Sum(l => l.CofinsValor),
                ValorDesconto = lstItensNFCe.Sum(l => l.ValorDesconto),
                ValorFrete = lstItensNFCe.Sum(l => l.ValorFrete),
                ValorIcms = lstItensNFCe.Sum(l => l.ValorIcms),
                ValorIcmsSubstTrib = 0,
                ValorIpi = 0,
                ValorOutro = lstItensNFCe.Sum(l => l.ValorOutro),
                ValorPis = lstItensNFCe.Sum(l => l.PisValor),
                ValorProd = lstItensNFCe.Sum(l => l.ValorProd),
                ValorSeguro = lstItensNFCe.Sum(l => l.ValorSeguro),
                JustContigencia = string.Empty,
                ValorTotTributo = lstItensNFCe.Sum(l => l.ValorTotTributo)
            };
            return cab;
        }

        public static List<NFCeCab> ConsultaVendas(int codEmpresa, DateTime dataInicial, DateTime dataFinal)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("Select ");
            sql.Append("NC.CodEmpresa,NC.NumLanc,NC.NumNF,NC.SerieNF,NC.ChaveNFe, ");
            sql.Append("NC.CodPessoa,NC.CodOperador,NC.DataEmissao, ");
            sql.Append("NC.HoraEmissao,NC.ValorProd,NC.ValorFrete, ");
            sql.Append("NC.ValorSeguro,NC.ValorDesconto,NC.ValorOutro,  ");
            sql.Append("NC.TotalNF,NC.ValorBCIcms,NC.ValorIcms,  ");
            sql.Append("NC.ValorBCSubstTrib,NC.ValorIcmsSubstTrib, ");
            sql.Append("NC.ValorIpi,NC.InfAdicionais,  ");
            sql.Append("NC.TipoNF,NC.TipoEmissao,NC.UsuarioLanc, ");
            sql.Append("NC.EstacaoLanc,NC.ValorPis,NC.ValorCofins, ");
            sql.Append("NC.StatusNFCe,NC.NumProtAut,NC.InfProtAut, ");
            sql.Append("NC.NumProtCanc,NC.InfProtCanc,NC.NumRecEnvLote, ");
            sql.Append("NC.DigestValue,NC.NatOperacao,NC.DataHoraRecAut, ");
            sql.Append("NC.MotivoCanc,NC.CodNatOper,NC.CpfPessoa,NC.ValorFCP, ");
            sql.Append("NC.StatusNFCe,");
            sql.Append("Case ");
            sql.Append("  When NC.Status = 'F' then ");
            sql.Append("    'Finalizada' ");
            sql.Append("  When NC.Status = 'C' then ");
            sql.Append("    'Cancelada' ");
            sql.Append("End Status, ");
            sql.Append("PE.Nome NomePessoa, ");
            sql.Append("NC.JustContigencia,NC.ValorTotTributo  ");
            sql.Append("From Caixa..NFCeCab NC ");
            sql.Append("left Join SoldarenNew..Pessoa PE ");
            sql.Append("On NC.CodPessoa = PE.CodPessoa ");
            sql.Append("Where NC.CodEmpresa = @codEmpresa ");
            sql.Append("And NC.DataEmissao Between @dataInicial And @dataFinal ");

            IDbCommand cmd = DAL.ObjectCommand(sql.ToString());
            cmd.Parameters.Add(DAL.ObjectParameter("@CodEmpresa", codEmpresa));
            cmd.Parameters.Add(DAL.ObjectParameter("@dataInicial", dataInicial));
            cmd.Parameters.Add(DAL.ObjectParameter("@dataFinal", dataFinal));

            return NFCe.Classes.Config.DataCommand.ListT<NFCeCab>(cmd);
        }

        public static List<NFCeCab> ConsultarContigencia(int codEmpresa, DateTime dataInicial, DateTime dataFinal)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("Select ");
            sql.Append("NC.CodEmpresa,NC.NumLanc,NC.NumNF,NC.SerieNF,NC.ChaveNFe, ");
            sql.Append("NC.CodPessoa,NC.CodOperador,NC.DataEmissao, ");
            sql.Append("NC.HoraEmissao,NC.ValorProd,NC.ValorFrete, ");
            sql.Append("NC.ValorSeguro,NC.ValorDesconto,NC.ValorOutro,  ");
            sql.Append("NC.TotalNF,NC.ValorBCIcms,NC.ValorIcms,  ");
            sql.Append("NC.ValorBCSubstTrib,NC.ValorIcmsSubstTrib, ");
            sql.Append("NC.ValorIpi,NC.InfAdicionais,  ");
            sql.Append("NC.TipoNF,NC.TipoEmissao,NC.UsuarioLanc, ");
            sql.Append("NC.EstacaoLanc,NC.ValorPis,NC.ValorCofins, ");
            sql.Append("NC.StatusNFCe,NC.NumProtAut,NC.InfProtAut, ");
            sql.Append("NC.NumProtCanc,NC.InfProtCanc,NC.NumRecEnvLote, ");
            sql.Append("NC.DigestValue,NC.NatOperacao,NC.DataHoraRecAut, ");
            sql.Append("NC.MotivoCanc,NC.CodNatOper,NC.CpfPessoa,NC.ValorFCP, ");
            sql.Append("Case ");
            sql.Append("  When NC.StatusNFCe = 'I' then ");
            sql.Append("    'Contigência' ");
            sql.Append("  When NC.StatusNFCe = 'C' then ");
            sql.Append("    'Cancelada' ");
            sql.Append("  When NC.StatusNFCe = 'F' then ");
            sql.Append("    'Finalizada' ");
            sql.Append("End StatusNFCe, ");
            sql.Append("Case ");
            sql.Append("  When NC.Status = 'F' then ");
            sql.Append("    'Finalizada' ");
            sql.Append("  When NC.Status = 'C' then ");
            sql.Append("    'Cancelada' ");
            sql.Append("End Status, ");
            sql.Append("PE.Nome NomePessoa, ");
            sql.Append("NC.JustContigencia,NC.ValorTotTributo  ");
            sql.Append("From Caixa..NFCeCab NC ");
            sql.Append("left Join SoldarenNew..Pessoa PE ");
            sql.Append("On NC.CodPessoa = PE.CodPessoa ");
            sql.Append("Where NC.CodEmpresa = @codEmpresa ");
            sql.Append("And NC.StatusNFCe = 'I' AND NC.TipoEmissao = 9");
            sql.Append("And NC.DataEmissao Between @dataInicial And @dataFinal ");

            IDbCommand cmd = DAL.ObjectCommand(sql.ToString());
            cmd.Parameters.Add(DAL.ObjectParameter("@CodEmpresa", codEmpresa));
            cmd.Parameters.Add(DAL.ObjectParameter("@dataInicial", dataInicial));
            cmd.Parameters.Add(DAL.ObjectParameter("@dataFinal", dataFinal));

            return NFCe.Classes.Config.DataCommand.ListT<NFCeCab>(cmd);
        }

        public static void GravaNFCeCab(NFCeCab nfceCab)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("Set DateFormat dmy; ");
            sql.Append("Insert Into Caixa..NFCeCab");
            sql.Append("(CodEmpresa");
            sql.Append(",NumLanc");
            sql.Append(",NumNF");
            sql.Append(",SerieNF");
            sql.Append(",ChaveNFe");
            sql.Append(",CodPessoa");
            sql.Append(",CodOperador");
            sql.Append(",DataEmissao");
            sql.Append(",HoraEmissao");
            sql.Append(",ValorProd");
            sql.Append(",ValorFrete");
            sql.Append(",ValorSeguro");
            sql.Append(",ValorDesconto");
            sql.Append(",ValorOutro");
            sql.Append(",TotalNF");
            sql.Append(",ValorBCIcms");
            sql.Append(",ValorIcms");
            sql.Append(",ValorBCSubstTrib");
            sql.Append(",ValorIcmsSubstTrib");
            sql.Append(",ValorIpi");
            sql.Append(",InfAdicionais");
            sql.Append(",Status");
            sql.Append(",TipoNF");
            sql.Append(",TipoEmissao");
            sql.Append(",UsuarioLanc");
            sql.Append(",EstacaoLanc");
            sql.Append(",ValorPis");
            sql.Append(",ValorCofins");
            sql.Append(",StatusNFCe");
            sql.Append(",NumProtAut");
            sql.Append(",InfProtAut");
            sql.Append(",NumProtCanc");
            sql.Append(",InfProtCanc");
            sql.Append(",NumRecEnvLote");
            sql.Append(",DigestValue");
            sql.Append(",NatOperacao");
            sql.Append(",DataHoraRecAut");
            sql.Append(",MotivoCanc");
            sql.Append(",CodNatOper");
            sql.Append(",CpfPessoa");
            sql.Append(",JustContigencia");
            sql.Append(",ValorTotTributo");
            sql.Append(",ValorFCP)");

            sql.Append("  Values(");
            sql.Append("@CodEmpresa");
            sql.Append(",@NumLanc");
            sql.Append(",@NumNF");
            sql.Append(",@SerieNF");
            sql.Append(",@ChaveNFe");
            sql.Append(",@CodPessoa");
            sql.Append(",@CodOperador");
            sql.Append(",@DataEmissao");
            sql.Append(",@HoraEmissao");
            sql.Append(",@ValorProd");
            sql.Append(",@ValorFrete");
            sql.Append(",@ValorSeguro");
            sql.Append(",@ValorDesconto");
            sql.Append(",@ValorOutro");
            sql.Append(",@TotalNF");
            sql.Append(",@ValorBCIcms");
            sql.Append(",@ValorIcms");
            sql.Append(",@ValorBCSubstTrib");
            sql.Append(",@ValorIcmsSubstTrib");
            sql.Append(",@ValorIpi");
            sql.Append(",@InfAdicionais");
            sql.Append(",@Status");
            sql.Append(",@TipoNF");
            sql.Append(",@TipoEmissao");
            sql.Append(",@UsuarioLanc");
            sql.Append(",@EstacaoLanc");
            sql.Append(",@ValorPis");
            sql.Append(",@ValorCofins");
            sql.Append(",@StatusNFCe");
            sql.Append(",@NumProtAut");
            sql.Append(",@InfProtAut");
            sql.Append(",@NumProtCanc");
            sql.Append(",@InfProtCanc");
            sql.Append(",@NumRecEnvLote");
            sql.Append(",@DigestValue");
            sql.Append(",@NatOperacao");
            sql.Append(",@DataHoraRecAut");
            sql.Append(",@MotivoCanc");
            sql.Append(",@CodNatOper");
            sql.Append(",@CpfPessoa");
            sql.Append(",@JustContigencia");
            sql.Append(",@ValorTotTributo");
            sql.Append(",@ValorFCP");


            sql.Append(" )");


            DbHelper db = new DbHelper();
            IDbCommand cmd = DbHelper.CriarComando(sql.ToString(), 120, CommandType.Text);

            cmd.AddParametros("@CodEmpresa", nfceCab.CodEmpresa);
            cmd.AddParametros("@NumLanc", nfceCab.NumLanc);
            cmd.AddParametros("@NumNF", nfceCab.NumNF ?? string.Empty);
            cmd.AddParametros("@SerieNF", nfceCab.SerieNF ?? string.Empty);
            cmd.AddParametros("@ChaveNFe", nfceCab.ChaveNFe ?? string.Empty);
            cmd.AddParametros("@CodPessoa", nfceCab.CodPessoa);
            cmd.AddParametros("@CodOperador", nfceCab.CodOperador);
            cmd.AddParametros("@DataEmissao", nfceCab.DataEmissao);
            cmd.AddParametros("@HoraEmissao", nfceCab.HoraEmissao ?? string.Empty);
            cmd.AddParametros("@ValorProd", nfceCab.ValorProd);
            cmd.AddParametros("@ValorFrete", nfceCab.ValorFrete);
            cmd.AddParametros("@ValorSeguro", nfceCab.ValorSeguro);
            cmd.AddParametros("@ValorDesconto", nfceCab.ValorDesconto);
            cmd.AddParametros("@ValorOutro", nfceCab.ValorOutro);
            cmd.AddParametros("@TotalNF", nfceCab.TotalNF);
            cmd.AddParametros("@ValorBCIcms", nfceCab.ValorBCIcms);
            cmd.AddParametros("@ValorIcms", nfceCab.ValorIcms);
            cmd.AddParametros("@ValorBCSubstTrib", nfceCab.ValorBCSubstTrib);
            cmd.AddParametros("@ValorIcmsSubstTrib", nfceCab.ValorIcmsSubstTrib);
            cmd.AddParametros("@ValorIpi", nfceCab.ValorIpi);
            cmd.AddParametros("@InfAdicionais", nfceCab.InfAdicionais ?? string.Empty);
            cmd.AddParametros("@Status", nfceCab.Status ?? string.Empty);
            cmd.AddParametros("@TipoNF", nfceCab.TipoNF);
            cmd.AddParametros("@TipoEmissao", nfceCab.TipoEmissao ?? string.Empty);
            cmd.AddParametros("@UsuarioLanc", nfceCab.UsuarioLanc ?? string.Empty);
            cmd.AddParametros("@EstacaoLanc", nfceCab.EstacaoLanc ?? string.Empty);
            cmd.AddParametros("@ValorPis", nfceCab.ValorPis);
            cmd.AddParametros("@ValorCofins", nfceCab.ValorCofins);
            cmd.AddParametros("@StatusNFCe", nfceCab.StatusNFCe ?? string.Empty);
            cmd.AddParametros("@NumProtAut", nfceCab.NumProtAut ?? string.Empty);
            cmd.AddParametros("@InfProtAut", nfceCab.InfProtAut ?? string.Empty);
            cmd.AddParametros("@NumProtCanc", nfceCab.NumProtCanc ?? string.Empty);
            cmd.AddParametros("@InfProtCanc", nfceCab.InfProtCanc ?? string.Empty);
            cmd.AddParametros("@NumRecEnvLote", nfceCab.NumRecEnvLote ?? string.Empty);
            cmd.AddParametros("@DigestValue", nfceCab.DigestValue ?? string.Empty);
            cmd.AddParametros("@NatOperacao", nfceCab.NatOperacao ?? string.Empty);
            cmd.AddParametros("@DataHoraRecAut", nfceCab.DataHoraRecAut ?? string.Empty);
            cmd.AddParametros("@MotivoCanc", nfceCab.MotivoCanc ?? string.Empty);
            cmd.AddParametros("@CodNatOper", nfceCab.CodNatOper);
            cmd.AddParametros("@CpfPessoa", nfceCab.CpfPessoa ?? string.Empty);
            cmd.AddParametros("@JustContigencia", nfceCab.JustContigencia ?? string.Empty);
            cmd.AddParametros("@ValorTotTributo", nfceCab.ValorTotTributo);
            cmd.AddParametros("@ValorFCP", nfceCab.ValorFCP);

            db.ExecuteNonQuery(cmd, eTipoReplicacao.Retaguarda, null, true);
        }

        public static string MontarChaveNFCe(NFCeCab nfceCab, EmpresaNf emitente, DateTime dataNota)
        {
            DateTime horaEmissao = Extension.ToDateTime(nfceCab.HoraEmissao);
            string ano = horaEmissao.ToString("yyMM");
            StringBuilder chaveNfe = new StringBuilder();
            chaveNfe.Append(emitente.CodUf.ToString());
            chaveNfe.Append(dataNota.ToString("yyMM"));
            chaveNfe.Append(emitente.Cnpj.PadLeft(14, '0'));
            chaveNfe.Append("65");
            chaveNfe.Append(nfceCab.SerieNF.PadLeft(3, '0'));
            chaveNfe.Append(nfceCab.NumNF.PadLeft(9, '0'));
            chaveNfe.Append(nfceCab.TipoEmissao);
            chaveNfe.Append(nfceCab.NumLanc.ToString().PadLeft(8, '0'));

            return chaveNfe.ToString().ChaveNfe();
        }

        public static string ProxNumNF(int codEmpresa)
        {
            DbHelper db = new DbHelper();
            if (Extension.ToInt32(NFCe.Classes.NFE.NFCeConfig.NFCeSerie) == 0)
                NFCe.Classes.NFE.NFCeConfig.Config(_Terminal.NumTerminal);
            if (codEmpresa == 0)
            {
                Mbox.Show("Empresa inválida. Feche e abra novamento o sistema do PDV", MboxTamanho.Pequeno);
                return "-1";
            }
            long rSeNaoExistir = 0;
            try
            {
                string command = $@"IF OBJECT_ID('TempDB.dbo.#NF') IS NOT NULL
                                            DROP TABLE
                                                    #NF
                                            CREATE TABLE
                                                    #NF
                                                    (
                                                            chave VARCHAR(250) ,
                                                            Cont  INT
                                                    )
                                            CREATE NONCLUSTERED INDEX
                                                    idx_NF
                                            ON
                                                    #NF
                                                    (
                                                            chave
                                                    )
                                                    include
                                                    (
                                                            Cont
                                                    );
                                            
                                            INSERT INTO
                                                    #NF
                                            SELECT
                                                    Chave,
                                                    Qt
                                            FROM
                                                    (
                                                            SELECT
                                                                    chave,
                                                                    COUNT(*) AS Qt
                                                            FROM
                                                                    (
                                                                            SELECT
                                                                                    CAST(NumNF AS VARCHAR)+ ';'+ CAST(CodEmpresa AS VARCHAR) +';' + CAST(SerieNF AS VARCHAR) AS Chave
                                                                            FROM
                                                                                    Caixa..NFCeCab AS N1
                                                                            WHERE
                                                                                    (
                                                                                            Status         <>'C'
                                                                                    OR      LEN(NumProtCanc)>0)
                                                                            AND     CAST(DataEmissao AS DATE) > GETDATE()-30 ) AS res1
                                                            GROUP BY
                                                                    chave ) AS result
                                            SELECT
                                                    COALESCE(MIN(CAST(NUMNF AS NUMERIC)),0)
                                            FROM
                                                    (
                                                            SELECT
                                                                    N2.NUMNF,
                                                                    COALESCE(Cont,0) AS JaUsado
                                                            FROM
                                                                    Caixa..NFCeCab AS N2
                                                            LEFT JOIN
                                                                    #NF AS nf
                                                            ON
                                                                    CAST(NumNF AS VARCHAR)+ ';'+ CAST(CodEmpresa AS VARCHAR) +';' + CAST(SerieNF AS VARCHAR) = nf.chave
                                                            WHERE
                                                                    CodEmpresa                = {codEmpresa}
                                                            AND     Status                    ='C'
                                                            AND     LEN(NumProtCanc)         <=0
                                                            AND     StatusNFCe                ='A'
                                                            AND     SerieNF                   = @serie
                                                            AND     CAST(DataEmissao AS DATE) > GETDATE()-15) AS Res
                                            WHERE
                                                    JaUsado = 0
                                            DROP TABLE
                                                    #NF";
                IDbCommand cmdReaproveitar = DbHelper.CriarComando(command, 120, CommandType.Text);
                cmdReaproveitar.AddParametros("@serie", NFCe.Classes.NFE.NFCeConfig.NFCeSerie ?? string.Empty);
                long r1 = Convert.ToInt64("0" + db.ExecuteScalar(cmdReaproveitar, false)?.ToString());
                rSeNaoExistir = r1;
            }
            catch
            {

            }
            if (rSeNaoExistir == 0)
            {
                IDbCommand cmdProximo = DbHelper.CriarComando("SELECT COALESCE(MAX(CAST(NUMNF as numeric)),0)+1 from Caixa..NFCeCab Where CodEmpresa =" + codEmpresa.ToString() + " and SerieNF = @serie", 120, CommandType.Text);
                cmdProximo.AddParametros("@serie", NFCe.Classes.NFE.NFCeConfig.NFCeSerie ?? string.Empty);
                rSeNaoExistir = Convert.ToInt64(db.ExecuteScalar(cmdProximo, false));
            }


            if (rSeNaoExistir > 999999999)
                rSeNaoExistir = 1;
            return rSeNaoExistir.ToString();

        }


        public static long ProxNumLanc(int codEmpresa)
        {
            DbHelper db = new DbHelper();
            long prox = Convert.ToInt64(db.ExecuteScalar(DbHelper.CriarComando("SELECT COALESCE(MAX(CAST(NumLanc as numeric)),0)+1 from Caixa..NFCeCab Where CodEmpresa =" + codEmpresa.ToString(), 120, CommandType.Text), false));
            return prox;
        }

        public static void AtualizarRetornosEnvioNFCe(NFCeCab nfceCab)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("Update Caixa..NFCeCab Set ");
            sql.Append("NumProtAut = @NumProtAut, ");
            sql.Append("InfProtAut = @InfProtAut, ");
            sql.Append("DataHoraRecAut = @DataHoraRecAut, ");
            sql.Append("ChaveNFe = @chaveNFe, ");
            sql.Append("TipoEmissao = @tipoEmissao, ");
            sql.Append("StatusNFCe = 'F' ");

            sql.Append("Where CodEmpresa = @codEmpresa ");
            sql.Append("And NumLanc = @numLanc ");
            sql.Append("And NumNF = @numNF ");
            sql.Append("And SerieNF = @NumSerie ");

            IDbCommand cmd = DbHelper.CriarComando(sql.ToString(), 120, CommandType.Text);
            cmd.AddParametros("@NumProtAut", nfceCab.NumProtAut);
            cmd.AddParametros("@InfProtAut", nfceCab.InfProtAut);
            cmd.AddParametros("@DataHoraRecAut", nfceCab.DataHoraRecAut);
            cmd.AddParametros("@chaveNFe", nfceCab.ChaveNFe);
            cmd.AddParametros("@tipoEmissao", nfceCab.TipoEmissao);
            cmd.AddParametros("@numNF", nfceCab.NumNF);
            cmd.AddParametros("@numLanc", nfceCab.NumLanc);
            cmd.AddParametros("@codEmpresa", nfceCab.CodEmpresa);
            cmd.AddParametros("@NumSerie", nfceCab.SerieNF);

            DbHelper db = new DbHelper();
            db.ExecuteNonQuery(cmd, eTipoReplicacao.Retaguarda, null, true);
        }

        public static void AtualizarDigestValue(int codEmpresa, long numLanc, string numNF, string digestValue)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("Update Caixa..NFCeCab Set ");
            sql.Append("DigestValue = @DigestValue ");
            sql.Append("Where CodEmpresa = @codEmpresa ");
            sql.Append("And NumLanc = @numLanc ");
            sql.Append("And NumNF = @numNF ");
            sql.Append("And SerieNF = @NumSerie ");

            IDbCommand cmd = DbHelper.CriarComando(sql.ToString(), 120, CommandType.Text);
            cmd.AddParametros("@DigestValue", digestValue);
            cmd.AddParametros("@numNF", numNF);
            cmd.AddParametros("@numLanc", numLanc);
            cmd.AddParametros("@codEmpresa", codEmpresa);
            cmd.AddParametros("@NumSerie", NFCeConfig.NFCeSerie);

            DbHelper db = new DbHelper();
            db.ExecuteNonQuery(cmd, eTipoReplicacao.Retaguarda, null, true);
        }

        public static void AtualizarContigenciaNFCe(int codEmpresa, long numLanc, string numNF, string justContigencia)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("Update Caixa..NFCeCab Set ");
            sql.Append("StatusNFCe ='I', ");
            sql.Append("JustContigencia = @justContigencia, ");
            sql.Append("TipoEmissao = '9', ");
            sql.Append("ContagemContigencia = 0 ");
            sql.Append("Where CodEmpresa = @codEmpresa ");
            sql.Append("And NumLanc = @numLanc ");
            sql.Append("And NumNF = @numNF ");
            sql.Append("And SerieNF = @NumSerie ");

            IDbCommand cmd = DbHelper.CriarComando(sql.ToString(), 120, CommandType.Text);
            cmd.AddParametros("@justContigencia", justContigencia);
            cmd.AddParametros("@numNF", numNF);
            cmd.AddParametros("@numLanc", numLanc);
            cmd.AddParametros("@codEmpresa", codEmpresa);
            cmd.AddParametros("@NumSerie", NFCeConfig.NFCeSerie);

            DbHelper db = new DbHelper();
            db.ExecuteNonQuery(cmd, eTipoReplicacao.Retaguarda, null, true);
        }

        /// <summary>The key of an NFC-e issued in contingency, which changes with the issuing type.</summary>
        public static void AtualizarChaveNFCe(int codEmpresa, long numLanc, string numNF, string chaveNFe)
        {
            IDbCommand cmd = DbHelper.CriarComando("Update Caixa..NFCeCab Set ChaveNFe = @chaveNFe Where CodEmpresa = @codEmpresa And NumLanc = @numLanc " +
                                                   "And NumNF = @numNF And SerieNF = @NumSerie", 120, CommandType.Text);
            cmd.AddParametros("@chaveNFe", chaveNFe);
            cmd.AddParametros("@numNF", numNF);
            cmd.AddParametros("@numLanc", numLanc);
            cmd.AddParametros("@codEmpresa", codEmpresa);
            cmd.AddParametros("@NumSerie", NFCeConfig.NFCeSerie);
            new DbHelper().ExecuteNonQuery(cmd, eTipoReplicacao.Retaguarda, null, true);
        }

        public static void AtualizarHoraEmissaoNFCe(int codEmpresa, long numLanc, string numNF, string horaEmissao)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("Update Caixa..NFCeCab Set ");
            sql.Append("HoraEmissao = @horaEmissao ");
            sql.Append("Where CodEmpresa = @codEmpresa ");
            sql.Append("And NumLanc = @numLanc ");
            sql.Append("And NumNF = @numNF ");
            sql.Append("And SerieNF = @NumSerie ");

            IDbCommand cmd = DbHelper.CriarComando(sql.ToString(), 120, CommandType.Text);
            cmd.AddParametros("@horaEmissao", horaEmissao);
            cmd.AddParametros("@numNF", numNF);
            cmd.AddParametros("@numLanc", numLanc);
            cmd.AddParametros("@codEmpresa", codEmpresa);
            cmd.AddParametros("@NumSerie", NFCeConfig.NFCeSerie);

            DbHelper db = new DbHelper();
            db.ExecuteNonQuery(cmd, eTipoReplicacao.Retaguarda, null, true);
        }

        public static void AtualizarRetornosCancNFCe(NFCeCab nfceCab)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("Update Caixa..NFCeCab Set ");
            sql.Append("NumProtCanc = @NumProtCanc, ");
            sql.Append("InfProtCanc = @InfProtCanc, ");
            sql.Append("MotivoCanc = @MotivoCanc, ");
            sql.Append("Status = 'C' ");

            sql.Append("Where CodEmpresa = @codEmpresa ");
            sql.Append("And NumLanc = @numLanc ");
            sql.Append("And NumNF = @numNF ");
            sql.Append("And SerieNF = @NumSerie; ");

            IDbCommand cmd = DbHelper.CriarComando(sql.ToString(), 120, CommandType.Text);
            cmd.AddParametros("@NumProtCanc", nfceCab.NumProtCanc ?? string.Empty);
            cmd.AddParametros("@InfProtCanc", nfceCab.InfProtCanc ?? string.Empty);
            cmd.AddParametros("@MotivoCanc", nfceCab.MotivoCanc ?? string.Empty);
            cmd.AddParametros("@codEmpresa", nfceCab.CodEmpresa);
            cmd.AddParametros("@numLanc", nfceCab.NumLanc);
            cmd.AddParametros("@numNF", nfceCab.NumNF ?? string.Empty);
            cmd.AddParametros("@NumSerie", nfceCab.SerieNF ?? string.Empty);

            DbHelper db = new DbHelper();
            db.ExecuteNonQuery(cmd, eTipoReplicacao.Retaguarda, null, true);
        }

        public static void AtualizarRetornosPersNFCe(NFCeCab nfceCab)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("Update Caixa..NFCeCab Set ");
            sql.Append("Status = @Status ");
            sql.Append(",StatusNFCE = @StatusNFCE ");

            sql.Append("Where CodEmpresa = @codEmpresa ");
            sql.Append("And NumLanc = @numLanc ");
            sql.Append("And NumNF = @numNF ");
            sql.Append("And SerieNF = @NumSerie ;");

            IDbCommand cmd = DbHelper.CriarComando(sql.ToString(), 120, CommandType.Text);

            cmd.AddParametros("@Status", nfceCab.Status);
            cmd.AddParametros("@StatusNFCE", nfceCab.StatusNFCe);
            cmd.AddParametros("@numNF", nfceCab.NumNF);
            cmd.AddParametros("@numLanc", nfceCab.NumLanc);
            cmd.AddParametros("@codEmpresa", nfceCab.CodEmpresa);
            cmd.AddParametros("@NumSerie", NFCeConfig.NFCeSerie);

            DbHelper db = new DbHelper();
            db.ExecuteNonQuery(cmd, eTipoReplicacao.Retaguarda, null, true);
        }

        public static int VerificarNotasContigencia(int codEmpresa)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append($" DECLARE @dataInicial Date = '{DateTime.Now.Date.ToString("yyyyMMdd")}' ");
            sql.Append($" DECLARE @dataFinal Date = '{DateTime.Now.Date.ToString("yyyyMMdd")}' ");
            sql.Append($" DECLARE @codEmpresa int = '{codEmpresa}' ");
            sql.Append(" SELECT COUNT(*) FROM (SELECT ");
            sql.Append("NC.CodEmpresa,NC.NumLanc,NC.NumNF,NC.SerieNF,NC.ChaveNFe, ");
            sql.Append("NC.CodPessoa,NC.CodOperador,NC.DataEmissao, ");
            sql.Append("NC.HoraEmissao,NC.ValorProd,NC.ValorFrete, ");
            sql.Append("NC.ValorSeguro,NC.ValorDesconto,NC.ValorOutro,  ");
            sql.Append("NC.TotalNF,NC.ValorBCIcms,NC.ValorIcms,  ");
            sql.Append("NC.ValorBCSubstTrib,NC.ValorIcmsSubstTrib, ");
            sql.Append("NC.ValorIpi,NC.InfAdicionais,  ");
            sql.Append("NC.TipoNF,NC.TipoEmissao,NC.UsuarioLanc, ");
            sql.Append("NC.EstacaoLanc,NC.ValorPis,NC.ValorCofins, ");
            sql.Append("NC.StatusNFCe,NC.NumProtAut,NC.InfProtAut, ");
            sql.Append("NC.NumProtCanc,NC.InfProtCanc,NC.NumRecEnvLote, ");
            sql.Append("NC.DigestValue,NC.NatOperacao,NC.DataHoraRecAut, ");
            sql.Append("NC.MotivoCanc,NC.CodNatOper,NC.CpfPessoa, ");
            sql.Append("NC.JustContigencia,NC.ValorTotTributo, ");
            sql.Append("COALESCE(ContagemContigencia, 0) as ContagemContigencia ");
            sql.Append("FROM Caixa..NFCeCab NC ");
            sql.Append("Where NC.CodEmpresa = @codEmpresa AND NC.StatusNFCe = 'I' ");
            sql.Append(" And NC.TipoEmissao = '9'");
            sql.Append(" And NC.DataEmissao Between @dataInicial And @dataFinal) result ");

            return (int)new DbHelper()
                .GetDataTable(
                    DbHelper.CriarComando(sql.ToString(),
                    120,
                    CommandType.Text), false).Rows[0][0];
        }


        public static List<NFCeCab> NotasContigencia(int codEmpresa)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("Select ");
            sql.Append("NC.CodEmpresa,NC.NumLanc,NC.NumNF,NC.SerieNF,NC.ChaveNFe, ");
            sql.Append("NC.CodPessoa,NC.CodOperador,NC.DataEmissao, ");
            sql.Append("NC.HoraEmissao,NC.ValorProd,NC.ValorFrete, ");
            sql.Append("NC.ValorSeguro,NC.ValorDesconto,NC.ValorOutro,  ");
            sql.Append("NC.TotalNF,NC.ValorBCIcms,NC.ValorIcms,  ");
            sql.Append("NC.ValorBCSubstTrib,NC.ValorIcmsSubstTrib, ");
            sql.Append("NC.ValorIpi,NC.InfAdicionais,  ");
            sql.Append("NC.TipoNF,NC.TipoEmissao,NC.UsuarioLanc, ");
            sql.Append("NC.EstacaoLanc,NC.ValorPis,NC.ValorCofins, ");
            sql.Append("NC.StatusNFCe,NC.NumProtAut,NC.InfProtAut, ");
            sql.Append("NC.NumProtCanc,NC.InfProtCanc,NC.NumRecEnvLote, ");
            sql.Append("NC.DigestValue,NC.NatOperacao,NC.DataHoraRecAut, ");
            sql.Append("NC.MotivoCanc,NC.CodNatOper,NC.CpfPessoa, ");
            sql.Append("NC.JustContigencia,NC.ValorTotTributo, ");
            sql.Append("COALESCE(ContagemContigencia, 0) as ContagemContigencia ");
            sql.Append("From Caixa..NFCeCab NC ");
            sql.Append("Where NC.CodEmpresa =" + codEmpresa.ToString() + " AND NC.StatusNFCe = 'I' ");
            sql.Append("And NC.TipoEmissao = '9' AND ContagemContigencia < 60 ");


            return new DbHelper().GetListaObjetos<NFCeCab>(MaximusHelper.Db.DbHelper.CriarComando(sql.ToString(), 120, CommandType.Text));
        }

    }
}
