using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DalnoMex
{
    /// <summary>Which TEF manager the terminal uses (setting W_GERENCIADORTEF: 0 EasyTEF, 1 SiTef).</summary>
    public enum GerenciadorTef
    {
        EasyTef = 0,
        SiTef = 1
    }

    /// <summary>
    /// The PDV's shared state: the operator and the sale in progress, the main screen, the sale object and
    /// the printer wrapper, plus the text and document helpers the screens use.
    /// </summary>
    public static class Geral
    {
        public static bool UsrValido;
        public static int operador;
        public static string NomeOperador;
        public static Form FrmP;
        public static Objeto obj;
        public static Bemafi32 bema;
        public static FrmMensProgTEF frmTef;

        public static bool EmProcesso;
        public static bool VendaAberta;
        public static bool VendaDireta;
        public static bool TefAtivo;
        public static bool LendoArqCarga;

        public static string NumSerieECF;
        public static long NroCupom;
        /// <summary>The pre-sale numbers in the coupon, separated by ";".</summary>
        public static string NumeroVenda = "";
        public static long NumPvItem;
        public static int Vendedor;
        public static int Cliente;
        public static string Gerente;
        public static string GrandeTotal;

        public static byte TipoTefGeral;
        public static GerenciadorTef GerenciadorTef;
        public static List<string> ViaTEf = new List<string>();
        public static string CupomBema => NroCupom.ToString();
        public static string CupomConvenio;

        /// <summary>Readies a screen of the PDV: full screen, keys seen by the form first.</summary>
        public static void PreparaTela(Form tela)
        {
            tela.KeyPreview = true;
            tela.WindowState = FormWindowState.Maximized;
        }

        /// <summary>Whether a form with that name is open.</summary>
        public static bool VerificaTelaAberta(string nome)
        {
            return Application.OpenForms.Cast<Form>().Any(f => f.Name == nome);
        }

        /// <summary>A date written dd/MM/yyyy (as the fiscal printer gives it).</summary>
        public static DateTime RetornaData(string data)
        {
            return DateTime.ParseExact(data.Trim(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads the answer the outside top-up program leaves in RECARGA\RESP_CARGA.txt: the first line is the
        /// top-up value, the rest the receipt text. The top-up goes into the open sale on the main screen,
        /// and the file is deleted so it is read once.
        /// </summary>
        public static void ProcessarArquivoRecarga()
        {
            var arquivo = Path.Combine(Application.StartupPath, "RECARGA", "RESP_CARGA.txt");
            LendoArqCarga = true;
            try
            {
                var linhas = File.ReadAllLines(arquivo, Encoding.Default);
                File.Delete(arquivo);
                if (linhas.Length == 0)
                    return;
                var valor = linhas[0].ToDecimal();
                if (valor > 0)
                    ((FrmPrincipal)FrmP).CupomRecarga(string.Join("\n", linhas.Skip(1)), valor);
            }
            finally
            {
                LendoArqCarga = false;
            }
        }

        /// <summary>Letters, digits and blanks only, accents removed.</summary>
        public static string LimparTexto(string texto)
        {
            return Soldaren.Comp.Classes.Geral.Geral.LimparTexto(texto);
        }

        /// <summary>The text without the symbols that printers and the fiscal XML reject.</summary>
        public static string LimparTextoSimbolos(string texto)
        {
            return new string((texto ?? string.Empty).Where(c => char.IsLetterOrDigit(c) || c == ' ' || c == '.' || c == ',' || c == '-').ToArray()).Trim();
        }

        /// <summary>The digits only (CPF, CNPJ, phone).</summary>
        public static string LimparCaracteres(string texto)
        {
            return texto.ValuesNumeric();
        }

        /// <summary>At most n characters.</summary>
        public static string CortarTexto(string texto, int tamanho)
        {
            return Soldaren.Comp.Classes.Geral.Geral.CortarTexto(texto, tamanho);
        }

        public static string FormatNumeric(object valor, int tamanho)
        {
            return valor.FormatNumeric(tamanho);
        }

        /// <summary>A CPF's two check digits (modulo 11, weights 10..2 then 11..2); repeated digits are invalid.</summary>
        public static bool ValidarCpf(string cpf)
        {
            cpf = LimparCaracteres(cpf);
            return cpf.Length == 11 && cpf.Distinct().Count() > 1 && cpf.EndsWith(ExtensoesGlobais.DigitosVerificadores(cpf.Substring(0, 9), false));
        }

        public static bool ValidadeCnpj(string cnpj)
        {
            return cnpj.ValidadeCnpj();
        }
    }
}
