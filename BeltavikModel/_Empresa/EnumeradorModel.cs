using MaximusHelper.Db;

namespace BeltavikModel._Empresa
{
    /// <summary>One entry of an enumeration group (DETNEW..Enumeradores); group 16 lists the banks.</summary>
    [DataBase(NOME = "DETNEW..", TABELA = "Enumeradores")]
    public class EnumeradorModel
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int Numero { get; set; }
        public string DescrEnum { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public string CodEnum { get; set; }
        public string Descricao { get; set; }
    }
}
