// Stand-in for the ECF component of ACBrFramework (the .NET wrapper of the ACBr fiscal-printer
// library), which cannot be had here. It is an ECF with no printer attached: it answers on any
// port for any model, its counters (COO, CCF, CRZ, CRO, GNF, GRG, CDC) count the documents the
// calls emit, its state follows the calls (open, sell, subtotal, pay, close or cancel a coupon,
// managerial report, linked receipt), and its totalizers sum what the coupons sold. Nothing is
// printed. Like a printer's memory, the counters and the day's totalizers are kept across runs in
// ACBrECF.ini beside the program, and each Z reduction is appended to ACBrECF_MF.txt, which the
// fiscal-memory and MFD file reports copy out; a document left open when the program stops is
// lost. Only the members the program calls are here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace ACBrFramework
{
    /// <summary>The serial port a device is reached on.</summary>
    public class ACBrDevice
    {
        public string Porta { get; set; } = "";
        public bool ProcessMessages { get; set; } = true;
    }
}

namespace ACBrFramework.ECF
{
    public enum ModeloECF { Nenhum, Bematech, Daruma, Epson, Sweda, ESCEcf }

    public enum EstadoECF { NaoInicializada, Livre, Venda, Pagamento, Relatorio, NaoFiscal }

    public enum FinalizaArqMFD { finMFD }

    public enum TipoContador { coCOO }

    /// <summary>Document types to pick out of the MFD; this stand-in keeps no per-document detail.</summary>
    public enum TipoDocumento { }

    /// <summary>One partial totalizer of the Z data: the rate and what was sold under it.</summary>
    public class AliquotaECF
    {
        public decimal ValorAliquota { get; set; }
        public decimal Total { get; set; }
    }

    /// <summary>The day's totalizers, as DadosReducaoZ reads them before a Z reduction.</summary>
    public class DadosRZ
    {
        public AliquotaECF[] ICMS { get; set; } = new AliquotaECF[0];
        public AliquotaECF[] ISSQN { get; set; } = new AliquotaECF[0];
        public decimal SubstituicaoTributariaICMS { get; set; }
        public decimal IsentoICMS { get; set; }
        public decimal NaoTributadoICMS { get; set; }
        public decimal DescontoICMS { get; set; }
        public decimal CancelamentoICMS { get; set; }
    }

    public class ACBrECF
    {
        private class Item
        {
            public decimal Bruto, Desconto, Acrescimo;
            public string Totalizador;
            public bool Cancelado;
            public decimal Liquido => Bruto - Desconto + Acrescimo;
        }

        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private static readonly string[] NomesContadores = { "COO", "CCF", "CRZ", "CRO", "GNF", "GRG", "CDC", "COOInicial" };
        private readonly string arquivoEstado = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ACBrECF.ini");
        private readonly string arquivoMemoria = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ACBrECF_MF.txt");

        private readonly Dictionary<string, int> contadores = new Dictionary<string, int>();
        // The day's totalizers: VendaBruta, TotalDescontos, TotalAcrescimos, TotalCancelamentos,
        // TotalNaoFiscal, the partials F, I and N, and one "T<rate>" per ICMS rate sold.
        private readonly Dictionary<string, decimal> totais = new Dictionary<string, decimal>();
        private string numSerie;
        private decimal grandeTotal;
        private DateTime dataMovimento;
        private bool horarioVerao;

        private EstadoECF estado = EstadoECF.Livre;
        private readonly List<Item> itens = new List<Item>();
        private decimal ajusteSubtotal, totalPago;
        // Partials the last closed coupon added, so that it can still be cancelled while it is the last document.
        private Dictionary<string, decimal> ultimoCupom;

        public ACBrDevice Device { get; } = new ACBrDevice();
        public ModeloECF Modelo { get; set; }
        public bool Ativo { get; private set; }
        /// <summary>Commands run at once, so none is ever left waiting.</summary>
        public bool AguardandoResposta => false;
        public EstadoECF Estado => Ativo ? estado : EstadoECF.NaoInicializada;
        public DadosRZ DadosReducaoZClass { get; private set; } = new DadosRZ();

