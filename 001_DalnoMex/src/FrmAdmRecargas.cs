/*
 * Runs the recharge admin form, with one Recarga instance `_rec` behind every query and action. On
 * load it fills the boleto grid, the pending grid and the balance label. The boleto buttons fetch
 * or issue a boleto and pass it to ImprimirBol. The four query buttons build a text report for the
 * date picked in DtpDataConsulta and send it either to Geral.bema or to FrmImpressoes through
 * Geral.obj.TextoImprimirTela. The pending buttons call ConfirmCanc with the focused row's Id and
 * a flag of 0 or 1.
 */
using Soldaren.Comp.Classes.Recarga;
using DalnoMex.Gerenciadores;
using DalnoMex.Report;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using SelroVia._ClassesUtil;
using System;
using System.Text;
using System.Windows.Forms;

namespace DalnoMex
{
    public partial class FrmAdmRecargas : XtraForm
    {
        public FrmAdmRecargas()
        {
            InitializeComponent();
            Icon = Properties.Resources.Maximus_CAIXA_Cor_Forte;
        }

        /// <summary>
        /// Created once per form and shared by every handler, so all queries and actions go through
        /// the same object.
        /// </summary>
        private readonly Soldaren.Comp.Classes.Recarga.Recarga _rec = new Soldaren.Comp.Classes.Recarga.Recarga();

        private void frmAdmRecargas_Load(object sender, EventArgs e)
        {
            // Fills the date before any query button can be pressed; the handlers read it with
            // Convert.ToDateTime, which gives DateTime.MinValue for a null value.
            DtpDataConsulta.EditValue = DateTime.Now;
            Iniciar();
        }

