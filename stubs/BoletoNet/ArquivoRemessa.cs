// Stand-in for the Boleto.Net library (namespace BoletoNet), which no registry here serves: only the
// members 002_NordeNo's ContaReceberDao uses. This file: the remittance file that registers the
// boletos at the bank, fixed-width lines ended by CRLF:
// - CNAB 240, the FEBRABAN layout: file header (0), batch header (1, operation R), segments P (title)
//   and Q (payer) per boleto, batch trailer (5), file trailer (9);
// - CNAB 400: header (0), one detail (1) per boleto, trailer (9), in the positions the banks share;
//   the beneficiary code and the nosso número go in 027-046/018-037 and 063-082.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace BoletoNet
{
    public enum TipoArquivo
    {
        CNAB240,
        CNAB400
    }

    public class ArquivoRemessa
    {
        private readonly TipoArquivo tipo;

        public ArquivoRemessa(TipoArquivo tipoArquivo)
        {
            tipo = tipoArquivo;
        }

        /// <summary>
        /// Writes the file to the stream and closes it. numeroConvenio is the agreement written in the
        /// headers; empty or "0" takes the beneficiary code of the bank (BoletoNet.Banco).
        /// </summary>
        public void GerarArquivoRemessa(string numeroConvenio, IBanco banco, Cedente cedente, Boletos boletos, Stream arquivo, int numeroArquivoRemessa)
        {
            var b = new Banco(banco.Codigo);
            var convenio = string.IsNullOrEmpty(numeroConvenio) || numeroConvenio.Trim('0').Length == 0
                ? b.CodigoBeneficiario(cedente) : Cnab.Digitos(numeroConvenio);
            using (var w = new StreamWriter(arquivo, Encoding.ASCII) { NewLine = "\r\n" })
            {
                // One FEBRABAN-style layout serves every bank code here, and only the pieces taken
                // from Banco vary. Boleto.Net instead builds each header and detail through the
                // bank's own class, so its lines for a given bank can differ from these.
                var linhas = tipo == TipoArquivo.CNAB240
                    ? Cnab240(b, convenio, cedente, boletos, numeroArquivoRemessa)
                    : Cnab400(b, convenio, cedente, boletos, numeroArquivoRemessa);
                var tamanho = tipo == TipoArquivo.CNAB240 ? 240 : 400;
                foreach (var l in linhas)
                {
                    if (l.Length != tamanho)
                        throw new InvalidOperationException("Registro com " + l.Length + " posições em vez de " + tamanho + ": " + l);
                    w.WriteLine(l);
                }
            }
        }

        private static string[] Cnab240(Banco b, string convenio, Cedente c, Boletos boletos, int nsa)
        {
            var agora = DateTime.Now;
            var banco = Cnab.Zeros(b.Codigo.ToString(), 3);
            var insc = Cnab.Digitos(c.CPFCNPJ);
            var tipoInsc = insc.Length == 11 ? "1" : "2";
            var conta = Cnab.Zeros(c.Agencia, 5) + Cnab.Texto(c.DigitoAgencia, 1) + Cnab.Zeros(c.Conta, 12) + Cnab.Texto(c.DigitoConta, 1) + " ";
            var linhas = new System.Collections.Generic.List<string>
            {
                banco + "0000" + "0" + Cnab.Brancos(9) + tipoInsc + Cnab.Zeros(insc, 14) + Cnab.Texto(convenio, 20) + conta
                + Cnab.Texto(c.Nome, 30) + Cnab.Texto(b.Nome, 30) + Cnab.Brancos(10) + "1" + agora.ToString("ddMMyyyy") + agora.ToString("HHmmss")
                + Cnab.Zeros(nsa.ToString(), 6) + b.VersaoArquivo240 + "00000" + Cnab.Brancos(20) + Cnab.Brancos(20) + Cnab.Brancos(29),
                banco + "0001" + "1" + "R" + "01" + Cnab.Brancos(2) + b.VersaoLote240 + " " + tipoInsc + Cnab.Zeros(insc, 15) + Cnab.Texto(convenio, 20)
                + conta + Cnab.Texto(c.Nome, 30) + Cnab.Brancos(40) + Cnab.Brancos(40) + Cnab.Zeros(nsa.ToString(), 8) + agora.ToString("ddMMyyyy")
                + Cnab.Zeros("", 8) + Cnab.Brancos(33)
            };
            var seq = 0;
            foreach (var bol in boletos)
            {
                var s = bol.Sacado;
                var inscS = Cnab.Digitos(s.CPFCNPJ);
                var cep = Cnab.Zeros(s.Endereco.CEP, 8);
                linhas.Add(banco + "0001" + "3" + Cnab.Zeros((++seq).ToString(), 5) + "P" + " " + "01" + conta + Cnab.Texto(b.NossoNumero(bol), 20)
                           + "1" + "1" + "1" + "2" + "2" + Cnab.Texto(bol.NumeroDocumento, 15) + bol.DataVencimento.ToString("ddMMyyyy")
                           + Cnab.Valor(bol.ValorBoleto, 15) + "00000" + " " + Cnab.Zeros(bol.EspecieDocumento?.Codigo, 2) + "N" + agora.ToString("ddMMyyyy")
                           + "3" + Cnab.Zeros("", 8) + Cnab.Zeros("", 15) + "0" + Cnab.Zeros("", 8) + Cnab.Zeros("", 15) + Cnab.Zeros("", 15)
                           + Cnab.Zeros("", 15) + Cnab.Texto(bol.NumeroDocumento, 25) + "3" + "00" + "2" + "000" + "09" + Cnab.Zeros("", 10) + " ");
                linhas.Add(banco + "0001" + "3" + Cnab.Zeros((++seq).ToString(), 5) + "Q" + " " + "01" + (inscS.Length == 11 ? "1" : "2")
                           + Cnab.Zeros(inscS, 15) + Cnab.Texto(s.Nome, 40) + Cnab.Texto(s.Endereco.End + " " + s.Endereco.Numero, 40)
                           + Cnab.Texto(s.Endereco.Bairro, 15) + cep + Cnab.Texto(s.Endereco.Cidade, 15) + Cnab.Texto(s.Endereco.UF, 2)
                           + "0" + Cnab.Zeros("", 15) + Cnab.Brancos(40) + "000" + Cnab.Brancos(20) + Cnab.Brancos(8));
            }
            linhas.Add(banco + "0001" + "5" + Cnab.Brancos(9) + Cnab.Zeros((seq + 2).ToString(), 6) + Cnab.Zeros(boletos.Count.ToString(), 6)
                       + Cnab.Valor(boletos.Sum(x => x.ValorBoleto), 17) + Cnab.Zeros("", 6 + 17 + 6 + 17 + 6 + 17) + Cnab.Brancos(8) + Cnab.Brancos(117));
            linhas.Add(banco + "9999" + "9" + Cnab.Brancos(9) + "000001" + Cnab.Zeros((seq + 4).ToString(), 6) + "000000" + Cnab.Brancos(205));
            return linhas.ToArray();
        }

        private static string[] Cnab400(Banco b, string convenio, Cedente c, Boletos boletos, int nsa)
        {
            var hoje = DateTime.Now.ToString("ddMMyy");
            var empresa = Cnab.Zeros(convenio, 20);
            var insc = Cnab.Digitos(c.CPFCNPJ);
            var linhas = new System.Collections.Generic.List<string>
            {
                "0" + "1" + "REMESSA" + "01" + Cnab.Texto("COBRANCA", 15) + empresa + Cnab.Texto(c.Nome, 30) + Cnab.Zeros(b.Codigo.ToString(), 3)
                + Cnab.Texto(b.Nome, 15) + hoje + Cnab.Zeros(nsa.ToString(), 7) + Cnab.Brancos(287) + "000001"
            };
            foreach (var bol in boletos)
            {
                var s = bol.Sacado;
                var inscS = Cnab.Digitos(s.CPFCNPJ);
                linhas.Add("1" + (insc.Length == 11 ? "01" : "02") + Cnab.Zeros(insc, 14) + empresa + Cnab.Texto(bol.NumeroDocumento, 25)
                           + Cnab.Texto(b.NossoNumero(bol), 20) + Cnab.Brancos(25) + "1" + "01" + Cnab.Zeros(bol.NumeroDocumento, 10)
                           + bol.DataVencimento.ToString("ddMMyy") + Cnab.Valor(bol.ValorBoleto, 13) + Cnab.Zeros(b.Codigo.ToString(), 3) + "00000"
                           + Cnab.Zeros(bol.EspecieDocumento?.Codigo, 2) + "N" + hoje + "00" + "00" + Cnab.Zeros("", 13) + Cnab.Zeros("", 6)
                           + Cnab.Zeros("", 13) + Cnab.Zeros("", 13) + Cnab.Zeros("", 13) + (inscS.Length == 11 ? "01" : "02") + Cnab.Zeros(inscS, 14)
                           + Cnab.Texto(s.Nome, 40) + Cnab.Texto(s.Endereco.End + " " + s.Endereco.Numero, 40) + Cnab.Texto(s.Endereco.Bairro, 12)
                           + Cnab.Zeros(s.Endereco.CEP, 8) + Cnab.Texto(s.Endereco.Cidade, 15) + Cnab.Texto(s.Endereco.UF, 2) + Cnab.Brancos(40)
                           + "00" + " " + Cnab.Zeros(linhas.Count + 1 + "", 6));
            }
            linhas.Add("9" + Cnab.Zeros(boletos.Count.ToString(), 6) + Cnab.Valor(boletos.Sum(x => x.ValorBoleto), 13) + Cnab.Brancos(374)
                       + Cnab.Zeros(linhas.Count + 1 + "", 6));
            return linhas.ToArray();
        }
    }

    /// <summary>The field formats of the CNAB records.</summary>
    internal static class Cnab
    {
        public static string Digitos(string texto)
        {
            return new string((texto ?? "").Where(char.IsDigit).ToArray());
        }

        /// <summary>A numeric field: the digits of the text, zeros on the left; too many digits is an error.</summary>
        public static string Zeros(string texto, int tamanho)
        {
            var d = Digitos(texto).TrimStart('0');
            if (d.Length > tamanho)
                throw new ArgumentException("\"" + texto + "\" não cabe em " + tamanho + " dígitos.");
            return d.PadLeft(tamanho, '0');
        }

        /// <summary>An alphanumeric field: upper case without accents, cut or filled with spaces on the right.</summary>
        public static string Texto(string texto, int tamanho)
        {
            var sb = new StringBuilder();
            foreach (var ch in (texto ?? "").Normalize(NormalizationForm.FormD).ToUpperInvariant())
                if (CharUnicodeInfo.GetUnicodeCategory(ch) != UnicodeCategory.NonSpacingMark)
                    sb.Append(ch < 32 || ch > 126 ? ' ' : ch);
            var t = sb.ToString();
            return t.Length > tamanho ? t.Substring(0, tamanho) : t.PadRight(tamanho);
        }

        public static string Brancos(int tamanho)
        {
            return new string(' ', tamanho);
        }

        /// <summary>An amount in cents.</summary>
        public static string Valor(decimal valor, int tamanho)
        {
            if (valor < 0)
                throw new ArgumentException("Valor negativo: " + valor);
            return Zeros(decimal.Round(valor * 100, 0, MidpointRounding.AwayFromZero).ToString("0", CultureInfo.InvariantCulture), tamanho);
        }

        /// <summary>Sum of the digits weighted 2 to 9 from the right, as the modulo-11 check digits take it.</summary>
        public static int Soma11(string digitos)
        {
            int soma = 0, peso = 2;
            for (var i = digitos.Length - 1; i >= 0; i--)
            {
                soma += (digitos[i] - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }
            return soma;
        }
    }
}