        public DateTime DataHora { get { Testar(); return DateTime.Now; } }
        /// <summary>The day the open movement began; DateTime.MinValue after a Z reduction until the next document.</summary>
        public DateTime DataMovimento { get { Testar(); return dataMovimento; } }
        public bool HorarioVerao { get { Testar(); return horarioVerao; } }
        public string NumECF { get { Testar(); return "001"; } }
        public string NumCOO => Contador("COO", 6);
        public string NumCOOInicial => Contador("COOInicial", 6);
        public string NumCCF => Contador("CCF", 6);
        public string NumCRZ => Contador("CRZ", 4);
        public string NumCRO => Contador("CRO", 3);
        public string NumGNF => Contador("GNF", 6);
        public string NumGRG => Contador("GRG", 6);
        public string NumCDC => Contador("CDC", 4);
        public decimal GrandeTotal { get { Testar(); return grandeTotal; } }
        public decimal VendaBruta { get { Testar(); return Total("VendaBruta"); } }
        /// <summary>The current (or last) coupon's value after item cancellations and the subtotal discount or surcharge.</summary>
        public decimal SubTotal { get { Testar(); return itens.Where(i => !i.Cancelado).Sum(i => i.Liquido) + ajusteSubtotal; } }
        public decimal TotalPago { get { Testar(); return totalPago; } }

        public void Ativar()
        {
            if (Modelo == ModeloECF.Nenhum)
                throw new Exception("Modelo de ECF não definido");
            Carregar();
            estado = EstadoECF.Livre;
            Ativo = true;
        }

        public void Desativar()
        {
            Ativo = false;
        }

        public void TestaPodeAbrirCupom()
        {
            Testar(EstadoECF.Livre);
        }

        public void AbreCupom(string CPF_CNPJ, string Nome, string Endereco, bool ModoPreVenda)
        {
            Documento("CCF");
            estado = EstadoECF.Venda;
            itens.Clear();
            ajusteSubtotal = totalPago = 0;
        }

        /// <summary>
        /// Aliquota is the printer's rate code: "18,00" for an ICMS rate, or FF, II, NN for
        /// substitution, exempt and not taxed. TipoDescontoAcrescimo is "$" (value) or "%";
        /// DescontoAcrescimo is "D" (discount) or "A" (surcharge).
        /// </summary>
        public void VendeItem(string Codigo, string Descricao, string Aliquota, decimal Qtd, decimal ValorUnitario,
            decimal ValorDescontoAcrescimo, string Unidade, string TipoDescontoAcrescimo, string DescontoAcrescimo, int CodDepartamento)
        {
            Testar(EstadoECF.Venda);
            var item = new Item { Bruto = Math.Round(Qtd * ValorUnitario, 2), Totalizador = Totalizador(Aliquota) };
            decimal ajuste = TipoDescontoAcrescimo == "%" ? Math.Round(item.Bruto * ValorDescontoAcrescimo / 100, 2) : ValorDescontoAcrescimo;
            if (DescontoAcrescimo == "A") item.Acrescimo = ajuste; else item.Desconto = ajuste;
            itens.Add(item);
        }

        /// <summary>Item is the 1-based order of the item in the open coupon.</summary>
        public void CancelaItemVendido(int Item)
        {
            Testar(EstadoECF.Venda);
            if (Item < 1 || Item > itens.Count || itens[Item - 1].Cancelado)
                throw new Exception("Item " + Item + " não encontrado ou já cancelado");
            itens[Item - 1].Cancelado = true;
        }

        /// <summary>A negative value is a discount on the subtotal, a positive one a surcharge.</summary>
        public void SubtotalizaCupom(decimal DescontoAcrescimo = 0, string MensagemRodape = "")
        {
            Testar(EstadoECF.Venda);
            ajusteSubtotal = DescontoAcrescimo;
            estado = EstadoECF.Pagamento;
        }