        /// <summary>
        /// Each query has its own empty catch, so a failure in one still lets the others load; a
        /// failed one leaves its grid or label as it was, for example "0,00" on the label.
        /// </summary>
        private void Iniciar()
        {
            try
            {
                DgcBoleto.DataSource = _rec.ConsultaBoletos();
            }
            catch
            {
            }

            try
            {
                // Pending items are fetched for the current moment, not for the date in
                // DtpDataConsulta.
                DgcPendentes.DataSource = _rec.ConsultaPendentes(DateTime.Now);
            }
            catch
            {
            }

            try
            {
                // "F" gives two decimals with the current culture's separator, e.g. 1234.5 becomes
                // "1234,50" under pt-BR.
                LblValorSaldoAtual.Text = _rec.ConsultaLimite().ToString("F");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the boleto into RptBoleto. When _Terminal.Nfce is true it prints to the name taken
        /// from a fresh PrinterSettings, which is the default printer; otherwise it opens the
        /// report in the designer.
        /// </summary>
        private void ImprimirBol(cellcardBol resp)
        {
            RptBoleto relatorio = new RptBoleto();
            relatorio.CarregarDados(resp);
            if (_Terminal.Nfce)
            {
                var printerSettings = new System.Drawing.Printing.PrinterSettings();
                using (var printTool = new ReportPrintTool(relatorio))
                {
                    // Send the report to the default printer.
                    printTool.Print(printerSettings.PrinterName);
                }
            }
            else
            {
                XtraReportDesignerExtensions.ShowDesigner(relatorio);
            }
        }

        #region BOLETOS

        private void BtnGerarBoletoAvulso_Click(object sender, EventArgs e)
        {
            var resp = _rec.EmitirBolAnt(Convert.ToDouble(TxtValorBoletoAtual.EditValue?.ToString()));
            ImprimirBol(resp);
        }
        #endregion

        #region CONSULTAS
        private void BtnTotalDia_Click(object sender, EventArgs e)
        {
            var r = _rec.ConsultaTotalDia(Convert.ToDateTime(DtpDataConsulta.EditValue));
            // A codigoTransacao of 0 ends the click with nothing printed and no message.
            if (r.codigoTransacao == 0) return;

            StringBuilder relatorio = new StringBuilder();
            // The tags stay in the text as they are, for the printer routine or the screen form to
            // read.
            relatorio.AppendLine("<n><ce> Totais Dia </ce></n>");
            relatorio.AppendLine();
            relatorio.AppendLine("Data .: " + DtpDataConsulta.EditValue?.ToString());
            relatorio.AppendLine("DataEmissão .: " + DateTime.Now.ToString("dd/MM/yyyy"));
            relatorio.AppendLine();
            relatorio.AppendLine("Qtd. Vendas .: " + r.qtd_vendas);
            relatorio.AppendLine("Vlr. Vendas .: " + r.valor_vendas);

            // Index 0 is the "Impressora" item and index 1 is "Tela"; the designer's EditValue of
            // false starts the group on "Tela". A QuantVias above 1 adds one more copy, so a value
            // of 3 still prints two.
            if (RgLocalImpressao.SelectedIndex == 0)
            {
                Geral.bema.GerarRelatoriosGerenciais(relatorio.ToString());
                if (_Terminal.QuantVias > 1)
                    Geral.bema.GerarRelatoriosGerenciais(relatorio.ToString());
            }
            else
            {
                FrmImpressoes frm = new FrmImpressoes();
                // The text is stored before ShowDialog, so the shared field holds it when the
                // dialog opens.
                Geral.obj.TextoImprimirTela = relatorio.ToString();
                frm.Icon = Icon;
                frm.ShowDialog();
            }
        }

        private void BtnResumoVenda_Click(object sender, EventArgs e)
        {
            var r = _rec.ConsultaResumoDia(Convert.ToDateTime(DtpDataConsulta.EditValue));
            // Both lists are checked for null, and the loop below walks operadora.
            if (r.venda == null || r.operadora == null) return;

            StringBuilder relatorio = new StringBuilder();
            relatorio.AppendLine("<n><ce> Resumo Vendas </ce></n>");
            relatorio.AppendLine();
            relatorio.AppendLine("Data .: " + DtpDataConsulta.EditValue?.ToString());
            relatorio.AppendLine("DataEmissão .: " + DateTime.Now.ToString("dd/MM/yyyy"));
            relatorio.AppendLine();
            relatorio.AppendLine("--------------Vendas--------------");
            relatorio.AppendLine("Operadora                   Valor ");
            foreach (var item in r.operadora)
            {
                // Each line is 20 + 1 + 10 = 31 characters, e.g. "VIVO" padded to 20, a space,
                // then "     25.00". PadRight never cuts, so a longer name pushes the value right.
                relatorio.AppendLine(item.nome.PadRight(20, ' ') + " " + item.face.ToString("0.00").PadLeft(10, ' '));
            }

            if (RgLocalImpressao.SelectedIndex == 0)
            {
                Geral.bema.GerarRelatoriosGerenciais(relatorio.ToString());
                if (_Terminal.QuantVias > 1)
                    Geral.bema.GerarRelatoriosGerenciais(relatorio.ToString());
            }
            else
            {
                FrmImpressoes frm = new FrmImpressoes();
                Geral.obj.TextoImprimirTela = relatorio.ToString();
                frm.Icon = Icon;
                frm.ShowDialog();
            }
        }

        private void BtnVendaDetalhada_Click(object sender, EventArgs e)
        {
            var r = _rec.ConsultaDetalheDia(Convert.ToDateTime(DtpDataConsulta.EditValue));
            // Only a null venda list stops the report; an empty list still prints the headers.
            if (r.venda == null) return;

            StringBuilder relatorio = new StringBuilder();
            relatorio.AppendLine("<n><ce> Venda Detalhada </ce></n>");
            relatorio.AppendLine();
            relatorio.AppendLine("Data .: " + DtpDataConsulta.EditValue?.ToString());
            relatorio.AppendLine("DataEmissão .: " + DateTime.Now.ToString("dd/MM/yyyy"));
            relatorio.AppendLine();
            relatorio.AppendLine("--------------Vendas--------------");
            relatorio.AppendLine("Operadora      Valor        Fone  ");
            foreach (var item in r.venda)
            {
                // The columns are 10, 10 and 11 wide with single spaces between. The DDD and
                // number are joined by a space before padding, so "11 987654321" is 12 characters
                // and gets no padding.
                relatorio.AppendLine(item.operadora.PadRight(10, Convert.ToChar(" "))
                    + " " + item.valor.ToString("0.00").PadLeft(10, Convert.ToChar(" "))
                    + " " + (item.ddd + " " + item.fone).PadLeft(11, Convert.ToChar(" ")));
            }

            if (RgLocalImpressao.SelectedIndex == 0)
            {
                Geral.bema.GerarRelatoriosGerenciais(relatorio.ToString());
                if (_Terminal.QuantVias > 1)
                    Geral.bema.GerarRelatoriosGerenciais(relatorio.ToString());
            }
            else
            {
                FrmImpressoes frm = new FrmImpressoes();
                Geral.obj.TextoImprimirTela = relatorio.ToString();
                frm.Icon = Icon;
                frm.ShowDialog();
            }
        }

        private void BtnVendaPorProduto_Click(object sender, EventArgs e)
        {
            var r = _rec.Relvendas(Convert.ToDateTime(DtpDataConsulta.EditValue));
            // Stops only when venda is null, even though the loop below walks the operadora list
            // and its products.
            if (r.venda == null) return;

            StringBuilder relatorio = new StringBuilder();
            relatorio.AppendLine("<n><ce> Resumo Vendas </ce></n>");
            relatorio.AppendLine();
            relatorio.AppendLine("Data .: " + DtpDataConsulta.EditValue?.ToString());
            relatorio.AppendLine("DataEmissão .: " + DateTime.Now.ToString("dd/MM/yyyy"));
            relatorio.AppendLine();
            relatorio.AppendLine("--------------Vendas----------------");
            foreach (var ope in r.operadora)
            {
                relatorio.AppendLine("Operadora " + ope.nome);
                relatorio.AppendLine("Produto              Valor   Qtd");
                foreach (var item in ope.produto)
                {
                    // The quantity is appended with no space before it, padded to 3, so a quantity
                    // of 5 shows as "  5" right after the value.
                    relatorio.AppendLine(item.nomeProduto.PadRight(16, ' ')
                        + " " + item.face.ToString("0.00").PadLeft(10, ' ')
                        + item.qtd.ToString().PadLeft(3, ' '));
                }
                relatorio.AppendLine();
            }

            if (RgLocalImpressao.SelectedIndex == 0)
            {
                Geral.bema.GerarRelatoriosGerenciais(relatorio.ToString());
                if (_Terminal.QuantVias > 1)
                    Geral.bema.GerarRelatoriosGerenciais(relatorio.ToString());
            }
            else
            {
                FrmImpressoes frm = new FrmImpressoes();
                Geral.obj.TextoImprimirTela = relatorio.ToString();
                frm.Icon = Icon;
                frm.ShowDialog();
            }
        }
        #endregion

        private void BtnGerarBoleto_Click(object sender, EventArgs e)
        {
            // Returns with no message when no grid row is selected.
            if (DgvBoleto.SelectedRowsCount == 0) return;

            // The code is read from the focused row's display text and parsed, then the boleto is
            // fetched again by that code before printing.
            var cod = Convert.ToInt32(DgvBoleto.GetFocusedRowCellDisplayText(colCodigoBoleto));
            var resp = _rec.ConsultaBoleto(cod);
            ImprimirBol(resp);
        }

        #region Pendentes
        private void BtnConfirmarPendente_Click(object sender, EventArgs e)
        {
            if (DgvPendentes.SelectedRowsCount == 0) return;

            // The Id is read by field name from the focused row, the same way as in
            // BtnDesfazerPendente_Click.
            var cod = Convert.ToInt32(DgvPendentes.GetFocusedRowCellDisplayText("Id"));

            // Flag 0 is sent here and 1 in BtnDesfazerPendente_Click; a message appears only when
            // the call returns true, and neither grid is reloaded afterward.
            if (_rec.ConfirmCanc(cod.ToString(), 0))
            {
                Mbox.Show("Recarga confirmada com sucesso!");
            }
        }

        private void BtnDesfazerPendente_Click(object sender, EventArgs e)
        {
            if (DgvPendentes.SelectedRowsCount == 0) return;

            var cod = Convert.ToInt32(DgvPendentes.GetFocusedRowCellDisplayText("Id"));

            if (_rec.ConfirmCanc(cod.ToString(), 1))
            {
                Mbox.Show("Recarga desfeita com sucesso!");
            }
        }
        #endregion
    }
}
