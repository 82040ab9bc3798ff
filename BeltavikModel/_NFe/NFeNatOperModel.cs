using MaximusHelper.Db;

namespace BeltavikModel._NFe
{
    /// <summary>
    /// An operation nature (DETNEW..NFeNatOper), read whole by NFeNatOperDao.Buscar; its code and text
    /// are the ones an NF-e header keeps as CodNatOper and NatOperacao.
    /// </summary>
    [DataBase(NOME = "DETNEW..", TABELA = "NFeNatOper")]
    public class NFeNatOperModel
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodNatOper { get; set; }
        public string NatOperacao { get; set; }
    }
}
