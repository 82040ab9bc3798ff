using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

/// <summary>
/// The library's loose extension methods. They sit in the global namespace because the callers reach them
/// from files with different imports (some with none of the library's namespaces); each is defined once,
/// and the library's named helper classes (Extensoes, DataBaseExtensoes, Extensao, Extension) call these.
/// Conversions treat null, DBNull and blank text as zero (or the type's default).
/// </summary>
public static class ExtensoesGlobais
{
    private static bool Vazio(object valor)
    {
        return valor == null || valor == DBNull.Value || (valor is string s && s.Trim().Length == 0);
    }

    public static decimal ToDecimal(this object valor)
    {
        if (Vazio(valor))
            return 0;
        if (valor is string s)
        {
            s = s.Trim();
            if (decimal.TryParse(s, NumberStyles.Number, CultureInfo.CurrentCulture, out var d))
                return d;
            return decimal.Parse(s, NumberStyles.Number, CultureInfo.InvariantCulture);
        }
        return Convert.ToDecimal(valor);
    }

    public static double ToDouble(this object valor)
    {
        return valor is double d ? d : (double)valor.ToDecimal();
    }

    public static float ToFloat(this object valor)
    {
        return valor is float f ? f : (float)valor.ToDecimal();
    }

    /// <summary>Whole numbers; a value with decimals is truncated, text that is no number is 0.</summary>
    public static int ToInt32(this object valor)
    {
        if (Vazio(valor) || (valor is string t && !Numero(t)))
            return 0;
        if (valor is string s && int.TryParse(s.Trim(), out var i))
            return i;
        return (int)decimal.Truncate(valor.ToDecimal());
    }

    public static long ToInt64(this object valor)
    {
        if (Vazio(valor) || (valor is string t && !Numero(t)))
            return 0;
        if (valor is string s && long.TryParse(s.Trim(), out var l))
            return l;
        return (long)decimal.Truncate(valor.ToDecimal());
    }

    private static bool Numero(string s)
    {
        return decimal.TryParse(s.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out _)
               || decimal.TryParse(s.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out _);
    }

    /// <summary>True for true, a non-zero number, "1", "S" or "true".</summary>
    public static bool ToBool(this object valor)
    {
        if (Vazio(valor))
            return false;
        if (valor is bool b)
            return b;
        if (valor is string s)
        {
            s = s.Trim();
            return s == "1" || s.Equals("S", StringComparison.OrdinalIgnoreCase) || s.Equals("true", StringComparison.OrdinalIgnoreCase);
        }
        return Convert.ToDecimal(valor) != 0;
    }

    /// <summary>A date from a DateTime or from text in the current culture; blank is DateTime.MinValue.</summary>
    public static DateTime ToDateTime(this object valor)
    {
        if (Vazio(valor))
            return DateTime.MinValue;
        if (valor is DateTime d)
            return d;
        return Convert.ToDateTime(valor, CultureInfo.CurrentCulture);
    }

    public static decimal RoundDecimal(this decimal valor, int casas)
    {
        return Math.Round(valor, casas, MidpointRounding.AwayFromZero);
    }

    public static double RoundDouble(this double valor, int casas)
    {
        return Math.Round(valor, casas, MidpointRounding.AwayFromZero);
    }

    /// <summary>Whether the value is one of the given ones.</summary>
    public static bool IN(this int valor, params int[] valores)
    {
        return valores.Contains(valor);
    }

    public static bool IN(this string valor, params string[] valores)
    {
        return valores.Contains(valor);
    }

    /// <summary>The digits only.</summary>
    public static string ValuesNumeric(this string texto)
    {
        return new string((texto ?? string.Empty).Where(char.IsDigit).ToArray());
    }

    /// <summary>The digits only (a CPF, CNPJ or phone without its punctuation).</summary>
    public static string LimparCaracteres(this string texto)
    {
        return texto.ValuesNumeric();
    }

    public static bool IsNumeric(this string texto)
    {
        return !string.IsNullOrWhiteSpace(texto) && decimal.TryParse(texto, NumberStyles.Number, CultureInfo.CurrentCulture, out _);
    }

    /// <summary>The value's digits, zero-padded on the left to the width (cut on the left when longer).</summary>
    public static string FormatNumeric(this object valor, int tamanho)
    {
        var digitos = Convert.ToString(valor, CultureInfo.InvariantCulture).ValuesNumeric();
        return digitos.Length > tamanho ? digitos.Substring(digitos.Length - tamanho) : digitos.PadLeft(tamanho, '0');
    }

    /// <summary>The text padded with blanks on the right, or cut, to the width; null is blank.</summary>
    public static string FormatString(this string texto, int tamanho)
    {
        texto = texto ?? string.Empty;
        return texto.Length > tamanho ? texto.Substring(0, tamanho) : texto.PadRight(tamanho);
    }

    /// <summary>A price written with the decimal comma as SQL's decimal point: "12,50" becomes "12.50".</summary>
    public static string LimpaPrecoSql(this string valor)
    {
        return (valor ?? string.Empty).Replace(",", ".");
    }

    /// <summary>The first n characters (the whole text when shorter).</summary>
    public static string Left(this string texto, int tamanho)
    {
        texto = texto ?? string.Empty;
        return texto.Length <= tamanho ? texto : texto.Substring(0, tamanho);
    }

