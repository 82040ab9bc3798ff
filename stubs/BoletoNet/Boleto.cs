// Stand-in for the Boleto.Net library (namespace BoletoNet), which no registry here serves: only the
// members 002_NordeNo's ContaReceberDao uses. This file: the boleto and its FEBRABAN barcode and
// typeable line (44-digit barcode: bank, currency 9, check digit, due factor, value, free field).
using System;
using System.Collections.Generic;

namespace BoletoNet
{
    public class Boleto
    {
        private static readonly DateTime BaseFator = new DateTime(1997, 10, 7);

        public DateTime DataVencimento { get; set; }

        public decimal ValorBoleto { get; set; }

        public string Carteira { get; set; }

        public Cedente Cedente { get; set; }

        public Sacado Sacado { get; set; }

        public string NumeroDocumento { get; set; }

        public string NossoNumero { get; set; }

        public EspecieDocumento EspecieDocumento { get; set; }

        public string LocalPagamento { get; set; }

        public int QuantidadeMoeda { get; set; }

        public List<Instrucao> Instrucoes { get; } = new List<Instrucao>();

        public CodigoBarra CodigoBarra { get; } = new CodigoBarra();

        /// <summary>Set when the boleto is given to a BoletoBancario, from its CodigoBanco.</summary>
        internal Banco Banco { get; set; }

        /// <summary>Checks the data the barcode needs and computes the barcode and the typeable line.</summary>
        public void Valida()
        {
            if (Banco == null)
                throw new InvalidOperationException("Boleto sem banco: atribua-o a um BoletoBancario.");
            if (Cedente == null)
                throw new InvalidOperationException("Boleto sem cedente.");
            if (string.IsNullOrEmpty(NossoNumero))
                throw new InvalidOperationException("Boleto sem nosso número.");
            if (ValorBoleto < 0 || ValorBoleto > 99999999.99m)
                throw new InvalidOperationException("Valor do boleto fora da faixa do código de barras: " + ValorBoleto);

            var semDv = Cnab.Zeros(Banco.Codigo.ToString(), 3) + "9" + FatorVencimento(DataVencimento)
                        + Cnab.Valor(ValorBoleto, 10) + Banco.CampoLivre(this);
            var dv = 11 - Cnab.Soma11(semDv) % 11;
            if (dv == 0 || dv > 9)
                dv = 1;
            var codigo = semDv.Substring(0, 4) + dv + semDv.Substring(4);

            CodigoBarra.Codigo = codigo;
            CodigoBarra.LinhaDigitavel = Campo(codigo.Substring(0, 4) + codigo.Substring(19, 5), 5) + " "
                                         + Campo(codigo.Substring(24, 10), 5) + " "
                                         + Campo(codigo.Substring(34, 10), 5) + " "
                                         + codigo[4] + " " + codigo.Substring(5, 14);
        }

        /// <summary>Days from 07/10/1997; past 9999 the count starts again at 1000 (from 22/02/2025).</summary>
        private static string FatorVencimento(DateTime vencimento)
        {
            var dias = (vencimento.Date - BaseFator).Days;
            if (dias > 9999)
                dias = 1000 + (dias - 10000) % 9000;
            return dias.ToString("0000");
        }

        /// <summary>A field of the typeable line: the digits, a dot after the first five, and the modulo-10 digit.</summary>
        private static string Campo(string digitos, int ponto)
        {
            int soma = 0, peso = 2;
            for (var i = digitos.Length - 1; i >= 0; i--)
            {
                var p = (digitos[i] - '0') * peso;
                soma += p > 9 ? p - 9 : p;
                peso = 3 - peso;
            }
            var dv = (10 - soma % 10) % 10;
            return digitos.Substring(0, ponto) + "." + digitos.Substring(ponto) + dv;
        }
    }

    public class Boletos : List<Boleto>
    {
    }

    public class CodigoBarra
    {
        /// <summary>The 44 digits the bars stand for.</summary>
        public string Codigo { get; set; }

        public string LinhaDigitavel { get; set; }
    }

    public class EspecieDocumento
    {
        public EspecieDocumento(int codigoBanco, string codigo)
        {
            Codigo = codigo;
            // Duplicata mercantil is "1" in Caixa's table and "2" in the FEBRABAN one the others follow.
            Sigla = codigo == (codigoBanco == 104 ? "1" : "2") ? "DM" : codigo;
        }

        public string Codigo { get; }

        public string Sigla { get; }
    }

    /// <summary>A line of free text printed in the boleto's instructions (the same for every bank).</summary>
    public class Instrucao
    {
        public Instrucao(int codigoBanco)
        {
        }

        public string Descricao { get; set; }
    }
}
