/*
 * Builds store finance reports from SQL Server: cost-centre totals for a period, the same totals
 * pivoted into one column per day or per month, and a balance summary. Every method first clears
 * the shared table DETNEW..Temp. It then refills it with the terminal or ECF number, receipt
 * number and customer of the store's receipts and cash-log entries in the range. The report query
 * that follows counts receipt payments and cash-log details only when their keys are in that
 * table, so the fill must run first. Rows tagged Tipo 0 go to Descontos and rows tagged Tipo 1 go
 * to Proventos, by running one command twice with @4 changed.
 */
using MaximusHelper;
using MaximusHelper.Db;
using BeltavikModel;
using BeltavikModel._Contas;
using BeltavikModel._Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace NordeNo._Contas
{
    /// <summary>
    /// No fields: each method creates its own DbHelper and commands, so the only state shared
    /// between calls is the contents of DETNEW..Temp.
    /// </summary>
    public static class ContaBaseDao
    {
        /// <summary>
        /// Returns one row per cost centre, with "code - description" in DescTipo and the net value
        /// summed over the whole range in Total. The rows are not split by date.
        /// </summary>
        public static void BuscaMovPeriodoSint(int NumLoja, List<string> Datas, byte Tipo, DateTime DataI, DateTime DataF, ref DataTable Descontos, ref DataTable Proventos)
        {
            DbHelper Helper = new DbHelper();

            // Moves DataF to 23:59:59 of its day so that @3 covers the whole last day. The Temp
            // fill formats its own times, so it would cover whole days either way.
            DataF = new DateTime(DataF.Year, DataF.Month, DataF.Day, 23, 59, 59);
            // SET DATEFORMAT DMY makes the server read the dd/MM/yyyy literals built here with the
            // day first. The store number and both dates are written into the text, not bound.
            // cupomfiscal rows count only with status F or N. The LogCaixa customer comes from
            // decrypting Col5_Lc and casting it to int.
            string SQL = $@"SET DATEFORMAT DMY; DELETE FROM DETNEW..Temp;
                         insert into DETNEW..Temp(chave,Chave2,Chave3)
                        select distinct NroECF_cf,NroCupom_cf,Cliente_cf from CAIXA..cupomfiscal where CodEmpresa_cf ={NumLoja} and status_cf in('F','N') and DataHora_Cf between '{DataI:dd/MM/yyyy 00:00:00}' AND  '{DataF:dd/MM/yyyy 23:59:59}'  
                        UNION ALL      
                    select distinct NroTerminal_Lc,Numero_Lc,cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col5_Lc)) as int) 
                    from CAIXA..LogCaixa where CodEmpresa_Lc ={NumLoja} and  DataHora_Lc between '{DataI:dd/MM/yyyy 00:00:00}' AND  '{DataF:dd/MM/yyyy 23:59:59}' ";


            // @senhaDet is not a bound parameter: the passphrase returned by Extensao.GetSenha is
            // written into the SQL text before the command is created. This fill must complete
            // before the report query, which looks up receipt keys and customers in Temp.
            Helper.ExecuteNonQuery(DbHelper.CriarComando(SQL.Replace("@senhaDet", Extensao.GetSenha("SENHA_DET_PLACEHOLDER"))));

            // The inner UNION ALL takes its column names from its first select, so the
            // nfentradaboletoitens values Vencimento and ValorLiq land in DataVencimento and
            // valorLiquido. Each boleto item counts valor - Desconto + multa, e.g. 100 - 5 + 2 =
            // 97, and items with Status B are left out. Every row inside Result is relabelled Tipo
            // 1, whatever its own Tipo column holds. Here ComprasConvenio rows count only with
            // status A and are filed under cost centre 4. movimentacoes, cupomformapagto and
            // LogCaixaDet rows are filed under cost centre 1.
            SQL = @"SELECT *  FROM( 
	select (CAST(CentroCusto.CodCusto as Varchar) +' - ' + CentroCusto.Descricao) as DescTipo,SUM(valorLiquido) as Total from( 
	select CodEmpresa,NumeroDuplicata,Datavencimento,valorLiquido,CentroCusto,0 as Tipo from contasapagar WHERE CodEmpresa =@1 AND DataVencimento BETWEEN @2 AND @3 UNION ALL 
	 
	select CodEmpresa,CodBarra, Vencimento,(valor -Desconto + multa) as ValorLiq,CentroCusto,0 as Tipo from nfentradaboletoitens         Where CodEmpresa =@1 AND Vencimento BETWEEN @2 AND @3 AND Status <>'B'          group by CodEmpresa,CodBarra,Vencimento,Valor,Desconto,Multa,CentroCusto,NumParcela 
	UNION ALL  SELECT Result.CodEmpresa,Result.ChaveNFE,Result.DataVencimento,Result.ValorLiquido,Result.CentroCusto,1 as Tipo FROM (   select NumeroLanc,CodEmpresa,CodFornecedor,DataLancamento,ChaveNFE,NumeroDuplicata,DataVencimento,ValorTotal,Desconto,Acrescimos,ValorLiquido,Status,TipoNota,CentroCusto,NumParc,0 as Tipo from ContasAReceber    WHERE CodEmpresa =@1 AND CAST( DataVencimento as DATE) between @2 and @3  union ALL  select 0,CodEmpresa,COALESCe(Convenio.codpessoa,0),Datavencimento,'0','0',Datavencimento,SUM(Valor) as Valor,0,0,SUM(Valor) as Liquido,'A',0,4,Parcela, 1 from Historico..ComprasConvenio    left join DETNEW..Conveniados   on Conveniados.CodPessoa = ComprasConvenio.CodPessoa   left join DETNEW..Convenio    on Convenio.CodConvenio = Conveniados.CodConvenio   where ComprasConvenio.Status = 'A' AND CodEmpresa =@1 AND CAST( DataVencimento as DATE) between @2 and @3   group by CodEmpresa,Convenio.CodPessoa,datavencimento , Parcela  UNION ALL  select 0,CodEmpresa_mov,'0',CONVERT(date,Data_mov),0,'0',CONVERT(date,Data_mov),SUM(Valor_mov)*-1,0,0,SUM(Valor_mov)*-1,'B',0,1,0,0 from CAIXA..movimentacoes    WHERE CodEmpresa_mov =@1 AND CAST( Data_mov as date) between @2 and @3 and CodMov_mov =5  GROUP BY CodEmpresa_mov,CONVERT(date,Data_mov)  UNION ALL  select nrocupom_cfp,CodEmpresa_cfp,(SELECT TOP 1 TEMP.Chave3 FROM DETNEW..TEMP WHERE Chave = NROECF_CFp and Chave2 = NroCupom_cfp),CONVERT(date,DataHora_Cfp),NroCupom_Cfp,'0',CONVERT(date,DataHora_Cfp),SUM(Valor_Cfp ),0,0,sum(Valor_Cfp),'B',0,1,0,0 as Tipo from CAIXA..cupomformapagto   WHERE CodEmpresa_cfp =@1 AND CAST( DataHora_Cfp as date) between @2 and @3  AND NROECF_CFp +';'+ CAST(NROCUPOM_cfp as varchar) IN ( SELECT CHAVE +';'+ CHAVE2 FROM DETNEW..TEMP )   and CodFPagto_Cfp <=1   group by CodEmpresa_cfp,nrocupom_cfp,NroEcf_cfp,CONVERT(date,DataHora_Cfp)  UNION ALL  select CAST(Numero_lcf as bigint),CodEmpresa_Lcf,(SELECT TOP 1 TEMP.Chave3 FROM DETNEW..TEMP WHERE Chave = NRoTerminal_Lcf and Chave2 = Numero_Lcf),CONVERT(date,DataHora_Lcf),CAST(Numero_Lcf as varchar),'0',CONVERT(date,DataHora_Lcf),SUM(cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col2_Lcf)) as Numeric(18,2)) ),0,0,sum(cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col2_Lcf)) as Numeric(18,2))),'B',0,1,0,0 as Tipo from CAIXA..LogCaixaDet   WHERE CodEmpresa_Lcf =@1 AND CAST( DataHora_Lcf as date) between @2 and @3  AND NROTerminal_Lcf +';'+ CAST(Numero_Lcf as varchar) IN ( SELECT CHAVE +';'+ CHAVE2 FROM DETNEW..TEMP )  and cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col1_Lcf)) as int) <=1  group by CodEmpresa_Lcf,numero_Lcf,NroTerminal_Lcf,CONVERT(date,DataHora_Lcf)  ) AS Result  
	) as Contas 
	INNER JOIN CentroCusto ON CodCusto = Contas.CentroCusto      WHERE CodEmpresa =@1 AND DataVencimento BETWEEN @2 AND @3 AND Contas.Tipo  = @4  
	group by (CAST(CentroCusto.CodCusto as Varchar) +' - ' + CentroCusto.Descricao),Contas.Tipo  ) as rs";

            // In the query above, movimentacoes sums with CodMov_mov 5 are negated, so 150 on a
            // day subtracts 150. A receipt payment counts only if its 'terminal;receipt' text is
            // among the Temp keys: terminal 001 and receipt 123 give '001;123'. Only payment codes
            // up to 1 count. Cash-log details take the amount from decrypted Col2_Lcf and the
            // payment code from decrypted Col1_Lcf.
            IDbCommand Cmd = DbHelper.CriarComando("");

            Cmd.CommandText = SQL.Replace("@senhaDet", Extensao.GetSenha("SENHA_DET_PLACEHOLDER"));

            // The parameters must be added in this order, because the second run replaces @4 by
            // its position, index 3.
            Cmd.AddParametro("@1", NumLoja);
            // The end is bound with its time, 23:59:59, because the payables and the outer filter
            // compare the raw due dates, so a due date with a time on the last day is included.
            Cmd.AddParametro("@2", DataI.Date);
            Cmd.AddParametro("@3", DataF);
            // Tipo 0 selects the contasapagar and nfentradaboletoitens rows for Descontos.
            Cmd.AddParametro("@4", 0);
            Descontos = Helper.GetDataTable(Cmd);

            // Swaps the value of @4 to 1 and reruns the same text. Proventos therefore uses the
            // same store, range and Temp contents as Descontos.
            Cmd.Parameters[3] = "@4".Parametro(1);

            Proventos = Helper.GetDataTable(Cmd);
        }
        /// <summary>
        /// Same sources as BuscaMovPeriodoSint, but pivoted: one row per cost centre, with one
        /// column per Datas entry holding that day's summed total. A day fills a column only when
        /// its entry equals CONVERT(varchar, DataVencimento, 5), the dd-mm-yy text. Totals for days
        /// not listed are dropped, and a listed day with no rows gives NULL.
        /// </summary>
        public static void BuscaMovimentacaoPeriodo(int NumLoja, List<string> Datas, byte Tipo, DateTime DataI, DateTime DataF, ref DataTable Descontos, ref DataTable Proventos)
        {
            DbHelper Helper = new DbHelper();

            StringBuilder SbDatas = new StringBuilder();
            DataF = new DateTime(DataF.Year, DataF.Month, DataF.Day,23,59,59);
            // Same Temp fill as in BuscaMovPeriodoSint. It runs before Datas is read, so Temp has
            // already been replaced when an empty Datas fails below.
            string SQL = $@"SET DATEFORMAT DMY; DELETE FROM DETNEW..Temp;
                        insert into DETNEW..Temp(chave,Chave2,Chave3)
                        select distinct NroECF_cf,NroCupom_cf,Cliente_cf from CAIXA..cupomfiscal where CodEmpresa_cf ={NumLoja} and status_cf in('F','N') and DataHora_Cf between '{DataI:dd/MM/yyyy 00:00:00}' AND  '{DataF:dd/MM/yyyy 23:59:59}' 
                      UNION ALL      
                    select distinct NroTerminal_Lc,Numero_Lc,cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col5_Lc)) as int) from CAIXA..LogCaixa where CodEmpresa_Lc ={NumLoja} and  DataHora_Lc between '{DataI:dd/MM/yyyy 00:00:00}' AND  '{DataF:dd/MM/yyyy 23:59:59}' ";


            Helper.ExecuteNonQuery(DbHelper.CriarComando(SQL.Replace("@senhaDet", Extensao.GetSenha("SENHA_DET_PLACEHOLDER"))));

             SQL = "";

            for (int i = 0; i < Datas.Count; i++)
            {
                // Each entry becomes a bracketed identifier with any ] doubled, so 'a' and 'b]c'
                // give ", [a], [b]]c]". A null entry becomes "[]".
                SbDatas.Append(", [" + Datas[i]?.Replace("]", "]]") + "]");
            }

            // Drops only the leading comma, leaving a space that the PIVOT list accepts. With
            // Datas empty the builder is empty, so Remove throws ArgumentOutOfRangeException;
            // Datas needs at least one entry.
            SbDatas.Remove(0, 1);

            // The column list is written into the text because PIVOT needs literal column names.
            // Here both the inner and outer date filters cast DataVencimento to date, and
            // ComprasConvenio takes status A or P. Grouping by DataVencimento as well as its text
            // keeps different times on one day in separate rows. PIVOT's SUM then adds them back
            // together per day.
            SQL = $@"SELECT *  FROM( 
	select SUM(valorLiquido) as Total,(CAST(CentroCusto.CodCusto as Varchar) +' - ' + CentroCusto.Descricao) as DescTipo,CONVERT(varchar,DataVencimento,5) as Data from( 
	select CodEmpresa,NumeroDuplicata,Datavencimento,valorLiquido,CentroCusto,0 as Tipo from contasapagar WHERE CodEmpresa =@1 AND CAST(DataVencimento as date) BETWEEN @2 AND @3 UNION ALL 
	 
	select CodEmpresa,CodBarra, Vencimento,(valor -Desconto + multa) as ValorLiq,CentroCusto,0 as Tipo from nfentradaboletoitens         Where CodEmpresa =@1 AND CAST( Vencimento as Date) BETWEEN @2 AND @3 AND Status <>'B'          group by CodEmpresa,CodBarra,Vencimento,Valor,Desconto,Multa,CentroCusto,NumParcela 
	UNION ALL  SELECT Result.CodEmpresa,Result.ChaveNFE,Result.DataVencimento,Result.ValorLiquido,Result.CentroCusto,1 as Tipo FROM (   select NumeroLanc,CodEmpresa,CodFornecedor,DataLancamento,ChaveNFE,NumeroDuplicata,DataVencimento,ValorTotal,Desconto,Acrescimos,ValorLiquido,Status,TipoNota,CentroCusto,NumParc,0 as Tipo from ContasAReceber    WHERE CodEmpresa =@1 AND CAST( DataVencimento as DATE) between @2 and @3  union ALL  select 0,CodEmpresa,COALESCe(Convenio.codpessoa,0),Datavencimento,'0','0',Datavencimento,SUM(Valor) as Valor,0,0,SUM(Valor) as Liquido,'A',0,4,Parcela, 1 from Historico..ComprasConvenio    left join DETNEW..Conveniados   on Conveniados.CodPessoa = ComprasConvenio.CodPessoa   left join DETNEW..Convenio    on Convenio.CodConvenio = Conveniados.CodConvenio   where ComprasConvenio.Status IN('A','P') AND CodEmpresa =@1 AND CAST( DataVencimento as DATE) between @2 and @3   group by CodEmpresa,Convenio.CodPessoa,datavencimento , Parcela  UNION ALL  select 0,CodEmpresa_mov,'0',CONVERT(date,Data_mov),0,'0',CONVERT(date,Data_mov),SUM(Valor_mov)*-1,0,0,SUM(Valor_mov)*-1,'B',0,1,0,0 from CAIXA..movimentacoes    WHERE CodEmpresa_mov =@1 AND CAST( Data_mov as date) between @2 and @3 and CodMov_mov =5  GROUP BY CodEmpresa_mov,CONVERT(date,Data_mov)  UNION ALL  select nrocupom_cfp,CodEmpresa_cfp,(SELECT TOP 1 TEMP.Chave3 FROM DETNEW..TEMP WHERE Chave = NROECF_CFp and Chave2 = NroCupom_cfp),CONVERT(date,DataHora_Cfp),NroCupom_Cfp,'0',CONVERT(date,DataHora_Cfp),SUM(Valor_Cfp ),0,0,sum(Valor_Cfp),'B',0,1,0,0 as Tipo from CAIXA..cupomformapagto   WHERE CodEmpresa_cfp =@1 AND CAST( DataHora_Cfp as date) between @2 and @3  AND NROECF_CFp +';'+ CAST(NROCUPOM_cfp as varchar) IN ( SELECT CHAVE +';'+ CHAVE2 FROM DETNEW..TEMP )   and CodFPagto_Cfp <=1   group by CodEmpresa_cfp,nrocupom_cfp,NroEcf_cfp,CONVERT(date,DataHora_Cfp)  UNION ALL  select CAST(Numero_lcf as bigint),CodEmpresa_Lcf,(SELECT TOP 1 TEMP.Chave3 FROM DETNEW..TEMP WHERE Chave = NRoTerminal_Lcf and Chave2 = Numero_Lcf),CONVERT(date,DataHora_Lcf),CAST(Numero_Lcf as varchar),'0',CONVERT(date,DataHora_Lcf),SUM(cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col2_Lcf)) as Numeric(18,2)) ),0,0,sum(cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col2_Lcf)) as Numeric(18,2))),'B',0,1,0,0 as Tipo from CAIXA..LogCaixaDet   WHERE CodEmpresa_Lcf =@1 AND CAST( DataHora_Lcf as date) between @2 and @3  AND NROTerminal_Lcf +';'+ CAST(Numero_Lcf as varchar) IN ( SELECT CHAVE +';'+ CHAVE2 FROM DETNEW..TEMP )  and cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col1_Lcf)) as int) <=1  group by CodEmpresa_Lcf,numero_Lcf,NroTerminal_Lcf,CONVERT(date,DataHora_Lcf)  ) AS Result  
	) as Contas 
	INNER JOIN CentroCusto ON CodCusto = Contas.CentroCusto      WHERE CodEmpresa =@1 AND cast(DataVencimento as date) BETWEEN @2 AND @3 AND Contas.Tipo  = @4  
	group by (CAST(CentroCusto.CodCusto as Varchar) +' - ' + CentroCusto.Descricao),CONVERT(varchar,DataVencimento,5),DataVencimento,Contas.Tipo  )p PIVOT (SUM(Total) for Data in({SbDatas})) as pvt";

            IDbCommand Cmd = DbHelper.CriarComando("");

            Cmd.CommandText = SQL.Replace("@senhaDet", Extensao.GetSenha("SENHA_DET_PLACEHOLDER"));

            Cmd.AddParametro("@1", NumLoja);
            Cmd.AddParametro("@2", DataI.Date);
            // Because every filter casts the due date to date, DataF.Date still includes the whole
            // last day.
            Cmd.AddParametro("@3", DataF.Date);
            Cmd.AddParametro("@4", 0);
            Descontos = Helper.GetDataTable(Cmd);

            // Second run for Tipo 1, against the same Temp contents.
            Cmd.Parameters[3] = "@4".Parametro(1);

            Proventos = Helper.GetDataTable(Cmd);
        }
        /// <summary>
        /// Pivots by month. Data is SUBSTRING(CONVERT(varchar, DataVencimento, 5), 4, 5), which
        /// keeps the mm-yy part of dd-mm-yy, so Datas entries must be in mm-yy form. The inner
        /// selects carry only store, date, value, cost centre and Tipo. The Tipo 1 sources are
        /// summed per store and day rather than per receipt.
        /// </summary>
        public static void BuscaMovimentacaoAnual(int NumLoja, List<string> Datas, byte Tipo, DateTime DataI, DateTime DataF, ref DataTable Descontos, ref DataTable Proventos)
        {
            DbHelper Helper = new DbHelper();
            StringBuilder SbDatas = new StringBuilder();
            DataF = new DateTime(DataF.Year, DataF.Month, DataF.Day, 23, 59, 59);

            // The column list is built before any database call, so an empty Datas throws in
            // Remove before Temp is cleared.
            foreach (string s in Datas)
            {
                SbDatas.Append(", [" + s?.Replace("]", "]]") + "]");
            }

            SbDatas.Remove(0, 1);
            
            // Same Temp fill as the other methods; it must run before the pivot query.
            string SQL = $@"SET DATEFORMAT DMY; DELETE FROM DETNEW..Temp;
                       insert into DETNEW..Temp(chave,Chave2,Chave3)
                       select distinct NroECF_cf,NroCupom_cf,Cliente_cf from CAIXA..cupomfiscal where CodEmpresa_cf ={NumLoja} and status_cf in('F','N') and DataHora_Cf between '{DataI:dd/MM/yyyy 00:00:00}' AND  '{DataF:dd/MM/yyyy 23:59:59}' 
                       UNION ALL      
                      
                     select distinct NroTerminal_Lc,Numero_Lc,cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col5_Lc)) as int) from CAIXA..LogCaixa where CodEmpresa_Lc ={NumLoja} and  DataHora_Lc between '{DataI:dd/MM/yyyy 00:00:00}' AND  '{DataF:dd/MM/yyyy 23:59:59}' ";


            Helper.ExecuteNonQuery(DbHelper.CriarComando(SQL.Replace("@senhaDet", Extensao.GetSenha("SENHA_DET_PLACEHOLDER"))));


            // ComprasConvenio rows here have no join to the agreement tables and take the constant
            // cost centre 4. Receipt payments and cash-log details still need their keys in Temp.
            // The outer filter compares DataVencimento without a cast, so the times bound in @2
            // and @3 decide the edges of the range.
            SQL = $@"SELECT *  FROM( 
	select SUM(valorLiquido) as Total,(CAST(CentroCusto.CodCusto as Varchar) +' - ' + CentroCusto.Descricao) as DescTipo,SUBSTRING(CONVERT(varchar,DataVencimento,5),4,5) as Data from( 
	select CodEmpresa,Datavencimento,valorLiquido,CentroCusto,0 as Tipo from contasapagar WHERE CodEmpresa =@1 AND CAST(DataVencimento as date) BETWEEN @2 AND @3 UNION ALL 
	 
	select CodEmpresa, Vencimento,(valor -Desconto + multa) as ValorLiq,CentroCusto,0 as Tipo from nfentradaboletoitens         Where CodEmpresa =@1 AND CAST( Vencimento as Date) BETWEEN @2 AND @3 AND Status <>'B'          group by CodEmpresa,CodBarra,Vencimento,Valor,Desconto,Multa,CentroCusto,NumParcela 
	UNION ALL  select CodEmpresa,DataVencimento,ValorLiquido,CentroCusto,1 as Tipo from ContasAReceber    WHERE CodEmpresa =@1 AND CAST( DataVencimento as DATE) between @2 and @3  union ALL  select CodEmpresa,Datavencimento,SUM(Valor) as Liquido,4, 1 from Historico..ComprasConvenio    where ComprasConvenio.Status IN('A','P') AND CodEmpresa =@1 AND CAST( DataVencimento as DATE) between @2 and @3   group by CodEmpresa,datavencimento   UNION ALL  select CodEmpresa_mov,CONVERT(date,Data_mov),SUM(Valor_mov)*-1,1,1 from CAIXA..movimentacoes    WHERE CodEmpresa_mov =@1 AND CAST( Data_mov as date) between @2 and @3 and CodMov_mov =5  GROUP BY CodEmpresa_mov,CONVERT(date,Data_mov)  UNION ALL  select CodEmpresa_cfp,CONVERT(date,DataHora_Cfp),sum(Valor_Cfp),1,1 as Tipo from CAIXA..cupomformapagto   WHERE CodEmpresa_cfp =@1 AND CAST( DataHora_Cfp as date) between @2 and @3  AND NROECF_CFp +';'+ CAST(NROCUPOM_cfp as varchar) IN ( SELECT CHAVE +';'+ CHAVE2 FROM DETNEW..TEMP )   and CodFPagto_Cfp <=1   group by CodEmpresa_cfp,CONVERT(date,DataHora_Cfp)  UNION ALL  select CodEmpresa_Lcf,CONVERT(date,DataHora_Lcf),sum(cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col2_Lcf)) as Numeric(18,2))),1,1 as Tipo from CAIXA..LogCaixaDet   WHERE CodEmpresa_Lcf =@1 AND CAST( DataHora_Lcf as date) between @2 and @3  AND NROTerminal_Lcf +';'+ CAST(Numero_Lcf as varchar) IN ( SELECT CHAVE +';'+ CHAVE2 FROM DETNEW..TEMP )  and cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col1_Lcf)) as int) <=1  group by CodEmpresa_Lcf,CONVERT(date,DataHora_Lcf) 
	) as Contas 
	INNER JOIN CentroCusto ON CodCusto = Contas.CentroCusto      WHERE CodEmpresa =@1 AND DataVencimento BETWEEN @2 AND @3 AND Contas.Tipo  = @4  
	group by (CAST(CentroCusto.CodCusto as Varchar) +' - ' + CentroCusto.Descricao),SUBSTRING(CONVERT(varchar,DataVencimento,5),4,5),DataVencimento,Contas.Tipo )p PIVOT (SUM(Total) for Data in({SbDatas})) as pvt";

            IDbCommand Cmd = DbHelper.CriarComando("");

            Cmd.CommandText = SQL.Replace("@senhaDet", Extensao.GetSenha("SENHA_DET_PLACEHOLDER"));

            Cmd.AddParametro("@1", NumLoja);
            // DataI is bound with whatever time it carries. DataF was set to 23:59:59 above.
            Cmd.AddParametro("@2", DataI);
            Cmd.AddParametro("@3", DataF);
            Cmd.AddParametro("@4", 0);

            Descontos = Helper.GetDataTable(Cmd);

            // Second run for Tipo 1 with the same Temp contents. It relies on @4 sitting at index
            // 3.
            Cmd.Parameters[3] = "@4".Parametro(1);

            Proventos = Helper.GetDataTable(Cmd);
        }
        /// <summary>
        /// Builds a Saldo with the period's credit (Tipo 1) and debit (Tipo 0) totals, their
        /// overdue and realised parts, and balances derived from a configured opening balance.
        /// Period totals are read first. The previous balance is then either the configured value
        /// or that value plus the net of a second run of SQL2 over the days before DataI.
        /// </summary>
        public static Saldo GetSaldo(int Numloja,DateTime DataI,DateTime DataF)
        {
            DbHelper Helper = new DbHelper();
            DataF = new DateTime(DataF.Year, DataF.Month, DataF.Day, 23, 59, 59);
            // Fills Temp for the period; this must precede the first run of SQL2.
            string SQL = $@"SET DATEFORMAT DMY; DELETE FROM DETNEW..Temp; 
                         insert into DETNEW..Temp(chave,Chave2,Chave3) 
                         select distinct NroECF_cf,NroCupom_cf,Cliente_cf from CAIXA..cupomfiscal where CodEmpresa_cf ={Numloja}  and status_cf in('F','N') and DataHora_Cf between '{DataI:dd/MM/yyyy 00:00:00} ' AND  '{DataF:dd/MM/yyyy 23:59:59}' 
                      UNION ALL      
                     select distinct NroTerminal_Lc,Numero_Lc,cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col5_Lc)) as int) from CAIXA..LogCaixa where CodEmpresa_Lc ={Numloja}  and  DataHora_Lc between '{DataI:dd/MM/yyyy 00:00:00}' AND  '{DataF:dd/MM/yyyy 23:59:59}'";

            Helper.ExecuteNonQuery(DbHelper.CriarComando(SQL.Replace("@senhaDet", Extensao.GetSenha("SENHA_DET_PLACEHOLDER"))));
            Saldo S;
            S = new Saldo();

            DataF = new DateTime(DataF.Year, DataF.Month, DataF.Day, 23, 59, 59);


            // The opening balance and its date are looked up by the Numloja argument, the same
            // store as the movements.
            string Valor = DbExtensao.GetConfiguracaoGeral("C_SALDOINI_L" + Numloja.ToString());

            String DataIni = DbExtensao.GetConfiguracaoGeral("C_DATASALDOINI_L" + Numloja.ToString());

            double SaldoIni = Convert.ToDouble(string.IsNullOrEmpty(Valor) ? "0.00" : Valor);

            // Without a configured date, the current time is used. A DataI of today then takes the
            // first branch below.
            DateTime DtSaldoInicial = Convert.ToDateTime(string.IsNullOrEmpty(DataIni) ? DateTime.Now.ToString() : DataIni);


            // Each row of Contas feeds six CASE columns. Credito and Debito split ValorLiquido by
            // Tipo. CredVenc takes Tipo 1 not B, and DebVenc takes Tipo 0 not B or P, both only
            // when due before the server's GETDATE(). CredReal takes Tipo 1 with B, and DebReal
            // takes Tipo 0 with B or P. Boleto items carry the constant status A. movimentacoes,
            // receipt and cash-log rows carry B, so they always count as realised credit. Here
            // receipt payments and cash-log details join Temp directly to take Chave3.
            string SQL2 = $@"SELECT COALESCE(SUM(Credito),0)as Credito,COALESCE(SUM(Debito),0)as Debito,COALESCE(SUM(CredVenc),0)as CredVenc,COALESCE(SUM(DebVenc),0)as DebVenc,   
