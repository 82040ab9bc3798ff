/*
 * Static data-access helpers for person records in the Pessoa table. They map a company model to a
 * person model, allocate the next person code for clients and suppliers, and look people up by
 * code, phone, name or document. They also build purchase-history tables from sales data. Both
 * code allocators read a counter from general configuration, check the table for a record that
 * already uses the candidate code, fall back to the highest existing code, and write the result
 * back to configuration so the next call continues from there. Queries are built as SQL text and
 * run through DbHelper, which returns PessoaModel objects, scalars or DataTables.
 */
using MaximusHelper;
using MaximusHelper.Db;
using MaximusHelper.Util;
using BeltavikModel._Empresa;
using BeltavikModel._Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace NordeNo._Empresa
{
    public static class PessoaDao
    {
        /// <summary>
        /// Copies address, contact and tax fields from a company into a new person model. The
        /// company's Cnpj goes into the Cpf field and RazaoSocial into Nome. NomePais is always
        /// "BRASIL", whatever CodPais holds. CodPessoa is left at 0, so no code is allocated here.
        /// A null company throws NullReferenceException when its first property is read.
        /// </summary>
        public static PessoaModel ConvertEmpresaToPessoa(EmpresaModel empresa)
        {
            PessoaModel pessoa = new PessoaModel
            {
                Bairro = empresa.Bairro,
                CEP = empresa.CEP,
                CodCidade = empresa.CodCidade,
                CodPais = empresa.CodPais,
                CodPessoa = 0,
                Cpf = empresa.Cnpj,
                Endereco = empresa.Endereco,
                IE = empresa.InscEst,
                Nome = empresa.RazaoSocial,
                NomeCidade = empresa.NomeCidade,
                NomePais = "BRASIL",
                NumCasa = empresa.NumCasa,
                TelFixo = empresa.Telefone,
                UF = empresa.UF,
                CodUf = empresa.CodUf,
                RegimeTrib = empresa.RegimeTrib
            };
            return pessoa;
        }

        /// <summary>
        /// Returns the next client code and stores it as the C_FaixaCadCli counter. After the first
        /// call saves a nonzero value, later calls take the counter branch below.
        /// </summary>
        public static int ProxCodigo()
        {
            // Prefixing "0" lets an empty setting parse as 0, while "1500" becomes "01500", which
            // parses as 1500. Non-numeric text throws FormatException.
            int codpessoa = Convert.ToInt32("0" + ConfiguracaoGeral.C_FAIXACADCLI);
            if (codpessoa == 0)
            {
                int codConv =   Convert.ToInt32("0"+  ConfiguracaoGeral.C_FAIXACONV);
                if (codConv > 0) //PARAMETRO DE CONVENIADO UTILIZADO
                {
                    // Takes the highest code below codConv minus 50000, plus one. For example,
                    // with codConv 200000 and a highest code under 150000 of 149990, the result is
                    // 149991. If no codes fall in that range, COALESCE yields 0 and the result is
                    // 1.
                    codpessoa = Convert.ToInt32(new DbHelper().ExecuteScalar(DbHelper.CriarComando("Select COALESCE(Max(CodPessoa),0) from Detnew..Pessoa where CodPessoa <" + (codConv - (50000)),120,System.Data.CommandType.Text),false))+1;
                    
                }
                else
                {
                    codpessoa = Convert.ToInt32(new PessoaModel().GetMaxId("CodPessoa")) + 1;
                }

                // Checks whether a record already uses the codConv value itself. If one does, the
                // code becomes the table's highest code plus 2; for example, a highest code of 300
                // gives 302.
                int ValidaCod = Convert.ToInt32(new DbHelper().ExecuteScalar(DbHelper.CriarComando("SELECT COALESCE(COUNT(*),0) FROM DETNEW..PESSOA where CodPessoa =" + codConv.ToString(),120,System.Data.CommandType.Text),false));
                if (ValidaCod > 0)
                { codpessoa = Convert.ToInt32(new PessoaModel().GetMaxId("CodPessoa")) + 1;
                codpessoa = codpessoa + 1;
                }
            }
            else
            {
                // The stored counter holds the last code handed out, so the candidate is that
                // value plus one.
                codpessoa = codpessoa + 1;
                #region "Verifica Faixa Clientes"
                int Existe = Convert.ToInt32(new DbHelper().ExecuteScalar(DbHelper.CriarComando("SELECT COALESCE(COUNT(*),0) FROM DETNEW..PESSOA where CodPessoa =" + codpessoa.ToString(),120,CommandType.Text), false));
                if(Existe > 0)
                {
                    // Looks for free space after the candidate. Among codes in [codpessoa,
                    // codpessoa + 10,000,000), it finds the smallest code whose next higher
                    // existing code is more than 10000 away, and returns that code plus one. For
                    // example, if 5001 to 5003 exist and the next code is 20000, the result is
                    // 5004. The highest code has a NULL ProxCod, so it never qualifies.
                    long UltimoREF = Convert.ToInt64(new DbHelper().ExecuteScalar(DbHelper.CriarComando("SELECT" +
                        " COALESCE(MIN(CodPessoa),0) + 1" +
                        " from ( select " +
                        " CodPessoa,(SELECT MIN(CodPessoa) from DETNEW..Pessoa as Pes2 where Pes2.CodPessoa > P1.CodPessoa) as ProxCod " +
                        " from DETNEW..Pessoa as P1" +
                        " where CodPessoa >="+ codpessoa +" AND CodPessoa <"+ (codpessoa+10000000) +") as res" +
                        " where (ProxCod - CodPessoa) >10000 ",120,CommandType.Text),false));
                    // When no qualifying row exists, MIN is NULL and COALESCE makes the result 0 +
                    // 1. That value 1 signals that no gap was found, so the code falls back to the
                    // highest code plus one.
                    if (UltimoREF == 1)
                    {
                        UltimoREF = Convert.ToInt64(new PessoaModel().GetMaxId("CodPessoa")) + 1;
                    }
                    // Convert.ToInt32 throws OverflowException if the value exceeds the int range.
                    codpessoa = Convert.ToInt32(UltimoREF);
                }
                #endregion
            }
            // The saved value is the code being returned. The next call adds one to it.
            DbExtensao.GravarConfigGeral("C_FaixaCadCli", codpessoa.ToString());
            // When ReplicCli is set, the counter is also written through GravarConfigGeralALL.
            if (GerenciadorStatico.ReplicCli)
            {
                DbExtensao.GravarConfigGeralALL("C_FaixaCadCli", codpessoa.ToString());
            }
            return codpessoa;
        }

        /// <summary>
        /// Returns the next supplier code. New suppliers with no counter, or whose candidate is
        /// taken, are placed 100000 above the highest existing code.
        /// </summary>
        public static int ProxCodigoForne()
        {
            int codpessoa;
            // Records whether the counter came from the server configuration. This flag decides
            // both how the existence check runs and where the counter is saved.
            bool validaR = true;
            try
            {
                // Any exception here, including a format error, falls back to the local
                // C_FAIXAFORNECE setting.
                codpessoa = Convert.ToInt32("0" + DbExtensao.BuscaConfigGeralSERV("C_FaixaFornece"));
            }
            catch
            {
                codpessoa = Convert.ToInt32("0" + ConfiguracaoGeral.C_FAIXAFORNECE);
                validaR = false;
            }
            if (codpessoa == 0)
            {
                codpessoa = Convert.ToInt32(new PessoaModel().GetMaxId("CodPessoa")) + 1;
                // For example, a highest code of 4200 gives 4201 and then 104201.
                codpessoa = codpessoa + 100000;
            }
            else
            {
                codpessoa = codpessoa + 1;
                if (validaR)
                {
                    // When the server counter was readable, the check runs through
                    // ExecuteScalarDiretoIntegracao. Otherwise the local ExecuteScalar is used.
                    int Existe = Convert.ToInt32(new DbHelper().ExecuteScalarDiretoIntegracao(DbHelper.CriarComando("SELECT COALESCE(COUNT(*),0) FROM DETNEW..PESSOA where CodPessoa =" + codpessoa.ToString(), 120, CommandType.Text)));
                    if (Existe > 0)
                    {
                        codpessoa = Convert.ToInt32(new PessoaModel().GetMaxId("CodPessoa")) + 1;
                        codpessoa = codpessoa + 100000;
                    }
                }
                else
                {
                    int Existe = Convert.ToInt32(new DbHelper().ExecuteScalar(DbHelper.CriarComando("SELECT COALESCE(COUNT(*),0) FROM DETNEW..PESSOA where CodPessoa =" + codpessoa.ToString(), 120, CommandType.Text), false));
                    if (Existe > 0)
                    {
                        codpessoa = Convert.ToInt32(new PessoaModel().GetMaxId("CodPessoa")) + 1;
                        codpessoa = codpessoa + 100000;
                    }
                }
            }
            if (validaR)
            {
                // Stores codpessoa + 1 rather than codpessoa, and the next call adds one again. So
                // a counter of 500 returns 501 and saves 502, and the following call returns 503.
                DbExtensao.GravarConfigGeralSERV("C_FaixaFornece", (codpessoa + 1).ToString());
                DbExtensao.GravarConfigGeral("C_FaixaFornece", (codpessoa + 1).ToString());
            }
            else DbExtensao.GravarConfigGeral("C_FaixaFornece", (codpessoa + 1).ToString());

            return codpessoa;
        }

        /// <summary>
        /// Hands the whole model to DbHelper's generic object write. No code is allocated here, so
        /// CodPessoa must already be set by the caller.
        /// </summary>
        public static void GravarFornecedor(PessoaModel Pes)
        {
            new DbHelper().ExecuteNonQueryObjeto<PessoaModel>(Pes);
        }

        public static List<PessoaModel> Find()
        {
            // Only CodPessoa and Nome are selected, so other properties keep their defaults. Rows
            // are kept only if Cpf has more than 12 characters.
            StringBuilder sql = new StringBuilder("SELECT CodPessoa,Nome From Pessoa Where Len(Cpf) > 12 Order By Nome ");

            IDbCommand cmm = DbHelper.CriarComando(sql.ToString());

            return new DbHelper().GetListaObjetos<PessoaModel>(cmm);
        }

        /// <summary>
        /// Returns the person with the given code, with the city name, UF and CodUf taken from
        /// Cidades. Because of the inner join, a person whose CodCidade has no row in Cidades is
        /// not found. Code 0 is excluded explicitly. PartCrm and CodBairro come back as 0 when
        /// NULL.
        /// </summary>
        public static PessoaModel Buscar(long CodPessoa)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT PS.CodPessoa,PS.Nome,PS.Endereco,PS.Bairro, ");
            sql.Append("PS.CodCidade,PS.CEP,PS.Sexo,PS.RG,PS.OrgaoEspeditor,PS.Cpf, ");
            sql.Append("PS.DataCadastro,PS.DataNascimento,PS.TelFixo,PS.TelCelular, ");
            sql.Append("PS.UF,PS.Status,PS.Observacao,PS.Tipo,PS.Email, ");
            sql.Append("CI.Nome NomeCidade,PS.IE,CI.UF,PS.NumCasa,CI.CodUf ");
            sql.Append(",COALESCE(PS.PartCrm,0) as PartCrm,COALESCE(PS.CodBairro,0) as CodBairro,NomeMae,NomePai ");
            sql.Append("FROM DETNEW..Pessoa PS ");
            sql.Append("Inner Join DETNEW..Cidades CI ");
            sql.Append("On PS.CodCidade = CI.CodMunicipio ");
            sql.Append("Where PS.CodPessoa = @CodPessoa ");
            sql.Append("And PS.CodPessoa != 0 ");

            IDbCommand cmm = DbHelper.CriarComando(sql.ToString());
            cmm.AddParametro("@CodPessoa", CodPessoa);
            return new DbHelper().GetObjeto<PessoaModel>(cmm);
        }

        /// <summary>
        /// Matches TelFixo exactly as stored, so formatting differences prevent a match. Unlike
        /// Buscar(long), CI.UF, NumCasa and CodUf are not selected.
        /// </summary>
        public static PessoaModel BuscarPessoaTelFixo(string TelFixo)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT PS.CodPessoa,PS.Nome,PS.Endereco,PS.Bairro, ");
            sql.Append("PS.CodCidade,PS.CEP,PS.Sexo,PS.RG,PS.OrgaoEspeditor,PS.Cpf, ");
            sql.Append("PS.DataCadastro,PS.DataNascimento,PS.TelFixo,PS.TelCelular, ");
            sql.Append("PS.UF,PS.Status,PS.Observacao,PS.Tipo,PS.Email,CI.Nome NomeCidade,PS.IE ");
            sql.Append(",COALESCE(PS.PartCrm,0) as PartCrm,COALESCE(PS.CodBairro,0) as CodBairro,NomeMae,NomePai  ");
            sql.Append("FROM Detnew..Pessoa PS ");
            sql.Append("Inner Join Detnew..Cidades CI ");
            sql.Append("On PS.CodCidade = CI.CodMunicipio ");
            sql.Append("Where PS.TelFixo = @1 ");

            IDbCommand cmm = DbHelper.CriarComando(sql.ToString());
            cmm.AddParametro("@1", TelFixo);
            return new DbHelper().GetObjeto<PessoaModel>(cmm);
        }

        /// <summary>
        /// Same query shape as the landline lookup, but it matches TelCelular instead.
        /// </summary>
        public static PessoaModel BuscarPessoaTelCelular(string TelCelular)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT PS.CodPessoa,PS.Nome,PS.Endereco,PS.Bairro, ");
            sql.Append("PS.CodCidade,PS.CEP,PS.Sexo,PS.RG,PS.OrgaoEspeditor,PS.Cpf, ");
            sql.Append("PS.DataCadastro,PS.DataNascimento,PS.TelFixo,PS.TelCelular, ");
            sql.Append("PS.UF,PS.Status,PS.Observacao,PS.Tipo,PS.Email,CI.Nome NomeCidade,PS.IE ");
            sql.Append(",COALESCE(PS.PartCrm,0) as PartCrm,COALESCE(PS.CodBairro,0) as CodBairro,NomeMae,NomePai  ");
            sql.Append("FROM Detnew..Pessoa PS ");
            sql.Append("Inner Join Detnew..Cidades CI ");
            sql.Append("On PS.CodCidade = CI.CodMunicipio ");
            sql.Append("Where PS.TelCelular = @1 ");

            IDbCommand cmm = DbHelper.CriarComando(sql.ToString());
            cmm.CommandText = sql.ToString();
            cmm.AddParametro("@1", TelCelular);
            return new DbHelper().GetObjeto<PessoaModel>(cmm);
        }

        /// <summary>
        /// Uses unqualified table names, so it reads Pessoa and Cidades from the connection's
        /// default database. The other lookups use the DETNEW prefix. Rows are kept only if Cpf has
        /// at least 11 characters.
        /// </summary>
        public static List<PessoaModel> Buscar()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT DISTINCT PS.CodPessoa,PS.Nome,PS.Endereco,PS.Bairro, ");
            sql.Append("PS.CodCidade,PS.CEP,PS.Sexo,PS.RG,PS.OrgaoEspeditor,PS.Cpf, ");
            sql.Append("PS.DataCadastro,PS.DataNascimento,PS.TelFixo,PS.TelCelular, ");
            sql.Append("PS.UF,PS.Status,PS.Observacao,PS.Tipo,PS.Email, ");
            sql.Append("CI.Nome NomeCidade,PS.IE,CI.UF,PS.NumCasa,CI.CodUf ");
            sql.Append(",COALESCE(PS.PartCrm,0) as PartCrm,COALESCE(PS.CodBairro,0) as CodBairro,NomeMae,NomePai ");
            sql.Append("FROM Pessoa PS ");
            sql.Append("Inner Join Cidades CI ");
            sql.Append("On PS.CodCidade = CI.CodMunicipio ");
           sql.Append("WHERE Len(Cpf) >= 11 ");

            IDbCommand cmm = DbHelper.CriarComando(sql.ToString());
            return new DbHelper().GetListaObjetos<PessoaModel>(cmm);
        }

        /// <summary>
        /// Adds the filter Tipo = 1 to the Buscar() conditions. PartCrm, CodBairro, NomeMae and
        /// NomePai are not selected here.
        /// </summary>
        public static List<PessoaModel> BuscarJuridica()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT DISTINCT PS.CodPessoa,PS.Nome,PS.Endereco,PS.Bairro, ");
            sql.Append("PS.CodCidade,PS.CEP,PS.Sexo,PS.RG,PS.OrgaoEspeditor,PS.Cpf, ");
            sql.Append("PS.DataCadastro,PS.DataNascimento,PS.TelFixo,PS.TelCelular, ");
            sql.Append("PS.UF,PS.Status,PS.Observacao,PS.Tipo,PS.Email, ");
            sql.Append("CI.Nome NomeCidade,PS.IE,CI.UF,PS.NumCasa,CI.CodUf ");
            sql.Append(" FROM Pessoa PS ");
            sql.Append("Inner Join Cidades CI ");
            sql.Append("On PS.CodCidade = CI.CodMunicipio WHERE PS.Tipo=1 AND Len(Cpf) >= 11 ");
            IDbCommand cmm = DbHelper.CriarComando(sql.ToString());
            return new DbHelper().GetListaObjetos<PessoaModel>(cmm);
        }

        /// <summary>
        /// The name is passed straight to LIKE with no wildcards added. The caller must include %
        /// for partial matching; for example, "MAR%" matches names starting with MAR.
        /// </summary>
        public static List<PessoaModel> Consultar(string nomePessoa)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT  PS.CodPessoa,PS.Nome,PS.Endereco,PS.Bairro, ");
            sql.Append("PS.CodCidade,PS.CEP,PS.Sexo,PS.RG,PS.OrgaoEspeditor,PS.Cpf, ");
            sql.Append("PS.DataCadastro,PS.DataNascimento,PS.TelFixo,PS.TelCelular, ");
            sql.Append("PS.UF,PS.Status,PS.Observacao,PS.Tipo,PS.Email, ");
            sql.Append("CI.Nome NomeCidade,PS.IE,CI.UF,PS.NumCasa,CI.CodUf,NomeMae,NomePai ");
            sql.Append("FROM Pessoa PS ");
            sql.Append("Inner Join Cidades CI ");
            sql.Append("On PS.CodCidade = CI.CodMunicipio ");
            sql.Append("Where PS.Nome Like @nomePessoa ");
            IDbCommand cmm = DbHelper.CriarComando(sql.ToString());
            cmm.AddParametro("@nomePessoa", nomePessoa);
            cmm.AddParametro("@status", nomePessoa);
            return new DbHelper().GetListaObjetos<PessoaModel>(cmm);
        }

        /// <summary>
        /// Returns the highest code among records with exactly this Cpf value, so when several
        /// records share a document, the newest-numbered one wins. With no match, MAX yields NULL.
        /// DBNull converts to an empty string, so the method returns 0.
        /// </summary>
        public static int GetFindCodPessoa(string CnpjCpf)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("Select Max(CodPessoa) ");
            sql.Append("From DetNEW..Pessoa ");
            sql.Append("Where Cpf = @1 ");

            IDbCommand cmm = DbHelper.CriarComando(sql.ToString());
            cmm.AddParametro("@1", CnpjCpf);

            var data = new DbHelper().ExecuteScalar(cmm, false);
            return string.IsNullOrEmpty(data.ToString()) ? 0 : Convert.ToInt32(data.ToString());
        }

        public static DataTable BuscaHistoricoCompra(long CodPessoa, DateTime DataI, DateTime DataF)
        {
            // The LEFT JOIN on Produto keeps products missing from the catalog, with a NULL
            // description.
            string sql = string.Format(" SELECT Data, CodPessoa,Res.CodProduto,DescricaoProduto,SUM(Quantidade) as Quantidade,CAST(MAX(ValorUnitario) as numeric(18,2))as ValorUnitario FROM (  select DataHora_Cf as Data, Cliente_cf as CodPessoa,CodProduto_Cf as CodProduto,SUM(Quantidade_Cf) as Quantidade,MAX((PrecoTotal_cf /Quantidade_cf)) as ValorUnitario from CAIXA..cupomfiscal   WHERE Cliente_cf ={0} AND DataHora_cf between '{1:dd/MM/yyyy 00:00:00}' AND '{2:dd/MM/yyyy 23:59:59}' GROUP BY Cliente_cf, CodProduto_cf, DataHora_Cf  UNION ALL  select DataHora_Lc as Data, cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col5_Lc)) as int) as CodPessoa,cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col2_Lc)) as varchar),SUM(cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col3_Lc)) as int)) as Quantidade,MAX((cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col4_Lc)) as numeric(18,2)) /cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col3_Lc)) as int))) as ValorUnitario from CAIXA..logcaixa  WHERE cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col5_Lc)) as int) ={3} AND DataHora_Lc between '{4:dd/MM/yyyy 00:00:00}' AND '{5:dd/MM/yyyy 23:59:59}' GROUP BY cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col5_Lc)) as int),cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col2_Lc)) as varchar), DataHora_Lc  ) AS Res  LEFT JOIN DETNEW..Produto on Produto.CodProduto = Res.CodProduto Group by Data, CodPessoa, Res.CodProduto,DescricaoProduto ORDER BY Data DESC", CodPessoa, DataI, DataF, CodPessoa, DataI, DataF).Replace("@senhaDet", Extensao.GetSenha("SENHA_PLACEHOLDER"));
            return new DbHelper().GetDataTable(DbHelper.CriarComando(sql), false);
        }

        /// <summary>
        /// Merges three sources: finished cupomfiscal sales (status F or N), PreVenda rows with
        /// status D or O, and decrypted LogCaixa rows. The inner selects filter only by date. The
        /// client filter {6} and the dates are applied again to the combined result. Column names
        /// come from the first select, so Cliente_cf also refers to the PreVenda CodPessoa and the
        /// decrypted LogCaixa column.
        /// </summary>
        public static DataTable BuscarHistoricoDetalhe(long CodPessoa, DateTime DataI, DateTime DataF)
        {
            // TipoMov maps program codes from PrevendaPBM to labels; code 0, a missing match or an
            // unlisted code such as 7 all give 'VENDA'. NumNF falls back to the cupom number when
            // Prevenda_cf is NULL. PreVenda and LogCaixa rows get a discount of 0.
            string sql = string.Format("SELECT CodEmpresa_cf as CodEmpresa,DataHora_Cf as DataMov,NumNF,NroCupom_cf as Cupom,Pessoa.Nome as NomeForn,CodProduto_Cf as CodProduto,Produto.DescricaoProduto,Quantidade_Cf as Quantidade,CAST((PrecoTotal_cf /Quantidade_cf) as numeric(18,2)) as ValorUnitario,PrecoTotal_cf as PrecoTotal,desconto_cf as Desconto, TipoMov   FROM (  select CodEmpresa_cf,DataHora_Cf,coalesce(Prevenda_cf,NroCupom_cf) as NumNF,NroCupom_cf,Cliente_cf,CodProduto_Cf,Quantidade_Cf,PrecoUnitario_Cf,desconto_cf,PrecoTotal_cf, CASE COALESCE(PrevendaPBM.CodPrograma,0) WHEN 0 THEN 'VENDA' WHEN 1 THEN 'Farm. Popular' WHEN 2 THEN 'Epharma' WHEN 3 THEN 'Orizon' WHEN 4 THEN 'PharmaSystem' WHEN 5 THEN 'Vidalink' WHEN 6 THEN 'TrnCentre' WHEN 8 THEN 'FuncionalCard' ELSE 'VENDA' END as TipoMov from CAIXA..cupomfiscal  LEFT JOIN DETNEW..PREVENDAPBM on PREVENDAPBM.CodEmpresa = CodEmpresa_cf and PREVENDAPBM.NumPrevenda = Prevenda_cf WHERE Status_cf IN('F','N')   AND DataHora_cf between '{0:dd/MM/yyyy 00:00:00}' AND '{1:dd/MM/yyyy 23:59:59}'  UNION ALL  select prevenda.codempresa,prevenda.Data,prevenda.NumPrevenda,prevenda.NumPrevenda,prevenda.CodPessoa, CodProduto,QuantSol,Preco,0,(QuantSol * Preco),case when Status = 'D' THEN 'DEVOLUCAO' ELSE 'ORCAMENTO' END  from DETNEW..PreVenda inner join DETNEW..PreVendaProd on PreVendaProd.NumPrevenda = PreVenda.NumPrevenda and PrevendaProd.CodEmpresa = Prevenda.CodEmpresa where Status in('D','O')  AND Prevenda.Data between '{2:dd/MM/yyyy 00:00:00}' AND '{3:dd/MM/yyyy 23:59:59}'  UNION ALL  select CodEmpresa_Lc,DataHora_Lc,coalesce(cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col7_Lc)) as int),Numero_lc) as NumNF,Numero_lc,cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col5_Lc)) as int),cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col2_Lc)) as varchar),cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col3_Lc)) as int),CAST( ( cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col4_Lc)) as numeric(18,2)) / cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col3_Lc)) as int) ) as numeric(18,2)) ,0,cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col4_Lc)) as numeric(18,2)), 'VENDA' as TipoMov from CAIXA..LogCaixa   WHERE DataHora_Lc between '{4:dd/MM/yyyy 00:00:00}' AND '{5:dd/MM/yyyy 23:59:59}'  ) as Movs  left join Produto on Produto.CodProduto = Movs.CodProduto_Cf  left join Pessoa on Pessoa.CodPessoa = Movs.Cliente_cf  WHERE Movs.Cliente_cf = {6} AND Movs.DataHora_Cf between '{7:dd/MM/yyyy 00:00:00}' AND '{8:dd/MM/yyyy 23:59:59}'", DataI, DataF, DataI, DataF, DataI, DataF, CodPessoa, DataI, DataF).Replace("@senhaDet", Extensao.GetSenha("SENHA_PLACEHOLDER"));
            return new DbHelper().GetDataTable(DbHelper.CriarComando(sql), false);
        }

        /// <summary>
        /// Returns only people who have a row in Conveniados. DISTINCT keeps a person listed once
        /// even when they have several such rows.
        /// </summary>
        public static List<PessoaModel> BuscarConveniados()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT DISTINCT PS.CodPessoa,PS.Nome,PS.Endereco,PS.Bairro, ");
            sql.Append("PS.CodCidade,PS.CEP,PS.Sexo,PS.RG,PS.OrgaoEspeditor,PS.Cpf, ");
            sql.Append("PS.DataCadastro,PS.DataNascimento,PS.TelFixo,PS.TelCelular, ");
            sql.Append("PS.UF,PS.Status,PS.Observacao,PS.Tipo,PS.Email, ");
            sql.Append("CI.Nome NomeCidade,PS.IE,CI.UF,PS.NumCasa,CI.CodUf ");
            sql.Append(",COALESCE(PS.PartCrm,0) as PartCrm,COALESCE(PS.CodBairro,0) as CodBairro,NomeMae,NomePai ");
            sql.Append("FROM Pessoa PS ");
            sql.Append("Inner Join Cidades CI ");
            sql.Append("On PS.CodCidade = CI.CodMunicipio ");
            sql.Append("Inner Join Conveniados Co ");
            sql.Append("On PS.CodPessoa = Co.CodPessoa ");
            IDbCommand cmm = DbHelper.CriarComando(sql.ToString());
            return new DbHelper().GetListaObjetos<PessoaModel>(cmm);
        }

        /// <summary>
        /// Counts records whose Cpf equals the given text exactly. A null argument is sent as an
        /// empty string. A result of 0 means no record uses that document.
        /// </summary>
        public static int VerificaCpfCnpj(string cpf)
        {
            string sql = "select Count(CodPessoa) from DETNEW..Pessoa WHERE Cpf = @1;";
            IDbCommand cmm = DbHelper.CriarComando(sql);
            cmm.AddParametro("@1", cpf ?? string.Empty);
            return Convert.ToInt32(new DbHelper().ExecuteScalar(cmm, false));
        }
    }
}
