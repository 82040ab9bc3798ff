using MaximusHelper.Db;

namespace BeltavikModel._Contas
{
    /// <summary>An order linked to an account (DETNEW..ContasVinculadas); Status 'A' open, 'B' settled.</summary>
    [DataBase(NOME = "DETNEW..")]
    public class ContasVinculadas
    {
        public int CodEmpresa { get; set; }
        public long CodConta { get; set; }
        public string Status { get; set; }
    }
}
