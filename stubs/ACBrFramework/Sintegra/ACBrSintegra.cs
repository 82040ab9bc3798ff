// Stand-in for the Sintegra component of ACBrFramework (the .NET wrapper of the ACBr SINTEGRA file
// writer), which cannot be had here. It writes the records it is given to FileName for real, in
// the SINTEGRA fixed-width layout (Convênio ICMS 57/95): 126 characters a record, one record a
// line ending in CRLF, ASCII text (accents dropped), numbers right-aligned with zeros and no
// decimal point, text left-aligned with blanks, dates as AAAAMMDD. Records go in the order the
// layout asks: 10, 11, 50, 51, 53, 54, each 60M followed by its 60A and 60D, then 60R, 61, 61R,
// 75, and the type-90 totals. Only the record types and fields the program fills are here; a
// layout field it does not fill is written as zeros or blanks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace ACBrFramework.Sintegra
{
    public enum VersaoValidador { Uniao_de_Estados }

    public class SintegraRegistro10
    {
        public string CNPJ { get; set; }
        public string Inscricao { get; set; }
        public string RazaoSocial { get; set; }
        public string Cidade { get; set; }
        public string Estado { get; set; }
        /// <summary>Written in the layout's fax field.</summary>
        public string Telefone { get; set; }
        public DateTime DataInicial { get; set; }
        public DateTime DataFinal { get; set; }
        public int CodigoConvenio { get; set; }
        public int NaturezaInformacoes { get; set; }
        public int FinalidadeArquivo { get; set; }
    }

    public class SintegraRegistro11
    {
        public string Endereco { get; set; }
        public string Numero { get; set; }
        public string Bairro { get; set; }
        public string Cep { get; set; }
        public string Responsavel { get; set; }
        public string Telefone { get; set; }
    }

    public class SintegraRegistro50
    {
        public string CPFCNPJ { get; set; }
        public string Inscricao { get; set; }
        public DateTime DataDocumento { get; set; }
        public string UF { get; set; }
        public string Modelo { get; set; }
        public string Serie { get; set; }
        public string Numero { get; set; }
        public string Cfop { get; set; }
        public string EmissorDocumento { get; set; }
        public decimal ValorContabil { get; set; }
        public decimal BasedeCalculo { get; set; }
        public decimal Icms { get; set; }
        public decimal Isentas { get; set; }
        public decimal Outras { get; set; }
        public decimal Aliquota { get; set; }
        public string Situacao { get; set; }
    }

    public class SintegraRegistro51
    {
        public string CPFCNPJ { get; set; }
        public string Inscricao { get; set; }
        public DateTime DataDocumento { get; set; }
        public string Estado { get; set; }
        public string Serie { get; set; }
        public string Numero { get; set; }
        public string Cfop { get; set; }
        public decimal ValorContabil { get; set; }
        public decimal ValorIpi { get; set; }
        public decimal ValorIsentas { get; set; }
        public decimal ValorOutras { get; set; }
        public string Situacao { get; set; }
    }

    public class SintegraRegistro53
    {
        public string CPFCNPJ { get; set; }
        public string Inscricao { get; set; }
        public DateTime DataDocumento { get; set; }
        public string Estado { get; set; }
        public string Modelo { get; set; }
        public string Serie { get; set; }
        public string Numero { get; set; }
        public string Cfop { get; set; }
        public string Emitente { get; set; }
        public decimal BaseST { get; set; }
        public decimal IcmsRetido { get; set; }
        public decimal Despesas { get; set; }
        public string Situacao { get; set; }
    }

    public class SintegraRegistro54
    {
        public string CPFCNPJ { get; set; }
        public string Modelo { get; set; }
        public string Serie { get; set; }
        public string Numero { get; set; }
        public string CFOP { get; set; }
        public string CST { get; set; }
        public int NumeroItem { get; set; }
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public decimal Quantidade { get; set; }
        public decimal Valor { get; set; }
        public decimal ValorDescontoDespesa { get; set; }
        public decimal BasedeCalculo { get; set; }
        public decimal BaseST { get; set; }
        public decimal ValorIpi { get; set; }
        public decimal Aliquota { get; set; }
    }

    public class SintegraRegistro60M
    {
        public DateTime Emissao { get; set; }
        public string NumSerie { get; set; }
        public int NumOrdem { get; set; }
        public string ModeloDoc { get; set; }
        public int CooInicial { get; set; }
        public int CooFinal { get; set; }
        public int CRZ { get; set; }
        public int CRO { get; set; }
        public decimal VendaBruta { get; set; }
        public decimal ValorGT { get; set; }
    }

    public class SintegraRegistro60A
    {
        public DateTime Emissao { get; set; }
        public string NumSerie { get; set; }
        public string Aliquota { get; set; }
        public decimal Valor { get; set; }
    }

    public class SintegraRegistro60D
    {
        public DateTime Emissao { get; set; }
        public string NumSerie { get; set; }
        public string Codigo { get; set; }
        public decimal Quantidade { get; set; }
        public decimal Valor { get; set; }
        public decimal BaseDeCalculo { get; set; }
        public string StAliquota { get; set; }
        public decimal ValorIcms { get; set; }
    }

    public class SintegraRegistro60R
    {
        public string MesAno { get; set; }
        public string Codigo { get; set; }
        public decimal Qtd { get; set; }
        public decimal Valor { get; set; }
        public decimal BaseDeCalculo { get; set; }
        public string Aliquota { get; set; }
    }

    public class SintegraRegistro61
    {
        public DateTime Emissao { get; set; }
        public string Modelo { get; set; }
        public string Serie { get; set; }
        public string SubSerie { get; set; }
        public int NumOrdemInicial { get; set; }
        public int NumOrdemFinal { get; set; }
        public decimal Valor { get; set; }
        public decimal BaseDeCalculo { get; set; }
        public decimal ValorIcms { get; set; }
        public decimal Outras { get; set; }
    }

    public class SintegraRegistro61R
    {
        public string MesAno { get; set; }
        public string Codigo { get; set; }
        public decimal Qtd { get; set; }
        public decimal Valor { get; set; }
        public decimal BaseDeCalculo { get; set; }
        public decimal Aliquota { get; set; }
    }

    public class SintegraRegistro75
    {
        public DateTime DataInicial { get; set; }
        public DateTime DataFinal { get; set; }
        public string Codigo { get; set; }
        public string NCM { get; set; }
        public string Descricao { get; set; }
        public string Unidade { get; set; }
        public decimal AliquotaIpi { get; set; }
        public decimal AliquotaICMS { get; set; }
        public decimal Reducao { get; set; }
        public decimal BaseST { get; set; }
    }

    public class ACBrSintegra
    {
        public string FileName { get; set; }
        /// <summary>Which validator the file is meant for; only the common (União de Estados) layout is written.</summary>
        public VersaoValidador VersaoValidador { get; set; }
        public SintegraRegistro10 Registro10 { get; } = new SintegraRegistro10();
        public SintegraRegistro11 Registro11 { get; } = new SintegraRegistro11();
        public List<SintegraRegistro50> Registro50 { get; } = new List<SintegraRegistro50>();
        public List<SintegraRegistro51> Registro51 { get; } = new List<SintegraRegistro51>();
        public List<SintegraRegistro53> Registro53 { get; } = new List<SintegraRegistro53>();
        public List<SintegraRegistro54> Registro54 { get; } = new List<SintegraRegistro54>();
        public List<SintegraRegistro60M> Registro60M { get; } = new List<SintegraRegistro60M>();
        public List<SintegraRegistro60A> Registro60A { get; } = new List<SintegraRegistro60A>();
        public List<SintegraRegistro60D> Registro60D { get; } = new List<SintegraRegistro60D>();
        public List<SintegraRegistro60R> Registro60R { get; } = new List<SintegraRegistro60R>();
        public List<SintegraRegistro61> Registro61 { get; } = new List<SintegraRegistro61>();
        public List<SintegraRegistro61R> Registro61R { get; } = new List<SintegraRegistro61R>();
        public List<SintegraRegistro75> Registro75 { get; } = new List<SintegraRegistro75>();

        public void GeraArquivo()
        {
            if (string.IsNullOrEmpty(FileName))
                throw new Exception("ACBrSintegra: FileName não informado");
            var r10 = Registro10;
            var r11 = Registro11;
            var linhas = new List<string>
            {
                "10" + N(r10.CNPJ, 14) + IE(r10.Inscricao) + X(r10.RazaoSocial, 35) + X(r10.Cidade, 30) + X(r10.Estado, 2)
                    + N(r10.Telefone, 10) + D(r10.DataInicial) + D(r10.DataFinal)
                    + X(r10.CodigoConvenio.ToString(), 1) + X(r10.NaturezaInformacoes.ToString(), 1) + X(r10.FinalidadeArquivo.ToString(), 1),
                "11" + X(r11.Endereco, 34) + N(r11.Numero, 5) + X("", 22) + X(r11.Bairro, 15) + N(r11.Cep, 8)
                    + X(r11.Responsavel, 28) + N(r11.Telefone, 12)
            };
            linhas.AddRange(Registro50.Select(r => "50" + N(r.CPFCNPJ, 14) + IE(r.Inscricao) + D(r.DataDocumento) + X(r.UF, 2)
                + N(r.Modelo, 2) + X(r.Serie, 3) + N(r.Numero, 6) + N(r.Cfop, 4) + X(r.EmissorDocumento, 1) + V(r.ValorContabil, 13)
                + V(r.BasedeCalculo, 13) + V(r.Icms, 13) + V(r.Isentas, 13) + V(r.Outras, 13) + V(r.Aliquota, 4) + X(r.Situacao, 1)));
            linhas.AddRange(Registro51.Select(r => "51" + N(r.CPFCNPJ, 14) + IE(r.Inscricao) + D(r.DataDocumento) + X(r.Estado, 2)
                + X(r.Serie, 3) + N(r.Numero, 6) + N(r.Cfop, 4) + V(r.ValorContabil, 13) + V(r.ValorIpi, 13) + V(r.ValorIsentas, 13)
                + V(r.ValorOutras, 13) + X("", 20) + X(r.Situacao, 1)));
            linhas.AddRange(Registro53.Select(r => "53" + N(r.CPFCNPJ, 14) + IE(r.Inscricao) + D(r.DataDocumento) + X(r.Estado, 2)
                + N(r.Modelo, 2) + X(r.Serie, 3) + N(r.Numero, 6) + N(r.Cfop, 4) + X(r.Emitente, 1) + V(r.BaseST, 13)
                + V(r.IcmsRetido, 13) + V(r.Despesas, 13) + X(r.Situacao, 1) + X("", 1) + X("", 29)));
            linhas.AddRange(Registro54.Select(r => "54" + N(r.CPFCNPJ, 14) + N(r.Modelo, 2) + X(r.Serie, 3) + N(r.Numero, 6)
                + N(r.CFOP, 4) + X(r.CST, 3) + N(r.NumeroItem.ToString(), 3) + X(r.Codigo, 14) + V(r.Quantidade, 11, 3)
                + V(r.Valor, 12) + V(r.ValorDescontoDespesa, 12) + V(r.BasedeCalculo, 12) + V(r.BaseST, 12) + V(r.ValorIpi, 12)
                + V(r.Aliquota, 4)));

            // Each reduction (60M) is followed by the 60A and 60D of its day and printer.
            var a = new List<SintegraRegistro60A>(Registro60A);
            var d = new List<SintegraRegistro60D>(Registro60D);
            foreach (var m in Registro60M)
            {
                linhas.Add("60M" + D(m.Emissao) + X(m.NumSerie, 20) + N(m.NumOrdem.ToString(), 3) + X(m.ModeloDoc, 2)
                    + N(m.CooInicial.ToString(), 6) + N(m.CooFinal.ToString(), 6) + N(m.CRZ.ToString(), 6) + N(m.CRO.ToString(), 3)
                    + V(m.VendaBruta, 16) + V(m.ValorGT, 16) + X("", 37));
                linhas.AddRange(Tirar(a, r => r.Emissao.Date == m.Emissao.Date && r.NumSerie == m.NumSerie).Select(Linha60A));
                linhas.AddRange(Tirar(d, r => r.Emissao.Date == m.Emissao.Date && r.NumSerie == m.NumSerie).Select(Linha60D));
            }
            linhas.AddRange(a.Select(Linha60A));
            linhas.AddRange(d.Select(Linha60D));
            linhas.AddRange(Registro60R.Select(r => "60R" + N(r.MesAno, 6) + X(r.Codigo, 14) + V(r.Qtd, 13, 3) + V(r.Valor, 16)
                + V(r.BaseDeCalculo, 16) + X(r.Aliquota, 4) + X("", 54)));
            linhas.AddRange(Registro61.Select(r => "61" + X("", 14) + X("", 14) + D(r.Emissao) + N(r.Modelo, 2) + X(r.Serie, 3)
                + X(r.SubSerie, 2) + N(r.NumOrdemInicial.ToString(), 6) + N(r.NumOrdemFinal.ToString(), 6) + V(r.Valor, 13)
                + V(r.BaseDeCalculo, 13) + V(r.ValorIcms, 12) + V(0, 13) + V(r.Outras, 13) + V(0, 4) + X("", 1)));
            linhas.AddRange(Registro61R.Select(r => "61R" + N(r.MesAno, 6) + X(r.Codigo, 14) + V(r.Qtd, 13, 3) + V(r.Valor, 16)
                + V(r.BaseDeCalculo, 16) + V(r.Aliquota, 4) + X("", 54)));
            linhas.AddRange(Registro75.Select(r => "75" + D(r.DataInicial) + D(r.DataFinal) + X(r.Codigo, 14) + X(r.NCM, 8)
                + X(r.Descricao, 53) + X(r.Unidade, 6) + V(r.AliquotaIpi, 5) + V(r.AliquotaICMS, 4) + V(r.Reducao, 5) + V(r.BaseST, 13)));
            linhas.AddRange(Registros90(linhas));

            var texto = new StringBuilder();
            foreach (var l in linhas)
                texto.Append(l).Append("\r\n");
            File.WriteAllText(FileName, texto.ToString(), Encoding.GetEncoding("ISO-8859-1"));
        }

        /// <summary>
        /// The totals: per record type (all 60x under 60, 61 and 61R under 61) and "99" for the
        /// whole file, 90s included; nine pairs fit in a record, and the last column is how many
        /// 90 records there are.
        /// </summary>
        private List<string> Registros90(List<string> linhas)
        {
            var pares = linhas.Skip(2).GroupBy(l => l.Substring(0, 2)).Select(g => g.Key + N(g.Count().ToString(), 8)).ToList();
            int quantos90 = (pares.Count + 1 + 8) / 9;
            pares.Add("99" + N((linhas.Count + quantos90).ToString(), 8));
            var r90 = new List<string>();
            for (int i = 0; i < pares.Count; i += 9)
                r90.Add("90" + N(Registro10.CNPJ, 14) + IE(Registro10.Inscricao) + X(string.Concat(pares.Skip(i).Take(9)), 95) + quantos90);
            return r90;
        }

        private static IEnumerable<T> Tirar<T>(List<T> lista, Func<T, bool> filtro)
        {
            var tirados = lista.Where(filtro).ToList();
            lista.RemoveAll(r => tirados.Contains(r));
            return tirados;
        }

        private static string Linha60A(SintegraRegistro60A r) =>
            "60A" + D(r.Emissao) + X(r.NumSerie, 20) + X(r.Aliquota, 4) + V(r.Valor, 12) + X("", 79);

        private static string Linha60D(SintegraRegistro60D r) =>
            "60D" + D(r.Emissao) + X(r.NumSerie, 20) + X(r.Codigo, 14) + V(r.Quantidade, 13, 3) + V(r.Valor, 16)
            + V(r.BaseDeCalculo, 16) + X(r.StAliquota, 4) + V(r.ValorIcms, 13) + X("", 19);

        /// <summary>Text field: ASCII, left-aligned, blank-filled, cut to the width.</summary>
        private static string X(string valor, int tamanho)
        {
            var s = new StringBuilder();
            foreach (char c in (valor ?? "").Normalize(NormalizationForm.FormD))
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    s.Append(c < 32 || c > 126 ? ' ' : c);
            return s.ToString().PadRight(tamanho).Substring(0, tamanho);
        }

        /// <summary>Numeric code field (CNPJ, number, CFOP...): its digits, right-aligned, zero-filled.</summary>
        private static string N(string valor, int tamanho)
        {
            string digitos = new string((valor ?? "").Where(char.IsDigit).ToArray()).PadLeft(tamanho, '0');
            return digitos.Substring(digitos.Length - tamanho);
        }

        /// <summary>Numeric value field with implied decimals (2 unless told); the layout has no sign.</summary>
        private static string V(decimal valor, int tamanho, int decimais = 2)
        {
            decimal escala = (decimal)Math.Pow(10, decimais);
            return N(Math.Round(Math.Abs(valor) * escala, 0, MidpointRounding.AwayFromZero).ToString("0", CultureInfo.InvariantCulture), tamanho);
        }

        /// <summary>State registration: letters and digits only ("ISENTO" stays), 14 wide.</summary>
        private static string IE(string valor) => X(new string((valor ?? "").Where(char.IsLetterOrDigit).ToArray()), 14);

        private static string D(DateTime data) => data.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
    }
}
