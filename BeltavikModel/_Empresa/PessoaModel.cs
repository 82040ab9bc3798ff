using System;
using MaximusHelper.Db;

namespace BeltavikModel._Empresa
{
    /// <summary>
    /// A customer or supplier of DETNEW..Pessoa (Tipo 1 a company). Cpf holds the CPF or CNPJ; the
    /// city's name and state code are joined in from Cidades.
    /// </summary>
    [DataBase(NOME = "DETNEW..", TABELA = "Pessoa")]
    public class PessoaModel
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodPessoa { get; set; }
        public string Nome { get; set; }
        public string Endereco { get; set; }
        public string NumCasa { get; set; }
        public string Bairro { get; set; }
        public int CodBairro { get; set; }
        public int CodCidade { get; set; }
        public string CEP { get; set; }
        /// <summary>
        /// UF is an ordinary property here, while CodUf below is marked NAO_MAPEADA, so the state
        /// can be present in both forms.
        /// </summary>
        public string UF { get; set; }
        public string Sexo { get; set; }
        public string RG { get; set; }
        public string OrgaoEspeditor { get; set; }
        public string Cpf { get; set; }
        public string IE { get; set; }
        /// <summary>
        /// Both dates are non-nullable DateTime, so an unset one holds DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime DataCadastro { get; set; }
        public DateTime DataNascimento { get; set; }
        public string TelFixo { get; set; }
        public string TelCelular { get; set; }
        public string Email { get; set; }
        public string Status { get; set; }
        public string Observacao { get; set; }
        public int Tipo { get; set; }
        public int PartCrm { get; set; }
        public string NomeMae { get; set; }
        public string NomePai { get; set; }

        /// <summary>
        /// The five properties from here on are marked NAO_MAPEADA. Their ints stay at zero and
        /// their strings at null until set.
        /// </summary>
        [Coluna(NAO_MAPEADA = true)]
        public string NomeCidade { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public int CodUf { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public int CodPais { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public string NomePais { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public int RegimeTrib { get; set; }
    }
}
