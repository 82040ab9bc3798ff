// Stand-in for the Boleto.Net library (namespace BoletoNet), which no registry here serves: only the
// members 002_NordeNo's ContaReceberDao uses. This file: a boleto of one bank and its printable page
// (plain HTML, with the barcode drawn as interleaved 2 of 5 bars).
using System;
using System.Globalization;
using System.Net;
using System.Text;

namespace BoletoNet
{
    /// <summary>
    /// Builds the printed boleto page from a Boleto that has already been validated. Setting Boleto
    /// attaches a Banco made from the CodigoBanco held at that moment, so CodigoBanco must be set
    /// first. MontaHtml then lays the fields out in an HTML table, with H encoding every text and
    /// Barras drawing the barcode's digit pairs as alternating black and white spans.
    /// </summary>
    public class BoletoBancario
    {
        // Interleaved 2 of 5: the wide (1) and narrow (0) elements of each digit.
        private static readonly string[] I25 = { "00110", "10001", "01001", "11000", "00101", "10100", "01100", "00011", "10010", "01010" };

        private Boleto boleto;

        public short CodigoBanco { get; set; }

        public bool MostrarEnderecoCedente { get; set; }

        public Boleto Boleto
        {
            get { return boleto; }
            set
            {
                boleto = value;
                if (value != null)
                    value.Banco = new Banco(CodigoBanco);
            }
        }

        /// <summary>The boleto as one HTML page; call Boleto.Valida() first.</summary>
        public string MontaHtml()
        {
            var b = boleto;
            if (b?.CodigoBarra.Codigo == null)
                throw new InvalidOperationException("Boleto não validado.");
            var br = new CultureInfo("pt-BR");
            var hoje = DateTime.Today.ToString("dd/MM/yyyy");
            var cedente = H(b.Cedente.Nome) + " - " + H(b.Cedente.CPFCNPJ);
            if (MostrarEnderecoCedente)
                cedente += "<br>" + Endereco(b.Cedente.Endereco);

            var sb = new StringBuilder();
            sb.Append("<html><head><meta charset=\"utf-8\"><title>Boleto ").Append(H(b.NossoNumero)).Append("</title><style>")
              .Append("table{border-collapse:collapse;width:680px;font:11px Arial}td{border:1px solid #000;padding:2px;vertical-align:top}")
              .Append("td b{font-size:12px}.cab{font-size:18px;font-weight:bold}.bars{margin-top:8px;height:50px;white-space:nowrap}")
              .Append(".bars span{display:inline-block;height:50px}</style></head><body><table>");
            sb.Append("<tr><td class=\"cab\">").Append(b.Banco.Codigo.ToString("000")).Append('-').Append(b.Banco.Digito)
              .Append("</td><td colspan=\"4\" class=\"cab\">").Append(b.CodigoBarra.LinhaDigitavel).Append("</td></tr>");
            Linha(sb, "colspan=\"4\"", "Local de pagamento", H(b.LocalPagamento), "Vencimento", b.DataVencimento.ToString("dd/MM/yyyy"));
            Linha(sb, "colspan=\"4\"", "Beneficiário", cedente, "Agência/Código do beneficiário",
                  H(b.Cedente.Agencia) + "/" + b.Banco.CodigoBeneficiario(b.Cedente));
            sb.Append("<tr>");
            Celula(sb, "", "Data do documento", hoje);
            Celula(sb, "", "Nº do documento", H(b.NumeroDocumento));
            Celula(sb, "", "Espécie doc.", H(b.EspecieDocumento?.Sigla));
            Celula(sb, "", "Aceite", "N");
            Celula(sb, "", "Nosso número", b.Banco.NossoNumeroFormatado(b));
            sb.Append("</tr><tr>");
            Celula(sb, "", "Carteira", H(b.Carteira));
            Celula(sb, "", "Espécie", "R$");
            Celula(sb, "", "Quantidade", b.QuantidadeMoeda > 0 ? b.QuantidadeMoeda.ToString() : "");
            Celula(sb, "", "Data de processamento", hoje);
            Celula(sb, "", "(=) Valor do documento", b.ValorBoleto.ToString("N2", br));
            sb.Append("</tr><tr>");
            var instrucoes = new StringBuilder();
            foreach (var i in b.Instrucoes)
                instrucoes.Append(H(i.Descricao).Replace("\n", "<br>")).Append("<br>");
            Celula(sb, "colspan=\"5\"", "Instruções (texto de responsabilidade do beneficiário)", instrucoes.ToString());
            sb.Append("</tr><tr>");
            Celula(sb, "colspan=\"5\"", "Pagador", b.Sacado == null ? "" : H(b.Sacado.Nome) + " - " + H(b.Sacado.CPFCNPJ) + "<br>" + Endereco(b.Sacado.Endereco));
            sb.Append("</tr></table><div class=\"bars\">").Append(Barras(b.CodigoBarra.Codigo)).Append("</div></body></html>");
            return sb.ToString();
        }

        private static void Linha(StringBuilder sb, string atributos, string titulo, string valor, string titulo2, string valor2)
        {
            sb.Append("<tr>");
            Celula(sb, atributos, titulo, valor);
            Celula(sb, "", titulo2, valor2);
            sb.Append("</tr>");
        }

        private static void Celula(StringBuilder sb, string atributos, string titulo, string valor)
        {
            sb.Append("<td ").Append(atributos).Append('>').Append(titulo).Append("<br><b>").Append(valor).Append("</b></td>");
        }

        private static string Endereco(Endereco e)
        {
            return H(e.End) + (string.IsNullOrEmpty(e.Numero) ? "" : ", " + H(e.Numero)) + " - " + H(e.Bairro)
                   + " - " + H(e.Cidade) + "/" + H(e.UF) + " - CEP " + H(e.CEP);
        }

        private static string H(string texto)
        {
            return WebUtility.HtmlEncode(texto ?? "");
        }

        /// <summary>Start (narrow bar, space, bar, space), the digit pairs (first digit in bars, second in spaces), stop (wide bar, space, bar).</summary>
        private static string Barras(string codigo)
        {
            var elementos = new StringBuilder("0000");
            for (var i = 0; i < codigo.Length; i += 2)
            {
                string barras = I25[codigo[i] - '0'], espacos = I25[codigo[i + 1] - '0'];
                for (var j = 0; j < 5; j++)
                    elementos.Append(barras[j]).Append(espacos[j]);
            }
            elementos.Append("100");
            var sb = new StringBuilder();
            for (var i = 0; i < elementos.Length; i++)
                sb.Append("<span style=\"width:").Append(elementos[i] == '1' ? 3 : 1).Append("px;background:")
                  .Append(i % 2 == 0 ? "#000" : "#fff").Append("\"></span>");
            return sb.ToString();
        }
    }
}
