/*
 * Builds a payments subreport in code, with width and font size set by the caller. It has a bold
 * header, one data-bound line per payment row and a change line that the caller fills through
 * txtTroco. XRSubreportPgto exposes its source typed as this report.
 */
namespace DalnoMex.Report
{
    using System.Drawing;
    using DevExpress.Utils;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;

    /// <summary>
    /// The payments section of the NFC-e DANFE, printed inside RptDanfe/RptDanfe_58: a line per
    /// payment of its DataSource (NFCeFormaPagto: DescricaoPgto, ValorPagto) and the change (txtTroco).
    /// </summary>
    public class RptDanfePgto : XtraReport
    {
        /// <summary>
        /// Public so the owner can set the change text, since this label has no data binding.
        /// </summary>
        public XRLabel txtTroco;
        private ReportHeaderBand ReportHeader;
        private DetailBand Detail;
        private ReportFooterBand ReportFooter;

        public RptDanfePgto(float largura, float tamanhoFonte)
        {
            InitializeComponent(largura, tamanhoFonte);
        }

        /// <summary>
        /// Rows are 1.8 times the font size tall, and the value column takes the last 35% of the
        /// width. For width 280 and size 8, rows are 14.4 high and value labels start at x 182 with
        /// width 98.
        /// </summary>
        private void InitializeComponent(float largura, float tamanhoFonte)
        {
            var fonte = new Font("Arial", tamanhoFonte);
            var negrito = new Font("Arial", tamanhoFonte, FontStyle.Bold);
            var altura = tamanhoFonte * 1.8f;
            var colunaValor = largura * 0.35f;
            XRLabel Rotulo(string nome, float x, float w, string texto, TextAlignment alinhamento, Font f) =>
                new XRLabel { Name = nome, Dpi = 100F, Font = f, LocationFloat = new PointFloat(x, 0F), SizeF = new SizeF(w, altura), Padding = new PaddingInfo(0, 0, 0, 0, 100F), Text = texto, TextAlignment = alinhamento, CanShrink = true };

            this.ReportHeader = new ReportHeaderBand { Name = "ReportHeader", Dpi = 100F, HeightF = altura };
            this.ReportHeader.Controls.AddRange(new XRControl[] {
                Rotulo("lblFormaPagto", 0F, largura - colunaValor, "FORMA DE PAGAMENTO", TextAlignment.TopLeft, negrito),
                Rotulo("lblValorPago", largura - colunaValor, colunaValor, "VALOR PAGO R$", TextAlignment.TopRight, negrito)});

            var lblDescricaoPgto = Rotulo("lblDescricaoPgto", 0F, largura - colunaValor, "", TextAlignment.TopLeft, fonte);
            lblDescricaoPgto.DataBindings.Add(new XRBinding("Text", null, "DescricaoPgto"));
            var lblValorPagto = Rotulo("lblValorPagto", largura - colunaValor, colunaValor, "", TextAlignment.TopRight, fonte);
            lblValorPagto.DataBindings.Add(new XRBinding("Text", null, "ValorPagto", "{0:n2}"));
            this.Detail = new DetailBand { Name = "Detail", Dpi = 100F, HeightF = altura };
            this.Detail.Controls.AddRange(new XRControl[] { lblDescricaoPgto, lblValorPagto });

            this.txtTroco = Rotulo("txtTroco", largura - colunaValor, colunaValor, "", TextAlignment.TopRight, fonte);
            this.ReportFooter = new ReportFooterBand { Name = "ReportFooter", Dpi = 100F, HeightF = altura };
            this.ReportFooter.Controls.AddRange(new XRControl[] {
                Rotulo("lblTroco", 0F, largura - colunaValor, "Troco R$", TextAlignment.TopLeft, fonte),
                this.txtTroco});

            this.Bands.AddRange(new Band[] { this.ReportHeader, this.Detail, this.ReportFooter });
            this.Dpi = 100F;
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.ReportUnit = ReportUnit.HundredthsOfAnInch;
        }
    }

    /// <summary>The place of the payments section in the DANFE; its ReportSource is an RptDanfePgto.</summary>
    public class XRSubreportPgto : XRSubreport
    {
        public new RptDanfePgto ReportSource
        {
            // A source of another report type makes this cast throw InvalidCastException.
            get => (RptDanfePgto)base.ReportSource;
            set => base.ReportSource = value;
        }
    }
}