        /// <summary>Paying while still selling subtotalizes the coupon first, with no discount.</summary>
        public void EfetuaPagamento(string CodFormaPagto, decimal Valor)
        {
            Testar(EstadoECF.Venda, EstadoECF.Pagamento);
            if (estado == EstadoECF.Venda)
                SubtotalizaCupom();
            if (totalPago >= SubTotal)
                throw new Exception("Cupom já totalmente pago");
            totalPago += Valor;
        }

        public void FechaCupom(string Observacao = "")
        {
            Testar(EstadoECF.Pagamento);
            if (totalPago < SubTotal)
                throw new Exception("Total pago inferior ao subtotal do cupom");
            // The subtotal discount or surcharge is shared among the items' rates in proportion
            // to their values; the rounding remainder goes to the last item.
            var vendidos = itens.Where(i => !i.Cancelado).ToList();
            decimal baseRateio = vendidos.Sum(i => i.Liquido), rateado = 0;
            ultimoCupom = new Dictionary<string, decimal>();
            for (int n = 0; n < vendidos.Count; n++)
            {
                decimal parte = n == vendidos.Count - 1 ? ajusteSubtotal - rateado
                    : baseRateio == 0 ? 0 : Math.Round(vendidos[n].Liquido * ajusteSubtotal / baseRateio, 2);
                rateado += parte;
                ultimoCupom.TryGetValue(vendidos[n].Totalizador, out decimal v);
                ultimoCupom[vendidos[n].Totalizador] = v + vendidos[n].Liquido + parte;
            }
            foreach (var p in ultimoCupom)
                Somar(p.Key, p.Value);
            Lancar(itens.Where(i => i.Cancelado).Sum(i => i.Liquido));
            estado = EstadoECF.Livre;
            Gravar();
        }

        /// <summary>
        /// Cancels the open coupon, or else the last document when it is a closed coupon (which
        /// emits the cancellation as a new document). NumCOOCancelar is not checked.
        /// </summary>
        public void CancelaCupom(int NumCOOCancelar = 0)
        {
            Testar(EstadoECF.Livre, EstadoECF.Venda, EstadoECF.Pagamento);
            if (estado != EstadoECF.Livre)
            {
                Lancar(itens.Sum(i => i.Liquido) + ajusteSubtotal);
                estado = EstadoECF.Livre;
                Gravar();
                return;
            }
            if (ultimoCupom == null)
                throw new Exception("Não há cupom a cancelar");
            foreach (var p in ultimoCupom)
                Somar(p.Key, -p.Value);
            Somar("TotalCancelamentos", ultimoCupom.Values.Sum());
            ultimoCupom = null;
            Documento();
        }

        /// <summary>Puts a printer left in the middle of a document back to the free state.</summary>
        public void CorrigeEstadoErro(bool ReducaoZ = true)
        {
            Testar();
            if (estado == EstadoECF.Venda || estado == EstadoECF.Pagamento)
                CancelaCupom();
            estado = EstadoECF.Livre;
        }

        public void LeituraX()
        {
            Documento("GNF");
        }

        public void ReducaoZ()
        {
            Documento("CRZ");
            // The fields are read by name ("Chave = Valor", one per line), in the current culture.
            DadosReducaoZ();
            decimal bruta = Total("VendaBruta"), desc = Total("TotalDescontos"), canc = Total("TotalCancelamentos");
            var ini = new List<string>
            {
                "[ECF]",
                "DataMovimento = " + (dataMovimento == DateTime.MinValue ? DateTime.Today : dataMovimento).ToString("d"),
                "NumSerie = " + numSerie,
                "NumCOO = " + NumCOO, "NumCRZ = " + NumCRZ, "NumCRO = " + NumCRO, "NumCCF = " + NumCCF,
                "NumGNF = " + NumGNF, "NumGRG = " + NumGRG, "NumCDC = " + NumCDC,
                "[Totalizadores]",
                "GrandeTotal = " + grandeTotal.ToString("F2"),
                "VendaBruta = " + bruta.ToString("F2"),
                "VendaLiquida = " + (bruta - desc - canc).ToString("F2"),
                "TotalDescontos = " + desc.ToString("F2"),
                "TotalCancelamentos = " + canc.ToString("F2"),
                "TotalAcrescimos = " + Total("TotalAcrescimos").ToString("F2"),
                "TotalNaoFiscal = " + Total("TotalNaoFiscal").ToString("F2"),
                "TotalICMS = " + DadosReducaoZClass.ICMS.Sum(a => a.Total).ToString("F2"),
                "TotalSubstituicaoTributaria = " + Total("F").ToString("F2"),
                "TotalIsencao = " + Total("I").ToString("F2"),
                "TotalNaoTributado = " + Total("N").ToString("F2"),
            };
            File.AppendAllText(arquivoMemoria, string.Join("|", ini) + Environment.NewLine);
            totais.Clear();
            dataMovimento = DateTime.MinValue;
            contadores["COOInicial"] = 0;
            Gravar();
        }

