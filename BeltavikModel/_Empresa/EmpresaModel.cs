/*
 * Describes one company row of DETNEW..EmpresaNF, keyed by CodEmpresa alone, with its address, tax
 * registrations and invoicing settings kept as plain properties beside three extra values.
 */
using MaximusHelper.Db;

namespace BeltavikModel._Empresa
{
    /// <summary>A company (store) of DETNEW..EmpresaNF, with its city's name and state joined in.</summary>
    [DataBase(NOME = "DETNEW..", TABELA = "EmpresaNF")]
    public class EmpresaModel
    {
        /// <summary>
        /// The purchases statement shows this code in its LOJA column, read from the invoice items.
        /// </summary>
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }
        public string RazaoSocial { get; set; }
        public string NomeFant { get; set; }
        public string DescEtiqEmp { get; set; }
        public string Cnpj { get; set; }
        public string InscEst { get; set; }
        public string InscMun { get; set; }
        public string Endereco { get; set; }
        public string NumCasa { get; set; }
        public string Bairro { get; set; }
        public int CodCidade { get; set; }
        public int CodPais { get; set; }
        public string CEP { get; set; }
        public string Telefone { get; set; }
        public string Fax { get; set; }
        public string IdEmail { get; set; }
        public int RegimeTrib { get; set; }
        public string NFeDestUltNSU { get; set; }
        public string EndWebService { get; set; }
        public decimal AliquotaICMSSN { get; set; }
        public int CodZona { get; set; }
        public string Cnae { get; set; }
        public string CodFaixaImendes { get; set; }
        public string SiglaRegimeEspecial { get; set; }
        public string TipoRegEmp { get; set; }

        /// <summary>
        /// These three are marked NAO_MAPEADA, unlike the properties above. Until they are filled,
        /// NomeCidade and UF hold null and CodUf holds zero.
        /// </summary>
        [Coluna(NAO_MAPEADA = true)]
        public string NomeCidade { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public string UF { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public int CodUf { get; set; }
    }
}
