// Stand-in for the Boleto.Net library (namespace BoletoNet), which no registry here serves: only the
// members 002_NordeNo's ContaReceberDao uses. This file: the beneficiary, the payer and their address.
namespace BoletoNet
{
    public class Endereco
    {
        public string End { get; set; }

        public string Numero { get; set; }

        public string Bairro { get; set; }

        public string Cidade { get; set; }

        public string CEP { get; set; }

        public string UF { get; set; }
    }

    /// <summary>The beneficiary (who issues the boleto and receives the payment).</summary>
    public class Cedente
    {
        public Cedente(string cpfCnpj, string nome, string agencia, string digitoAgencia, string conta, string digitoConta)
        {
            CPFCNPJ = cpfCnpj;
            Nome = nome;
            Agencia = agencia;
            DigitoAgencia = digitoAgencia;
            Conta = conta;
            DigitoConta = digitoConta;
        }

        public string CPFCNPJ { get; }

        public string Nome { get; }

        public string Agencia { get; }

        public string DigitoAgencia { get; }

        public string Conta { get; }

        public string DigitoConta { get; }

        /// <summary>The beneficiary code at Caixa.</summary>
        public string Codigo { get; set; }

        /// <summary>The agreement (beneficiary code) at Santander.</summary>
        public int Convenio { get; set; }

        public Endereco Endereco { get; set; } = new Endereco();
    }

    /// <summary>The payer.</summary>
    public class Sacado
    {
        public Sacado(string cpfCnpj, string nome)
        {
            CPFCNPJ = cpfCnpj;
            Nome = nome;
        }

        public string CPFCNPJ { get; }

        public string Nome { get; }

        public Endereco Endereco { get; set; } = new Endereco();
    }
}
