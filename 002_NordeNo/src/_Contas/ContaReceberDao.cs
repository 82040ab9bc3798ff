/*
 * Reads and writes accounts receivable in SQL Server through DbHelper, and turns them into HTML
 * bank slips and remittance files with BoletoNet. The Buscar overloads return ContaReceberModel
 * lists. The date-range Buscar merges stored receivables with convênio purchases, cash movements
 * and paid coupons, and it stages coupon keys in DETNEW..Temp before the main query reads them.
 * GravarConta, ExcluirConta and AlterarStatus act only on stored rows. GerarBoleto numbers new
 * slips from the bank's NossoNumAtu counter and saves the counter back. ReimprimirBoleto rebuilds
 * slips from numbers already kept on each account. Both render through GeraLayout and write the
 * digitable line back into the caller's list.
 */
using BoletoNet;
using NordeNo._Empresa;
using MaximusHelper;
using MaximusHelper.Db;
using BeltavikModel._Contas;
using BeltavikModel._Empresa;
using BeltavikModel._Util;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.IO;

namespace NordeNo._Contas {
    /// <summary>
    /// Holds no state of its own: every method creates its own helpers, and queries are scoped by
    /// GerenciadorStatico.NumeroLoja or by the CodEmpresa of the row passed in.
    /// </summary>
    public static class ContaReceberDao {

        /// <summary>
        /// Writes a CNAB400 remittance for the given slips into C:\Det and returns a fixed success
        /// message; any failure surfaces as an exception, not as the return value.
        /// </summary>
        public static string GeraArquivoCNAB400(IBanco banco, Cedente cedente, Boletos boletos) {
            // Every older .rem file is removed first, so only the file about to be written remains
            // in the folder; Windows paths ignore case, so c:\DET and C:\Det are the same folder.
            Extensao.LimparDiretorio("c:\\DET", "*.rem");
            // The name is COBL + store number + day and month, e.g. store 3 on 5 March gives
            // C:\Det\COBL30503.rem, so a second run on the same day reuses that name.
            var nomeArquivo = "C:\\Det\\COBL" + GerenciadorStatico.NumeroLoja + DateTime.Now.ToString("ddMM") + ".rem";
            StreamWriter arqSaida = new StreamWriter(nomeArquivo);
            ArquivoRemessa arquivoRemessa = new ArquivoRemessa(TipoArquivo.CNAB400);
            // CNAB400 is generated with "0" as the first argument, whereas the CNAB240 methods
            // pass cedente.Codigo.
            arquivoRemessa.GerarArquivoRemessa("0", banco, cedente, boletos, arqSaida.BaseStream, 1);
            return "Arquivo gerado com sucesso!";


        }

        /// <summary>
        /// Performs exactly the same steps as GeraArquivoCNAB400, producing an identical file for
        /// the same input.
        /// </summary>
        public static string GeraArquivoCNAB4002134192551(IBanco banco, Cedente cedente, Boletos boletos) {

            Extensao.LimparDiretorio("c:\\DET", "*.rem");

            var nomeArquivo = "C:\\Det\\COBL" + GerenciadorStatico.NumeroLoja + DateTime.Now.ToString("ddMM") + ".rem";
            StreamWriter arqSaida = new StreamWriter(nomeArquivo);

            ArquivoRemessa arquivoRemessa = new ArquivoRemessa(TipoArquivo.CNAB400);

            arquivoRemessa.GerarArquivoRemessa("0", banco, cedente, boletos, arqSaida.BaseStream, 1);
            return "Arquivo gerado com sucesso!";
        }

        /// <summary>
        /// Same flow as GeraArquivoCNAB400 but with the CNAB240 layout; cedente.Codigo must already
        /// be set, as GerarBoleto does for bank 104.
        /// </summary>
        public static string GeraArquivoCNAB240(IBanco banco, Cedente cedente, Boletos boletos) {
            Extensao.LimparDiretorio("c:\\DET", "*.rem");

            var nomeArquivo = "C:\\Det\\COBL" + GerenciadorStatico.NumeroLoja + DateTime.Now.ToString("ddMM") + ".rem";
            StreamWriter arqSaida = new StreamWriter(nomeArquivo);

            ArquivoRemessa arquivoRemessa = new ArquivoRemessa(TipoArquivo.CNAB240);

            arquivoRemessa.GerarArquivoRemessa(cedente.Codigo, banco, cedente, boletos, arqSaida.BaseStream, 1);
            return "Arquivo gerado com sucesso!";
        }