        /// <summary>Reads the day's totalizers into DadosReducaoZClass.</summary>
        public void DadosReducaoZ()
        {
            Testar();
            DadosReducaoZClass = new DadosRZ
            {
                ICMS = totais.Where(t => t.Key.StartsWith("T") && !t.Key.StartsWith("Total"))
                    .Select(t => new AliquotaECF { ValorAliquota = decimal.Parse(t.Key.Substring(1), Inv), Total = t.Value })
                    .OrderBy(a => a.ValorAliquota).ToArray(),
                SubstituicaoTributariaICMS = Total("F"),
                IsentoICMS = Total("I"),
                NaoTributadoICMS = Total("N"),
                DescontoICMS = Total("TotalDescontos"),
                CancelamentoICMS = Total("TotalCancelamentos")
            };
        }

        /// <summary>The last Z reduction's data, one "Chave = Valor" per line.</summary>
        public string DadosUltimaReducaoZ()
        {
            Testar();
            string ultima = File.Exists(arquivoMemoria) ? File.ReadAllLines(arquivoMemoria).LastOrDefault(l => l.Length > 0) : null;
            if (ultima == null)
                throw new Exception("Nenhuma Redução Z emitida por este ECF");
            return ultima.Replace("|", "\r\n");
        }

        public void Suprimento(decimal Valor, string Obs, string DescricaoCNF, string DescricaoFPG, int IndiceBMP)
        {
            Documento("GNF");
            Somar("TotalNaoFiscal", Valor);
            Gravar();
        }

        /// <summary>The printer keeps report names in its memory; nothing here reads them back.</summary>
        public void ProgramaRelatoriosGerenciais(string Descricao, string Posicao)
        {
            Testar(EstadoECF.Livre);
        }

        public void RelatorioGerencial(IEnumerable<string> Relatorio, int Vias = 1, int Indice = 0)
        {
            Documento("GNF", "GRG");
        }

        public void AbreRelatorioGerencial(int Indice = 0)
        {
            Documento("GNF", "GRG");
            estado = EstadoECF.Relatorio;
        }

        public void LinhaRelatorioGerencial(string Linha)
        {
            Testar(EstadoECF.Relatorio);
        }

        public void AbreCupomVinculado(string COO, string CodFormaPagto, decimal Valor)
        {
            Documento("GNF", "CDC");
            estado = EstadoECF.NaoFiscal;
        }

        public void LinhaCupomVinculado(string Linha)
        {
            Testar(EstadoECF.NaoFiscal);
        }

        /// <summary>Closes a managerial report or a linked receipt; with none open it does nothing.</summary>
        public void FechaRelatorio()
        {
            Testar(EstadoECF.Livre, EstadoECF.Relatorio, EstadoECF.NaoFiscal);
            estado = EstadoECF.Livre;
        }

        public void FechaNaoFiscal(string Observacao = "", int IndiceBMP = 0)
        {
            Testar(EstadoECF.NaoFiscal);
            estado = EstadoECF.Livre;
        }

        public void MudaHorarioVerao()
        {
            Testar(EstadoECF.Livre);
            horarioVerao = !horarioVerao;
            Gravar();
        }

