using System.Net.NetworkInformation;
using Soldaren.Comp.Classes.Geral;

namespace NFCe.Classes.Config
{
    /// <summary>Dados da venda em curso que a NFC-e usa: a empresa emitente, o cliente, o CPF digitado e o operador.</summary>
    public static class Parametros
    {
        public static EmpresaNf EmpresaAtual { get; set; }

        public static Pessoa PessoaAtual { get; set; }

        /// <summary>CPF ou CNPJ informado na venda, só com os dígitos.</summary>
        public static string CpfVendaAtual { get; set; }

        /// <summary>O operador da venda: o operador aberto no caixa.</summary>
        public static int CodOperadorAtual => DalnoMex.Geral.operador;

        /// <summary>Se a máquina tem uma conexão de rede ativa (fora a de loopback) para falar com a SEFAZ.</summary>
        public static bool IsInternetConnected()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
