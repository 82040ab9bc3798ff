/*
 * Keeps stock counts (balanços) in Historico..Balanco and turns them into real stock. Inserir
 * snapshots every product in a company's ProdLoja list, optionally narrowed by a SQL filter such
 * as the one BalancoAmostragem builds, storing current stock as QuantAnt and a zero QuantAtual.
 * Counting then writes QuantAtual through AlterarQuant, AdicionarQuant or ImportarArquivos, which
 * resolves codes through the shared DETNEW..Temp table. Aplicar closes a count: it logs each
 * product's old and new value in MovimentacoesProd, copies QuantAtual into ProdEstoque and sets
 * GRAVADO to 1, which BalancoGravado reports. All SQL is built as text, with single quotes doubled
 * in string values, and large writes go out as multi-row VALUES batches.
 */
using MaximusHelper.Db;
using MaximusHelper.Util;
using BeltavikModel;
using BeltavikModel._Util;
using BeltavikModel._Produtos._Estoque;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace NordeNo._Produtos._Estoque
{
    /// <summary>
    /// Holds no state. Each method opens its own DbHelper, and a balance is always identified by
    /// the pair CodEmpresa and NumBalanco.
    /// </summary>
    public static class BalancoDao
    {
        #region Métodos Públicos

        /// <summary>
        /// Queues every write of the apply step into one list and passes it to
        /// ExecuteNonQueryListaComandos in a single call, so nothing is executed until the whole
        /// list is built. Rows come from GetBalancoParaAplicar, so QuantAtual must hold the final
        /// count before this runs. With 600 rows the list holds the opening GRAVADO update, then
        /// three INSERT/UPDATE pairs for 250, 250 and 100 rows, then the closing GRAVADO update:
        /// eight commands. With no rows, only the two GRAVADO updates are queued.
        /// </summary>
        public static void Aplicar(BalancoModel balanco, string UsrAprovou)
        {
            // Counts the rows in the current batch and goes back to 0 each time a batch of 250 is
            // flushed.
            int Contador = 0;
            // One timestamp is shared by every movement row of this apply, in day/month/year form.
            // Each INSERT is prefixed with SET DATEFORMAT DMY so the server reads the first number
            // as the day.
            string data = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");

            List<IDbCommand> comandos = new List<IDbCommand>();

            // Both builders collect VALUES tuples that each start with a comma. Remove(0, 1)
            // strips the first comma before a batch is formatted into its statement.
            StringBuilder comandoUpdate = new StringBuilder();
            StringBuilder comandoInsert = new StringBuilder();

            // A single launch number from MovimentacaoProdDao is shared by every movement row of
            // this apply, so all of them can be found together under it.
            var NumLanc = MovimentacaoProdDao.ProxLanc();

            // Marks the balance as applied. Because it is first in the list, it runs before the
            // stock updates.
            comandos.Add(DbHelper.CriarComando(string.Format("UPDATE historico..balanco SET GRAVADO = 1 WHERE CODEMPRESA = {0} AND NUMBALANCO = {1};", balanco.CodEmpresa, balanco.NumBalanco)));

            // Reads CodProduto, QuantAnt and QuantAtual for this company and balance straight from
            // the database, so counts saved after the caller loaded its model are included.
            List<BalancoModel> lista = GetBalancoParaAplicar(balanco);
            foreach (BalancoModel item in lista)
            {
                // Builds one movement row: type INVENTARIO, QuantAnt as ValorAntigo, QuantAtual as
                // NovoValor, the shared timestamp, and the approving user with quotes doubled.
                // QuantAnt and QuantAtual are placed inside quotes, so they are sent as text
                // literals.
                comandoInsert.Append(string.Format(",({0},{1},{2},'INVENTARIO','{3}','{4}','{5}','{6}')", NumLanc, balanco.CodEmpresa, item.CodProduto, item.QuantAnt, item.QuantAtual, data, UsrAprovou?.Replace("'", "''")));
                // Builds the tuple (CodEmpresa, CodProduto, QuantAnt, QuantAtual) for the
                // ProdEstoque update. Only CodEmpresa and CodProduto are matched and only
                // QuantAtual is written, so stock becomes the counted value, not the difference.
                comandoUpdate.Append(string.Format(",({0},{1},{2},{3})", balanco.CodEmpresa, item.CodProduto, item.QuantAnt, item.QuantAtual));
                Contador++;
                // Flushes every 250 products, so no single statement's VALUES list grows with the
                // size of the balance.
                if (Contador == 250)
                {
                    // Inserts the batch's movement rows. SET DATEFORMAT DMY travels in the same
                    // command text as the INSERT, so it applies to it.
                    comandos.Add(DbHelper.CriarComando(string.Format("SET DATEFORMAT DMY;INSERT INTO Historico..MovimentacoesProd(NumLanc,CodEmpresa,CodProduto,Tipo,ValorAntigo,NovoValor,DataHora,UsrMov) VALUES {0}", comandoInsert.Remove(0, 1))));
                    // Sets ProdEstoque.Quantidade from the derived table. A product with no
                    // ProdEstoque row for the company finds no match in the JOIN and gets no stock
                    // change.
                    comandos.Add(DbHelper.CriarComando(string.Format("Update PE Set PE.Quantidade = Tmp.Quantidade From DetNew..ProdEstoque PE Join ( Values {0}) Tmp (CodEmpresa,CodProduto,QuantAnt,Quantidade) On PE.CodProduto = Tmp.CodProduto and PE.CodEmpresa = Tmp.CodEmpresa ", comandoUpdate.Remove(0, 1))));
                    comandoInsert.Remove(0, comandoInsert.Length);
                    comandoUpdate.Remove(0, comandoUpdate.Length);
                    // Fresh builders and a zero counter start the next batch empty.
                    comandoInsert = new StringBuilder();
                    comandoUpdate = new StringBuilder();
                    Contador = 0;
                }
            }

            // Flushes the last partial batch. When the row count is an exact multiple of 250 the
            // builders are already empty, and nothing is added.
            if (comandoInsert.Length > 0)
            {
                comandos.Add(DbHelper.CriarComando(string.Format("SET DATEFORMAT DMY;INSERT INTO Historico..MovimentacoesProd(NumLanc,CodEmpresa,CodProduto,Tipo,ValorAntigo,NovoValor,DataHora,UsrMov) VALUES {0}", comandoInsert.Remove(0, 1))));
                comandos.Add(DbHelper.CriarComando(string.Format("Update PE Set PE.Quantidade = Tmp.Quantidade From DetNew..ProdEstoque PE Join ( Values {0}) Tmp (CodEmpresa,CodProduto,QuantAnt,Quantidade) On PE.CodProduto = Tmp.CodProduto and PE.CodEmpresa = Tmp.CodEmpresa ", comandoUpdate.Remove(0, 1))));
                comandoInsert.Remove(0, comandoInsert.Length);
                comandoUpdate.Remove(0, comandoUpdate.Length);
            }

            // Only the queueing of the last command and the execution are inside the try. A
            // failure while reading rows or building batches leaves the method without being
            // logged.
            try
            {
                comandos.Add(DbHelper.CriarComando(string.Format("UPDATE historico..balanco SET GRAVADO = 1 WHERE CODEMPRESA = {0} AND NUMBALANCO = {1};", balanco.CodEmpresa, balanco.NumBalanco)));
                // Sends the whole list to DbHelper in one call, with replication mode Tudo.
                new DbHelper().ExecuteNonQueryListaComandos(comandos, eTipoReplicacao.Tudo);
            }
            catch (Exception ex)
            {
                // Logs the failure under Balanco/Aplicar before it leaves the method.
                Log.GerarLog(ex, "Balanco", "Aplicar");
                // The caller receives a new Exception carrying the original message and the
                // original's InnerException. The caught exception object itself is not attached.
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Removes every row of the balance, whether counted, applied or not. Movements and stock
        /// already written by Aplicar stay as they are.
        /// </summary>
        public static void Deletar(BalancoModel balanco)
        {
            new DbHelper().ExecuteNonQuery(DbHelper.CriarComando(string.Format("DELETE FROM Historico..Balanco where CodEmpresa = {0} AND NumBalanco = {1}", balanco.CodEmpresa, balanco.NumBalanco)), eTipoReplicacao.Tudo);
        }

        /// <summary>
        /// Assigns the next balance number and writes it back into the caller's model through ref,
        /// then snapshots the products with one INSERT ... SELECT. filtros is raw SQL appended
        /// after AND; when it is null or empty, every product in the company's ProdLoja list is
        /// included.
        /// </summary>
        public static void Inserir(ref BalancoModel balanco, string filtros)
        {
            // Numbers run per company: if the highest NumBalanco is 7, the new balance gets 8. A
            // company's first balance gets 1, because COALESCE turns the empty MAX into 0.
            balanco.NumBalanco = ProximoCodigo(balanco.CodEmpresa);
            new DbHelper().ExecuteNonQuery(DbHelper.CriarComando(MontarComandoInsert(balanco, filtros)), eTipoReplicacao.Tudo);            
        }

        /// <summary>
        /// Builds the snapshot statement. It writes one Balanco row per product joined to ProdLoja
        /// for the company, with QuantAnt set to the current ProdEstoque quantity (0 when the
        /// product has no stock row), QuantAtual starting at 0, Data taken from the server clock,
        /// and Nome with quotes doubled.
        /// </summary>
        private static string MontarComandoInsert(BalancoModel balanco, string filtros)
        {
            // The filter can refer to Produto, ProdLoja and ProdEstoque, the tables in this FROM
            // clause. BalancoAmostragem returns a PRODUTO.CODPRODUTO IN(...) condition of that
            // form, including its trailing semicolon, which then ends the statement.
            return string.Format(@"INSERT INTO Historico..Balanco
	                        (CodEmpresa
	                          , NumBalanco
	                          , CodProduto
	                          , QuantAnt
	                          , QuantAtual
	                          , Data
	                          , Nome
	                        )
                        SELECT
	                        Prodloja.CodEmpresa
                          , {0}
                          , Produto.CodPRoduto
                          , COALESCE(ProdEstoque.Quantidade,0), 0
                          , getdate()
                          ,'{1}'
                        FROM
	                        DETNEW..Produto
	                        INNER JOIN
		                        DETNEW..ProdLoja
		                        ON
			                        ProdLoja.CodProduto = Produto.CodProduto
	                        LEFT JOIN
		                        DETNEW..ProdEstoque
		                        ON
			                        ProdEstoque.CodProduto     = Produto.CodProduto
			                        AND ProdEstoque.CodEmpresa = ProdLoja.CodEmpresa
                        WHERE
	                        ProdLoja.CodEmpresa = {2} {3}", balanco.NumBalanco, balanco.Nome?.Replace("'", "''"), balanco.CodEmpresa, !string.IsNullOrEmpty(filtros) ? " AND " + filtros + " " : "");
        }

        private static int ProximoCodigo(int codEmpresa)
        {
            // Runs as a separate query before the INSERT, so the number is fixed before any row is
            // written.
            return Convert.ToInt32(new DbHelper().ExecuteScalar(DbHelper.CriarComando("SELECT COALESCE(MAX(NumBalanco),0) + 1 FROM Historico..Balanco where CodEmpresa =" + codEmpresa.ToString())));
        }

        /// <summary>
        /// Loads only the three columns Aplicar needs; other model fields keep their defaults.
        /// </summary>
        private static List<BalancoModel> GetBalancoParaAplicar(BalancoModel balanco)
        {
            return new DbHelper().GetListaObjetos<BalancoModel>(DbHelper.CriarComando("select CodProduto, QuantAnt, QuantAtual from Historico..Balanco where Balanco.CodEmpresa = " + balanco.CodEmpresa.ToString()
                                                                                                                                                  + " AND Balanco.NumBalanco =" + balanco.NumBalanco.ToString()));
        }
        #endregion
        #region Querys
        /// <summary>
        /// Reads QuantAtual, the count recorded so far for one product of the balance. QuantAnt is
        /// not read.
        /// </summary>
        public static int QuantidadeAnterior(BalancoModel balanco)
        {
            return Convert.ToInt32(new DbHelper().ExecuteScalar(DbHelper.CriarComando(string.Format("Select QuantAtual from Historico..Balanco where CodEmpresa = {0} AND NumBalanco ={1} AND CodProduto ={2}", balanco.CodEmpresa, balanco.NumBalanco, balanco.CodProduto))));
        }

        /// <summary>
        /// Loads every row of one balance with product description, maker name and balance name,
        /// ordered by description. ExibirMov decides what fills Mov: the literal 0 when false, and
        /// the quantity moved for each product since the balance's Data when true.
        /// </summary>
        public static List<BalancoModel> Buscar(int CodEmpresa, int NumBalanco, bool ExibirMov = false)
        {
            // With ExibirMov set, Mov sums quantities from CupomFiscal rows and from LogCaixa
            // rows, whose columns are stored encrypted and read with DECRYPTBYPASSPHRASE. A row
            // counts only if it is newer than Balanco.Data and its latest payment or log-detail
            // time is at or after Data; COALESCE turns no movement into 0. The @senhaDet token is
            // replaced as text with the result of Extensao.GetSenha; without ExibirMov the token
            // is absent and Replace changes nothing.
            string query = string.Format(@"SELECT
	                CodEmpresa
                  , NumBalanco
                  , Balanco.CodProduto
                  , QuantAnt
                  , QuantAtual
                  , Data
                  , Produto.DescricaoProduto
                  , ProdFabricante.NomeFantasia
                  , Balanco.Nome
                  , {0} as Mov
                  , Balanco.Gravado
                from
	                Historico..Balanco
	                INNER JOIN
		                Produto
		                On
			                Produto.CodProduto = Balanco.CodProduto
	                LEFT JOIN
		                ProdFabricante
		                on
			                ProdFabricante.CodFabricante = Produto.CodFabricante
                where
	                CodEmpresa     = {1}
	                AND NumBalanco ={2} ORDER BY DescricaoProduto", ExibirMov ? " COALESCE((SELECT SUM(Quantidade_cf) FROM( SELECT CodEmpresa_cf,CodProduto_cf,Quantidade_cf,(SELECT MAX(DataHora_Cfp) from CAIXA..CupomFormaPagto where NroEcf_cfp = NroEcf_cf and NroCupom_cfp = NroCupom_cf and CodEmpresa_cfp = CodEmpresa_Cf) as Data FROM CAIXA..CupomFiscal Where CodProduto_cf = Balanco.CodProduto And DataHora_cf > Balanco.Data "+
                " UNION ALL  "+
                " SELECT CodEmpresa_Lc,cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col2_Lc)) as varchar),cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col3_Lc)) as int),(SELECT MAX( DataHora_Lcf)"+
                " FROM CAIXA..LogCaixaDet  WHERE Numero_Lcf = Numero_Lc And NroTerminal_Lcf= NroTerminal_Lc) as Data FROM CAIXA..LogCaixa Where cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col2_Lc)) as varchar) = Balanco.CodProduto"+
                " And DataHora_Lc > Balanco.Data " +
                " ) as Res  Where CodProduto_cf = Balanco.CodProduto and CodEmpresa_cf = CodEmpresa and res.Data >= Balanco.Data),0) " : "0", CodEmpresa, NumBalanco).Replace("@senhaDet",Extensao.GetSenha("PLACEHOLDER_SENHA"));

            // Produto and ProdFabricante have no database prefix in this query, so they resolve in
            // the connection's default database.
            IDataReader rdr = new DbHelper().GetDataReader(DbHelper.CriarComando(query));
            List<BalancoModel> result = new List<BalancoModel>();

            while (rdr.Read())
            {
                // Columns are read by position, so each index must follow the SELECT order.
                // Products missing from Produto are dropped by the INNER JOIN. A missing maker
                // gives a NULL NomeFantasia, which Convert.ToString turns into an empty string.
                // Data is read with GetDateTime, which throws on NULL.
                result.Add(new BalancoModel()
                {
                    CodEmpresa = Convert.ToInt32(rdr.GetValue(0)),
                    NumBalanco = Convert.ToInt32(rdr.GetValue(1)),
                    CodProduto = (long)Convert.ToInt32(rdr.GetValue(2)),
                    QuantAnt = Convert.ToInt32(rdr.GetValue(3)),
                    QuantAtual = Convert.ToInt32(rdr.GetValue(4)),
                    Data = rdr.GetDateTime(5),
                    DescricaoProduto = Convert.ToString(rdr.GetValue(6)),
                    NomeLab = Convert.ToString(rdr.GetValue(7)),
                    Nome = Convert.ToString(rdr.GetValue(8)),
                    Mov = Convert.ToInt32(rdr.GetValue(9)),
                    Gravado = Convert.ToBoolean(rdr.GetValue(10))
                });
            }
            return result;
        }

        /// <summary>
        /// Lists a company's balances, highest number first. DISTINCT yields one entry per balance
        /// as long as its rows share one name, which Inserir ensures. Only CodEmpresa, NumBalanco
        /// and Nome are filled.
        /// </summary>
        public static List<BalancoModel> Buscar(int CodEmpresa)
        {
            IDataReader rdr = new DbHelper().GetDataReader(DbHelper.CriarComando(string.Format("SELECT distinct CodEmpresa,NumBalanco,Nome from Historico..Balanco where CodEmpresa = {0} ORDER by NumBalanco desc", CodEmpresa)));
            List<BalancoModel> result = new List<BalancoModel>();

            while (rdr.Read())
            {
                result.Add(new BalancoModel()
                {
                    CodEmpresa = Convert.ToInt32(rdr.GetValue(0)),
                    NumBalanco = Convert.ToInt32(rdr.GetValue(1)),
                    Nome = Convert.ToString(rdr.GetValue(2))
                });
            }
            return result;
        }

        /// <summary>
        /// Returns true when at least one row of the balance has GRAVADO = 1. Aplicar and
        /// ReplicarBalanco set the flag on all of the balance's rows at once.
        /// </summary>
        public static bool BalancoGravado(int codEmpresa, int numBalanco)
        {
            return Convert.ToInt32(new DbHelper().ExecuteScalar(DbHelper.CriarComando(string.Format("SELECT COUNT(*) FROM HISTORICO..BALANCO WHERE CODEMPRESA = {0} AND NUMBALANCO = {1} AND GRAVADO = 1;", codEmpresa, numBalanco)))) > 0;
        }

        /// <summary>
        /// Picks a sample of products worth counting and returns it as a SQL condition for
        /// Inserir's filter. A temp table gathers candidates by situation: outgoing transfers,
        /// sales from cupons, negated status-D pre-sale lines and register log rows, note entries,
        /// received transfers, status-D pre-sale items, negative stock outside ProdSngpc, and
        /// status-C pre-sale items. Most of these look back one to three days, and most skip
        /// products already in one of the company's balances within the same window.
        /// </summary>
        public static string BalancoAmostragem(int CodEmpresa)
        {
            // Declares @Origem from the formatted company code, and every branch compares against
            // it. The outgoing-transfer, note-entry and received-transfer branches take TOP 5 and
            // sales takes TOP 10; the others are unlimited. The negative-stock branch does not
            // exclude recent balances. DISTINCT on #Temp removes only rows identical in every
            // column, so a product found in two situations stays twice.
            string q = string.Format(@"declare @Origem int = {0}
                            select distinct
	                            Situacao
                              , codproduto
                              , DescricaoProduto
                              , Quantidade
                              , Estoque
                            into
	                            #Temp
                            from
	                            (
		                            select top 5
			                            'Transferencia' as Situacao
		                              , produto.codproduto
		                              , DescricaoProduto
		                              , TransfProduto.Qtde     as Quantidade
		                              , ProdEstoque.Quantidade as Estoque
		                            from
			                            detnew..Transf
			                            inner join
				                            detnew..TransfProduto
				                            on
					                            TransfProduto.CodTransf         = Transf.CodTransf
					                            and TransfProduto.CodLojaOrigem = @Origem
			                            inner join
				                            detnew..produto
				                            on
					                            produto.codproduto = TransfProduto.CodProduto
			                            inner join
				                            detnew..prodestoque
				                            on
					                            prodestoque.codproduto     = TransfProduto.CodProduto
					                            and prodestoque.CodEmpresa = @Origem
		                            where
			                            cast(DataStatusAtual as date) >= cast(getdate()-1 as date)
			                            and Transf.CodLojaOrigem in (@Origem)
			                            and Transf.Status        in (1
					                                               , 101)
			                            and TransfProduto.CodProduto not in
			                            (
				                            select
					                            CodProduto
				                            from
					                            Historico..Balanco
				                            where
					                            CodEmpresa              = @Origem
					                            and cast(Data as date) >= cast(getdate()-1 as date)
			                            )
		                            union all
		                            select  top 10
			                            'Venda' as Situacao
		                              , r.CodProduto_Cf
		                              , DescricaoProduto
		                              , Quantidade_Cf
		                              , quantidade
		                            from
			                            (
				                            select
					                            codempresa_cf
				                              , Cliente_cf
				                              , nrovendedor_cf
				                              , codproduto_cf
				                              , Quantidade_Cf
				                              , PrecoUnitario_Cf
				                              ,
					                            (
						                            CASE
							                            WHEN PrecoTotal_cf = (Quantidade_cf *0.01)
								                            THEN (Quantidade_Cf             * PrecoUnitario_Cf)
								                            ELSE PrecoTotal_cf
						                            END
					                            )
					                            as PrecoTotal_cf
				                              , DataHora_Cf
				                              , Status_Cf
				                              , PrecoCad_cf
				                              , COALESCE(Prevenda_cf,0) as Prevenda_cf
				                            from
					                            caixa..cupomfiscal
				                            where
					                            Status_cf IN('F'
					                               ,'N')
					                            and CAST(DataHora_Cf as date) between cast(getdate()-3 as date) and cast(getdate() as date)
					                            and CodEmpresa_cf = @Origem
				                            UNION ALL
				                            select
					                            prevenda.codempresa
				                              , CodPessoa
				                              , prevenda.NumVendedor
				                              , CodProduto
				                              , QuantSol *-1
				                              , Preco    *-1
				                              ,(QuantSol *Pliquido)*-1
				                              , Data
				                              , 'F'
				                              , PrecoCad
				                              , PRevenda.NumPrevenda
				                            from
					                            DETNEW..PreVenda
					                            inner join
						                            DETNEW..PreVendaProd
						                            on
							                            PreVendaProd.NumPrevenda    = PreVenda.NumPrevenda
							                            and PrevendaProd.CodEmpresa = Prevenda.CodEmpresa
				                            where
					                            Status ='D'
					                            and cast(Data as date) between cast(getdate()-3 as date) and cast(getdate() as date)
					                            AND Prevenda.CodEmpresa = @Origem
				                            union all
				                            SELECT
					                            CODEMPRESA_LC
				                              , cast( convert(varchar(20),DECRYPTBYPASSPHRASE('PLACEHOLDER_SENHA',Col5_Lc)) as Numeric(18,0))
				                              , cast( convert(varchar(20),DECRYPTBYPASSPHRASE('PLACEHOLDER_SENHA',Col1_Lc)) as int)
				                              , cast( convert(varchar(20),DECRYPTBYPASSPHRASE('PLACEHOLDER_SENHA',Col2_Lc)) as VARCHAR)
				                              , cast( convert(varchar(20),DECRYPTBYPASSPHRASE('PLACEHOLDER_SENHA',Col3_Lc)) as int)
				                              , ( cast( convert(varchar(20),DECRYPTBYPASSPHRASE('PLACEHOLDER_SENHA',Col4_Lc)) as Numeric(18,2)) / cast( convert(varchar(20),DECRYPTBYPASSPHRASE('PLACEHOLDER_SENHA',Col3_Lc)) as int))
				                              ,
					                            (
						                            CASE
							                            WHEN cast( convert(varchar(20),DECRYPTBYPASSPHRASE('PLACEHOLDER_SENHA',Col4_Lc)) as Numeric(18,2)) = (cast( convert(varchar(20),DECRYPTBYPASSPHRASE('PLACEHOLDER_SENHA',Col3_Lc)) as int) *0.01)
								                            THEN (cast( convert(varchar(20),DECRYPTBYPASSPHRASE('PLACEHOLDER_SENHA',Col3_Lc)) as int)                                                                                   * ( cast( convert(varchar(20),DECRYPTBYPASSPHRASE('PLACEHOLDER_SENHA',Col4_Lc)) as Numeric(18,2)) / cast( convert(varchar(20),DECRYPTBYPASSPHRASE('PLACEHOLDER_SENHA',Col3_Lc)) as int)))
								                            ELSE cast( convert(varchar(20),DECRYPTBYPASSPHRASE('PLACEHOLDER_SENHA',Col4_Lc)) as Numeric(18,2))
						                            END
					                            )
				                              , DATAHORA_LC
				                              , 'N' as STATUS_CF
				                              , cast( convert(varchar(20),DECRYPTBYPASSPHRASE('PLACEHOLDER_SENHA',Col8_Lc)) as Numeric(18,2))
				                              , COALESCE(cast( convert(varchar(20),DECRYPTBYPASSPHRASE('PLACEHOLDER_SENHA',Col7_Lc)) as Numeric(18,0)),0)
				                            FROM
					                            CAIXA..LOGCAIXA
				                            WHERE
					                            CAST(DATAHORA_LC AS DATE) BETWEEN cast(getdate()-3 as date) and cast(getdate() as date)
					                            AND CodEmpresa_Lc = @Origem
			                            )
			                            as r
			                            inner join
				                            detnew..produto
				                            on
					                            produto.CodProduto = r.CodProduto_Cf
			                            inner join
				                            detnew..ProdEstoque
				                            on
					                            prodestoque.CodProduto     = r.CodProduto_Cf
					                            and ProdEstoque.CodEmpresa = r.CodEmpresa_cf
		                            where
			                            r.CodProduto_Cf not in
			                            (
				                            select
					                            CodProduto
				                            from
					                            Historico..Balanco
				                            where
					                            CodEmpresa              = @Origem
					                            and cast(Data as date) >= cast(getdate()-3 as date)
			                            )
		                            union all
		                            select top 5
			                            'Entrada' as situacao
		                              , itens.CodProduto
		                              , DescricaoProduto
		                              , itens.Quantidade
		                              , prodestoque.Quantidade
		                            from
			                            detnew..NfEntradaItens as itens
			                            inner join
				                            detnew..NfEntradaCab as cab
				                            on
					                            cab.NumNF        = itens.NumNF
					                            and cab.ChaveNFE = itens.ChaveNFE
			                            inner join
				                            detnew..produto
				                            on
					                            produto.CodProduto = itens.CodProduto
			                            inner join
				                            detnew..ProdEstoque
				                            on
					                            ProdEstoque.CodProduto     = itens.CodProduto
					                            and ProdEstoque.CodEmpresa = itens.CodEmpresa
		                            where
			                            cast(cab.DataEmissao as date) between cast(getdate()-3 as date) and cast(getdate() as date)
			                            and cab.CodEmpresa = @Origem
			                            and itens.CodProduto not in
			                            (
				                            select
					                            CodProduto
				                            from
					                            Historico..Balanco
				                            where
					                            CodEmpresa              = @Origem
					                            and cast(Data as date) >= cast(getdate()-3 as date)
			                            )
		                            union all
		                            select top 5
			                            'Transferencia' as Situacao
		                              , produto.codproduto
		                              , DescricaoProduto
		                              , TransfProduto.QtdeRecebida
		                              , ProdEstoque.Quantidade as Estoque
		                            from
			                            detnew..Transf
			                            inner join
				                            detnew..TransfProduto
				                            on
					                            TransfProduto.CodTransf          = Transf.CodTransf
					                            and TransfProduto.CodLojaDestino = @Origem
			                            inner join
				                            detnew..produto
				                            on
					                            produto.codproduto = TransfProduto.CodProduto
			                            inner join
				                            detnew..prodestoque
				                            on
					                            prodestoque.codproduto     = TransfProduto.CodProduto
					                            and prodestoque.CodEmpresa = @Origem
		                            where
			                            cast(DataStatusAtual as date) between cast(getdate()-3 as date) and cast(getdate() as date)
			                            and Transf.CodLojaDestino in (@Origem)
			                            and Transf.Status = 2
			                            and TransfProduto.CodProduto not in
			                            (
				                            select
					                            CodProduto
				                            from
					                            Historico..Balanco
				                            where
					                            CodEmpresa              = @Origem
					                            and cast(Data as date) >= cast(getdate()-1 as date)
			                            )
		                            union all
		                            select
			                            'Devolução' as Situacao
		                              , produto.codproduto
		                              , DescricaoProduto
		                              , sum(QuantSol) as QuantSol
		                              , Quantidade
		                            from
			                            (
				                            select
					                            prevenda.codempresa
				                              , CodPessoa
				                              , prevenda.NumVendedor
				                              , CodProduto
				                              , Data
				                              , PrecoCad
				                              , PRevenda.NumPrevenda
				                              , QuantSol
				                            from
					                            DETNEW..PreVenda
					                            inner join
						                            DETNEW..PreVendaProd
						                            on
							                            PreVendaProd.NumPrevenda    = PreVenda.NumPrevenda
							                            and PrevendaProd.CodEmpresa = Prevenda.CodEmpresa
				                            where
					                            Status = 'D'
					                            and cast(Data as date) between cast(getdate()-3 as date) and cast(getdate() as date)
					                            AND Prevenda.CodEmpresa like @Origem
			                            )
			                            as result
			                            inner join
				                            detnew..produto
				                            on
					                            produto.codproduto = result.CodProduto
			                            inner join
				                            detnew..prodestoque
				                            on
					                            prodestoque.CodProduto     = result.CodProduto
					                            and prodestoque.CodEmpresa = @Origem
		                            where
			                            result.CodProduto not in
			                            (
				                            select
					                            CodProduto
				                            from
					                            Historico..Balanco
				                            where
					                            CodEmpresa              = @Origem
					                            and cast(Data as date) >= cast(getdate()-3 as date)
			                            )
		                            group by
			                            produto.codproduto
		                              , produto.descricaoproduto
		                              , Quantidade
		                            union all
		                            select
			                            'Negativo' as Situacao
		                              , Produto.CodProduto
		                              , Produto.DescricaoProduto
		                              , Quantidade
		                              , ProdEstoque.Quantidade
		                            from
			                            detnew..Produto
			                            inner join
				                            detnew..ProdEstoque
				                            on
					                            ProdEstoque.CodProduto     = Produto.CodProduto
					                            and ProdEstoque.CodEmpresa = @Origem
		                            where
			                            ProdEstoque.Quantidade < 0
			                            and Produto.CodProduto not in
			                            (
				                            select
					                            CodProduto
				                            from
					                            detnew..ProdSngpc
			                            )
		                            union all
		                            select
			                            'Exclusão'
		                              , prevendaprod.CodProduto
		                              , DescricaoProduto
		                              , prevendaprod.QuantSol
		                              , Quantidade
		                            from
			                            detnew..PreVendaprod
			                            inner join
				                            detnew..prevenda
				                            on
					                            prevenda.NumPrevenda    = PreVendaProd.NumPrevenda
					                            and prevenda.CodEmpresa = prevendaprod.CodEmpresa
			                            inner join
				                            detnew..ProdEstoque
				                            on
					                            ProdEstoque.CodProduto      = PreVendaProd.CodProduto
					                            and prevendaprod.CodEmpresa = ProdEstoque.CodEmpresa
			                            inner join
				                            detnew..produto
				                            on
					                            produto.CodProduto = prevendaprod.CodProduto
		                            where
			                            cast(data as date)             > getdate() - 3
			                            AND PrevendaPROD.CodEmpresa like @Origem
			                            and prevenda.Status            = 'C'
			                            and PreVendaProd.CodProduto not in
			                            (
				                            select
					                            CodProduto
				                            from
					                            Historico..Balanco
				                            where
					                            CodEmpresa              = @Origem
					                            and cast(Data as date) >= cast(getdate()-3 as date)
			                            )
	                            )
	                            as result
                            order by
	                            Situacao
                              , descricaoproduto
                            select
	                            @Origem as CodEmpresa
                              , Situacao
                              , T.CodProduto
                              , t.DescricaoProduto
                              , Quantidade
                              , Estoque
                              , PrecoCusto
                              , descricao as linha
                            from
	                            #Temp as T
	                            inner join
		                            detnew..produto
		                            on
			                            produto.codproduto = t.codproduto
	                            inner join
		                            detnew..prodlinha
		                            on
			                            prodlinha.codlinha = produto.codlinha
	                            inner join
		                            detnew..ProdPreco
		                            on
			                            prodpreco.CodProduto     = T.CodProduto
			                            and prodpreco.CodEmpresa = @Origem
                            order by
	                            descricao
                              , t.DescricaoProduto
                            drop table #Temp", CodEmpresa);

            // Only the final SELECT returns rows, and DataTable.Load reads that result. It joins
            // each candidate to its product line and to the company's ProdPreco row, so candidates
            // lacking either are left out.
            DataTable dt = new DataTable();
            dt.Load(new DbHelper().GetDataReader(DbHelper.CriarComando(q)));
            // Reads CodProduto as int. A product listed under two situations appears twice in the
            // list, which leaves the IN condition unchanged.
            var codigos = dt.Rows.OfType<DataRow>().Select(x => x.Field<int>("CodProduto")).ToList();
            // Codes 12 and 40 give PRODUTO.CODPRODUTO IN(12,40);. With no candidates the result is
            // IN(NULL), which matches no product, so a balance inserted with it gets no rows.
            return "PRODUTO.CODPRODUTO IN(" + (codigos.Count > 0 ? String.Join(",", codigos) : "NULL") + ");";
        }

        /// <summary>
        /// Sets one product's QuantAtual to an absolute value, replacing any earlier count.
        /// AlterarQuant below sends the same statement.
        /// </summary>
        public static void AlterarQuantSM(BalancoModel balanco, int qtde)
        {
            new DbHelper().ExecuteNonQuery(DbHelper.CriarComando(string.Format("UPDATE Historico..Balanco set QuantAtual =({0}) where CodEmpresa = {1} AND NumBalanco ={2} AND CodProduto ={3}", qtde, balanco.CodEmpresa, balanco.NumBalanco, balanco.CodProduto)));
        }

        /// <summary>
        /// Sends the same statement as AlterarQuantSM: the stored count becomes qtde, whatever it
        /// held before.
        /// </summary>
        public static void AlterarQuant(BalancoModel balanco, int qtde)
        {
            new DbHelper().ExecuteNonQuery(DbHelper.CriarComando(string.Format("UPDATE Historico..Balanco set QuantAtual =({0}) where CodEmpresa = {1} AND NumBalanco ={2} AND CodProduto ={3}", qtde, balanco.CodEmpresa, balanco.NumBalanco, balanco.CodProduto)));
        }
        /// <summary>
        /// Adds qtde to the stored count, so repeated scans accumulate: a count of 3 plus a qtde of
        /// 2 becomes 5. A negative qtde lowers the count.
        /// </summary>
        public static void AdicionarQuant(BalancoModel balanco, int qtde)
        {
            new DbHelper().ExecuteNonQuery(DbHelper.CriarComando(string.Format("UPDATE Historico..Balanco set QuantAtual =(QuantAtual + {0}) where CodEmpresa = {1} AND NumBalanco ={2} AND CodProduto ={3}", qtde, balanco.CodEmpresa, balanco.NumBalanco, balanco.CodProduto)));
        }

        /// <summary>
        /// Exports one line per barcode of every active product in the balance, as
        /// barcode;code;description;QuantAnt. Barcodes come from Produto and ProdCodBarra, and
        /// UNION drops duplicate code and barcode pairs. Product 42 with main barcode 789, extra
        /// barcode 123, description X and QuantAnt 5 gives 789;42;X;5 and 123;42;X;5.
        /// </summary>
        public static List<string> ListaCodigoBarrasExportar(BalancoModel balanco)
        {
            // Exports an empty main barcode as 0. A NULL barcode or description makes the whole
            // concatenation NULL, and that row reaches the list as an empty string. These tables
            // also have no database prefix.
            IDataReader rdr = new DbHelper().GetDataReader(DbHelper.CriarComando(string.Format("select CASE WHEN Produtos.Codbarra ='' THEN '0' ELSE Produtos.CodBarra END +';' + cast( Produtos.CodProduto as varchar) +';'+ Produto.DescricaoProduto +';' + cast(coalesce(QuantAnt,0) as Varchar) from( select codproduto,CodBarra from produto where status ='A' "+
                                                                                               " union "+ 
                                                                                              "  select prodcodbarra.codproduto,prodcodbarra.CodBarra from prodcodbarra inner join produto on produto.codproduto = prodcodbarra.CodProduto"+
                                                                                              " Where Produto.Status ='A' "+
                                                                                              " )as Produtos"+
                                                                                              " inner join Produto"+
                                                                                              " On Produto.CodProduto = Produtos.CodProduto"+
                                                                                              " inner join Historico..Balanco"+
                                                                                              " on Balanco.CodProduto = Produto.CodProduto "+
                                                                                              " And Balanco.CodEmpresa = {0} And Balanco.NumBalanco = {1}", balanco.CodEmpresa, balanco.NumBalanco)));
            List<string> result = new List<string>();

            while (rdr.Read())
            {
                // Reads the single concatenated column; each string is one line ready to write to
                // a file.
                result.Add(rdr[0].ToString());
            }
            return result;
        }

        /// <summary>
        /// Loads counted quantities from lines of text into the balance. Each line is split on ';'
        /// and needs at least two fields: the first is the key, the second the quantity. Keys are
        /// resolved through DETNEW..Temp, as barcodes when TipoLayout is 0 and as product codes
        /// otherwise. Quantities for the same product are summed and replace QuantAtual. Returns
        /// true with the unmatched lines in the out string, or false with an empty one on any
        /// failure.
        /// </summary>
        public static bool ImportarArquivos(BalancoModel balanco, List<string> textoImportacao,int TipoLayout, out string produtoNaoEncontradados)
        {
            try
            {
                DbHelper bancoDados = new DbHelper();
                int Contador = 0;
                StringBuilder comando = new StringBuilder();

                // DETNEW..Temp is not keyed by balance, so it is emptied first and every row in it
                // afterwards is treated as part of this import. Its rows stay in the table after
                // the method returns.
                bancoDados.ExecuteNonQuery(DbHelper.CriarComando(@"DELETE FROM DETNEW..TEMP"));

                // Lines without ';' are skipped without notice, and fields beyond the second are
                // ignored.
                foreach (var lin in textoImportacao.Select(linha => linha.Split(';')).Where(Spl => Spl.Length > 1))
                {
                    // Chave2 receives the key and Chave3 the quantity, both as text with quotes
                    // doubled.
                    comando.Append(",('" + lin[0].Replace("'", "''") + "','" + lin[1].Replace("'", "''") + "')");
                    Contador++;
                    // Inserts are sent every 500 lines, each batch as its own statement rather
                    // than one combined list.
                    if (Contador == 500)
                    {
                        bancoDados.ExecuteNonQuery(DbHelper.CriarComando("insert into DETNEW..Temp(Chave2,Chave3) VALUES " + comando.Remove(0, 1)?.ToString()));
                        comando = new StringBuilder();
                        Contador = 0;
                    }
                }
                // Sends the last partial batch; when the line count is an exact multiple of 500 it
                // is already empty.
                if (comando.Length > 0)
                {
                    bancoDados.ExecuteNonQuery(DbHelper.CriarComando("insert into DETNEW..Temp(Chave2,Chave3) VALUES " + comando.Remove(0, 1)?.ToString()));
                }
                // Fills Chave with the product code for each Temp row. The lookup set combines
                // main barcodes from Produto with extra ones from ProdCodbarra, and rows with no
                // match keep Chave NULL.
                if(TipoLayout == 0)
                {
                    // Layout 0 compares the key with CodBarra.
                    bancoDados.ExecuteNonQuery(DbHelper.CriarComando("UPDATE DETNEW..Temp Set Chave = Prods.CodProduto from DETNEW..Temp INNER JOIN (Select CodProduto,CodBarra from DETNEW..Produto UNION ALL Select CodProduto,CodBarra from DETNEW..ProdCodbarra) as Prods ON Prods.CodBarra = Chave2 "));
                }
                else
                {
                    // Any other layout compares the key with CodProduto, so a code present in the
                    // product tables resolves to itself.
                    bancoDados.ExecuteNonQuery(DbHelper.CriarComando("UPDATE DETNEW..Temp Set Chave = Prods.CodProduto from DETNEW..Temp INNER JOIN (Select CodProduto,CodBarra from DETNEW..Produto UNION ALL Select CodProduto,CodBarra from DETNEW..ProdCodbarra) as Prods  ON Prods.CodProduto = Chave2 "));
                }
                bancoDados.ExecuteNonQuery(DbHelper.CriarComando(string.Format("update HISTORICO..Balanco set QuantAtual = Total from HISTORICO..Balanco inner join( Select Chave,SUM(cast(chave3 as numeric(18,0)))as Total from DETNEW..Temp where Chave is not null group by Chave ) as Contagem on Contagem.Chave = Balanco.CodProduto  where Balanco.CodEmpresa = {0} and Balanco.NumBalanco ={1}", balanco.CodEmpresa, balanco.NumBalanco)));

                // Reads unmatched rows back as key;quantity, in the same shape as the input line.
                DataTable dt = bancoDados.GetDataTable(DbHelper.CriarComando("SELECT chave2 +';'+chave3 FROM DETNEW..TEmp Where Chave is null"));
                comando = new StringBuilder();
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Ends each unmatched line with a newline. When every line matched, the
                        // out string is empty.
                        comando.Append(dt.Rows[i].ItemArray.GetValue(0)?.ToString() + "\n");
                    }
                }
                produtoNaoEncontradados = comando.ToString();
                return true;
            }
            catch (Exception)
            {
                // Returns false with an empty list when any step fails. Writes already made before
                // the failure are not undone here.
                produtoNaoEncontradados = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// Rewrites every row of a balance with the values it already holds and marks it GRAVADO.
        /// Everything goes through ExecuteNonQueryListaComandos with replication mode Tudo and
        /// throwException false, and the method returns nothing either way.
        /// </summary>
        public static void ReplicarBalanco(BalancoModel balanco)
        {
            // Reads rows through Buscar, so only those whose product exists in Produto are
            // included. An empty result returns without writing anything, not even the GRAVADO
            // flag.
            List<BalancoModel> lBalanco = Buscar(balanco.CodEmpresa, balanco.NumBalanco);
            if (lBalanco.Count <= 0)
                return;
            // Puts the GRAVADO update first in the list, ahead of the row batches.
            List<IDbCommand> cmds = new List<IDbCommand>(){DbHelper.CriarComando(string.Format("UPDATE historico..balanco SET GRAVADO = 1 WHERE CODEMPRESA = {0} AND NUMBALANCO = {1};", balanco.CodEmpresa, balanco.NumBalanco))};
            StringBuilder comando = new StringBuilder();
            int Contador = 0;
            foreach(var x in lBalanco)
            {
                // Builds the tuple (CodEmpresa, NumBalanco, CodProduto, QuantAnt, QuantAtual); the
                // UPDATE joins on the first three and writes back the last two.
                comando.Append(string.Format(",({0},{1},{2},{3},{4})", balanco.CodEmpresa,x.NumBalanco,x.CodProduto,x.QuantAnt,x.QuantAtual));
                Contador++;
                // Batches 250 rows, as in Aplicar: 600 rows give the flag update plus three UPDATE
                // commands.
                if (Contador == 250)
                {
                    cmds.Add(DbHelper.CriarComando(string.Format("UPDATE B SET B.QUANTANT = TMP.QUANTANT , B.QUANTATUAL = TMP.QUANTATUAL FROM HISTORICO..Balanco B JOIN (VALUES {0}) TMP (CODEMPRESA,NUMBALANCO,CODPRODUTO,QUANTANT,QUANTATUAL) ON B.CODPRODUTO = TMP.CODPRODUTO AND B.CODEMPRESA = TMP.CODEMPRESA AND B.NUMBALANCO = TMP.NUMBALANCO",comando.Remove(0,1))));
                    comando = new StringBuilder();
                    Contador = 0;
                }
            }
            // Adds the last partial batch; it is empty when the row count is an exact multiple of
            // 250.
            if (comando.Length > 0)
            {
                cmds.Add(DbHelper.CriarComando(string.Format("UPDATE B SET B.QUANTANT = TMP.QUANTANT , B.QUANTATUAL = TMP.QUANTATUAL FROM HISTORICO..Balanco B JOIN (VALUES {0}) TMP (CODEMPRESA,NUMBALANCO,CODPRODUTO,QUANTANT,QUANTATUAL) ON B.CODPRODUTO = TMP.CODPRODUTO AND B.CODEMPRESA = TMP.CODEMPRESA AND B.NUMBALANCO = TMP.NUMBALANCO", comando.Remove(0, 1))));
            }
            new DbHelper().ExecuteNonQueryListaComandos(cmds,eTipoReplicacao.Tudo, throwException: false);
            
        }
        #endregion
    }
}
