/*
 * Maps the payment lines of an NFC-e to the Caixa NFCeFormaPagto table. FindPagto reads the lines
 * of one note together with the card brand table. SqlCommandInsert turns a sale's payment list
 * into numbered objects plus one multi-row INSERT text; it returns the text without executing it.
 * PgtoNFCe keeps only the lines whose payment type appears in the default payment list and adds
 * that list's description.
 */
using MaximusHelper.Db;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Soldaren.Comp.Classes.AcessoDados;
using NFCe.Classes.Cupom;
using System.Data;
using class_Soldaren = Soldaren.Comp.Classes;
using NFCe.Classes.Config;

namespace DalnoMex.NFCeClasses
{
    [MaximusHelper.Db.DataBase(NOME = "Caixa..")]
    public class NFCeFormaPagto
    {
        /// <summary>
        /// CodEmpresa, NumLanc, NumNF and SeqItem together form the primary key; SerieNF is not
        /// part of it.
        /// </summary>
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }

        [Coluna(CHAVE_PRIMARIA = true)]
        public long NumLanc { get; set; }

        [Coluna(CHAVE_PRIMARIA = true)]
        public string NumNF { get; set; }

        [Coluna(CHAVE_PRIMARIA = true)]
        public int SeqItem { get; set; }

        public string TipoPagto { get; set; }

        public decimal ValorPagto { get; set; }

        public int TipoIntegra { get; set; }

        /// <summary>
        /// "99" is kept when the value is not set; SqlCommandInsert sets it to the card brand code,
        /// or to "99" when the brand is not registered.
        /// </summary>
        public string TipoBandeira { get; set; } = "99";

        public string NSU { get; set; }

        /// <summary>
        /// Not mapped to a column of this table. It is filled by FindPagto's join and by
        /// SqlCommandInsert from the brand record.
        /// </summary>
        [Coluna(NAO_MAPEADA = true)]
        public string CNPJAdm { get; set; }

        [Coluna(NAO_MAPEADA = true)]
        public string DescricaoPgto { get; set; }

        public string SerieNF { get; set; }

