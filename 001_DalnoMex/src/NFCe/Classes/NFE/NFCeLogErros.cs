using System;
using MaximusHelper.Db;

namespace NFCe.Classes.NFE
{
    /// <summary>
    /// One record of the error log of sending the NFC-e (table CAIXA..NFCeLogErros), written by the
    /// procedure CAIXA..spNFCeLogErros, which receives the properties as parameters.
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