    public static bool IsDate(this string texto)
    {
        return DateTime.TryParse(texto, CultureInfo.CurrentCulture, DateTimeStyles.None, out _);
    }

    public static bool IsInteger(this string texto)
    {
        return long.TryParse(texto, out _);
    }

    /// <summary>Whether the GTIN (EAN-8, UPC-12, EAN-13 or DUN-14) ends with its check digit.</summary>
    public static bool ValidadeCodeEan(this string codigo)
    {
        if (string.IsNullOrEmpty(codigo) || !(codigo.Length == 8 || codigo.Length >= 12 && codigo.Length <= 14) || !codigo.All(char.IsDigit))
            return false;
        int soma = 0;
        for (int i = codigo.Length - 2, peso = 3; i >= 0; i--, peso = 4 - peso)
            soma += (codigo[i] - '0') * peso;
        return (10 - soma % 10) % 10 == codigo[codigo.Length - 1] - '0';
    }

    /// <summary>Whether the text is a CNPJ with its two check digits (modulo 11, weights 2..9 from the right).</summary>
    public static bool ValidadeCnpj(this string cnpj)
    {
        cnpj = cnpj.ValuesNumeric();
        return cnpj.Length == 14 && cnpj.Distinct().Count() > 1 && cnpj.EndsWith(DigitosVerificadores(cnpj.Substring(0, 12), true));
    }

    /// <summary>The two check digits of a CPF (cnpj false: weights 10..2 then 11..2) or a CNPJ.</summary>
    internal static string DigitosVerificadores(string numero, bool cnpj)
    {
        var d1 = DigitoCpfCnpj(numero, cnpj);
        return d1.ToString() + DigitoCpfCnpj(numero + d1, cnpj);
    }

    private static int DigitoCpfCnpj(string numero, bool cnpj)
    {
        int soma = 0, n = numero.Length;
        for (int i = 0; i < n; i++)
            soma += (numero[i] - '0') * (cnpj ? 2 + (n - 1 - i) % 8 : n + 1 - i);
        int resto = soma % 11;
        return resto < 2 ? 0 : 11 - resto;
    }

    /// <summary>The file the assembly was loaded from.</summary>
    public static string GetAssemblyPath(this System.Reflection.Assembly assembly)
    {
        return assembly.Location;
    }

    /// <summary>The last n characters (the whole text when shorter).</summary>
    public static string Right(this string texto, int tamanho)
    {
        texto = texto ?? string.Empty;
        return texto.Length <= tamanho ? texto : texto.Substring(texto.Length - tamanho);
    }

    public static string RemoverAcentos(this string texto)
    {
        if (string.IsNullOrEmpty(texto))
            return texto;
        var sb = new StringBuilder();
        foreach (var c in texto.Normalize(NormalizationForm.FormD))
            if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                sb.Append(c);
        return sb.ToString().Normalize(NormalizationForm.FormC);
    }

    /// <summary>The 43 digits of an NF-e access key followed by their modulo-11 check digit.</summary>
    public static string ChaveNfe(this string chave)
    {
        return chave + DigitoModulo11(chave);
    }

    /// <summary>
    /// Modulo 11 with weights 2 to 9 from the right; a remainder of 0 or 1 gives 0, otherwise 11 minus it.
    /// </summary>
    public static int DigitoModulo11(string numero)
    {
        int soma = 0, peso = 2;
        for (int i = numero.Length - 1; i >= 0; i--)
        {
            soma += (numero[i] - '0') * peso;
            peso = peso == 9 ? 2 : peso + 1;
        }
        int resto = soma % 11;
        return resto < 2 ? 0 : 11 - resto;
    }

    /// <summary>Modulo 10 with weights 2 and 1 from the right, the digits of each product summed.</summary>
    public static int DigitoModulo10(string numero)
    {
        int soma = 0, peso = 2;
        for (int i = numero.Length - 1; i >= 0; i--)
        {
            int p = (numero[i] - '0') * peso;
            soma += p / 10 + p % 10;
            peso = peso == 2 ? 1 : 2;
        }
        int resto = soma % 10;
        return resto == 0 ? 0 : 10 - resto;
    }

    public static T DeserializeXml<T>(this string xml)
    {
        using (var reader = new StringReader(xml))
            return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
    }

    /// <summary>The numbers comma-separated, for an IN (...) list.</summary>
    public static string ToStringIn(this List<int> lista)
    {
        return string.Join(",", lista);
    }

    /// <summary>Runs the action on every item that matches.</summary>
    public static void UpdateAll<T>(this List<T> lista, Func<T, bool> filtro, Action<T> acao)
    {
        foreach (var item in lista.Where(filtro))
            acao(item);
    }

    /// <summary>Removes the first item that matches; false when none does.</summary>
    public static bool Remove<T>(this List<T> lista, Predicate<T> filtro)
    {
        var i = lista.FindIndex(filtro);
        if (i < 0)
            return false;
        lista.RemoveAt(i);
        return true;
    }

    /// <summary>The index of the first item that matches, or -1.</summary>
    public static int FindIndex<T>(this T[] itens, Predicate<T> filtro)
    {
        return Array.FindIndex(itens, filtro);
    }
}