        public void LeituraMemoriaFiscal(DateTime DataInicial, DateTime DataFinal, bool Simplificada)
        {
            Documento("GNF");
        }

        public void LeituraMemoriaFiscal(int ReducaoInicial, int ReducaoFinal, bool Simplificada)
        {
            Documento("GNF");
        }

        public void LeituraMemoriaFiscalSerial(DateTime DataInicial, DateTime DataFinal, string NomeArquivo, bool Simplificada)
        {
            CopiarMemoria(NomeArquivo, PorData(DataInicial, DataFinal));
        }

        public void LeituraMemoriaFiscalSerial(int ReducaoInicial, int ReducaoFinal, string NomeArquivo, bool Simplificada)
        {
            CopiarMemoria(NomeArquivo, PorNumero("NumCRZ", ReducaoInicial, ReducaoFinal));
        }

        public void PafMF_MFD_Espelho(DateTime DataInicial, DateTime DataFinal, string NomeArquivo)
        {
            CopiarMemoria(NomeArquivo, PorData(DataInicial, DataFinal));
        }

        public void PafMF_MFD_Espelho(int COOInicial, int COOFinal, string NomeArquivo)
        {
            CopiarMemoria(NomeArquivo, PorNumero("NumCOO", COOInicial, COOFinal));
        }

        public void ArquivoMFD_DLL(DateTime DataInicial, DateTime DataFinal, string NomeArquivo, FinalizaArqMFD Finalidade, TipoDocumento[] Documentos)
        {
            CopiarMemoria(NomeArquivo, PorData(DataInicial, DataFinal));
        }

        public void ArquivoMFD_DLL(int ContInicial, int ContFinal, string NomeArquivo, FinalizaArqMFD Finalidade, TipoContador TipoContador, TipoDocumento[] Documentos)
        {
            CopiarMemoria(NomeArquivo, PorNumero("NumCOO", ContInicial, ContFinal));
        }

        /// <summary>Writes the period's reductions to &lt;serial number&gt;.txt in DirArquivos.</summary>
        public void PafMF_GerarCAT52(DateTime DataInicial, DateTime DataFinal, string DirArquivos)
        {
            Testar();
            CopiarMemoria(Path.Combine(DirArquivos, numSerie + ".txt"), PorData(DataInicial, DataFinal));
        }

        private void Testar(params EstadoECF[] permitidos)
        {
            if (!Ativo)
                throw new Exception("ACBrECF não está Ativo");
            if (permitidos.Length > 0 && !permitidos.Contains(estado))
                throw new Exception("Comando não permitido: ECF em estado " + estado);
        }

        /// <summary>
        /// Emits a document from the free state: COO plus the given counters, and starts the
        /// movement day. The last coupon is no longer the last document, so it can't be cancelled.
        /// </summary>
        private void Documento(params string[] outros)
        {
            Testar(EstadoECF.Livre);
            ultimoCupom = null;
            foreach (var c in outros.Concat(new[] { "COO" }))
                contadores[c]++;
            if (dataMovimento == DateTime.MinValue && !outros.Contains("CRZ"))
            {
                dataMovimento = DateTime.Today;
                contadores["COOInicial"] = contadores["COO"];
            }
            Gravar();
        }

        /// <summary>Posts a coupon's gross sale, discounts, surcharges and the given cancelled value.</summary>
        private void Lancar(decimal cancelado)
        {
            decimal bruto = itens.Sum(i => i.Bruto + i.Acrescimo) + Math.Max(ajusteSubtotal, 0);
            Somar("VendaBruta", bruto);
            Somar("TotalDescontos", itens.Sum(i => i.Desconto) + Math.Max(-ajusteSubtotal, 0));
            Somar("TotalAcrescimos", itens.Sum(i => i.Acrescimo) + Math.Max(ajusteSubtotal, 0));
            Somar("TotalCancelamentos", cancelado);
            grandeTotal += bruto;
        }