        /// <summary>
        /// Performs exactly the same steps as GeraArquivoCNAB240.
        /// </summary>
        public static string GeraArquivoCNAB2401572039153(IBanco banco, Cedente cedente, Boletos boletos)
        {
            Extensao.LimparDiretorio("c:\\DET", "*.rem");

            var nomeArquivo = "C:\\Det\\COBL" + GerenciadorStatico.NumeroLoja + DateTime.Now.ToString("ddMM") + ".rem";
            StreamWriter arqSaida = new StreamWriter(nomeArquivo);

            ArquivoRemessa arquivoRemessa = new ArquivoRemessa(TipoArquivo.CNAB240);

            arquivoRemessa.GerarArquivoRemessa(cedente.Codigo, banco, cedente, boletos, arqSaida.BaseStream, 1);
            return "Arquivo gerado com sucesso!";
        }

        /// <summary>
        /// Returns one more than the highest NumeroLanc across all stores, cast to numeric, or 1
        /// when the table is empty; GravarConta computes its own per-store number instead.
        /// </summary>
        public static long ProxNumLanc() {
            return Convert.ToInt64(new DbHelper().ExecuteScalar(DbHelper.CriarComando("SELECT COALESCE(MAX(CAST(NumeroLanc as numeric)),0)+1 from contasAReceber ")));
        }

        /// <summary>
        /// Builds the receivables view for a date window from five sources joined by UNION ALL,
        /// each mapped onto the same sixteen columns of ContaReceberModel, and names each row's
        /// person via Pessoa.
        /// </summary>
        public static List<ContaReceberModel> Buscar(DateTime DataIni, DateTime DataFim, string DataRef = null)
        {
            DataBaseHelper db = new DataBaseHelper();
            db.LimparParametros();
            // The key parameter is registered on this DataBaseHelper instance; the two queries
            // below go through that instance and through a new DbHelper respectively.
            db.AddParametros("@senhaDet", "SENHA_PLACEHOLDER");
            try {
                string campo = "";
                // DataRef selects both filters: campo is the ContasAReceber column and DataRef
                // becomes the ComprasConvenio column, e.g. "Emissao" gives DataLancamento and
                // Data; any other unmatched text leaves campo empty and DataRef as passed.
                if (DataRef == null) { campo = "DataVencimento"; DataRef = "DataVencimento"; }
                else if (DataRef.ToUpper() == "VENCIMENTO") { campo = "DataVencimento"; DataRef = "DataVencimento"; }
                else if (DataRef.ToUpper() == "LANCAMENTO") { campo = "DataLancamento"; DataRef = "Data"; }
                else if (DataRef.ToUpper() == "EMISSAO") { campo = "DataLancamento"; DataRef = "Data"; }


                // DETNEW..Temp is cleared and refilled with terminal, coupon number and client for
                // every coupon in the window; this must run before Comando, whose two coupon
                // branches inner-join on Temp, so skipping it would drop or mix coupon rows.
                db.ExecuteNonQuery(" SET DATEFORMAT DMY; DELETE FROM DETNEW..Temp;" +
           @"insert into DETNEW..Temp(chave,Chave2,Chave3)
                select distinct NroECF_cf,NroCupom_cf,Cliente_cf from CAIXA..cupomfiscal where CodEmpresa_cf =" + GerenciadorStatico.NumeroLoja + " and status_cf in('F','N') and DataHora_Cf between '" + DataIni.ToString("dd/MM/yyyy 00:00:00") + "' AND  '" + DataFim.ToString("dd/MM/yyyy 23:59:59") + "' " +
           @" UNION ALL 
                select distinct NroTerminal_Lc,Numero_Lc,cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col5_Lc)) as int) from CAIXA..LogCaixa where CodEmpresa_Lc =" + GerenciadorStatico.NumeroLoja + " and  DataHora_Lc between '" + DataIni.ToString("dd/MM/yyyy 00:00:00") + "' AND  '" + DataFim.ToString("dd/MM/yyyy 23:59:59") + "' " +

