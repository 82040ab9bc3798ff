/*
 * Maps an outgoing NF-e header row to DETNEW..NFSaidaCab through the DataBase and Coluna
 * attributes, adding its own fields to those it inherits from NFBaseCab. The authorization and
 * cancellation data are plain text columns, and the properties marked NAO_MAPEADA are carried
 * alongside for display rather than stored in the table.
 */
using System;
using MaximusHelper.Db;

namespace BeltavikModel._NFe
{
    /// <summary>
    /// An outgoing NF-e header (DETNEW..NFSaidaCab). NFSaidaCabDao.ConsultaNFCe also reads the
    /// consumer receipts of Caixa..NFCeCab into it, which bring the three NFC-e-only fields below.
    /// </summary>
    [DataBase(NOME = "DETNEW..")]
    public class NFSaidaCab : NFBaseCab
    {
        /// <summary>
        /// CodEmpresa is the only property this class marks as primary key.
        /// </summary>
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }
        public int CodPessoa { get; set; }
        public int CodNatOper { get; set; }
        public DateTime DataLanc { get; set; }
        public string HoraLanc { get; set; }
        public string EstacaoLanc { get; set; }
        public string Status { get; set; }
        public string TipoEmissao { get; set; }
        public decimal ValorFCP { get; set; }
        public string NumProtAut { get; set; }
        public string InfProtAut { get; set; }
        public string SignatureAut { get; set; }
        public string DataHoraRecAut { get; set; }
        public string NumRecEnvLote { get; set; }
        public string NumProtCanc { get; set; }
        public string InfProtCanc { get; set; }
        public string MotivoCancelamento { get; set; }
        public string DevDocRef { get; set; }

        [Coluna(NAO_MAPEADA = true)]
        public string NomePessoa { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public string NomeEmpresa { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public string CpfPessoa { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public string JustContigencia { get; set; }
        /// <summary>
        /// ValorTotTributo is a decimal here, while NFSaidaItens keeps its own ValorTotTributo as a
        /// float.
        /// </summary>
        [Coluna(NAO_MAPEADA = true)]
        public decimal ValorTotTributo { get; set; }
    }
}