        private static string Totalizador(string aliquota)
        {
            string a = (aliquota ?? "").Trim().ToUpperInvariant();
            if (a == "FF" || a == "II" || a == "NN")
                return a.Substring(0, 1);
            if (decimal.TryParse(a.Replace(',', '.'), NumberStyles.Number, Inv, out decimal taxa))
                return "T" + taxa.ToString("0.00", Inv);
            throw new Exception("Alíquota não programada no ECF: " + aliquota);
        }

        private string Contador(string nome, int digitos)
        {
            Testar();
            return contadores[nome].ToString("D" + digitos);
        }

        private decimal Total(string nome) => totais.TryGetValue(nome, out decimal v) ? v : 0;

        private void Somar(string nome, decimal valor) => totais[nome] = Total(nome) + valor;

        private void Carregar()
        {
            var valores = File.Exists(arquivoEstado)
                ? File.ReadAllLines(arquivoEstado).Where(l => l.Contains(" = ")).ToDictionary(l => l.Substring(0, l.IndexOf(" = ")), l => l.Substring(l.IndexOf(" = ") + 3))
                : new Dictionary<string, string>();
            valores.TryGetValue("NumSerie", out numSerie);
            numSerie = numSerie ?? "EC" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
            foreach (var c in NomesContadores)
                contadores[c] = valores.TryGetValue("Contador." + c, out string v) ? int.Parse(v, Inv) : c == "CRO" ? 1 : 0;
            totais.Clear();
            foreach (var t in valores.Where(t => t.Key.StartsWith("Totalizador.")))
                totais[t.Key.Substring(12)] = decimal.Parse(t.Value, Inv);
            grandeTotal = valores.TryGetValue("GrandeTotal", out string gt) ? decimal.Parse(gt, Inv) : 0;
            dataMovimento = valores.TryGetValue("DataMovimento", out string dm) ? DateTime.ParseExact(dm, "yyyy-MM-dd", Inv) : DateTime.MinValue;
            horarioVerao = valores.TryGetValue("HorarioVerao", out string hv) && hv == "1";
            if (!File.Exists(arquivoEstado))
                Gravar();
        }

        private void Gravar()
        {
            var linhas = new List<string>
            {
                "NumSerie = " + numSerie,
                "GrandeTotal = " + grandeTotal.ToString(Inv),
                "DataMovimento = " + dataMovimento.ToString("yyyy-MM-dd", Inv),
                "HorarioVerao = " + (horarioVerao ? "1" : "0")
            };
            linhas.AddRange(contadores.Select(c => "Contador." + c.Key + " = " + c.Value.ToString(Inv)));
            linhas.AddRange(totais.Select(t => "Totalizador." + t.Key + " = " + t.Value.ToString(Inv)));
            File.WriteAllLines(arquivoEstado, linhas);
        }

        /// <summary>Writes the Z reductions of the fiscal memory that pass the filter, one block each.</summary>
        private void CopiarMemoria(string arquivo, Func<Dictionary<string, string>, bool> filtro)
        {
            Testar(EstadoECF.Livre);
            var reducoes = File.Exists(arquivoMemoria) ? File.ReadAllLines(arquivoMemoria).Where(l => l.Length > 0) : new string[0];
            File.WriteAllLines(arquivo, reducoes
                .Where(l => filtro(l.Split('|').Where(c => c.Contains(" = ")).ToDictionary(c => c.Substring(0, c.IndexOf(" = ")), c => c.Substring(c.IndexOf(" = ") + 3))))
                .Select(l => l.Replace("|", Environment.NewLine) + Environment.NewLine));
        }

        private static Func<Dictionary<string, string>, bool> PorData(DateTime inicial, DateTime final) =>
            z => DateTime.Parse(z["DataMovimento"]).Date >= inicial.Date && DateTime.Parse(z["DataMovimento"]).Date <= final.Date;

        private static Func<Dictionary<string, string>, bool> PorNumero(string campo, int inicial, int final) =>
            z => int.Parse(z[campo]) >= inicial && int.Parse(z[campo]) <= final;
    }
}
