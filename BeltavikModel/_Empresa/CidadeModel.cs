using MaximusHelper.Db;

namespace BeltavikModel._Empresa
{
    /// <summary>A municipality of DETNEW..Cidades, by its IBGE code.</summary>
    [DataBase(NOME = "DETNEW..", TABELA = "Cidades")]
    public class CidadeModel
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodMunicipio { get; set; }
        public string Nome { get; set; }
        public int CodUf { get; set; }
        public string UF { get; set; }
    }
}