            "").ToString().Replace("@senhaDet", Extensao.GetSenha("CHAVE_PLACEHOLDER"));
                // SET DATEFORMAT DMY makes SQL Server read the dd/MM/yyyy literals as day-month,
                // and the range runs from 00:00:00 of DataIni to 23:59:59 of DataFim. Branches:
                // stored receivables (Tipo 0), convênio purchases summed per person, due date and
                // installment (NumeroLanc 0, Status A, CentroCusto 4, Tipo 1), daily sums of
                // movement code 5 negated (Status B), and coupon payments with payment code up to
                // 1 from cupomformapagto and the encrypted LogCaixaDet, each grouped per coupon
                // with the Temp client as CodFornecedor.
                string Comando = @"SET DATEFORMAT DMY;SELECT Result.*,Pessoa.Nome as NomeFornecedor FROM (
  select NumeroLanc,CodEmpresa,CodFornecedor,DataLancamento,ChaveNFE,NumeroDuplicata,DataVencimento,ValorTotal,Desconto,Acrescimos,ValorLiquido,Status,COALESCE(TipoNota,0) as TipoNota,CentroCusto,NumParc,0 as Tipo from DETNEW..ContasAReceber  WHERE CodEmpresa =" + GerenciadorStatico.NumeroLoja + " AND " + campo + " between '" + DataIni.ToString("dd/MM/yyyy 00:00:00") + "' AND  '" + DataFim.ToString("dd/MM/yyyy 23:59:59") + @"' 
 union ALL
  select 0,CodEmpresa,COALESCe(Convenio.codpessoa,0),Datavencimento,'0','0',Datavencimento,SUM(Valor) as Valor,0,0,SUM(Valor) as Liquido,'A',0,4,Parcela,1 from Historico..ComprasConvenio 
  left join DETNEW..Conveniados 
  on Conveniados.CodPessoa = ComprasConvenio.CodPessoa
  left join DETNEW..Convenio 
  on Convenio.CodConvenio = Conveniados.CodConvenio
  where ComprasConvenio.Status = 'A' AND CodEmpresa =" + GerenciadorStatico.NumeroLoja + " AND " + DataRef + " between '" + DataIni.ToString("dd/MM/yyyy 00:00:00") + "' AND  '" + DataFim.ToString("dd/MM/yyyy 23:59:59") + @"' 
  group by CodEmpresa,Convenio.CodPessoa,datavencimento,Parcela
 UNION ALL
  select 0,CodEmpresa_mov,0,CONVERT(date,Data_mov),'0','0',CONVERT(date,Data_mov),SUM(Valor_mov)*-1,0,0,SUM(Valor_mov)*-1,'B',0,1,0,0 from CAIXA..movimentacoes 
  WHERE CodEmpresa_mov =" + GerenciadorStatico.NumeroLoja + " AND CAST( Data_mov as date) between '" + DataIni.ToString("dd/MM/yyyy 00:00:00") + "' AND  '" + DataFim.ToString("dd/MM/yyyy 23:59:59") + @"' 
  and CodMov_mov =5
  GROUP BY CodEmpresa_mov,CONVERT(date,Data_mov)

  UNION ALL
  select CAST(nrocupom_cfp as bigint),CodEmpresa_cfp,Chave3,CONVERT(date,DataHora_Cfp),CAST(NroCupom_Cfp as varchar),'0',CONVERT(date,DataHora_Cfp),SUM(Valor_Cfp ),0,0,sum(Valor_Cfp),'B',0,1,0,0 as Tipo from CAIXA..cupomformapagto
  inner join DETNEW..Temp
  on NroEcf_cfp = chave and NroCupom_Cfp = Chave2

