// Stand-in for the ECF component of ACBrFramework (the .NET wrapper of the ACBr fiscal-printer
// library), which cannot be had here. It is an ECF with no printer attached: it activates for any
// model on any port, takes the commands in the states a printer takes them (open, sell, subtotal,
// pay, close or cancel a coupon, managerial report, linked receipt), counts the documents and the
// coupons' value in memory for the run, and prints nothing. A report asked for as a file is
// written as a plain text file with the range asked for. Only the members the program calls are here.
using System;
using System.Collections.Generic;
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

    public enum TipoContador { coCOO, coCRZ }

    /// <summary>Document types to pick out of the MFD.</summary>
    public enum TipoDocumento { }

    /// <summary>One partial totalizer of the Z data: the rate and what was sold under it.</summary>
    public class AliquotaECF
    {
        public decimal ValorAliquota { get; set; }
        public decimal Total { get; set; }
    }

    /// <summary>The day's totalizers, as DadosReducaoZ reads them before a Z reduction; this stand-in keeps none by rate.</summary>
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
        private const string NumSerie = "ECF0000001";
        private readonly Dictionary<string, int> contadores = new[] { "COO", "CCF", "CRZ", "CRO", "GNF", "GRG", "CDC", "COOInicial" }
            .ToDictionary(c => c, c => c == "CRO" ? 1 : 0);
        private readonly List<decimal> itens = new List<decimal>();
        private decimal ajusteSubtotal, totalPago, vendaBruta, grandeTotal;
        private DateTime dataMovimento;
        private bool horarioVerao;
        private string ultimaReducaoZ;
        private EstadoECF estado = EstadoECF.Livre;

        public ACBrDevice Device { get; } = new ACBrDevice();
        public ModeloECF Modelo { get; set; }
        public bool Ativo { get; private set; }
        /// <summary>Commands run at once, so none is ever left waiting.</summary>
        public bool AguardandoResposta => false;
        public EstadoECF Estado => Ativo ? estado : EstadoECF.NaoInicializada;
        public DadosRZ DadosReducaoZClass { get; } = new DadosRZ();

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
        public decimal VendaBruta { get { Testar(); return vendaBruta; } }
        /// <summary>The current (or last) coupon's items, less the cancelled ones, plus the subtotal's discount or surcharge.</summary>
        public decimal SubTotal { get { Testar(); return itens.Sum() + ajusteSubtotal; } }
        public decimal TotalPago { get { Testar(); return totalPago; } }

        public void Ativar()
        {
            if (Modelo == ModeloECF.Nenhum)
                throw new Exception("Modelo de ECF não definido");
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

        /// <summary>The item counts Qtd × ValorUnitario; the item's own discount (the program gives none) is not applied.</summary>
        public void VendeItem(string Codigo, string Descricao, string Aliquota, decimal Qtd, decimal ValorUnitario,
            decimal ValorDescontoAcrescimo, string Unidade, string TipoDescontoAcrescimo, string DescontoAcrescimo, int CodDepartamento)
        {
            Testar(EstadoECF.Venda);
            itens.Add(Math.Round(Qtd * ValorUnitario, 2));
        }

        /// <summary>Item is the 1-based order of the item in the open coupon.</summary>
        public void CancelaItemVendido(int Item)
        {
            Testar(EstadoECF.Venda);
            itens[Item - 1] = 0;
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
            totalPago += Valor;
        }

        public void FechaCupom(string Observacao = "")
        {
            Testar(EstadoECF.Pagamento);
            vendaBruta += SubTotal;
            grandeTotal += SubTotal;
            estado = EstadoECF.Livre;
        }

        /// <summary>Cancels the open coupon, or else emits the cancellation of the last one as a new document.</summary>
        public void CancelaCupom(int NumCOOCancelar = 0)
        {
            Testar(EstadoECF.Livre, EstadoECF.Venda, EstadoECF.Pagamento);
            if (estado == EstadoECF.Livre)
                Documento();
            estado = EstadoECF.Livre;
        }

        /// <summary>Puts a printer left in the middle of a document back to the free state.</summary>
        public void CorrigeEstadoErro(bool ReducaoZ = true)
        {
            Testar();
            estado = EstadoECF.Livre;
        }

        public void LeituraX()
        {
            Documento("GNF");
        }

        /// <summary>Keeps the reduction's counters for DadosUltimaReducaoZ and starts a new day.</summary>
        public void ReducaoZ()
        {
            Documento("CRZ");
            var campos = new[]
            {
                "DataMovimento = " + (dataMovimento == DateTime.MinValue ? DateTime.Today : dataMovimento).ToString("d"),
                "NumSerie = " + NumSerie, "NumCOO = " + NumCOO, "NumCRZ = " + NumCRZ, "NumCRO = " + NumCRO, "NumCCF = " + NumCCF,
                "NumGNF = " + NumGNF, "NumGRG = " + NumGRG, "NumCDC = " + NumCDC, "GrandeTotal = " + grandeTotal.ToString("F2"),
                "VendaBruta = " + vendaBruta.ToString("F2"), "VendaLiquida = " + vendaBruta.ToString("F2")
            };
            ultimaReducaoZ = string.Join("\r\n", campos.Concat(new[] { "TotalDescontos", "TotalCancelamentos", "TotalAcrescimos",
                "TotalNaoFiscal", "TotalICMS", "TotalSubstituicaoTributaria", "TotalIsencao" }.Select(c => c + " = " + 0m.ToString("F2"))));
            vendaBruta = 0;
            dataMovimento = DateTime.MinValue;
            contadores["COOInicial"] = 0;
        }

        public void DadosReducaoZ()
        {
            Testar();
        }

        /// <summary>The last Z reduction's data, one "Chave = Valor" per line.</summary>
        public string DadosUltimaReducaoZ()
        {
            Testar();
            return ultimaReducaoZ ?? throw new Exception("Nenhuma Redução Z emitida por este ECF");
        }

        public void Suprimento(decimal Valor, string Obs, string DescricaoCNF, string DescricaoFPG, int IndiceBMP)
        {
            Documento("GNF");
        }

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
        }

        public void LeituraXSerial(string NomeArquivo)
        {
            Arquivo(NomeArquivo, "Leitura X");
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
            Arquivo(NomeArquivo, DataInicial.ToString("d") + " a " + DataFinal.ToString("d"));
        }

        public void LeituraMemoriaFiscalSerial(int ReducaoInicial, int ReducaoFinal, string NomeArquivo, bool Simplificada)
        {
            Arquivo(NomeArquivo, "CRZ " + ReducaoInicial + " a " + ReducaoFinal);
        }

        public void PafMF_MFD_Espelho(DateTime DataInicial, DateTime DataFinal, string NomeArquivo)
        {
            Arquivo(NomeArquivo, DataInicial.ToString("d") + " a " + DataFinal.ToString("d"));
        }

        public void PafMF_MFD_Espelho(int COOInicial, int COOFinal, string NomeArquivo)
        {
            Arquivo(NomeArquivo, "COO " + COOInicial + " a " + COOFinal);
        }

        public void ArquivoMFD_DLL(DateTime DataInicial, DateTime DataFinal, string NomeArquivo, FinalizaArqMFD Finalidade, TipoDocumento[] Documentos)
        {
            Arquivo(NomeArquivo, DataInicial.ToString("d") + " a " + DataFinal.ToString("d"));
        }

        public void ArquivoMFD_DLL(int ContInicial, int ContFinal, string NomeArquivo, FinalizaArqMFD Finalidade, TipoContador TipoContador, TipoDocumento[] Documentos)
        {
            Arquivo(NomeArquivo, TipoContador.ToString().Substring(2).ToUpper() + " " + ContInicial + " a " + ContFinal);
        }

        /// <summary>Writes &lt;serial number&gt;.txt in DirArquivos.</summary>
        public void PafMF_GerarCAT52(DateTime DataInicial, DateTime DataFinal, string DirArquivos)
        {
            Arquivo(Path.Combine(DirArquivos, NumSerie + ".txt"), DataInicial.ToString("d") + " a " + DataFinal.ToString("d"));
        }

        private void Testar(params EstadoECF[] permitidos)
        {
            if (!Ativo)
                throw new Exception("ACBrECF não está Ativo");
            if (permitidos.Length > 0 && !permitidos.Contains(estado))
                throw new Exception("Comando não permitido: ECF em estado " + estado);
        }

        /// <summary>Emits a document from the free state: COO plus the given counters, and starts the movement day.</summary>
        private void Documento(params string[] outros)
        {
            Testar(EstadoECF.Livre);
            foreach (var c in outros.Concat(new[] { "COO" }))
                contadores[c]++;
            if (dataMovimento == DateTime.MinValue && !outros.Contains("CRZ"))
            {
                dataMovimento = DateTime.Today;
                contadores["COOInicial"] = contadores["COO"];
            }
        }

        private string Contador(string nome, int digitos)
        {
            Testar();
            return contadores[nome].ToString("D" + digitos);
        }

        /// <summary>A file report: the printer's serial number and the range asked for.</summary>
        private void Arquivo(string arquivo, string intervalo)
        {
            Testar(EstadoECF.Livre);
            File.WriteAllText(arquivo, "ECF " + NumSerie + " - " + intervalo + Environment.NewLine);
        }
    }
}
