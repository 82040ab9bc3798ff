/*
 * Maps one line of an NFC-e to its table row through the DbHelper attribute mapping. Four key
 * columns identify the item, and the other columns carry its amounts and its ICMS, ST, FCP, IPI,
 * PIS and COFINS groups. FindVenda reads a sale's items back with a parameterized query, and
 * GravaItnesNFCe inserts a whole list. The two update methods rewrite one text column of a single
 * item through a shared private helper, which finds the item by its key plus SerieNF.
 */
using System.Collections.Generic;
using MaximusHelper.Db;

namespace DalnoMex.NFCeClasses
{
    /// <summary>Item of an NFC-e (Caixa..NFCeItens), with the values and the tax groups of the item.</summary>
    [DataBase(NOME = "Caixa..")]
    public class NFCeItens
    {
        /// <summary>
        /// CodEmpresa, NumLanc, NumNF and SeqItem together form the key. SerieNF is not part of it,
        /// yet every query in this class also filters on it.
        /// </summary>
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }

        [Coluna(CHAVE_PRIMARIA = true)]
        public long NumLanc { get; set; }

        [Coluna(CHAVE_PRIMARIA = true)]
        public string NumNF { get; set; }

        [Coluna(CHAVE_PRIMARIA = true)]
        public int SeqItem { get; set; }

        public string SerieNF { get; set; }

        public long CodProduto { get; set; }

        public string CodBarra { get; set; }

        public string DescricaoProduto { get; set; }

        public string CodNCM { get; set; }

        public string CEST { get; set; }

        public string CFOP { get; set; }

        public string UniComer { get; set; }

        public decimal Quantidade { get; set; }

        public decimal ValorUnitario { get; set; }

        public decimal ValorDesconto { get; set; }

        public decimal ValorProd { get; set; }

        public decimal TotalItem { get; set; }

        public decimal ValorFrete { get; set; }

        public decimal ValorSeguro { get; set; }

        public decimal ValorOutro { get; set; }

        public string Origem { get; set; }

        /// <summary>ICMS CST (normal regime) or CSOSN (Simples Nacional).</summary>
        public string CST { get; set; }

        public string ModBCIcms { get; set; }

        public decimal PercRedBCIcms { get; set; }

        public decimal ValorBCIcms { get; set; }

        public decimal AliquotaIcms { get; set; }

        public decimal ValorIcms { get; set; }

        public string ModBCST { get; set; }

        public decimal ValorBCSubstTrib { get; set; }

        public decimal AliquotaIcmsSubstTrib { get; set; }

        public decimal ValorIcmsSubstTrib { get; set; }

        public decimal AliquotaFCP { get; set; }

        public decimal ValorFCP { get; set; }

        public string IpiCST { get; set; }

        public decimal IpiBaseCalculo { get; set; }

        public decimal IpiAliquota { get; set; }

        public decimal IpiValor { get; set; }

        public string PisCST { get; set; }

        public decimal PisBaseCalculo { get; set; }

        public decimal PisAliquota { get; set; }

        public decimal PisValor { get; set; }

        public string CofinsCST { get; set; }

        public decimal CofinsBaseCalculo { get; set; }

        public decimal CofinsAliquota { get; set; }

        public decimal CofinsValor { get; set; }

        public decimal ValorTotTributo { get; set; }

        public int CodVendedor { get; set; }

        /// <summary>
        /// Marked as not mapped, so it has no column in the table and holds a value only on objects
        /// in memory.
        /// </summary>
        [Coluna(NAO_MAPEADA = true)]
        public decimal PrecoMaximo { get; set; }

        /// <summary>Difference between the maximum price and the price sold at.</summary>
        [Coluna(NAO_MAPEADA = true)]
        public decimal Desco { get; set; }

        /// <summary>The items of the invoice, in SeqItem order.</summary>
        public static List<NFCeItens> FindVenda(int codEmpresa, long numLanc, string numNF, string serieNF)
        {
            // GerarSelect gives the base SELECT of the mapped columns; the filter and the SeqItem
            // ordering are appended to it as text, while all four values go as parameters.
            var sql = new NFCeItens().GerarSelect()
                                     .Append(" WHERE CodEmpresa = @CodEmpresa AND NumLanc = @NumLanc AND NumNF = @NumNF AND SerieNF = @SerieNF ORDER BY SeqItem");
            var cmd = DbHelper.CriarComando(sql.ToString())
                              .AddParametro("@CodEmpresa", codEmpresa)
                              .AddParametro("@NumLanc", numLanc)
                              .AddParametro("@NumNF", numNF)
                              .AddParametro("@SerieNF", serieNF);
            return new DbHelper().GetListaObjetos<NFCeItens>(cmd);
        }

        /// <summary>Writes the items in one transaction: all or none.</summary>
        public static void GravaItnesNFCe(List<NFCeItens> itens)
        {
            // Inserts every item of the list and is flagged for replication to Retaguarda, the
            // same flag used by the single-column updates below.
            new DbHelper().ExecuteNonQueryLista(itens, eTipoPersistencia.Inserir, eTipoReplicacao.Retaguarda);
        }

        /// <summary>
        /// Sets the NCM of one item; the column name passed on is a fixed literal.
        /// </summary>
        public static void UpdateNcmItem(int codEmpresa, long numLanc, string numNF, int seqItem, string codNCM, string serieNF)
        {
            AtualizarItem("CodNCM", codNCM, codEmpresa, numLanc, numNF, seqItem, serieNF);
        }

        /// <summary>
        /// Sets the barcode of one item in the same way as UpdateNcmItem, through the same helper.
        /// </summary>
        public static void UpdateCodBarraItem(int codEmpresa, long numLanc, string numNF, int seqItem, string codBarra, string serieNF)
        {
            AtualizarItem("CodBarra", codBarra, codEmpresa, numLanc, numNF, seqItem, serieNF);
        }

        /// <summary>
        /// coluna is joined into the SQL text and is not sent as a parameter. Because this method
        /// is private, it only ever receives the literals "CodNCM" and "CodBarra" from the two
        /// wrappers above. valor and every key value go as parameters.
        /// </summary>
        private static void AtualizarItem(string coluna, string valor, int codEmpresa, long numLanc, string numNF, int seqItem, string serieNF)
        {
            var cmd = DbHelper.CriarComando("UPDATE Caixa..NFCeItens SET " + coluna + " = @Valor " +
                                            "WHERE CodEmpresa = @CodEmpresa AND NumLanc = @NumLanc AND NumNF = @NumNF AND SeqItem = @SeqItem AND SerieNF = @SerieNF")
                              .AddParametro("@Valor", valor)
                              .AddParametro("@CodEmpresa", codEmpresa)
                              .AddParametro("@NumLanc", numLanc)
                              .AddParametro("@NumNF", numNF)
                              .AddParametro("@SeqItem", seqItem)
                              .AddParametro("@SerieNF", serieNF);
            // The result of the call is not read here, so nothing in this method reports whether a
            // row matched.
            new DbHelper().ExecuteNonQuery(cmd, eTipoReplicacao.Retaguarda);
        }
    }
}
