// Stand-in for the Boleto.Net library (namespace BoletoNet), which no registry here serves: only the
// members 002_NordeNo's ContaReceberDao uses, written from its calls and the public FEBRABAN layouts.
// This file: the banks the code names for boletos, 104 (Caixa, SIGCB) and 033 (Santander), with
// their free field of the barcode and their "nosso número".
using System;

namespace BoletoNet
{
    public interface IBanco
    {
        int Codigo { get; }

        string Nome { get; }
    }

    public class Banco : IBanco
    {
        public Banco(int codigo)
        {
            if (codigo != 104 && codigo != 33)
                throw new NotSupportedException("Banco " + codigo + " não atendido: só 104 (Caixa) e 033 (Santander).");
            Codigo = codigo;
        }

        public int Codigo { get; }

        public string Nome => Codigo == 104 ? "CAIXA ECONOMICA FEDERAL" : "BANCO SANTANDER";

        internal string Digito => Codigo == 104 ? "0" : "7";

        /// <summary>Layout versions of the CNAB 240 file and batch headers.</summary>
        internal string VersaoArquivo240 => Codigo == 104 ? "101" : "040";

        internal string VersaoLote240 => Codigo == 104 ? "060" : "030";

        /// <summary>The beneficiary's code at the bank: Cedente.Codigo at Caixa (6 digits), Cedente.Convenio at Santander (7).</summary>
        internal string CodigoBeneficiario(Cedente cedente)
        {
            return Codigo == 104 ? Cnab.Zeros(cedente.Codigo, 6) : Cnab.Zeros(cedente.Convenio.ToString(), 7);
        }

        /// <summary>
        /// The nosso número as the barcode and the remittance carry it: Caixa's 17 digits (modality and
        /// issuer, then the sequence), Santander's 12 digits plus their check digit.
        /// </summary>
        internal string NossoNumero(Boleto boleto)
        {
            if (Codigo == 104)
                return Cnab.Zeros(boleto.NossoNumero, 17);
            var nn = Cnab.Zeros(boleto.NossoNumero, 12);
            var resto = Cnab.Soma11(nn) % 11;
            return nn + (resto < 2 ? 0 : 11 - resto);
        }

        internal string NossoNumeroFormatado(Boleto boleto)
        {
            var nn = NossoNumero(boleto);
            return Codigo == 104 ? nn + "-" + Dv11Caixa(nn) : nn.Substring(0, 12) + "-" + nn.Substring(12);
        }

        /// <summary>The 25-digit free field of the barcode (positions 20 to 44).</summary>
        internal string CampoLivre(Boleto boleto)
        {
            var nn = NossoNumero(boleto);
            var beneficiario = CodigoBeneficiario(boleto.Cedente);
            if (Codigo == 33)
                return "9" + beneficiario + nn + "0" + Cnab.Zeros(boleto.Carteira, 3);
            // SIGCB: code and its check digit, then the nosso número sequence in three parts with the
            // two constants (modality, issuer) between them, then the field's own check digit.
            var campo = beneficiario + Dv11Caixa(beneficiario) + nn.Substring(2, 3) + nn[0] + nn.Substring(5, 3) + nn[1] + nn.Substring(8, 9);
            return campo + Dv11Caixa(campo);
        }

        private static int Dv11Caixa(string digitos)
        {
            var dv = 11 - Cnab.Soma11(digitos) % 11;
            return dv > 9 ? 0 : dv;
        }
    }
}
