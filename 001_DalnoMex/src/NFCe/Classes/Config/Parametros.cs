using System.Net.NetworkInformation;
using Soldaren.Comp.Classes.Geral;

namespace NFCe.Classes.Config
{
    /// <summary>Current sale data the NFC-e uses: the issuing company, the customer, the CPF typed and the operator.</summary>
    public static class Parametros
    {
        public static EmpresaNf EmpresaAtual { get; set; }

        public static Pessoa PessoaAtual { get; set; }

        /// <summary>CPF or CNPJ given in the sale, digits only.</summary>
        public static string CpfVendaAtual { get; set; }

        /// <summary>The operator of the sale: the operator open at the till.</summary>
        public static int CodOperadorAtual => DalnoMex.Geral.operador;

        /// <summary>Whether the machine has an active network connection (not loopback) to talk to SEFAZ.</summary>
        public static bool IsInternetConnected()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
