using System;
using MaximusHelper.Db;

namespace NFCe.Classes.NFE
{
    /// <summary>
    /// Um registro do log de erros do envio das NFC-e (tabela CAIXA..NFCeLogErros), gravado pelo
    /// procedimento CAIXA..spNFCeLogErros, que recebe as propriedades como parâmetros.
    /// </summary>
    [DataBase(NOME = "CAIXA..", TABELA = "spNFCeLogErros")]
    public class NFCeLogErros
    {
        public int CodEmpresa { get; set; }

        public long NumLanc { get; set; }

        public string NumNF { get; set; }

        public DateTime Data { get; set; }

        public string Hora { get; set; }

        public string Texto { get; set; }
    }
}
