/*
 * Handles pre-sales that come from a PBM web service and turns them into stock separation lists in
 * the database. Authorizations are loaded into the shared list PreVendaAtual, and their products
 * are mapped onto catalog products. Confirmation of authorization and of printing goes through the
 * service, and on failure the user is asked whether to retry. ConfirmaAutorizacao sets a flag that
 * ConfirmaImpressao reads and clears, so for the same pre-sale ConfirmaAutorizacao must run first.
 * EmitirListaSep gives stock lots to the products, earliest validity first, and reserves them by
 * raising QuantLocFisica. ExcluirListaSep and CancelarListaSep lower it again.
 */
using Soldaren.Comp.Classes.Caixa;
using Soldaren.Comp.Classes.Config;
using Soldaren.Comp.Classes.Produtos;
using DalnoMex.ApiWsPbmCaixa;
using MaximusHelper;
using MaximusHelper.Db;
using MaximusHelper.Util;
using SelroVia._ClassesUtil;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace DalnoMex.Gerenciadores
{
    /// <summary>
    /// Static, so its state is shared by every caller in the process.
    /// </summary>
    public static class _PreVenda
    {
        /// <summary>
        /// Stays null until Limpar or BuscaAutorizacao assigns it, and RemoveLista needs it to be
        /// assigned.
        /// </summary>
        public static List<Autorizacao> PreVendaAtual;
        /// <summary>
        /// One service client is shared by all methods, so the URL set on it applies to every call.
        /// </summary>
        public static Service1 apiWsPbm = new Service1();
        /// <summary>
        /// Set when a Farmácia Popular (CodPBM 1) authorization was already done before. It makes
        /// the next ConfirmaImpressao skip the service call.
        /// </summary>
        private static bool ignoraConfirmaImpressaoAutorizacao;

        /// <summary>
        /// Looks up the catalog product by the authorization's code, then overwrites the price
        /// fields with the authorized values. If no product is found, an empty ProdutoGeral2 comes
        /// back instead of null.
        /// </summary>
        public static ProdutoGeral2 ConvertProdAut(ProdAutorizacao Prod)
        {
            ProdutoGeral2 p = _Produtos.Buscar(Convert.ToInt64(Prod.Codigo));
            if (p == null) return new ProdutoGeral2();
            // Total discount for the line: with ValorBase 10, ValorLiq 8 and Quantidade 3,
            // Desconto is (10 - 8) * 3 = 6.
            p.Desconto = (Prod.ValorBase - Prod.ValorLiq) * Prod.Quantidade;
            p.Preco = Prod.ValorBase;
            p.PrecoLiquido = Prod.ValorLiq;
            p.Quantidade = Convert.ToInt32(Prod.Quantidade);
            p.PrecoTotal = Prod.Total;
            p.TipoPreco = Prod.TipoPreco;
            p.PrecoCad = Prod.PrecoCad;
            p.CodComissao = Prod.CodVendedor;
            p.CodPrincipioAtivo = 0;
            // An authorization CodPrecificacao of 0 keeps the value the catalog product already
            // has.
            if (Prod.CodPrecificacao != 0) p.CodPrecificacao = Prod.CodPrecificacao;
            return p;
        }

        public static void Limpar()
        {
            PreVendaAtual = new List<Autorizacao>();
        }

        /// <summary>
        /// Replaces the current list with one authorization per ';'-separated number. For example,
        /// "123;456" makes two service calls and gives a list of two. An empty segment, such as the
        /// one after a trailing ';', makes Convert.ToInt64 throw, and the list then holds only the
        /// authorizations fetched before that point.
        /// </summary>
        public static void BuscaAutorizacao(string Numero)
        {
            // Turns off the HTTP "Expect: 100-continue" handshake for later requests. Every
            // service-calling method sets it again before it calls.
            ServicePointManager.Expect100Continue = false;
            PreVendaAtual = new List<Autorizacao>();
            string[] NumPreVenda = Numero.Split(';');
            foreach (string Num in NumPreVenda)
            {
                PreVendaAtual.Add(apiWsPbm.BuscaAutorizacao(Convert.ToInt64(Num)));
            }
        }

        /// <summary>
        /// Saves the pre-sale. When its status is "D", it also marks the matching return record as
        /// finished, with the current time, and saves that record too.
        /// </summary>
        public static void AtualizaPv(Autorizacao PrvAtu)
        {
            try
            {
                ServicePointManager.Expect100Continue = false;
                apiWsPbm.GravaPreVendas(PrvAtu);
                // Errors in the return-record step are only logged, so they do not trigger the
                // retry of the pre-sale save below.
                try
                {
                    if (PrvAtu.Status != "D") return;
                    var xx = apiWsPbm.GetPreVendaAutorizacaoDevolucao(PrvAtu.Numero, GerenciadorStatico.NumeroLoja);
                    if (xx == null) return;
                    xx.Concluida = true;
                    xx.DataDevolucao = DateTime.Now;
                    apiWsPbm.GravaPreVendaDevolucao(xx);
                }
                catch (Exception ex)
                {
                    Log.GerarLog(ex, "_PreVenda", "AtualizaPv(grava fim devolução)");
                }
            }
            catch
            {
                // Only a failure of the first GravaPreVendas reaches this block. It waits two
                // seconds and saves one more time, and an exception from that second attempt goes
                // to the caller.
                System.Threading.Thread.Sleep(2000);
                apiWsPbm.Url = apiWsPbm.Url;
                apiWsPbm.GravaPreVendas(PrvAtu);
            }
        }

        /// <summary>
        /// Removes the pre-sale from the loaded list and from the ';'-joined sale number. For
        /// example, "10;25;30" with numero 25 becomes "10;30".
        /// </summary>
        public static void RemoveLista(long numero)
        {
            PreVendaAtual.RemoveAll(i => i.Numero == numero);
            Geral.NumeroVenda = Geral.NumeroVenda.Replace(";" + numero, string.Empty);
        }

        public static Autorizacao ConsultaAutor(long numero)
        {
            // A number of zero or less returns an empty Autorizacao without calling the service.
            if (!(numero > 0)) return new Autorizacao();
            ServicePointManager.Expect100Continue = false;
            return apiWsPbm.BuscaAutorizacao(numero);
        }

        /// <summary>
        /// Returns true when there is no PBM, when a Farmácia Popular authorization can be reused,
        /// or when the service marks the pre-sale as authorized. The service fills PrvAtu through
        /// ref, so the caller sees the updated Autorizada, Mensagem and Cupom.
        /// </summary>
        public static bool ConfirmaAutorizacao(ref Autorizacao PrvAtu)
        {
            // Cleared on every call, so a flag left over from an earlier pre-sale cannot skip
            // printing for this one.
            ignoraConfirmaImpressaoAutorizacao = false;
            if (!(PrvAtu.CodPBM > 0)) return true;
            // Reuses the earlier authorization and its coupon, and skips the service.
            if (PrvAtu.CodPBM == 1 && Pdv.FarmPopAutorizadaAnteriormente(PrvAtu.Numero, GerenciadorStatico.NumeroLoja))
            {
                PrvAtu.Autorizada = true;
                PrvAtu.Cupom = Pdv.CupomFarmPop(PrvAtu.Numero, GerenciadorStatico.NumeroLoja);
                ignoraConfirmaImpressaoAutorizacao = true;
                return true;
            }
            ServicePointManager.Expect100Continue = false;

            // If the first call throws, the error is logged and shown, and the method returns
            // false without asking the user to retry.
            try
            {
                apiWsPbm.ConfirmaAutorizacao(PrvAtu.CodPBM, ref PrvAtu);
            }
            catch (Exception ex)
            {
                Log.GerarLog(ex, "_PreVenda", "ConfirmaAutorizacao");
                Mbox.Show(@"Não foi possível confirmar a autorização." + Environment.NewLine + Environment.NewLine + @"Verifique se esse PBM está configurado corretamente no servidor.", MboxImg.Erro);
                return false;
            }

            if (PrvAtu.Autorizada) return true;
            string Erro = "Erro ao confirmar PBM: " + PrvAtu.Mensagem + Environment.NewLine + @"Deseja tentar novamente?";
            Erro = Erro.ToUpper();
            // Each Yes answer tries again. A No answer ends the loop, and the method returns the
            // last Autorizada value.
            while (Mbox.Show(Erro, MboxBtn.SimNao, MboxImg.Interrogacao) == DialogResult.Yes)
            {
                try
                {
                    apiWsPbm.ConfirmaAutorizacao(PrvAtu.CodPBM, ref PrvAtu);

                }
                catch
                {
                    System.Threading.Thread.Sleep(1000);
                    ServicePointManager.Expect100Continue = false;
                    apiWsPbm.ConfirmaAutorizacao(PrvAtu.CodPBM, ref PrvAtu);
                }

                if (PrvAtu.Autorizada)
                {
                    break;
                }
            }

            return (PrvAtu.Autorizada);
        }

        /// <summary>
        /// Does nothing when there is no PBM or when CodPBM is 9. Otherwise the service cancels the
        /// authorization through ref, and its Mensagem is always shown in an error dialog.
        /// </summary>
        public static void CancelaAutorizacao(ref Autorizacao PrvAtu)
        {
            if (!(PrvAtu.CodPBM > 0) || PrvAtu.CodPBM == 9) return;
            if (!(PrvAtu.CodPBM > 0)) return;
            ServicePointManager.Expect100Continue = false;
            apiWsPbm.CancelaAutorizacao(PrvAtu.CodPBM, ref PrvAtu);
            Mbox.Show(PrvAtu.Mensagem, MboxBtn.Ok, MboxImg.Erro);
        }

        /// <summary>
        /// Printing counts as confirmed when the service returns a non-empty Cupom.
        /// </summary>
        public static bool ConfirmaImpressao(ref Autorizacao PrvAtu)
        {
            if (!(PrvAtu.CodPBM > 0)) return true;
            // Reads the flag from ConfirmaAutorizacao and clears it, so only one print
            // confirmation is skipped.
            if (PrvAtu.CodPBM == 1 && ignoraConfirmaImpressaoAutorizacao)
            {
                ignoraConfirmaImpressaoAutorizacao = false;
                return true;
            }
            ServicePointManager.Expect100Continue = false;
            try
            {
                apiWsPbm.ConfirmaImpAutorizacao(PrvAtu.CodPBM, ref PrvAtu);
            }
            catch
            {
                Mbox.Show("Não foi possível prosseguir adiante, refaça a operação.", MboxImg.Erro);
                return false;
            }

            if (!string.IsNullOrEmpty(PrvAtu.Cupom)) return true;
            while (Mbox.Show("Erro ao confirmar Impressão PBM " + PrvAtu.Mensagem + " Deseja tentar novamente?", MboxBtn.SimNao, MboxImg.Interrogacao) == DialogResult.Yes)
            {
                apiWsPbm.ConfirmaImpAutorizacao(PrvAtu.CodPBM, ref PrvAtu);
                if (!string.IsNullOrEmpty(PrvAtu.Cupom))
                {
                    break;
                }
            }
            return (!string.IsNullOrEmpty(PrvAtu.Cupom));
        }

        /// <summary>
        /// Builds a separation list for a pre-sale. The client must be registered and have a valid
        /// CNPJ in the CPF field, and the pre-sale must not already have a list for this store. On
        /// success, NumLancamento holds the new list number. On any refusal it stays 0.
        /// </summary>
        public static bool EmitirListaSep(Autorizacao PrvAtu, out long NumLancamento)
        {
            NumLancamento = 0;
            if (!(PrvAtu.CodCliPV > 0))
            {
                Mbox.Show("So e permitido a emissão de faturamento para clientes cadastrados!", MboxBtn.Ok, MboxImg.Informacao);
                return false;
            }
            Cliente Cli = _Cliente.Buscar(PrvAtu.CodCliPV);
            if (!Cli.CPF.ValidadeCnpj())
            {
                Mbox.Show("So e permitido a emissão de faturamento para clientes com cnpj!", MboxBtn.Ok, MboxImg.Erro);
                return false;
            }

            var DbH = new DataBaseHelper();
            DbH.LimparParametros();
            // Any existing row for this pre-sale and store blocks a second list.
            int Con = Convert.ToInt32(DbH.ExecuteScalar("SELECT COUNT(*) FROM DETNEW..ListaSeparacao Where CodEmpresa =" + _Terminal.NumLoja + " AND NumPrevenda =" + (PrvAtu.Numero), false, CommandType.Text));
            if (Con > 0)
            {
                Mbox.Show("Lista Separação ja foi emitida anteriormente!", MboxBtn.Ok, MboxImg.Informacao);
                return false;
            }

            // The next list number is counted per store: if the highest is 41 the new one is 42,
            // and with no rows it is 1.
            long NumLanc = Convert.ToInt64(DbH.ExecuteScalar("SELECT COALESCE(MAX(NumLanc),0)+1 from DETNEW..ListaSeparacao where CodEmpresa =" + _Terminal.NumLoja, false, CommandType.Text));
            List<ProdEstoque> ListaDisponivel = new List<ProdEstoque>(), ListaEmSeparacao = new List<ProdEstoque>();
            // Reads every lot of the pre-sale's products that still has free stock, where free
            // means Quantidade minus the reserved QuantLocFisica is above zero.
            IDataReader Rdr = DbH.GetDataReader("select ProdEstoque.CodProduto,ProdEstoque.Lote,(ProdEstoque.Quantidade - ProdEstoque.QuantLocFisica) as QuantDisp,ProdEstoque.DataValidade from detnew..ProdEstoque inner join DETNEW..PreVendaProd on PreVendaProd.CodProduto = ProdEstoque.CodProduto and PreVendaProd.CodEmpresa = ProdEstoque.CodEmpresa where PreVendaProd.NumPrevenda = " + PrvAtu.Numero + " and PreVendaProd.CodEmpresa = " + _Terminal.NumLoja + " and (ProdEstoque.Quantidade - ProdEstoque.QuantLocFisica) >0 order by ProdEstoque.CodProduto,ProdEstoque.DataValidade desc ", false, CommandType.Text);
            while (Rdr.Read())
            {
                // ListaDisponivel holds each lot's free quantity. ListaEmSeparacao holds the same
                // lots with no quantity yet, and it collects what gets picked from each lot.
                ListaDisponivel.Add(new ProdEstoque() { CodProduto = Convert.ToInt64(Rdr.GetValue(0)), Lote = Convert.ToString(Rdr.GetValue(1)), Quantidade = Convert.ToInt32(Rdr.GetValue(2)), DataValidade = Convert.ToDateTime(Rdr.GetValue(3)) });
                ListaEmSeparacao.Add(new ProdEstoque() { CodProduto = Convert.ToInt64(Rdr.GetValue(0)), Lote = Convert.ToString(Rdr.GetValue(1)) });
            }

            // Products with no free lot, or with less free stock in total than requested, are
            // skipped here. They still get a row later, with an empty lot and the requested
            // quantity.
            foreach (ProdAutorizacao pra in PrvAtu.Produtos)
            {
                int xx = ListaDisponivel.FindIndex(i => i.CodProduto == Convert.ToInt64(pra.Codigo));
                if (xx < 0) { continue; }
                long QuantEstoque = ListaDisponivel.FindAll(i => i.CodProduto == Convert.ToInt64(pra.Codigo)).Sum(i => i.Quantidade);
                if (QuantEstoque < pra.Quantidade)
                    continue;
                // Quant is the amount still needed. Each pass lowers it by what the chosen lot can
                // give.
                int Quant = Convert.ToInt32(pra.Quantidade);
                // Takes lots with the earliest validity first until the picked total reaches the
                // request. For example, a need of 5 with lot A holding 3 and a later lot B holding
                // 4 picks 3 from A, then 2 from B, and leaves B with 2 free.
                while (ListaEmSeparacao.FindAll(i => i.CodProduto == Convert.ToInt64(pra.Codigo)).Sum(i => i.Quantidade) < pra.Quantidade)
                {
                    ProdEstoque PreAux = ListaDisponivel.FindAll(b => b.CodProduto == Convert.ToInt64(pra.Codigo) && b.Quantidade > 0).ToList().OrderBy(c => c.DataValidade).First();
                    xx = ListaEmSeparacao.FindIndex(i => i.CodProduto == Convert.ToInt64(pra.Codigo) && i.Lote == PreAux.Lote);
                    int yy = ListaDisponivel.FindIndex(i => i.CodProduto == Convert.ToInt64(pra.Codigo) && i.Lote == PreAux.Lote);
                    if (PreAux.Quantidade >= Quant)
                    {
                        ListaEmSeparacao[xx].Quantidade = Quant;
                        ListaDisponivel[yy].Quantidade -= Quant;
                        Quant = 0;
                    }
                    else
                    {
                        Quant -= PreAux.Quantidade;
                        ListaEmSeparacao[xx].Quantidade = PreAux.Quantidade;
                        ListaDisponivel[yy].Quantidade -= PreAux.Quantidade;
                    }
                }
            }

            // Clears temporary rows left for this pre-sale and store, so the join below only sees
            // this run's picks.
            DbH.ExecuteNonQuery("DELETE FROM caixa..TempCAIXA Where Chave = 'TEMPLISTSEP' and Valor1 ='" + PrvAtu.Numero + "' and Valor5 ='" + _Terminal.NumLoja + "'", eTipoReplicacao.Nenhuma, null, true, CommandType.Text);
            // Lots that were never picked are removed, so they get no rows.
            ListaEmSeparacao.RemoveAll(i => i.Quantidade == 0);
            StringBuilder strIns = new StringBuilder();
            int Qt = 0;
            foreach (ProdEstoque PreAux in ListaEmSeparacao)
            {
                // Each row starts with a comma, and the leading one is cut before the insert.
                // Apostrophes in the lot are doubled so the SQL literal stays valid.
                strIns.Append(",('TEMPLISTSEP','" + PrvAtu.Numero + "','" + PreAux.CodProduto + "','" + (PreAux.Lote ?? string.Empty).Replace("'", "''") + "','" + PreAux.Quantidade + "','" + _Terminal.NumLoja + "')");
                Qt++;
                // Inserts in batches of 50 rows. For example, 120 picked lots give inserts of 50,
                // 50 and then 20 after the loop.
                if (Qt == 50)
                {
                    Qt = 0;
                    strIns.Remove(0, 1);
                    DbH.ExecuteNonQuery("INSERT INTO caixa..TempCAIXA(Chave,Valor1,Valor2,Valor3,Valor4,Valor5) VALUES " + strIns, eTipoReplicacao.Nenhuma, null, true, CommandType.Text);
                    strIns = new StringBuilder();
                }
            }

            if (strIns.Length > 0)
            {
                strIns.Remove(0, 1);
                DbH.ExecuteNonQuery("INSERT INTO caixa..TempCAIXA(Chave,Valor1,Valor2,Valor3,Valor4,Valor5) VALUES " + strIns, eTipoReplicacao.Nenhuma, null, true, CommandType.Text);
                strIns = new StringBuilder();
            }

            // Writes one row per picked lot with status 'A'. Pre-sale products without a picked
            // lot fall back to an empty lot and the requested quantsol.
            DbH.ExecuteNonQuery("insert into DETNEW..ListaSeparacao(NumLanc,DataLanc,CodPessoa,CodVendedor,CodEmpresa,NumPrevenda,CodProduto,Status,Lote,Quantidade) select '" + NumLanc + "',GETDATE(), PreVenda.CodPessoa,PreVendaProd.CodVendedor,PreVenda.CodEmpresa,PreVenda.NumPrevenda,PreVendaProd.CodProduto,'A', COALESCE(TempCAIXA.Valor3,'') as Lote,COALESCE(TempCAIXA.Valor4,prevendaprod.quantsol) as Quantidade  from detnew..PreVendaProd  inner join DETNEW..PreVenda on PreVenda.NumPrevenda = PreVendaProd.NumPrevenda and PreVenda.CodEmpresa = PreVendaProd.CodEmpresa left join caixa..TempCAIXA on Chave = 'TEMPLISTSEP' AND cast(Valor1 as numeric(18,0)) = PreVenda.NumPrevenda and cast(Valor2 as numeric(18,0)) = PreVendaProd.CodProduto and cast(Valor5 as numeric(18,0)) = PreVenda.CodEmpresa where Prevenda.NumPrevenda = " + PrvAtu.Numero + " and PreVenda.CodEmpresa = " + _Terminal.NumLoja, eTipoReplicacao.Nenhuma, null, true, CommandType.Text);
            // Adds the picked quantities to QuantLocFisica, which reserves them and lowers the
            // free stock seen by later lists.
            DbH.ExecuteNonQuery("update ProdEstoque set QuantLocFisica =(QuantLocFisica + cast(Valor4 as int)) from CAIXA..TempCAIXA inner join DETNEW..ProdEstoque on  CodProduto = CAST( Valor2 as numeric(18,0)) and CodEmpresa = CAST( Valor5 as numeric(18,0)) and Lote = Valor3   where Chave = 'TEMPLISTSEP' and Valor1 ='" + PrvAtu.Numero + "' and Valor5 ='" + _Terminal.NumLoja + "'", eTipoReplicacao.Nenhuma, null, true, CommandType.Text);
            // Removes this run's temporary rows once they have been copied and applied.
            DbH.ExecuteNonQuery("DELETE FROM caixa..TempCAIXA Where Chave = 'TEMPLISTSEP' and Valor1 ='" + PrvAtu.Numero + "' and Valor5 ='" + _Terminal.NumLoja + "'", eTipoReplicacao.Nenhuma, null, true, CommandType.Text);
            NumLancamento = NumLanc;
            return true;
        }

        /// <summary>
        /// Releases the stock a list had reserved, by subtracting each row's quantity from its
        /// lot's QuantLocFisica. With Excluir true, it then deletes the list rows. The release must
        /// run first because it reads those rows.
        /// </summary>
        public static void ExcluirListaSep(long NumLancamento, long NumPrevenda, bool Excluir = true)
        {
            var DbH = new DataBaseHelper();
            DbH.LimparParametros();
            DbH.ExecuteNonQuery("update ProdEstoque set QuantLocFisica =(QuantLocFisica - ListaSeparacao.Quantidade) from DETNEW..ListaSeparacao inner join DETNEW..ProdEstoque on ProdEstoque.CodEmpresa = ListaSeparacao.CodEmpresa and ProdEstoque.CodProduto = ListaSeparacao.CodProduto and ProdEstoque.Lote = ListaSeparacao.Lote where ListaSeparacao.CodEmpresa = " + _Terminal.NumLoja + " AND ListaSeparacao.NumLanc = " + NumLancamento + " AND ListaSeparacao.NumPrevenda = " + NumPrevenda, eTipoReplicacao.Nenhuma, null, true, CommandType.Text);
            if (Excluir)
                DbH.ExecuteNonQuery("DELETE FROM DETNEW..ListaSeparacao where ListaSeparacao.CodEmpresa = " + _Terminal.NumLoja + " AND ListaSeparacao.NumLanc = " + NumLancamento + " AND ListaSeparacao.NumPrevenda = " + NumPrevenda, eTipoReplicacao.Nenhuma, null, true, CommandType.Text);

        }

        /// <summary>
        /// Releases reserved stock in the same way as ExcluirListaSep. With Excluir true, it keeps
        /// the list rows but marks them 'C'.
        /// </summary>
        public static void CancelarListaSep(long NumLancamento, long NumPrevenda, bool Excluir = true)
        {
            var DbH = new DataBaseHelper();
            DbH.LimparParametros();
            DbH.ExecuteNonQuery("update ProdEstoque set QuantLocFisica =(QuantLocFisica - ListaSeparacao.Quantidade) from DETNEW..ListaSeparacao inner join DETNEW..ProdEstoque on ProdEstoque.CodEmpresa = ListaSeparacao.CodEmpresa and ProdEstoque.CodProduto = ListaSeparacao.CodProduto and ProdEstoque.Lote = ListaSeparacao.Lote where ListaSeparacao.CodEmpresa = " + _Terminal.NumLoja + " AND ListaSeparacao.NumLanc = " + NumLancamento + " AND ListaSeparacao.NumPrevenda = " + NumPrevenda, eTipoReplicacao.Nenhuma, null, true, CommandType.Text);
            if (Excluir)
                DbH.ExecuteNonQuery("UPDATE DETNEW..ListaSeparacao set Status ='C' where ListaSeparacao.CodEmpresa = " + _Terminal.NumLoja + " AND ListaSeparacao.NumLanc = " + NumLancamento + " AND ListaSeparacao.NumPrevenda = " + NumPrevenda, eTipoReplicacao.Nenhuma, null, true, CommandType.Text);
        }
    }
}