  WHERE CodEmpresa_cfp =" + GerenciadorStatico.NumeroLoja + " AND DataHora_Cfp between '" + DataIni.ToString("dd/MM/yyyy 00:00:00") + "' AND  '" + DataFim.ToString("dd/MM/yyyy 23:59:59") + @"' 
  and CodFPagto_Cfp <=1
  group by CodEmpresa_cfp,nrocupom_cfp,NroEcf_cfp,CONVERT(date,DataHora_Cfp),Chave3
  UNION ALL
  select CAST(Numero_lcf as bigint),CodEmpresa_Lcf,Chave3,CONVERT(date,DataHora_Lcf),CAST(Numero_Lcf as varchar),'0',CONVERT(date,DataHora_Lcf),SUM(cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col2_Lcf)) as Numeric(18,2)) ),0,0,sum(cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col2_Lcf)) as Numeric(18,2))),'B',0,1,0,0 as Tipo from CAIXA..LogCaixaDet
  inner join DETNEW..Temp
  on NroTerminal_Lcf = chave and Numero_Lcf = Chave2

  WHERE CodEmpresa_Lcf =" + GerenciadorStatico.NumeroLoja + " AND DataHora_Lcf between '" + DataIni.ToString("dd/MM/yyyy 00:00:00") + "' AND  '" + DataFim.ToString("dd/MM/yyyy 23:59:59") + @"' 
  and cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col1_Lcf)) as int) <=1
  group by CodEmpresa_Lcf,numero_Lcf,NroTerminal_Lcf,CONVERT(date,DataHora_Lcf),Chave3
  ) AS Result LEFT JOIN DETNEW..Pessoa On Pessoa.CodPessoa = Result.CodFornecedor ";

                // The key placeholder in the SQL text is replaced by the value from
                // Extensao.GetSenha before the command is built, so DECRYPTBYPASSPHRASE receives
                // it as a literal.
                var result = new DbHelper().GetListaObjetos<ContaReceberModel>(DbHelper.CriarComando(Comando
                    .Replace("@senhaDet", Extensao.GetSenha("CHAVE_PLACEHOLDER"))));
                return result;
                }

            catch (Exception) {
                // Any failure in the staging step or the main query is swallowed, and the caller
                // simply receives an empty list.
                return new List<ContaReceberModel>();
            }
        }

        /// <summary>
        /// Finds stored receivables of the current store whose ChaveNFE equals Chave within one
        /// cost centre.
        /// </summary>
        public static List<ContaReceberModel> Buscar(string Chave, int CentroCusto)
        {
            try
            {
                    // A null Chave is treated as an empty one, and single quotes are doubled so
                    // the key stays inside its SQL string literal.
                    string Comando = @"SET DATEFORMAT DMY;
                    SELECT Result.*,Pessoa.Nome as NomeFornecedor FROM 
                    (
                        select NumeroLanc,CodEmpresa,CodFornecedor,DataLancamento,ChaveNFE,NumeroDuplicata,DataVencimento,ValorTotal,Desconto,Acrescimos,ValorLiquido,
                               Status,COALESCE(TipoNota,0) as TipoNota,CentroCusto,NumParc,0 as Tipo from ContasAReceber  WHERE CodEmpresa =" + GerenciadorStatico.NumeroLoja + " AND ChaveNFE ='" + (Chave ?? "").Replace("'", "''") + "' AND CentroCusto = " + CentroCusto.ToString() + @" 
                        ) AS Result LEFT JOIN Pessoa On Pessoa.CodPessoa = Result.CodFornecedor ";

                    var result = new DbHelper().GetListaObjetos<ContaReceberModel>(DbHelper.CriarComando(Comando));
                    return result;

            }
            catch
            {
                return new List<ContaReceberModel>();
            }
        }

        /// <summary>
        /// Fetches stored receivables of the current store by a list of launch numbers; the store
        /// comes from GerenciadorStatico, not from Loja.
        /// </summary>
        public static List<ContaReceberModel> Buscar(int Loja, string NumLancs, int CentroCusto)
        {
            try
            {
                // An empty NumLancs returns at once; a null one throws here and is caught below,
                // also giving an empty list.
                if (NumLancs.Length <= 0)
                    return new List<ContaReceberModel>();

                    // NumLancs is inserted unchanged into IN(...), so it must already be a
                    // comma-separated list of numbers such as "12,15,20".
                    string Comando = @"SET DATEFORMAT DMY;
                        SELECT Result.*,Pessoa.Nome as NomeFornecedor FROM (
                          select NumeroLanc,CodEmpresa,CodFornecedor,DataLancamento,ChaveNFE,NumeroDuplicata,DataVencimento,ValorTotal,Desconto,Acrescimos,ValorLiquido,
                                 Status,COALESCE(TipoNota,0) as TipoNota,CentroCusto,NumParc,0 as Tipo from ContasAReceber  WHERE CodEmpresa =" + GerenciadorStatico.NumeroLoja + " AND NumeroLanc IN(" + NumLancs + ") AND CentroCusto = " + CentroCusto.ToString() + @" 
                        ) AS Result LEFT JOIN Pessoa On Pessoa.CodPessoa = Result.CodFornecedor ";
                    var lista = new DbHelper().GetListaObjetos<ContaReceberModel>(DbHelper.CriarComando(Comando));
                    return lista;

            }
            catch
            {
                return new List<ContaReceberModel>();
            }
        }

        /// <summary>
        /// Lists stored receivables due in the window whose cost centre description starts with
        /// CARTAO, with no convênio, movement or coupon rows added.
        /// </summary>
        public static List<ContaReceberModel> BuscarCartoes(DateTime DataIni, DateTime DataFim)
        {
            try
            {
                string campo = "";
                campo = "DataVencimento";
                var sql = "SET DATEFORMAT DMY;SELECT Result.*,Pessoa.Nome as NomeFornecedor FROM (" +
                "select NumeroLanc,CodEmpresa,CodFornecedor,DataLancamento,ChaveNFE,NumeroDuplicata,DataVencimento,ValorTotal,Desconto,Acrescimos,ValorLiquido,Status,COALESCE(TipoNota,0) as TipoNota,CentroCusto,NumParc,0 as Tipo from DETNEW..ContasAReceber " +
                "INNER JOIN DETNEW..CentroCusto On CentroCusto.CodCusto = ContasaReceber.CentroCusto" +
                @" 
                WHERE CodEmpresa =" + GerenciadorStatico.NumeroLoja + " AND CentroCusto.Descricao like'CARTAO%' AND " + campo + " between '" + DataIni.ToString("dd/MM/yyyy 00:00:00") + "' AND  '" + DataFim.ToString("dd/MM/yyyy 23:59:59") + @"' 
                 ) AS Result LEFT JOIN Pessoa On Pessoa.CodPessoa = Result.CodFornecedor ";
                return new DbHelper().GetListaObjetos<ContaReceberModel>(DbHelper.CriarComando(sql));
            }
            catch
            {
                return new List<ContaReceberModel>();
            }
        }

        /// <summary>
        /// Inserts or updates one receivable and returns its NumeroLanc; rows with Tipo other than
        /// 0, such as the convênio rows from Buscar, are never written and come back with their
        /// number unchanged.
        /// </summary>
        public static long GravarConta(ContaReceberModel Cont)
        {
            if (Cont.Tipo != 0) return Cont.NumeroLanc;
            var db = new DbHelper();
            // A zero NumeroLanc marks a new row: it gets the highest number of its CodEmpresa plus
            // one, e.g. 41 becomes 42, or 1 for a store without rows, and that number is stored on
            // Cont before the insert.
            if (Cont.NumeroLanc == 0)
            {
                Cont.NumeroLanc = Convert.ToInt64(new DbHelper().ExecuteScalar(DbHelper.CriarComando("SELECT COALESCE(MAX(NumeroLanc),0)+1 from ContasAReceber where CodEmpresa =" + Cont.CodEmpresa)));
                db.ExecuteNonQueryObjeto(Cont);
            }
            else
            {
                db.ExecuteNonQueryObjeto(Cont, eTipoPersistencia.Atualizar);
            }

            return Cont.NumeroLanc;
        }
        /// <summary>
        /// Deletes the row through DbHelper; rows with Tipo other than 0 are skipped, as in
        /// GravarConta.
        /// </summary>
        public static void ExcluirConta(ContaReceberModel Cont)
        {
            if (Cont.Tipo != 0) return;
            var db = new DbHelper();
            db.ExecuteNonQueryObjeto(Cont, eTipoPersistencia.Deletar);
        }

        /// <summary>
        /// Sets one status and compensation date on each account, issuing one UPDATE per account
        /// replicated (Geral) to that account's own CodEmpresa.
        /// </summary>
        public static void AlterarStatus(List<ContaReceberModel> Contas, char Status, object DataCompensacao = null)
        {
            // With no date given, today is used; any value passed must be a DateTime, because the
            // cast below throws otherwise.
            if (DataCompensacao == null)
                DataCompensacao = DateTime.Now;
            foreach (ContaReceberModel conta in Contas)
            {
                new DbHelper().ExecuteNonQuery(DbHelper.CriarComando("SET DATEFORMAT DMY;UPDATE contasAReceber Set Status ='" + Status + "',DataCompensacao ='" + ((DateTime)DataCompensacao).ToString("dd/MM/yyyy") + "' Where CodEmpresa=" + conta.CodEmpresa + " AND NumeroLanc =" + conta.NumeroLanc), eTipoReplicacao.Geral, new int[] { conta.CodEmpresa });
            }
        }

        /// <summary>
        /// Marks as paid ('B') the current store's receivables whose ChaveNfe appears in Cupons,
        /// which is placed verbatim inside IN(...) and so must already be a valid SQL list; the
        /// change is replicated with eTipoReplicacao.Loja.
        /// </summary>
        public static void BaixarContasCupons(string Cupons)
        {
            new DbHelper().ExecuteNonQuery(DbHelper.CriarComando("UPDATE contasAReceber Set Status ='B' Where CodEmpresa=" + GerenciadorStatico.NumeroLoja + " AND ChaveNfe IN(" + Cupons + ")"), eTipoReplicacao.Loja);
        }

        /// <summary>
        /// Creates one new slip per account, renders all of them as one HTML document and returns
        /// it. LinhaDigit is set to the first slip's digitable line, so Contas must hold at least
        /// one account, because boletos[0] is read at the end.
        /// </summary>
        public static string GerarBoleto(EmpresaModel Empresa, ref List<ContaReceberModel> Contas, DadosBancariosModel Banco, out string LinhaDigit)
        {
            // The counter starts from the bank's last used value and is raised before each slip,
            // e.g. NossoNumAtu 100 with two accounts gives 101 and 102, and 102 is saved back
            // after the loop.
            long? nossonumero = Banco.NossoNumAtu;

            var boletos = new List<BoletoBancario>();
            LinhaDigit = "";
            string EspDoc = "2";
            // Bank 104 uses document species "1"; every other bank uses "2".
            if (Banco.NumBanco == 104)
                EspDoc = "1";
            foreach (var conta in Contas)
            {
                nossonumero = ++nossonumero;
                var boleto = new BoletoBancario() { CodigoBanco = Convert.ToInt16(Banco.NumBanco) };
                var vencto = conta.DataVencimento;
                var instrucao = new Instrucao(Banco.NumBanco);
                // Issuer data is rebuilt for each account from Empresa and Banco, with agency and
                // account passed through FormatNumeric(4) and FormatNumeric(6).
                var cedente = new Cedente(string.Format("{0:000\\.000\\.000\\-00}", Empresa.Cnpj), Empresa.RazaoSocial, Banco.NumAgencia.FormatNumeric(4), Banco.DVAgencia, Banco.NumConta.FormatNumeric(6), Banco.DVConta);
                var endereco = new Endereco { Bairro = Empresa.Bairro, Cidade = Empresa.NomeCidade, End = Empresa.Endereco, UF = Empresa.UF, Numero = Empresa.NumCasa, CEP = Empresa.CEP };
                cedente.Endereco = endereco;
                cedente.Convenio = Convert.ToInt32(Banco.ConvenioRec);
                if (Banco.NumBanco == 104)
                    cedente.Codigo = Banco.ConvenioRec;
                if (Banco.NumBanco == 33)
                    cedente.Convenio = Convert.ToInt32(Banco.ConvenioRec);
                var bol = new Boleto
                {
                    DataVencimento = vencto,
                    ValorBoleto = Convert.ToDecimal(conta.ValorLiquido),
                    Carteira = Banco.Carteira,
                    Cedente = cedente,
                    NumeroDocumento = conta.NumeroLanc.FormatNumeric(13), 
                    NossoNumero = nossonumero.FormatNumeric(10)
                };

                // For bank 104 the nosso número becomes "24" for carteira SR or "14" otherwise,
                // followed by the counter through FormatNumeric(15), replacing the 10-digit form
                // set above.
                if (Banco.NumBanco == 104)
                    bol.NossoNumero = (bol.Carteira=="SR"?"24":"14") + nossonumero.FormatNumeric(15);

                bol.EspecieDocumento = new EspecieDocumento(Banco.NumBanco, EspDoc);
                // Each account triggers its own person and city lookup to fill the payer's name,
                // CPF and address.
                var fornecedor = PessoaDao.Buscar(conta.CodFornecedor);
                var cidade = CidadeDao.Buscar(fornecedor.CodCidade);
                bol.Sacado = new Sacado(string.Format("{0:000\\.000\\.000\\-00}", fornecedor.Cpf), fornecedor.Nome);
                bol.Sacado.Endereco.End = fornecedor.Endereco;
                bol.Sacado.Endereco.Bairro = fornecedor.Bairro;
                bol.Sacado.Endereco.Cidade = cidade.Nome;
                bol.Sacado.Endereco.CEP = fornecedor.CEP;
                bol.Sacado.Endereco.UF = fornecedor.UF;
                
                bol.LocalPagamento = "PAGÁVEL EM QUALQUER BANCO ATÉ O VENCIMENTO";

                instrucao.Descricao = "NumLancamento.: " + conta.NumeroLanc + "\n Chave.:" + conta.ChaveNFE + "\b Não Receber após o vencimento";
                bol.Instrucoes.Add(instrucao);


                // Bank 104 slips get a different payment-place text, four extra service
                // instructions and QuantidadeMoeda 0, on top of the common instruction added
                // above.
                if (Banco.NumBanco == 104)
                {
                    bol.LocalPagamento = "PREFERENCIALMENTE NAS CASAS LOTÉRICAS ATÉ O VALOR LIMITE";


                    instrucao = new Instrucao(Banco.NumBanco);
                    instrucao.Descricao = "SAC CAIXA: 0800 726 0101(informações, reclamações, sugestões e elogios)";
                    bol.Instrucoes.Add(instrucao);
                    instrucao = new Instrucao(Banco.NumBanco);
                    instrucao.Descricao = "Para pessoas com deficiência auditiva ou de fala: 0800 726 2492";
                    bol.Instrucoes.Add(instrucao);
                    instrucao = new Instrucao(Banco.NumBanco);
                    instrucao.Descricao = "Ouvidoria: 0800 725 7474";
                    bol.Instrucoes.Add(instrucao);
                    instrucao = new Instrucao(Banco.NumBanco);
                    instrucao.Descricao = "caixa.gov.br";
                    bol.Instrucoes.Add(instrucao);
                    bol.QuantidadeMoeda = 0;
                }



                boleto.Boleto = bol;
                boleto.MostrarEnderecoCedente = true;
                // Valida runs on each slip before it is collected, so a slip that fails there
                // stops the method before the counter update below runs.
                boleto.Boleto.Valida();
                boletos.Add(boleto);
            }
            var db = new DbHelper();
            // The last counter value is saved for this company, bank and account only after every
            // slip was built, so a failure inside the loop leaves NossoNumAtu untouched.
            db.ExecuteNonQuery(DbHelper.CriarComando("UPDATE DETNEW..DADOSBANCARIOS SET NossoNumAtu =" + nossonumero + " WHERE CodEmpresa = " + Banco.CodEmpresa + " AND NumBanco =" + Banco.NumBanco + " AND NumConta=" + Banco.NumConta));
            var Layout = GeraLayout(boletos);
            foreach (var bol in boletos)
            {
                // Slips are matched back to accounts by launch number; a slip without a matching
                // account is skipped.
                var i = Contas.FindIndex(b => b.NumeroLanc == Convert.ToInt64(bol.Boleto.NumeroDocumento));
                if (i < 0)
                    continue;
                var x = new ContaReceberModel();
                x = Contas[i];
                // The digitable line, reduced by LimparCaracteres, is stored in NumeroDuplicata,
                // and CarregarBoletos reuses it when Funcao is 1.
                x.NumeroDuplicata = bol.Boleto.CodigoBarra.LinhaDigitavel.LimparCaracteres();
                // Writing the item back into Contas[i] keeps the change whether the model is a
                // class or a struct, and the ref list returns it to the caller.
                Contas[i] = x;
            }
            LinhaDigit = boletos[0].Boleto.CodigoBarra.LinhaDigitavel.LimparCaracteres();
            return Layout;
        }

        /// <summary>
        /// Rebuilds slips from numbers already kept on each account, using NumArquivo as the nosso
        /// número instead of advancing the bank counter, and never writes to the database.
        /// </summary>
        static List<BoletoBancario> CarregarBoletos(EmpresaModel Empresa, ref List<ContaReceberModel> Contas, DadosBancariosModel Banco, byte Funcao)
        {
            var EspDoc = "2";
            if (Banco.NumBanco == 104)
                EspDoc = "1";
            var boletos = new List<BoletoBancario>();
            foreach (var conta in Contas)
            {
                var boleto = new BoletoBancario() { CodigoBanco = Convert.ToInt16(Banco.NumBanco) };
                var vencto = conta.DataVencimento;
                // Instructions here are always created with 1, whatever the bank.
                var instrucao = new Instrucao(1);
                var cedente = new Cedente(string.Format("{0:000\\.000\\.000\\-00}", Empresa.Cnpj), Empresa.RazaoSocial, Banco.NumAgencia.FormatNumeric(4), Banco.DVAgencia, Banco.NumConta.FormatNumeric(6), Banco.DVConta);
                var endereco = new Endereco { Bairro = Empresa.Bairro, Cidade = Empresa.NomeCidade, End = Empresa.Endereco, UF = Empresa.UF, Numero = Empresa.NumCasa, CEP = Empresa.CEP };
                cedente.Endereco = endereco;
                cedente.Convenio = Convert.ToInt32(Banco.ConvenioRec);
                
                if (Banco.NumBanco == 33)
                    cedente.Convenio = Convert.ToInt32(Banco.ConvenioRec);
                if (Banco.NumBanco == 104)
                    cedente.Codigo = Banco.ConvenioRec;
                var bol = new Boleto
                {
                    DataVencimento = vencto,
                    ValorBoleto = Convert.ToDecimal(conta.ValorLiquido),
                    Carteira = Banco.Carteira,
                    Cedente = cedente,
                    NumeroDocumento = conta.NumeroLanc.FormatNumeric(13),
                    NossoNumero = conta.NumArquivo.FormatNumeric(10),                
                };
                // For bank 104 the stored NumArquivo fills 17 positions with no carteira prefix,
                // so the prefix added by GerarBoleto must already be part of the stored value.
                if (Banco.NumBanco == 104)
                    bol.NossoNumero = conta.NumArquivo.FormatNumeric(17);
                bol.EspecieDocumento = new EspecieDocumento(Banco.NumBanco, EspDoc);
                var fornecedor = PessoaDao.Buscar(conta.CodFornecedor);
                var cidade = CidadeDao.Buscar(fornecedor.CodCidade);
                bol.Sacado = new Sacado(string.Format("{0:000\\.000\\.000\\-00}", fornecedor.Cpf), fornecedor.Nome) { Endereco = { End = fornecedor.Endereco, Bairro = fornecedor.Bairro, Cidade = cidade.Nome, CEP = fornecedor.CEP, UF = fornecedor.UF } };
                bol.LocalPagamento = "PAGÁVEL EM QUALQUER BANCO ATÉ O VENCIMENTO";

                instrucao.Descricao = "Não Receber após o vencimento";
                bol.Instrucoes.Add(instrucao);

                // For Funcao 1 the stored digitable line from NumeroDuplicata is set on the
                // barcode instead of the one BoletoNet would compose.
                if (Funcao == 1) {  //Reimpressao  
                    bol.CodigoBarra.LinhaDigitavel = conta.NumeroDuplicata;
                }
                boleto.Boleto = bol;
                boleto.Boleto.Valida();
                boleto.MostrarEnderecoCedente = true;
                boletos.Add(boleto);
            }
            return boletos;
        }

        /// <summary>
        /// Reprints slips for the given accounts and returns their HTML; Contas must hold at least
        /// one account, because boletos[0] is read for LinhaDigit.
        /// </summary>
        public static string ReimprimirBoleto(EmpresaModel Empresa, ref List<ContaReceberModel> Contas, DadosBancariosModel Banco, byte Funcao, out string LinhaDigit)
        {
            var boletos = new List<BoletoBancario>();
            LinhaDigit = "";
            boletos = CarregarBoletos(Empresa, ref Contas, Banco, Funcao);
            var Layout = GeraLayout(boletos);
            foreach (var bol in boletos)
            {
                var i = Contas.FindIndex(b => b.NumeroLanc == Convert.ToInt64(bol.Boleto.NumeroDocumento));
                if (i < 0)
                    continue;
                var x = new ContaReceberModel();
                x = Contas[i];
                x.NumeroDuplicata = bol.Boleto.CodigoBarra.LinhaDigitavel.LimparCaracteres();
                // NumArquivo is refreshed from the slip's nosso número with non-digits removed, so
                // a following reprint finds the same number again.
                x.NumArquivo = Convert.ToInt64(bol.Boleto.NossoNumero.LimparCaracteres());
                Contas[i] = x;
            }
            LinhaDigit = boletos[0].Boleto.CodigoBarra.LinhaDigitavel.LimparCaracteres();
            return Layout;
        }

        /// <summary>
        /// Concatenates the HTML page of each slip and inserts page-break divs so that each slip
        /// prints on its own sheet.
        /// </summary>
        private static string GeraLayout(List<BoletoBancario> boletos)
        {
            StringBuilder sb = new StringBuilder();
            var r = 0;
            foreach (BoletoBancario boleto in boletos)
            {
                r++;
                sb.Append(boleto.MontaHtml());

                // Replace acts on every </body> collected so far, so earlier pages receive one
                // more break each round: with three slips the first page gets two divs, the second
                // one and the last none.
                if (r < boletos.Count)
                    sb.Replace("</body>", "  <div style=*page-break-after: always*></div></body>".Replace('*', '"'));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Links each given record to the receivable codConta, marks it open ('A') and inserts it
        /// through one shared DbHelper, one command per record.
        /// </summary>
        public static void GravarContaVinculada(List<ContasVinculadas> listaPedidos, Int64 codConta)
        {
            DbHelper helper = new DbHelper();
            foreach (var p in listaPedidos)
            {
                p.CodConta = codConta;
                p.Status = "A";
                helper.ExecuteNonQueryObjeto(p);
            }
        }

        /// <summary>
        /// Marks as paid ('B') all linked records of each account, replicated to that account's
        /// company.
        /// </summary>
        public static void VerificarVinculadas(List<ContaReceberModel> contas)
        {
            foreach (var conta in contas)
            {
                // Each account runs in its own try block, so a failure on one account is ignored
                // and the remaining accounts are still updated.
                try
                {
                    new DbHelper().ExecuteNonQuery(DbHelper.CriarComando("SET DATEFORMAT DMY;UPDATE ContasVinculadas Set Status ='B' Where CodEmpresa = " + conta.CodEmpresa + " AND CodConta =  " + conta.NumeroLanc), eTipoReplicacao.Geral, new int[] { conta.CodEmpresa });
                }
                catch
                {

                }
            }
        }
    }
}
