/*
 * Maps an incoming NF-e header to DETNEW..NfEntradaCab, keyed by CodEmpresa and NumLanc. The
 * note's totals are decimal columns, and the Conf fields record the stock conference state next to
 * them. NomePessoa and NomeEmpresa are not columns; they are set by queries that join them in.
 */
using System;
using MaximusHelper.Db;

namespace BeltavikModel._NFe
{
    /// <summary>An incoming NF-e header (DETNEW..NfEntradaCab), with the stock conference fields.</summary>
    [DataBase(NOME = "DETNEW..")]
    public class NfEntradaCab
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public long NumLanc { get; set; }
        public int CodPessoa { get; set; }
        public string ChaveNFE { get; set; }
        public string NumNF { get; set; }
        public string SerieNF { get; set; }
        /// <summary>
        /// DataEmissao and DataLanc are separate dates, and HoraLanc keeps the time of the entry as
        /// its own text column.
        /// </summary>
        public DateTime DataEmissao { get; set; }
        public DateTime DataLanc { get; set; }
        public string HoraLanc { get; set; }
        public decimal ValorProd { get; set; }
        public decimal ValorFrete { get; set; }
        public decimal ValorSeguro { get; set; }
        public decimal ValorDesconto { get; set; }
        public decimal ValorOutro { get; set; }
        /// <summary>
        /// TotalNF is stored as read; nothing in this class derives it from the amounts around it.
        /// </summary>
        public decimal TotalNF { get; set; }
        public decimal ValorBCIcms { get; set; }
        public decimal ValorIcms { get; set; }
        public decimal ValorBCSubstTrib { get; set; }
        public decimal ValorIcmsSubstTrib { get; set; }
        public decimal ValorIpi { get; set; }
        public string InfAdicionais { get; set; }
        public string Status { get; set; }
        public int TipoNF { get; set; }
        public string UsuarioLanc { get; set; }
        public string EstacaoLanc { get; set; }
        /// <summary>Kept as dd/mm/yyyy text (the queries convert it with style 103).</summary>
        public string DataHoraAceiteNF { get; set; }
        /// <summary>
        /// ConfData is a non-nullable DateTime, so a note not yet conferred still holds a date
        /// (DateTime.MinValue on a new object), while ConfConferente, ConfHora and ConfStatus are
        /// text.
        /// </summary>
        public string ConfConferente { get; set; }
        public string ConfHora { get; set; }
        public DateTime ConfData { get; set; }
        public string ConfStatus { get; set; }
        public string ConfRecNF { get; set; }
        public string BoletoNF { get; set; }

        [Coluna(NAO_MAPEADA = true)]
        public string NomePessoa { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public string NomeEmpresa { get; set; }
    }
}