        public static List<NFCeFormaPagto> FindPagto(int codEmpresa, long numLanc, string numNF, string SerieNF)
        {
            StringBuilder stbQuery = new StringBuilder();

            stbQuery.Append("Select ");
            stbQuery.Append("CodEmpresa,NumLanc,NumNF, ");
            // TipoBandeira is cast to varchar so it fits the string property.
            stbQuery.Append("TipoPagto,ValorPagto,TipoIntegra,cast(TipoBandeira as varchar) as TipoBandeira,NSU,CNPJAdm ");
            // The LEFT JOIN keeps payment lines with no matching brand; their CNPJAdm is then
            // null.
            stbQuery.Append("From Caixa..NFCeFormaPagto LEFT JOIN Caixa..BandeiraCart on TipoBandeira = CodBandeira ");
            stbQuery.Append("Where CodEmpresa = @codEmpresa ");
            stbQuery.Append("And NumLanc = @numLanc ");
            stbQuery.Append("And numNF = @numNF ");
            stbQuery.Append("And SerieNF = @NumSerie ");

            IDbCommand icmdPesquisa = class_Soldaren.AcessoDados.DAL.ObjectCommand(stbQuery.ToString());
            icmdPesquisa.Parameters.Add(class_Soldaren.AcessoDados.DAL.ObjectParameter("@CodEmpresa", codEmpresa));
            icmdPesquisa.Parameters.Add(class_Soldaren.AcessoDados.DAL.ObjectParameter("@numLanc", numLanc));
            icmdPesquisa.Parameters.Add(class_Soldaren.AcessoDados.DAL.ObjectParameter("@numNF", numNF));
            icmdPesquisa.Parameters.Add(class_Soldaren.AcessoDados.DAL.ObjectParameter("@NumSerie", SerieNF));

            return DataCommand.ListT<NFCeFormaPagto>(icmdPesquisa);
        }
        /// <summary>
        /// Numbers the lines from 1 in list order. The brand code is padded to two digits, so 3
        /// becomes "03" and 12 stays "12". The value is formatted with two decimals and any comma
        /// is replaced by a point, so 10.5 in a comma-decimal culture gives "10,50" and then
        /// "10.50". Text values pass through Sql.
        /// </summary>
        public static StringBuilder SqlCommandInsert(NFCeCab nfceCab, List<FormaPagto> lstFormaPagto, out List<NFCeFormaPagto> lstNFCeFormaPagto)
        {
            int seqItem = 0;
            List<NFCeFormaPagto> lstAux = new List<NFCeFormaPagto>();

            foreach (var item in lstFormaPagto)
            {
                seqItem += 1;
                // When BandeiraCart.Buscar does not find the code, band is null and the
                // default brand "99" is used with no CNPJAdm.
                var band = BandeiraCart.Buscar(item.CodBand);
                lstAux.Add(new NFCeFormaPagto()
                {
                    CodEmpresa = nfceCab.CodEmpresa,
                    NumLanc = nfceCab.NumLanc,
                    NumNF = nfceCab.NumNF,
                    TipoPagto = item.NroEcf,
                    ValorPagto = Convert.ToDecimal(item.Valor),
                    TipoBandeira = band?.CodBandeira.ToString().PadLeft(2, '0') ?? "99",
                    TipoIntegra = item.TipoTef,
                    NSU = item.Nsu,
                    CNPJAdm = band?.CnpjAdmin,
                    SeqItem = seqItem,
                    SerieNF = nfceCab.SerieNF
                });
            }

            StringBuilder stbInsert = new StringBuilder();

            foreach (var i in lstAux)
                stbInsert.Append($",({i.CodEmpresa.ToString()},{i.NumLanc.ToString()},'{Sql(i.NumNF)}',{i.SeqItem.ToString()},'{Sql(i.TipoPagto)}',{i.ValorPagto.ToString("0.00").Replace(",", ".")},{i.TipoIntegra.ToString()},'{Sql(i.TipoBandeira)}','{Sql(i.NSU)}','{Sql(i.SerieNF)}' )");

            //Retirando primeira virgula
            if (stbInsert.Length > 0)
                stbInsert.Remove(0, 1);

            // The caller gets the objects that match the generated rows.
            lstNFCeFormaPagto = lstAux;
            return new StringBuilder($"Insert Into Caixa..NFCeFormaPagto(CodEmpresa, NumLanc, NumNF, SeqItem, TipoPagto, ValorPagto, TipoIntegra, TipoBandeira, NSU, SerieNF) " +
                                $" Values {stbInsert}");
        }

        /// <summary>
        /// Doubles single quotes, so O'Neil becomes O''Neil. A null stays null, and the
        /// interpolation above turns it into an empty quoted value ''.
        /// </summary>
        private static string Sql(string valor)
        {
            return valor?.Replace("'", "''");
        }

        /// <summary>
        /// Inner join: lines whose TipoPagto has no entry in the default list are dropped. Fields
        /// not copied keep their defaults, such as TipoBandeira "99" and SeqItem 0.
        /// </summary>
        public static List<NFCeFormaPagto> PgtoNFCe(List<NFCeFormaPagto> lstPgto)
        {
            var listaPagtoPadrao = new FormaPagtoPadraoNFCe().Lista();
            return (from lista in lstPgto
                    join cadastro in listaPagtoPadrao on lista.TipoPagto equals cadastro.TipoPagto
                    select new NFCeFormaPagto()
                    {
                        CodEmpresa = lista.CodEmpresa,
                        NumLanc = lista.NumLanc,
                        NumNF = lista.NumNF,
                        TipoPagto = lista.TipoPagto,
                        ValorPagto = lista.ValorPagto,
                        DescricaoPgto = cadastro.Descricao,
                        SerieNF = lista.SerieNF
                    }).ToList();

        }
    }


}
