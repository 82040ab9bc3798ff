/*
 * Builds the receipt layout in code for a given paper width and font size. InitializeComponent
 * stacks controls band by band and binds the item labels to the report DataSource and the totals
 * labels to bindingSourceBaseNFCe. BeforePrint then fills the labels whose text is computed,
 * reading the same NFCeBase, so that object must be set before printing starts.
 */
namespace DalnoMex.Report
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using DalnoMex.NFCeClasses;
    using DevExpress.Utils;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.BarCode;
    using DevExpress.XtraReports.UI;

    /// <summary>
    /// The DANFE NFC-e on an 80 mm roll, printed by Print.ImprimirNFCe on the Windows default printer.
    /// DataSource is the sale's items (NFCeItens), one detail line pair each; bindingSourceBaseNFCe
    /// holds the NFCeBase the header, the totals and the footer read; qrCode, lblViaNFCe and the
    /// payments sub-report are filled by the caller. The lines are those of the ESC/POS DANFE
    /// (DanfeEscPos): issuer, items, totals and payments, lookup address and access key, consumer,
    /// number and series, protocol or contingency notice, QR code, taxes and additional information.
    /// </summary>
    public class RptDanfe : XtraReport
    {
        /// <summary>
        /// Its DataSource must be an NFCeBase. Footer bindings use paths on it such as
        /// "NFCeCab.TotalNF" and "NFCeItens.Count".
        /// </summary>
        public BindingSource bindingSourceBaseNFCe;
        /// <summary>
        /// The QR code's side is the smaller of the printed width and 110, centered; with the
        /// default 280 it sits at x 85.
        /// </summary>
        public XRBarCode qrCode;
        public XRLabel lblViaNFCe;
        public XRSubreportPgto subRptPgto;
        private XRLabel lblEmitente;
        private XRLabel lblEndereco;
        private XRLabel lblHomologacao;
        private XRLabel lblContingencia;
        private XRLabel lblDescontoTit;
        private XRLabel lblDesconto;
        private XRLabel lblChave;
        private XRLabel lblConsumidor;
        private XRLabel lblDadosNFCe;
        private XRLabel lblProtocolo;
        private XRLabel lblTributos;
        private ReportHeaderBand ReportHeader;
        private DetailBand Detail;
        private ReportFooterBand ReportFooter;
        /// <summary>
        /// The container owns bindingSourceBaseNFCe, which is created with it.
        /// </summary>
        private System.ComponentModel.IContainer components = new System.ComponentModel.Container();

        /// <summary>
        /// 315 hundredths is 3.15 in, about 80 mm of paper. Printing 280 of them leaves 0.35 in,
        /// and a 7.5 pt font gives rows 13.5 high.
        /// </summary>
        public RptDanfe() : this(315, 280F, 7.5F)
        {
        }

        /// <param name="larguraPapel">Paper width, hundredths of an inch.</param>
        /// <param name="largura">Printed width, hundredths of an inch.</param>
        protected RptDanfe(int larguraPapel, float largura, float tamanhoFonte)
        {
            InitializeComponent(larguraPapel, largura, tamanhoFonte);
        }

        /// <summary>The lines made from the NFC-e (bindingSourceBaseNFCe) before the report prints.</summary>
        private void RptDanfe_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            var nfce = bindingSourceBaseNFCe.DataSource as NFCeBase;
            // Without an NFCeBase, the computed labels keep the empty text given to them in
            // InitializeComponent.
            if (nfce == null)
                return;
            var cab = nfce.NFCeCab;
            var emitente = nfce.Emitente;

            // The trade name, when there is one, is printed in place of the legal name.
            lblEmitente.Text = $"CNPJ: {emitente.Cnpj} {(string.IsNullOrEmpty(emitente.NomeFant) ? emitente.RazaoSocial : emitente.NomeFant)}";
            // A missing house number prints as "S/N", and the phone is appended only when there is
            // one.
            lblEndereco.Text = $"{emitente.Endereco} {(string.IsNullOrEmpty(emitente.NumCasa) ? "S/N" : emitente.NumCasa)}, {emitente.Bairro}, {emitente.NomeCidade}, {emitente.UF}"
                               + (string.IsNullOrEmpty(emitente.Telefone) ? "" : " - FONE: " + emitente.Telefone);
            // Only TipoAmbiente "2" prints the notice; any other value leaves the line empty.
            lblHomologacao.Text = cab.TipoAmbiente == "2" ? "EMITIDA EM AMBIENTE DE HOMOLOGAÇÃO - SEM VALOR FISCAL" : "";

            // Without an authorization protocol the receipt is a contingency one, said at the top
            // and in place of the protocol.
            var autorizada = !string.IsNullOrEmpty(cab.NumProtAut);
            lblContingencia.Text = autorizada ? "" : "EMITIDA EM CONTINGÊNCIA" + Environment.NewLine + "Pendente de autorização";
            // The authorization date goes through DataHora, so unparsable text is printed as it
            // came.
            lblProtocolo.Text = autorizada
                ? $"Protocolo de autorização: {cab.NumProtAut}{Environment.NewLine}Data de autorização: {DataHora(cab.DataHoraRecAut)}"
                : lblContingencia.Text;

            // With no discount both the title and the value are blank.
            lblDescontoTit.Text = cab.ValorDesconto > 0 ? "Desconto R$" : "";
            lblDesconto.Text = cab.ValorDesconto > 0 ? cab.ValorDesconto.ToString("n2") : "";

            // The access key in groups of four digits.
            lblChave.Text = Regex.Replace(cab.ChaveNFe ?? "", ".{4}", "$0 ").Trim();
            lblConsumidor.Text = string.IsNullOrEmpty(cab.CpfPessoa)
                ? "CONSUMIDOR NÃO IDENTIFICADO"
                : "CONSUMIDOR CPF: " + cab.CpfPessoa + (string.IsNullOrEmpty(cab.NomePessoa) ? "" : " " + cab.NomePessoa);
            // The number and series are zero-padded: once converted, 123 and 1 print as 000000123
            // and 001.
            lblDadosNFCe.Text = $"NFC-e nº {cab.NumNF.ToInt32():D9} Série {cab.SerieNF.ToInt32():D3} {DataHora(cab.HoraEmissao)}";
            // The tax line stays empty unless the total of taxes is above zero.
            lblTributos.Text = cab.ValorTotTributo > 0 ? "Tributos Totais Incidentes (Lei Federal 12.741/2012): R$ " + cab.ValorTotTributo.ToString("n2") : "";
        }

        /// <summary>A date and time in the UTC format of the NF-e (e.g. 2024-01-15T10:20:30-03:00), at its own offset.</summary>
        private static string DataHora(string utc)
        {
            // Text that does not parse is returned unchanged, and a null becomes an empty line. A
            // parsed value keeps its own offset, so the clock time printed is the one written in
            // the text.
            return DateTimeOffset.TryParse(utc, CultureInfo.InvariantCulture, DateTimeStyles.None, out var dataHora)
                ? dataHora.ToString("dd/MM/yyyy HH:mm:ss") : utc;
        }

        /// <summary>
        /// Rotulo places each label at the running y and then adds one row height. With
        /// proximaLinha false it first steps back one row, so the label shares the row of the label
        /// before it. Each band's height is the y reached after its last control, and y restarts at
        /// 0 for every band. With the defaults, the header is five rows, a 4-high line and two
        /// column rows: 98.5. Each item takes two rows: 27.
        /// </summary>
        private void InitializeComponent(int larguraPapel, float largura, float tamanhoFonte)
        {
            var fonte = new Font("Arial", tamanhoFonte);
            var negrito = new Font("Arial", tamanhoFonte, FontStyle.Bold);
            var altura = tamanhoFonte * 1.8f;
            var colunaValor = largura * 0.3f;
            var y = 0F;
            // A label on the next line (or beside the last one, with proximaLinha false).
            XRLabel Rotulo(string nome, float x, float w, string texto, TextAlignment alinhamento, Font f, bool proximaLinha = true)
            {
                if (!proximaLinha) y -= altura;
                var rotulo = new XRLabel { Name = nome, Dpi = 100F, Font = f, LocationFloat = new PointFloat(x, y), SizeF = new SizeF(w, altura), Padding = new PaddingInfo(0, 0, 0, 0, 100F), Text = texto, TextAlignment = alinhamento, CanShrink = true };
                y += altura;
                return rotulo;
            }
            XRLabel Campo(XRLabel rotulo, object fonteDados, string campo, string formato = null)
            {
                rotulo.DataBindings.Add(new XRBinding("Text", fonteDados, campo, formato));
                return rotulo;
            }
            XRLine Linha()
            {
                var linha = new XRLine { Dpi = 100F, LineStyle = System.Drawing.Drawing2D.DashStyle.Dash, LocationFloat = new PointFloat(0F, y), SizeF = new SizeF(largura, 4F) };
                y += 4F;
                return linha;
            }

            this.bindingSourceBaseNFCe = new BindingSource(this.components);
            var nfce = this.bindingSourceBaseNFCe;

            // Issuer and title
            this.lblEmitente = Rotulo("lblEmitente", 0F, largura, "", TextAlignment.TopCenter, fonte);
            this.lblEndereco = Rotulo("lblEndereco", 0F, largura, "", TextAlignment.TopCenter, fonte);
            var lblTitulo = Rotulo("lblTitulo", 0F, largura, "Documento Auxiliar da Nota Fiscal de Consumidor Eletrônica", TextAlignment.TopCenter, negrito);
            this.lblHomologacao = Rotulo("lblHomologacao", 0F, largura, "", TextAlignment.TopCenter, negrito);
            this.lblContingencia = Rotulo("lblContingencia", 0F, largura, "", TextAlignment.TopCenter, negrito);
            var linhaCabecalho = Linha();
            var lblColCodigo = Rotulo("lblColCodigo", 0F, largura - colunaValor, "CÓDIGO  DESCRIÇÃO", TextAlignment.TopLeft, negrito);
            var lblColQtde = Rotulo("lblColQtde", 0F, largura - colunaValor, "QTDE UN x VL.UNIT. R$", TextAlignment.TopLeft, negrito);
            var lblColTotal = Rotulo("lblColTotal", largura - colunaValor, colunaValor, "VL.TOTAL R$", TextAlignment.TopRight, negrito, false);
            this.ReportHeader = new ReportHeaderBand { Name = "ReportHeader", Dpi = 100F, HeightF = y };
            this.ReportHeader.Controls.AddRange(new XRControl[] {
                this.lblEmitente, this.lblEndereco, lblTitulo, this.lblHomologacao, this.lblContingencia,
                linhaCabecalho, lblColCodigo, lblColQtde, lblColTotal});

            // Items: code and description, then quantity, unit, unit price and line total
            y = 0F;
            var codigo = largura * 0.18f;
            var lblCodigo = Campo(Rotulo("lblCodigo", 0F, codigo, "", TextAlignment.TopLeft, fonte), null, "CodProduto");
            var lblDescricao = Campo(Rotulo("lblDescricao", codigo, largura - codigo, "", TextAlignment.TopLeft, fonte, false), null, "DescricaoProduto");
            var lblQuantidade = Campo(Rotulo("lblQuantidade", 0F, largura * 0.2f, "", TextAlignment.TopRight, fonte), null, "Quantidade", "{0:n2}");
            var lblUnidade = Campo(Rotulo("lblUnidade", largura * 0.22f, largura * 0.12f, "", TextAlignment.TopLeft, fonte, false), null, "UniComer");
            var lblX = Rotulo("lblX", largura * 0.34f, largura * 0.06f, "x", TextAlignment.TopCenter, fonte, false);
            var lblValorUnitario = Campo(Rotulo("lblValorUnitario", largura * 0.4f, largura * 0.3f - 4F, "", TextAlignment.TopRight, fonte, false), null, "ValorUnitario", "{0:n2}");
            var lblTotalItem = Campo(Rotulo("lblTotalItem", largura - colunaValor, colunaValor, "", TextAlignment.TopRight, fonte, false), null, "TotalItem", "{0:n2}");
            this.Detail = new DetailBand { Name = "Detail", Dpi = 100F, HeightF = y };
            this.Detail.Controls.AddRange(new XRControl[] { lblCodigo, lblDescricao, lblQuantidade, lblUnidade, lblX, lblValorUnitario, lblTotalItem });

            // Totals and payments
            y = 0F;
            var linhaTotais = Linha();
            var lblQtdeItensTit = Rotulo("lblQtdeItensTit", 0F, largura - colunaValor, "Qtde. total de itens", TextAlignment.TopLeft, fonte);
            var lblQtdeItens = Campo(Rotulo("lblQtdeItens", largura - colunaValor, colunaValor, "", TextAlignment.TopRight, fonte, false), nfce, "NFCeItens.Count");
            var lblValorTotalTit = Rotulo("lblValorTotalTit", 0F, largura - colunaValor, "Valor total R$", TextAlignment.TopLeft, fonte);
            var lblValorTotal = Campo(Rotulo("lblValorTotal", largura - colunaValor, colunaValor, "", TextAlignment.TopRight, fonte, false), nfce, "NFCeCab.ValorProd", "{0:n2}");
            this.lblDescontoTit = Rotulo("lblDescontoTit", 0F, largura - colunaValor, "", TextAlignment.TopLeft, fonte);
            this.lblDesconto = Rotulo("lblDesconto", largura - colunaValor, colunaValor, "", TextAlignment.TopRight, fonte, false);
            var lblValorPagarTit = Rotulo("lblValorPagarTit", 0F, largura - colunaValor, "Valor a Pagar R$", TextAlignment.TopLeft, negrito);
            var lblValorPagar = Campo(Rotulo("lblValorPagar", largura - colunaValor, colunaValor, "", TextAlignment.TopRight, negrito, false), nfce, "NFCeCab.TotalNF", "{0:n2}");
            this.subRptPgto = new XRSubreportPgto { Name = "subRptPgto", Dpi = 100F, LocationFloat = new PointFloat(0F, y), SizeF = new SizeF(largura, altura), ReportSource = new RptDanfePgto(largura, tamanhoFonte) };
            y += altura;
            var linhaConsulta = Linha();

            // Lookup address, access key, consumer, number, protocol, QR code, taxes and notes
            var lblConsulte = Rotulo("lblConsulte", 0F, largura, "Consulte pela Chave de Acesso em", TextAlignment.TopCenter, negrito);
            var lblUrlConsulta = Campo(Rotulo("lblUrlConsulta", 0F, largura, "", TextAlignment.TopCenter, fonte), nfce, "NFCeCab.UrlQrcode");
            this.lblChave = Rotulo("lblChave", 0F, largura, "", TextAlignment.TopCenter, fonte);
            var linhaConsumidor = Linha();
            this.lblConsumidor = Rotulo("lblConsumidor", 0F, largura, "", TextAlignment.TopCenter, negrito);
            this.lblDadosNFCe = Rotulo("lblDadosNFCe", 0F, largura, "", TextAlignment.TopCenter, negrito);
            this.lblViaNFCe = Rotulo("lblViaNFCe", 0F, largura, "", TextAlignment.TopCenter, fonte);
            this.lblProtocolo = Rotulo("lblProtocolo", 0F, largura, "", TextAlignment.TopCenter, fonte);
            var lado = Math.Min(largura, 110F);
            this.qrCode = new XRBarCode { Name = "qrCode", Dpi = 100F, LocationFloat = new PointFloat((largura - lado) / 2, y), SizeF = new SizeF(lado, lado), AutoModule = true, ShowText = false, Padding = new PaddingInfo(0, 0, 4, 4, 100F), Symbology = new QRCodeGenerator { ErrorCorrectionLevel = QRCodeErrorCorrectionLevel.M } };
            y += lado;
            this.lblTributos = Rotulo("lblTributos", 0F, largura, "", TextAlignment.TopCenter, fonte);
            var lblInfAdicionais = Campo(Rotulo("lblInfAdicionais", 0F, largura, "", TextAlignment.TopLeft, fonte), nfce, "NFCeCab.InfAdicionais");
            this.ReportFooter = new ReportFooterBand { Name = "ReportFooter", Dpi = 100F, HeightF = y };
            this.ReportFooter.Controls.AddRange(new XRControl[] {
                linhaTotais, lblQtdeItensTit, lblQtdeItens, lblValorTotalTit, lblValorTotal, this.lblDescontoTit, this.lblDesconto,
                lblValorPagarTit, lblValorPagar, this.subRptPgto, linhaConsulta, lblConsulte, lblUrlConsulta, this.lblChave,
                linhaConsumidor, this.lblConsumidor, this.lblDadosNFCe, this.lblViaNFCe, this.lblProtocolo, this.qrCode,
                this.lblTributos, lblInfAdicionais});

            // RptDanfe
            this.Bands.AddRange(new Band[] { this.ReportHeader, this.Detail, this.ReportFooter });
            this.Dpi = 100F;
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.PageWidth = larguraPapel;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.RollPaper = true;
            this.ReportUnit = ReportUnit.HundredthsOfAnInch;
            this.ShowPrintMarginsWarning = false;
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.RptDanfe_BeforePrint);
        }
    }
}
