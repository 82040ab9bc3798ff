/*
 * Reads, clears and attaches the lot records of an outgoing invoice's products. Lots are stored
 * per invoice entry and company. GetLotesProdutoNF loads them together with product data,
 * MontaLotesItensNFE copies them onto each item line by product code, and DeleteLotesProdNF
 * removes an invoice's lots by its full key. BuscandoLotesItem works apart from the others: it
 * reads lots with stock on hand from a separate stock table.
 */
using MaximusHelper.Db;
using BeltavikModel._NFe;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System;
using System.Linq;

namespace NordeNo._NFe
{
    public static class NfSaidaProdLotesDao
    {

        /// <summary>
        /// Removes lot rows only where all four header keys match, so a header whose key differs
        /// from the stored one deletes nothing. The command goes through ExecuteNonQuery with the
        /// Uniao replication type, and the header's company is the only entry in the company array.
        /// </summary>
        public static void DeleteLotesProdNF(NFSaidaCab nfCab)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("Delete From DetNEW..NfSaidaProdLotes ");
            sql.Append("Where NumLanc = @1 ");
            sql.Append("And CodEmpresa = @2 ");
            sql.Append("And ChaveNFE = @3 ");
            sql.Append("And NumNF = @4 ");
            IDbCommand dbCommand = DbHelper.CriarComando(sql.ToString(), 120, CommandType.Text);
            dbCommand.AddParametro("@1", nfCab.NumLanc);
            dbCommand.AddParametro("@2", nfCab.CodEmpresa);
            dbCommand.AddParametro("@3", nfCab.ChaveNFE);
            dbCommand.AddParametro("@4", nfCab.NumNF);
            DbHelper dbHelper = new DbHelper();
            dbHelper.ExecuteNonQuery(dbCommand, eTipoReplicacao.Uniao, new int[] { nfCab.CodEmpresa }, true);
        }


        /// <summary>
        /// Returns the lots of one entry and company, joined to Produto to add DescricaoProduto and
        /// MedControlado. The inner joins leave out any lot whose product has no item line in that
        /// entry, and any lot whose product has no Produto row.
        /// </summary>
        public static List<NfSaidaProdLotes> GetLotesProdutoNF(long numLanc, int codEmpresa)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("Select distinct L.NumLanc,L.CodEmpresa,L.ChaveNFE,L.SeqItem, ");
            sql.Append("L.NumNF,L.CodProdFornec,L.CodProduto, ");
            sql.Append("L.CodBarra,L.NumLote,L.QuantLote, ");
            sql.Append("L.DataValidade,L.DataFabr, L.CodProdAnvisa,");
            sql.Append("P.DescricaoProduto,P.MedControlado,L.PrecoMaximo ");
            sql.Append("From NfSaidaProdLotes L ");
            // The join to items is on entry and product only, so a product on several item lines
            // matches each lot once per such line; distinct keeps one row per lot.
            sql.Append("Inner join NfSaidaItens N ");
            sql.Append("On L.NumLanc = N.NumLanc ");
            sql.Append("And L.CodProduto = N.CodProduto ");
            sql.Append("Inner Join Produto P ");
            sql.Append("On L.CodProduto = P.CodProduto ");
            sql.Append("Where L.NumLanc = @1 ");
            sql.Append("And L.CodEmpresa = @2 ");
            IDbCommand dbCommand = DbHelper.CriarComando(sql.ToString(), 120, CommandType.Text);
            dbCommand.AddParametro("@1", numLanc);
            dbCommand.AddParametro("@2", codEmpresa);
            DbHelper _DbHelper = new DbHelper();
            var lstProdLote = _DbHelper.GetListaObjetos<NfSaidaProdLotes>(dbCommand);
            return lstProdLote;
        }


        /// <summary>
        /// Gives each item a fresh list of lot copies whose CodProduto matches its own; an item
        /// with no matching lot gets an empty list. The key fields come from the item, while lot
        /// data and SeqItem come from the lot, and fields such as CodBarra and PrecoMaximo are not
        /// copied. Matching is by product only, so if two items both carry product 10 and two lots
        /// of product 10 exist, each item receives copies of both lots.
        /// </summary>
        public static void MontaLotesItensNFE(ref List<NFSaidaItens> lstItens, List<NfSaidaProdLotes> lstLotes)
        {
            // Any exception is swallowed. Items already processed keep their new lists, and the
            // remaining items keep whatever ProdLotes they had before.
            try
            {
                foreach (var item in lstItens)
                {
                    List<NfSaidaProdLotes> lstLotItem = new List<NfSaidaProdLotes>();
                    lstLotes.Where(i => i.CodProduto == item.CodProduto).ToList().ForEach(b =>
                    {
                        lstLotItem.Add(new NfSaidaProdLotes
                        {
                            CodProdAnvisa = b.CodProdAnvisa,
                            ChaveNFE = item.ChaveNFE,
                            CodProduto = item.CodProduto,
                            NumLanc = item.NumLanc,
                            NumNF = item.NumNF,
                            CodEmpresa = item.CodEmpresa,
                            NumLote = b.NumLote,
                            QuantLote = b.QuantLote,
                            DataFabr = b.DataFabr,
                            DataValidade = b.DataValidade,
                            SeqItem = b.SeqItem
                        });

                    });
                    item.ProdLotes = lstLotItem;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the lots of one product that have positive stock in one store. It returns an empty
        /// list both when there is no such stock and when the query fails, so callers cannot tell
        /// the two cases apart. Only CodProduto, NumLote, QuantLote and CodProdAnvisa are set.
        /// </summary>
        public static List<NfSaidaProdLotes> BuscandoLotesItem(int CodEmpresa, long CodProduto)
        {
            try
            {
                List<NfSaidaProdLotes> lstProdLote = new List<NfSaidaProdLotes>();
                StringBuilder sqlStr = new StringBuilder();
                sqlStr.Append("Select CodProd_Est,Lote_Est,Quantidade_Est,p.NumRegistroMS from SNGPC..PROD_ESTOQUE pe inner join DETNEW..Produto p on pe.CodProd_Est=p.CodProduto WHERE Loja_est = @1 and CodProd_est = @2 and Quantidade_est >0");
                IDbCommand dbCommand = DbHelper.CriarComando(sqlStr.ToString(), 120, CommandType.Text);
                dbCommand.AddParametro("@1", CodEmpresa);
                // The product code is bound as a string, not as a number.
                dbCommand.AddParametro("@2", CodProduto.ToString());
                DbHelper dbHelper = new DbHelper();
                IDataReader dataReader = dbHelper.GetDataReader(dbCommand, false);
                while (dataReader.Read())
                {
                    // The first three columns are read by position, so their order in the select
                    // must not change; NumRegistroMS is read by name.
                    lstProdLote.Add(new NfSaidaProdLotes
                    {
                        CodProduto = Convert.ToInt64(dataReader.GetValue(0)),
                        NumLote = Convert.ToString(dataReader.GetValue(1)),
                        QuantLote = Convert.ToInt32(dataReader.GetValue(2)),
                        CodProdAnvisa = dataReader["NumRegistroMS"].ToString()
                    });
                }
                return lstProdLote;
            }
            catch
            {
                return new List<NfSaidaProdLotes>();
            }
        }
    }
}