COALESCE(SUM(CredReal),0) as CredReal,COALESCE(SUM(DebReal),0) as DebReal   FROM( 
	select CASE WHEN Contas.Tipo =1 THEN ValorLiquido ELSE 0 END As Credito,   CASE WHEN Contas.Tipo =0 THEN ValorLiquido ELSE 0 END As Debito,   CASE WHEN Contas.Tipo =1 AND [Status] <>'B' and DataVencimento < GETDATE() THEN ValorLiquido ELSE 0 END As CredVenc,   CASE WHEN Contas.Tipo =0 AND [Status] not in('B','P') and DataVencimento < GETDATE() THEN ValorLiquido ELSE 0 END As DebVenc,   CASE WHEN Contas.Tipo =1 AND [Status] ='B' THEN ValorLiquido ELSE 0 END As CredReal,   CASE WHEN Contas.Tipo =0 AND [Status] in('B','P') THEN ValorLiquido ELSE 0 END As DebReal  from( 
	select CodEmpresa,NumeroDuplicata,Datavencimento,valorLiquido,CentroCusto,Status,0 as Tipo from contasapagar WHERE CodEmpresa =@1 AND CAST(DataVencimento as date) BETWEEN @2 AND @3 UNION ALL 
	 
	select CodEmpresa,CodBarra, Vencimento,(valor -Desconto + multa) as ValorLiq,CentroCusto,'A',0 as Tipo from nfentradaboletoitens         Where CodEmpresa =@1 AND CAST( Vencimento as date) BETWEEN @2 AND @3 AND Status <>'B'          group by CodEmpresa,CodBarra,Vencimento,Valor,Desconto,Multa,CentroCusto,NumParcela 
	UNION ALL  SELECT Result.CodEmpresa,Result.ChaveNFE,Result.DataVencimento,Result.ValorLiquido,Result.CentroCusto,Status,1 as Tipo FROM (   select NumeroLanc,CodEmpresa,CodFornecedor,DataLancamento,ChaveNFE,NumeroDuplicata,DataVencimento,ValorTotal,Desconto,Acrescimos,ValorLiquido,Status,TipoNota,CentroCusto,NumParc,0 as Tipo from ContasAReceber    WHERE CodEmpresa =@1 AND CAST( DataVencimento as DATE) between @2 and @3  union ALL  select 0,CodEmpresa,COALESCe(Convenio.codpessoa,0),Datavencimento,'0','0',Datavencimento,SUM(Valor) as Valor,0,0,SUM(Valor) as Liquido,'A',0,4,Parcela, 1 from Historico..ComprasConvenio    left join DETNEW..Conveniados   on Conveniados.CodPessoa = ComprasConvenio.CodPessoa   left join DETNEW..Convenio    on Convenio.CodConvenio = Conveniados.CodConvenio   where ComprasConvenio.Status = 'A' AND CodEmpresa =@1 AND CAST( DataVencimento as DATE) between @2 and @3   group by CodEmpresa,Convenio.CodPessoa,datavencimento , Parcela  UNION ALL  select 0,CodEmpresa_mov,'0',CONVERT(date,Data_mov),0,'0',CONVERT(date,Data_mov),SUM(Valor_mov)*-1,0,0,SUM(Valor_mov)*-1,'B',0,1,0,0 from CAIXA..movimentacoes    WHERE CodEmpresa_mov =@1 AND CAST( Data_mov as date) between @2 and @3 and CodMov_mov =5  GROUP BY CodEmpresa_mov,CONVERT(date,Data_mov)  UNION ALL  select nrocupom_cfp,CodEmpresa_cfp,Chave3,CONVERT(date,DataHora_Cfp),NroCupom_Cfp,'0',CONVERT(date,DataHora_Cfp),SUM(Valor_Cfp ),0,0,sum(Valor_Cfp),'B',0,1,0,0 as Tipo from CAIXA..cupomformapagto   inner join DETNEW..Temp on NroEcf_cfp = chave and NroCupom_Cfp = Chave2    WHERE CodEmpresa_cfp =@1 AND CAST( DataHora_Cfp as date) between @2 and @3   and CodFPagto_Cfp <=1   group by CodEmpresa_cfp,nrocupom_cfp,NroEcf_cfp,CONVERT(date,DataHora_Cfp),Chave3  UNION ALL  select CAST(Numero_lcf as bigint),CodEmpresa_Lcf,Chave3,CONVERT(date,DataHora_Lcf),CAST(Numero_Lcf as varchar),'0',CONVERT(date,DataHora_Lcf),SUM(cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col2_Lcf)) as Numeric(18,2)) ),0,0,sum(cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col2_Lcf)) as Numeric(18,2))),'B',0,1,0,0 as Tipo from CAIXA..LogCaixaDet   inner join DETNEW..Temp on NroTerminal_Lcf = chave and Numero_Lcf = Chave2    WHERE CodEmpresa_Lcf =@1 AND CAST( DataHora_Lcf as date) between @2 and @3  AND NROTerminal_Lcf +';'+ CAST(Numero_Lcf as varchar) IN ( SELECT CHAVE +';'+ CHAVE2 FROM DETNEW..TEMP )  and cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col1_Lcf)) as int) <=1  group by CodEmpresa_Lcf,numero_Lcf,NroTerminal_Lcf,CONVERT(date,DataHora_Lcf),Chave3  ) AS Result  
	) as Contas 
	INNER JOIN CentroCusto ON CodCusto = Contas.CentroCusto      WHERE CodEmpresa =@1 AND CAST(DataVencimento as date) BETWEEN @2 AND @3 ) as rs";
            IDbCommand Cm = DbHelper.CriarComando("");
            Cm.CommandText = SQL2.Replace("@senhaDet", Extensao.GetSenha("SENHA_DET_PLACEHOLDER"));
            Cm.AddParametro("@1", Numloja);
            Cm.AddParametro("@2", DataI.Date);
            Cm.AddParametro("@3", DataF.Date);

          

            // The outer aggregate has no GROUP BY, so it returns one row even with no matching
            // data. COALESCE turns empty sums into 0.
            IDataReader DR = new DbHelper().GetDataReader(Cm);

            if (DR.Read())
            {

                // Columns are read by position, in the order of SQL2's select list.
                S.TotalCreditos = Convert.ToDouble(DR.GetValue(0));
                S.TotalDebitos = Convert.ToDouble(DR.GetValue(1));
                S.CreditosVencidos = Convert.ToDouble(DR.GetValue(2));
                S.DebitosVencidos = Convert.ToDouble(DR.GetValue(3));
                S.CreditoReal = Convert.ToDouble(DR.GetValue(4));
                S.DebitoReal = Convert.ToDouble(DR.GetValue(5));


            }
            // Both dates are compared as dd/MM/yyyy text, so only the day counts, not the time.
            // When the period starts on the opening-balance date there are no earlier movements to
            // add. The configured value is then the previous balance for both the book and the
            // realised series.
            if (DtSaldoInicial.ToString("dd/MM/yyyy") == DataI.ToString("dd/MM/yyyy"))
            {
                S.SaldoAnterior = SaldoIni;
                S.SaldoRAnterior = SaldoIni;
                // Example: SaldoIni 1000, TotalCreditos 800 and TotalDebitos 600 give SaldoAtual
                // 1200.
                S.SaldoAtual = S.SaldoAnterior + (S.TotalCreditos - S.TotalDebitos);
                S.SaldoReal = S.SaldoRAnterior + (S.CreditoReal - S.DebitoReal);
            }
            else
            {


                // Refills Temp from the opening-balance date to the end of DataI. This happens
                // only after the period totals were read, because it replaces the keys the first
                // run of SQL2 matched.
                SQL = $@"SET DATEFORMAT DMY; DELETE FROM DETNEW..Temp;
                      insert into DETNEW..Temp(chave,Chave2,Chave3)
                      select distinct NroECF_cf,NroCupom_cf,Cliente_cf from CAIXA..cupomfiscal where CodEmpresa_cf ={Numloja} and status_cf in('F','N') and DataHora_Cf between '{DtSaldoInicial.ToString("dd/MM/yyyy 00:00:00")}' AND  '{DataI.ToString("dd/MM/yyyy 23:59:59")}' 
                       UNION ALL      
                       select distinct NroTerminal_Lc,Numero_Lc,cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col5_Lc)) as int) from CAIXA..LogCaixa where CodEmpresa_Lc ={Numloja} and  DataHora_Lc between '{DtSaldoInicial.ToString("dd/MM/yyyy 00:00:00")}' AND  '{DataI.ToString("dd/MM/yyyy 23:59:59")}'";

                Helper.ExecuteNonQuery(DbHelper.CriarComando(SQL.Replace("@senhaDet", Extensao.GetSenha("SENHA_DET_PLACEHOLDER"))));
                Cm = DbHelper.CriarComando("");
                Cm.CommandText = SQL2.Replace("@senhaDet", Extensao.GetSenha("SENHA_DET_PLACEHOLDER"));
                Cm.AddParametro("@1", Numloja);
                Cm.AddParametro("@2", DtSaldoInicial.Date);
                // The range ends the day before DataI, so the period's own days are not counted
                // twice. If DataI is before DtSaldoInicial, @2 is after @3 and BETWEEN matches
                // nothing. The sums are then 0 and the previous balance equals SaldoIni.
                Cm.AddParametro("@3", DataI.AddDays(-1).Date);
                DR = new DbHelper().GetDataReader(Cm);

                if (DR.Read())
                {
                    // Example: SaldoIni 1000 with earlier credits 500 and debits 300 gives
                    // SaldoAnterior 1200. Period credits 800 and debits 600 then make SaldoAtual
                    // 1400. The realised series uses columns 4 and 5 the same way.
                    S.SaldoAnterior = SaldoIni + Convert.ToDouble(DR.GetValue(0)) - Convert.ToDouble(DR.GetValue(1));
                    S.SaldoRAnterior = SaldoIni + Convert.ToDouble(DR.GetValue(4)) - Convert.ToDouble(DR.GetValue(5));
                    S.SaldoAtual = S.SaldoAnterior + (S.TotalCreditos - S.TotalDebitos);
                    S.SaldoReal = S.SaldoRAnterior + (S.CreditoReal - S.DebitoReal);
                }
            }

            return S;
        }
    }

}
