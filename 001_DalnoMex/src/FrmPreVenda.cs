/*
 * Lists open pre-sales for the cashier, either returns the chosen ones to the caller through
 * Retorno or finalizes them on this form. Atualizar fills _DataSource from the web service,
 * filters it by status and terminal setting, computes each sale's Aux total and binds it to the
 * main grid; moving the focused row shows that sale's products in the lower grid. To finalize,
 * finalizarVendaToolStripMenuItem_Click validates the checked rows, marks them as in progress,
 * loads their products into the shared cupom list and opens the grpFinaliza panel.
 * txtTotalFinal_KeyPress checks the typed amount and shows the remainder, and BtnConfirma_Click
 * records payments and marks every sale "B". Button2_Click undoes an unfinished finalization. Much
 * state is shared through static Geral fields (series number, cupom number, product list,
 * EmProcesso), which these methods set, restore and clear in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Soldaren.Comp.Classes.Caixa;
using Soldaren.Comp.Classes.Config;
using DalnoMex.ApiWsPbmCaixa;
using DalnoMex.Gerenciadores;
using DalnoMex.NFCeClasses;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using MaximusHelper.Util;
using SelroVia;
using SelroVia._ClassesUtil;
using SelroVia._FormsCaixa;
using Janus.Windows.GridEX;

namespace DalnoMex
{
    public partial class FrmPreVenda : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Rows bound to the main grid. Atualizar replaces it with a new list; the basket lookup
        /// clears it and adds one sale.
        /// </summary>
        private List<Autorizacao> _DataSource;
        /// <summary>
        /// Read once on load from the configuration value "1". When false, the grid allows only one
        /// selected row and the selected-total label is hidden.
        /// </summary>
        private bool _finalizarVariasVenda;
        /// <summary>
        /// Total of the products loaded into the cupom by finalizarVenda. txtTotalFinal_KeyPress
        /// and BtnConfirma_Click compare it with the typed amount to find the remainder or change.
        /// It is reset to zero after confirmation.
        /// </summary>
        private decimal _vlrAtual;
        /// <summary>
        /// Set to a new empty list when a finalization starts, when it is confirmed and when it is
        /// cancelled.
        /// </summary>
        List<NFCe.Classes.Cupom.FormaPagto> FormasAtual;
        /// <summary>
        /// Payment built in BtnConfirma_Click from the selected combo item. Its Nsu starts empty
        /// and is filled only when the covenant dialog approves the sale.
        /// </summary>
        NFCe.Classes.Cupom.FormaPagto frmPagto;
        /// <summary>
        /// Value of Geral.NumSerieECF saved when finalization starts. RetornarNroECF restores it on
        /// non-NFC-e terminals, and Button2_Click restores it on every terminal.
        /// </summary>
        string NroE;
        /// <summary>
        /// Copy of the computed cupom total, set together with _vlrAtual.
        /// </summary>
        decimal Valor;
        /// <summary>
        /// Amount typed in txtTotalFinal, or a delivery's TrocoP when that is prefilled. A value of
        /// zero skips the whole payment-recording block in BtnConfirma_Click.
        /// </summary>
        decimal ValorGeral;

        public FrmPreVenda()
        {
            // Must run first so the controls exist before the icon and lists are set. Retorno is
            // not created here; FrmPreVenda_Load sets it to null.
            InitializeComponent();
            Icon = Properties.Resources.Maximus_CAIXA_Cor_Forte;
            _DataSource = new List<Autorizacao>();
            FormasAtual = new List<NFCe.Classes.Cupom.FormaPagto>();
        }

        /// <summary>
        /// The chosen pre-sales. It is null after load and after Escape, so the caller can tell
        /// that nothing was chosen. BtnSelecionarPrevenda fills it before closing the form. During
        /// finalization it holds the batch being closed.
        /// </summary>
        public List<Autorizacao> Retorno { get; set; }

        /// <summary>
        /// Opens FrmAddItens for the focused pre-sale once each guard passes, then reloads the grid
        /// whether or not items were added.
        /// </summary>
        private void adicionarItensToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var autorizacao = dgvPrincipalPreVenda.GetRow(dgvPrincipalPreVenda.FocusedRowHandle) as Autorizacao;
            // The sale that is edited is the focused row. The check also requires exactly one
            // checked row, so the focused and checked rows should be the same one.
            if (autorizacao == null || dgvPrincipalPreVenda.GetSelectedRows().Length != 1)
            {
                Mbox.Show("SELECIONE APENAS UMA PRÉ-VENDA PARA ADICIONAR ITENS.", MboxImg.Alerta);
                return;
            }

            // Any positive CodPBM blocks the edit. Devolutions, deliveries and covenant sales are
            // refused next, each with its own message.
            if (autorizacao.CodPBM > 0)
            {
                Mbox.Show("VENDA COM AUTORIZAÇÃO DE PBM.\r\n\r\nNÃO PODE SER MODIFICADA.", MboxImg.Alerta);
                return;
            }

            var devolucao = autorizacao.Devolucao;
            if (devolucao != null && devolucao.IsDevolucao)
            {
                Mbox.Show("ESTA VENDA É DEVOLUÇÃO.\r\n\r\nNÃO PODE SER MODIFICADA.", MboxImg.Alerta);
                return;
            }

            // Because of the null-conditional chain, a missing Entrega or Contato compares as
            // false. Only a non-empty contact marks the sale as a delivery.
            if (autorizacao.Entrega?.Contato?.Length > 0)
            {
                Mbox.Show("ESTA VENDA É PARA ENTREGA\r\n\r\nNÃO PODE SER MODIFICADA.", MboxImg.Alerta);
                return;
            }

            // A sale counts as covenant when any Fechamento entry's Descricao contains "CONVENIO".
            // A null Fechamento skips the check. The terminal flag can allow such sales anyway.
            if (autorizacao.Fechamento?.FirstOrDefault(o => o.Descricao.Contains("CONVENIO")) != null &&
                !_Terminal.PermiteAddItensVendaConvenio)
            {
                Mbox.Show("PRÉ-VENDA FEITA NO CONVÊNIO.\r\n\r\nNÃO PODE SER ADICIONADOS NOVOS ITENS.", MboxImg.Alerta);
                return;
            }

            var frmAddItens = new FrmAddItens(autorizacao);
            frmAddItens.ShowDialog();
            // Reloads the grid so the added items and the recomputed Aux totals appear.
            Atualizar();
        }

        /// <summary>
        /// Rebuilds the grid from the service: it clears the basket box and cupom products, fetches
        /// the sales, keeps status "A", applies the display filter, computes the totals and
        /// rebinds.
        /// </summary>
        private void Atualizar()
        {
            txtNumCesta.Text = string.Empty;
            _DataSource = new List<Autorizacao>();
            // Clears the shared cupom product list so nothing from a previous selection remains.
            Geral.obj.LimparProdutosCupom();
            if (!_Terminal.CaixaVinteQuatroHoras)
            {
                // Both ends of the search use the current time. The 24-hour branch below starts
                // one day earlier. Results are ordered by Numero, highest first.
                _DataSource.AddRange(_PreVenda.apiWsPbm.PesquisaVendas("'A'", DateTime.Now, DateTime.Now).OrderByDescending(x => x.Numero));
                // Keeps only status "A" rows after the fetch, even though "'A'" was already passed
                // to the query.
                _DataSource.RemoveAll(b => b.Status != "A");
            }
            else
            {
                _DataSource.AddRange(
                    _PreVenda.apiWsPbm.PesquisaVendas("'A'", DateTime.Now.AddDays(-1), DateTime.Now)
                        .OrderByDescending(x => x.Numero));
                _DataSource.RemoveAll(b => b.Status != "A");
            }

            try
            {
                // ExibPrevendaTipo 1 keeps only sales with a non-empty delivery contact. 2 keeps
                // only sales with no Entrega object. Any other value shows all sales. Errors are
                // swallowed, so the list stays as far as filtering got.
                if (_Terminal.ExibPrevendaTipo > 0)
                {
                    if (_Terminal.ExibPrevendaTipo == 1)
                    {
                        // Removing the null Entrega rows first stops the next lambda from reading
                        // Contato on a null object.
                        _DataSource.RemoveAll(i => i.Entrega == null);
                        _DataSource.RemoveAll(i => string.IsNullOrEmpty(i.Entrega.Contato));
                    }

                    if (_Terminal.ExibPrevendaTipo == 2)
                        _DataSource.RemoveAll(i => i.Entrega != null);
                }
            }
            catch
            {
            }

            for (var i = 0; i < _DataSource.Count; i++)
            {
                var auxItem = _DataSource[i];
                // Aux is the sum of Quantidade × ValorLiq. For example, items 2 × 10.50 and 1 ×
                // 3.00 give 24.00. This feeds the TOTAL column and the selected-total label.
                auxItem.Aux = _DataSource[i].Produtos.ToList().Sum(b => (decimal) b.Quantidade * b.ValorLiq);
                _DataSource[i] = auxItem;
            }

            // Setting the source to null first forces a rebind. An empty result leaves the grid
            // with no source at all. Each assignment raises DataSourceChanged, which best-fits the
            // columns.
            dgcPrincipalPreVenda.DataSource = null;
            if (_DataSource.Count > 0)
                dgcPrincipalPreVenda.DataSource = _DataSource;
            dgcPrincipalPreVenda.Focus();
            dgvPrincipalPreVenda.BestFitColumns(true);
        }

        /// <summary>
        /// Confirms the open finalization: it checks the date, applies the batch and covenant
        /// rules, records the payments, closes every sale in Retorno and resets the form and shared
        /// state.
        /// </summary>
        private void BtnConfirma_Click(object sender, EventArgs e)
        {
            // The button is disabled while this runs. Only finalizarVenda enables it again.
            BtnConfirma.Enabled = false;
            FormasAtual = new List<NFCe.Classes.Cupom.FormaPagto>();
            // An empty total stops here.
            if (string.IsNullOrEmpty(txtTotalFinal.Text))
                return;
            // Non-NFC-e terminals compare the computer's date with the fiscal printer's date,
            // except for two printer models. NFC-e terminals compare it with the SQL server's
            // date. Any mismatch cancels through Button2_Click.
            if (!_Terminal.Nfce)
            {
                if (DateTime.Now.ToString("dd/MM/yyyy") != UDataEcf.ACBrECF.DataHora.ToString("dd/MM/yyyy"))
                    if (UDataEcf.ACBrECF.Modelo != ACBrFramework.ECF.ModeloECF.Daruma &&
                        UDataEcf.ACBrECF.Modelo != ACBrFramework.ECF.ModeloECF.ESCEcf)
                    {
                        Mbox.Show("Data do computador diferente da data da impressora", MboxBtn.OK, MboxImg.Erro);
                        Button2_Click(Button2, null);
                        return;
                    }
            }
            else
            {
                if (DateTime.Now.ToString("dd/MM/yyyy") != Soldaren.Comp.Classes.AcessoDados.Gerenciador.GetDataHoraSQL().ToString("dd/MM/yyyy"))
                {
                    Mbox.Show("Data do computador diferente da data do servidor", MboxBtn.OK, MboxImg.Erro);
                    Button2_Click(Button2, null);
                    return;
                }
            }
            // Marks the caixa as busy. It is cleared at the end of this method.
            Geral.EmProcesso = true;
            var FormasPagto = new List<NFCe.Classes.Cupom.FormaPagto>();
            // Parsed with the current culture, as typed (for example "25,00").
            ValorGeral = Convert.ToDecimal(txtTotalFinal.Text);
            // A zero total skips payment recording, covenant approval and PBM confirmation. The
            // sales below are still marked "B".
            if (ValorGeral > 0)
            {
                // Copies the chosen payment type. Valor is rounded to two decimals by formatting
                // with "F" and parsing the text back.
                frmPagto = new NFCe.Classes.Cupom.FormaPagto
                {
                    Codigo = ((NFCe.Classes.Cupom.FormaPagto) cmbTipoFinal.SelectedItem).Codigo,
                    Descricao = ((NFCe.Classes.Cupom.FormaPagto) cmbTipoFinal.SelectedItem).Descricao,
                    NroEcf = ((NFCe.Classes.Cupom.FormaPagto) cmbTipoFinal.SelectedItem).NroEcf,
                    TipoTef = ((NFCe.Classes.Cupom.FormaPagto) cmbTipoFinal.SelectedItem).TipoTef,
                    Nsu = string.Empty,
                    Valor = Convert.ToDecimal(ValorGeral.ToString("F"))
                };
                FormasPagto.Add(frmPagto);
                // Batch rules: no deliveries, and no PBM sale of any code. A CodPBM other than 9
                // gets its own message; CodPBM 9 passes that check but fails the next. Covenant
                // payment is also not allowed in a batch.
                if (Retorno.Count > 1)
                {
                    if (Retorno.FindAll(p => p.Entrega?.NumPrevenda > 0).Count > 0)
                    {
                        Mbox.Show("SÓ É POSSÍVEL FINALIZAR UMA VENDA DE ENTREGA POR VEZ.", MboxBtn.OK, MboxImg.Erro);
                        Button2_Click(Button2, null);
                        return;
                    }

                    if (Retorno.FindAll(p => p.CodPBM > 0 && p.CodPBM != 9).Count > 0)
                    {
                        Mbox.Show("É POSSÍVEL APENAS FINALIZAR VENDA DE PBM(PEC).", MboxBtn.OK, MboxImg.Erro);
                        Button2_Click(Button2, null);
                        return;
                    }

                    if (Retorno.FindAll(p => p.CodPBM > 0).Count > 0)
                    {
                        Mbox.Show("SÓ É POSSÍVEL FINALIZAR UMA VENDA DE PBM(PEC) POR VEZ.", MboxBtn.OK, MboxImg.Erro);
                        Button2_Click(Button2, null);
                        return;
                    }

                    if (frmPagto.Descricao.ToUpper().Contains("CONVENIO"))
                    {
                        Mbox.Show("SÓ É POSSÍVEL FINALIZAR UMA VENDA DE CONVÊNIO POR VEZ.", MboxBtn.OK, MboxImg.Erro);
                        Button2_Click(Button2, null);
                        return;
                    }
                }

                // The customer is always read from the first sale's CodCliPV.
                _Cliente.CliAtual = _Cliente.Buscar(Retorno[0].CodCliPV);
                // Covenant payment needs a customer whose CodConvenio is neither empty nor "0",
                // and a sale closed as covenant at the counter. Then FrmConvenio must approve it,
                // and its RetNSU becomes the payment Nsu.
                if (frmPagto.Descricao.ToUpper().Contains("CONVENIO"))
                {
                    if (string.IsNullOrEmpty(_Cliente.CliAtual.CodConvenio) || _Cliente.CliAtual.CodConvenio == "0")
                    {
                        Mbox.Show("ESTE CLIENTE NÃO É CONVENIADO.", MboxBtn.OK, MboxImg.Erro);
                        Button2_Click(Button2, null);
                        return;
                    }
                    if (Retorno[0].Fechamento?.FirstOrDefault(o => o.Descricao.Contains("CONVENIO")) == null)
                    {
                        Mbox.Show("ESTA VENDA NÃO FOI FEITA NA FORMA DE PAGAMENTO CONVÊNIO.\r\n\r\nOBS.: ISSO DEVE SER FEITO NO BALCÃO.", MboxBtn.OK, MboxImg.Erro);

                        Button2_Click(Button2, null);
                        return;
                    }

                    // AnteDup joins the store number padded to 4, the sale number padded to 9 and
                    // the customer padded to 9. Store 12, sale 345 and customer 678 give
                    // "0012000000345000000678".
                    var frm = new FrmConvenio
                    {
                        NumPrevenda = Retorno[0].Numero,
                        Valor = frmPagto.Valor,
                        AnteDup = _Terminal.NumLoja.ToString().PadLeft(4, '0') +
                                  Retorno[0].Numero.ToString().PadLeft(9, '0') +
                                  Retorno[0].CodCliPV.ToString().PadLeft(9, '0')
                    };
                    frm.ShowDialog();
                    if (frm.Retorno)
                    {
                        frmPagto.Nsu = frm.RetNSU.ToString();
                    }
                    else
                    {
                        Mbox.Show("VENDA NÃO APROVADA.", MboxBtn.OK, MboxImg.Erro);
                        Button2_Click(Button2, null);
                        return;
                    }
                }

                // A negative difference means more was typed than the computed total. For example,
                // 47.30 − 50.00 = −2.70. Only cash ("DINHEIRO") payments add a TROCO entry with
                // code −1 and Valor −2.70. A delivery sale stores the positive 2.70 as TrocoP.
                if ((_vlrAtual - Convert.ToDecimal(txtTotalFinal.Text)) < 0)
                {
                    if (frmPagto.Descricao.ToUpper().Contains("DINHEIRO"))
                    {
                        var pgtoTroco = new NFCe.Classes.Cupom.FormaPagto
                        {
                            Codigo = -1,
                            Descricao = "TROCO",
                            Valor = _vlrAtual - Convert.ToDecimal(txtTotalFinal.Text)
                        };
                        FormasPagto.Add(pgtoTroco);
                        if (Retorno.FindIndex(p => p.Entrega?.NumPrevenda > 0) != -1)
                        {
                            Retorno[Retorno.FindIndex(p => p.Entrega?.NumPrevenda > 0)].Entrega.TrocoP =
                                Math.Abs(_vlrAtual - Convert.ToDecimal(txtTotalFinal.Text));
                        }
                    }
                }

                // PBM confirmation and printing run only for the first sale, and only when its
                // CodPBM is 9. The batch rules above keep such a sale alone. Failures are logged
                // and finalization continues.
                var AutAtual = Retorno[0];

                try
                {
                    if (AutAtual.CodPBM == 9)
                    {
                        _PreVenda.ConfirmaAutorizacao(ref AutAtual);
                        _PreVenda.ConfirmaImpressao(ref AutAtual);
                    }
                }
                catch (Exception exception)
                {
                    Log.GerarLog(exception, typeof(FrmPreVenda).FullName, "FinalizaVenda");
                }

                // Every payment, including the TROCO entry, is stored against the current
                // Geral.NroCupom. Then the cupom items are closed.
                foreach (var Fp in FormasPagto)
                    _Pdv.GravaVendaPagto(Fp, 1, Geral.NroCupom.ToString());
                _Pdv.FinalizaItensCupom();
                try
                {
                    // When covenant approval set an Nsu, the terminal prints an A4 covenant
                    // report, or prints each pending coupon text as a managerial report. Print
                    // errors are ignored.
                    if (!string.IsNullOrEmpty(frmPagto.Nsu))
                        if (_Terminal.ExisteRelA4Conv)
                            _Convenio.ImprimirA4(frmPagto.Nsu);
                        else
                        {
                            foreach (var d in _ECF.Cupons)
                                Geral.bema.GerarRelatoriosGerenciais(d.Texto);
                        }
                }
                catch
                {
                }
            }

            _vlrAtual = 0.00m;

            // Each sale is set to "B" and sent to the server. Customers with a code above 1 earn
            // points on the Quantidade × ValorLiq total, and points errors are ignored. A failure
            // in the server update or the delivery steps shows a message and the loop moves to the
            // next sale.
            foreach (var autorizacao in Retorno)
            {
                autorizacao.Status = "B";
                try
                {
                    _PreVenda.AtualizaPv(autorizacao);
                    try
                    {
                        if(autorizacao.CodCliPV > 1)
                        _Cliente.AcumularPontosBeneficio(autorizacao.CodCliPV,
                            Convert.ToDecimal(autorizacao.Produtos.ToList().Sum(c => (decimal) c.Quantidade * c.ValorLiq)),
                            autorizacao.Numero, autorizacao.NomePac);
                    }
                    catch
                    {
                    }
                    // A delivery sale saves its Entrega and prints a delivery receipt built from
                    // this sale and the payments. A second copy is printed when the terminal asks
                    // for two, after a 3-second pause when the printer runs on a thread.
                    if (autorizacao.Entrega?.NumPrevenda > 0)
                    {
                        _Pdv.GravaEntrega(autorizacao.Entrega);
                        var auts = new List<Autorizacao> {autorizacao};
                        var relEnt = new List<string> {Print.MontaCupomEntregar(auts, FormasPagto)};
                        Print.ImprimirGerenciais(relEnt);
                        if (_Terminal.DuasViasEntrega)
                        {
                            if (_Terminal.UsaThreadImpressora)
                                System.Threading.Thread.Sleep(3000);
                            Print.ImprimirGerenciais(relEnt);
                        }
                    }

                    // Removes the basket link so the basket no longer finds this sale.
                    if (_Terminal.UtilizaCesta)
                        Soldaren.Comp.Classes.Geral.CestasVinculadas.ExcluirCestaVinculada(autorizacao.Numero);
                }
                catch
                {
                    Mbox.Show("NÃO FOI POSSÍVEL BAIXAR A VENDA NO SERVIDOR. INFORME O GERENTE PARA EXCLUIR A MESMA!", MboxBtn.OK, MboxImg.Erro);
                }
            }

            try
            {
                // Clears this terminal's in-progress marks, which BtnSelecionarPrevenda checks
                // before letting another caixa take the sales.
                Soldaren.Comp.Classes.Caixa.Pdv.DeletarPreVendasAndamento(_Terminal.NumLoja, _Terminal.NumTerminal);
            }
            catch
            {
            }

            _ECF.LimparCupons();
            grpFinaliza.Visible = false;
            dgcPrincipalPreVenda.Enabled = true;
            FormasAtual = new List<NFCe.Classes.Cupom.FormaPagto>();
            // Stock is deducted from Geral.obj.ProdutosCupom. This must run before
            // LimparProdutosCupom below empties that list.
            _Pdv.BaixaEstoqueGeraInformacoesDeMovimentacaoProdutoVenda(Geral.obj.ProdutosCupom);
            Mbox.Show("FINALIZADA COM SUCESSO!", MboxBtn.OK, MboxImg.Sucesso);
            if (_Terminal.ApresenteOpcaoDeImpressaoDoDAV)
            {
                var msg = Mbox.Show("DESEJA IMPRIMIR O DAV (DOCUMENTO AUXILIAR DE VENDA)? ", MboxBtn.SimNao, MboxImg.Pergunta);
                if (msg == DialogResult.Yes)
                    Retorno.ForEach(Print.ImprimirDAV);
            }

            txtVRest.Text = string.Empty;
            labelControl1.Focus();
            DgcItens.DataSource = null;
            DgcItens.RefreshDataSource();
            // Calling the reload handler clears the in-progress marks again and runs Atualizar.
            BtnRecarregarGrid_ItemClick(e, null);
            ValorGeral = 0.00m;
            Geral.obj.LimparProdutosCupom();
            dgcPrincipalPreVenda.Enabled = true;
            Geral.EmProcesso = false;
            Geral.Cliente = 1;
            _ECF.LimparCupons();
            // Restores the series. NFC-e terminal 3 gives "NFCE03"; other terminals get the value
            // saved in NroE.
            Geral.NumSerieECF = _Terminal.Nfce
                ? $"NFCE0{_Terminal.NumTerminal}"
                : NroE;
        }

        private void BtnConsultarNfce_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Runs the main form's NFC-e lookup handler. When FrmPrincipal is not open, the
            // null-conditional call does nothing.
            var frm = Application.OpenForms["FrmPrincipal"];
            (frm as FrmPrincipal)?.consultarToolStripMenuItem_Click(e,e);
        }

        /// <summary>
        /// Reuses an open FrmEntregas by showing it again as a dialog. If none is open, a new one
        /// is created with the operator and this form, after setting EmProcesso. All errors are
        /// ignored.
        /// </summary>
        private void BtnControleEntrega_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                var openForms = Application.OpenForms;

                var fechadas = 0;
                foreach (Form form in openForms)
                    if (form.Name == "FrmEntregas")
                    {
                        fechadas = 1;
                        // ShowDialog cannot be called on a form that is already visible, so the
                        // form is hidden first.
                        form.Visible = false;
                        form.ShowDialog();
                    }

                if (fechadas > 1)
                {
                    foreach (Form form in openForms)
                        if (form.Name == "FrmEntregas")
                            form.Close();
                }

                // fechadas stays 0 only when no FrmEntregas was found above.
                if (fechadas == 0)
                {
                    Geral.EmProcesso = true;
                    var frm = new FrmEntregas(Geral.operador, this);
                    frm.ShowDialog();
                }
            }
            catch (Exception erro)
            {
            }
        }

        /// <summary>
        /// Opens the PBM manager for the focused sale's number. Nothing happens when no row is
        /// focused.
        /// </summary>
        private void BtnGerenciarPBM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var autorizacao = dgvPrincipalPreVenda.GetRow(dgvPrincipalPreVenda.FocusedRowHandle) as Autorizacao;
            if (autorizacao == null)
                return;

            var frm = new FrmGerPbm(autorizacao.Numero);
            frm.ShowDialog();
        }

        /// <summary>
        /// Closes any open FrmMovimentacao and then opens a fresh one as a dialog. If anything in
        /// that fails, the catch still opens a new instance.
        /// </summary>
        private void BtnMovimentacao_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                var openForms = Application.OpenForms;
                foreach (Form form in openForms)
                    if (form.Name == "FrmMovimentacao")
                        form.Close();

                var frm = new FrmMovimentacao();
                frm.ShowDialog();
            }
            catch
            {
                var frm = new FrmMovimentacao();
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Works like the deliveries button. An open FrmRecargaCelular is hidden and shown again as
        /// a dialog; otherwise the main form's recharge menu handler opens one, only when
        /// FrmPrincipal is open. Errors are ignored.
        /// </summary>
        private void BtnRecargaCelular_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                var openForms = Application.OpenForms;

                var fechadas = 0;
                foreach (Form form in openForms)
                    if (form.Name == "FrmRecargaCelular")
                    {
                        fechadas = 1;
                        form.Visible = false;
                        form.ShowDialog();
                    }

                if (fechadas > 1)
                {
                    foreach (Form form in openForms)
                        if (form.Name == "FrmRecargaCelular")
                            form.Close();
                }

                var frmPrincipal = Application.OpenForms["FrmPrincipal"];
                if (frmPrincipal != null)
                {
                    if (fechadas == 0)
                        (frmPrincipal as FrmPrincipal).recargaCelularToolStripMenuItem_Click(e,null);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears this terminal's in-progress marks, then always reloads. Errors from the clearing
        /// step are ignored, so the reload still runs.
        /// </summary>
        private void BtnRecarregarGrid_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                Soldaren.Comp.Classes.Caixa.Pdv.DeletarPreVendasAndamento(_Terminal.NumLoja, _Terminal.NumTerminal);
                dgvPrincipalPreVenda.BestFitColumns(true);
            }
            catch
            {
            }

            Atualizar();
        }

        /// <summary>
        /// Runs the covenant receipt dialog and, when it asks to print, acts on its report type.
        /// The four type checks compare the same value against different members, so at most one
        /// branch runs: extract, cash receipt, purchase receipt or payment receipt.
        /// </summary>
        private void BtnRecebimentoConvenio_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Geral.EmProcesso = true;
            var frmPagtoConvenio = new FrmPagtoConvenio();
            frmPagtoConvenio.ShowDialog();
            // One helper is used for every query below. Its parameters are cleared before use.
            var dele = new MaximusHelper.Db.DataBaseHelper();
            dele.LimparParametros();

            // Nothing is printed or recorded unless the dialog set Imprimir.
            if (!frmPagtoConvenio.Imprimir)
                return;
            var produtos = frmPagtoConvenio.produtos;
            if (frmPagtoConvenio._eTipoRelatorio == Soldaren.Comp.eTipoRelatorio.Relatorio4via) //EXTRATO
            {
                // Reads the covenant member's credit, purchases, balance and name by CodPessoa.
                // The loop keeps the last row. With no rows, the defaults and an empty name are
                // printed.
                var linha = dele.GetDataTable(string.Format("SELECT [CodConvenio] " +
                                                             ",C.[CodPessoa],[Matricula],C.[Status]" +
                                                             ",[MtvBloqueio],[Credito],[Compras],[Saldo], P.Nome " +
                                                             " FROM [DETNEW]..[Conveniados] C " +
                                                             " INNER JOIN [DETNEW]..Pessoa P ON P.CodPessoa = C.CodPessoa " +
                                                             " WHERE C.CodPessoa = {0} ",
                        frmPagtoConvenio.CodConveniado),
                    false, System.Data.CommandType.Text);

                var conveniado = new Soldaren.Comp.Classes.Convenio.Conveniados();
                var nomeCliente = "";
                foreach (System.Data.DataRow cont in linha.Rows)
                {
                    conveniado.CodPessoa = Convert.ToInt32(cont["CodPessoa"]);
                    conveniado.Credito = cont["Credito"].ToFloat();
                    conveniado.Compras = cont["Compras"].ToFloat();
                    conveniado.Saldo = cont["Saldo"].ToFloat();
                    nomeCliente = cont["Nome"].ToString();
                }

                // The extract groups the dialog's purchases by status. "B" counts as paid. "A" or
                // "P" counts as still to pay. "A" with DataVencimento before now counts as
                // overdue. Each group prints a count and a currency total.
                if (frmPagtoConvenio._ltCc != null)
                {
                    var strRel = new System.Text.StringBuilder();
                    strRel.Append("<n><ce>EXTRATO DO CONVENIADO</ce></n>" + "\r\n");
                    strRel.AppendLine($"<ce>DATA IMP .: {DateTime.Now}</ce>");
                    strRel.AppendLine();
                    // PadRight(48, '-') makes a 48-character line: the 4-character tag followed by
                    // 44 dashes.
                    strRel.AppendLine("<ce>".PadRight(48, '-') + "</ce>");
                    strRel.AppendLine(" <n>CLIENTE.:</n> " +
                                      (conveniado.CodPessoa.ToString() + " " + nomeCliente));
                    strRel.AppendLine(" <n>CRÉDITO.:</n> " + conveniado.Credito.ToString("C"));
                    strRel.AppendLine(" <n>COMPRAS.:</n> " + conveniado.Compras.ToString("C"));
                    strRel.AppendLine(" <n>SALDO.: </n>" + conveniado.Saldo.ToString("C"));

                    strRel.AppendLine("<ce>".PadRight(48, '-') + "</ce>");
                    strRel.AppendLine("<n><ce>COMPRAS PAGAS</ce></n>");
                    strRel.AppendLine("<n>BAIXADAS.:</n> " + frmPagtoConvenio._ltCc
                                          .Count(o => o.Status == "B")
                                          .ToString());
                    strRel.AppendLine("<n>VALOR TOTAL.:</n> " + Convert.ToDecimal(frmPagtoConvenio._ltCc
                                          .Where(o => o.Status == "B")
                                          .Sum(o => o.Valor))
                                          .ToString("C"));

                    strRel.AppendLine("<ce>".PadRight(48, '-') + "</ce>");
                    strRel.AppendLine("<n><ce>COMPRAS A PAGAR</ce></n>");
                    strRel.AppendLine("<n>ATIVAS / PENDENTES.:</n> " + frmPagtoConvenio._ltCc
                                          .Count(o => o.Status == "A" ||
                                                      o.Status == "P")
                                          .ToString());
                    strRel.AppendLine("<n>VALOR TOTAL.:</n> " + Convert.ToDecimal(frmPagtoConvenio._ltCc
                                          .Where(o => o.Status == "A" ||
                                                      o.Status == "P")
                                          .Sum(o => o.Valor))
                                          .ToString("C"));
                    strRel.AppendLine("<ce>".PadRight(48, '-') + "</ce>");
                    strRel.AppendLine("<n><ce>COMPRAS VENCIDAS </ce></n>");
                    strRel.AppendLine("<n>ATIVAS / PENDENTES.:</n>" + frmPagtoConvenio._ltCc
                                          .Count(o => o.Status == "A" &&
                                                      o.DataVencimento < DateTime.Now)
                                          .ToString());
                    strRel.AppendLine("<n>VALOR TOTAL.:</n>" + Convert.ToDecimal(frmPagtoConvenio._ltCc
                                          .Where(o => o.Status == "A" &&
                                                      o.DataVencimento < DateTime.Now)
                                          .Sum(o => o.Valor))
                                          .ToString("C"));
                    strRel.AppendLine("<ce>".PadRight(48, '-') + "</ce>");
                    Geral.bema.GerarRelatoriosGerenciais(strRel.ToString());
                }
            }
            if (frmPagtoConvenio._eTipoRelatorio == Soldaren.Comp.eTipoRelatorio.PagtoDinheiro)
            {
                var vlrPago = frmPagtoConvenio.ValorPago;
                var codFp = frmPagtoConvenio.CodFP;
                var nomeFp = frmPagtoConvenio.NomeFP;
                var nroAut = frmPagtoConvenio.AutorizacoesImp;
                var nomeConv = frmPagtoConvenio.NomeConv;
                var ValorDesc = frmPagtoConvenio.ValorDesc;
                var ValCompras = frmPagtoConvenio.ValorSelecionado;

                // Payment code 1 is labelled cash, 2 card, 3 and 4 cheque, and any other code
                // transfer. IsPos below is true for codes 2 and up.
                var tipoMovimento = "(À VISTA)";
                switch (codFp)
                {
                    case 1:
                        tipoMovimento = "(À VISTA)";
                        break;
                    case 2:
                        tipoMovimento = "(CARTÃO)";
                        break;
                    case 3:
                        tipoMovimento = "(CHEQUE)";
                        break;
                    case 4:
                        tipoMovimento = "(CHEQUE)";
                        break;
                    default:
                        tipoMovimento = "(TRANSFERENCIA)";
                        break;
                }
                var mov = new Movimentacao
                {
                    Guid = Soldaren.Comp._Guid.OidGuid().ToString(),
                    Codigo = 6,
                    Data = DateTime.Now,
                    Operador = Geral.operador,
                    Valor = vlrPago,
                    IsPos = codFp >= 2,
                    Descricao = "REC. CONVENIO " + tipoMovimento
                };
                // Form of payment 4 needs the PAGTOCONVCHEQUPRE permission. Without it the method
                // returns before anything is saved or printed.
                string MSG = null;
                // If the permission check fails, the method returns before the discount movement,
                // the detail rows, the log or the receipts.
                if (codFp == 4 && !_Persistencia.ValidarPermissao("CAIXA", "PAGTOCONVCHEQUPRE", out MSG))
                    return;
                // The discount is saved as its own movement (code 9), before the main receipt
                // movement, and only when it is positive.
                if (ValorDesc > 0)
                {
                    var movDesc = new Movimentacao
                    {
                        Guid = Soldaren.Comp._Guid.OidGuid().ToString(),
                        Codigo = 9,
                        Data = DateTime.Now,
                        Operador = Geral.operador,
                        Valor = ValorDesc,
                        Descricao = "DESC. CONVENIO",
                        IsPos = codFp >= 2
                    };
                    _Movimentacoes.Gravar(ref movDesc);
                }

                // The discount is split evenly across the detail rows. For example, 10.00 over 3
                // rows gives 3.3333… each, and DescontoAgrupado keeps 10.00. With no rows the loop
                // body, and so the division, never runs.
                foreach (var comprasConvenioPagamentoDetalhe in frmPagtoConvenio._comprasConvenioPagamentoDetalhes)
                {
                    comprasConvenioPagamentoDetalhe.Terminal = _Terminal.NumTerminal;
                    comprasConvenioPagamentoDetalhe.CodEmpresa = _Terminal.NumLoja;
                    comprasConvenioPagamentoDetalhe.Operador = Geral.operador;
                    comprasConvenioPagamentoDetalhe.Desconto = ValorDesc /
                                                               frmPagtoConvenio._comprasConvenioPagamentoDetalhes.Count;
                    comprasConvenioPagamentoDetalhe.DescontoAgrupado = ValorDesc;
                    Soldaren.Comp.Classes.Convenio.ComprasConvenioPagamentoDetalhe.Inserir(
                        comprasConvenioPagamentoDetalhe);
                }

                // Form of payment 4 is recorded under 15. Its permission was checked above.
                var itv = codFp == 4 ? 15 : codFp;
                // Logs the permission message from the check above and the movement value with its
                // comma swapped for a dot (150,00 becomes "150.00"). The date is sent as
                // day/month/year, matching SET DATEFORMAT DMY.
                if (itv == 15)
                {
                    dele.ExecuteNonQuery(
                        "SET DATEFORMAT DMY;INSERT INTO HISTORICO..LogSistema( CodEmpresa,Chave,Local,NumDocumento,Data,Usuario,Obs) " +
                        "VALUES(" + _Terminal.Dados.CodEmpresa.ToString() +
                        ",'PAGTOCONVCHEQUPRE','FRMPagto'," + mov.Sequencia.ToString() +
                        ",'" + DateTime.Now.ToString("dd/MM/yyyy") +
                        "','" + MSG?.Replace("'", "''") +
                        "',' PERMITIU CHEQUE PRE VALOR .:" + mov.Valor.ToString("F").Replace(",", ".") +
                        " OPERADOR " + mov.Operador.ToString() + "');", MaximusHelper.Db.eTipoReplicacao.TransAB);
                }


                mov.DescPadrao = "RECEBIMENTO " + nomeFp;
                var strRel = new System.Text.StringBuilder();
                strRel.Append("<n><ce> COMPROVANTE DE RECEBIMENTO </ce></n>");
                strRel.AppendLine();
                strRel.Append("Data .: " + mov.Data.ToString("dd/MM/yyyy HH:mm:ss"));
                strRel.AppendLine();
                strRel.Append("Operador .: " + Geral.operador.ToString());
                strRel.AppendLine();
                strRel.Append("<n>Total Compras: R$ " + ValCompras.ToString("F") + "\n");

                if (ValorDesc > 0)
                    strRel.Append("Total Desconto: R$ " + ValorDesc.ToString("F") + "\n");
                // The amount printed as paid is the payment minus the discount. For example,
                // 100.00 − 10.00 = 90.00.
                strRel.Append("Total Pago: R$ <n>" + (vlrPago - ValorDesc).ToString("F") + "</n>" + "\n");
                strRel.Append("Declaro atraves deste o pagamento de : R$ " + (vlrPago - ValorDesc).ToString("F") + "\n");
                strRel.Append("referente a compras no convenio do sr(a): ");
                strRel.AppendLine();
                strRel.Append(nomeConv);
                strRel.AppendLine();
                strRel.Append(nroAut);
                strRel.AppendLine();
                strRel.AppendLine();
                strRel.Append("________________________________" + "\n");
                strRel.Append("       Ass. Operador              ");
                strRel.AppendLine();
                // The receipt is printed twice, and the movement is saved only after both copies.
                Geral.bema.GerarRelatoriosGerenciais(strRel.ToString());
                Geral.bema.GerarRelatoriosGerenciais(strRel.ToString());


                _Movimentacoes.GravarMovimentacaoConvenio(ref mov);
            }

            // Prints the purchase receipt only when the dialog returned a product list. Each item
            // shows its quantity and PrecoTotal; the total is the sum of PrecoTotal.
            if (frmPagtoConvenio._eTipoRelatorio == Soldaren.Comp.eTipoRelatorio.ComprovanteCompras)
            {
                if (produtos != null)
                {
                    var AutImp = frmPagtoConvenio.AutorizacoesImp;
                    var linha = dele.GetDataTable(string.Format("SELECT [CodConvenio] " +
                                                                 ",C.[CodPessoa],[Matricula],C.[Status]" +
                                                                 ",[MtvBloqueio],[Credito],[Compras],[Saldo], P.Nome " +
                                                                 " FROM [DETNEW]..[Conveniados] C " +
                                                                 " INNER JOIN [DETNEW]..Pessoa P ON P.CodPessoa = C.CodPessoa " +
                                                                 " WHERE C.CodPessoa = {0} ",
                            frmPagtoConvenio.CodConveniado),
                        false, System.Data.CommandType.Text);

                    var conveniado = new Soldaren.Comp.Classes.Convenio.Conveniados();
                    var nomeCliente = "";
                    foreach (System.Data.DataRow cont in linha.Rows)
                    {
                        conveniado.CodPessoa = Convert.ToInt32(cont["CodPessoa"]);
                        conveniado.Credito = cont["Credito"].ToFloat();
                        conveniado.Compras = cont["Compras"].ToFloat();
                        conveniado.Saldo = cont["Saldo"].ToFloat();
                        nomeCliente = cont["Nome"].ToString();
                    }

                    var strRel = new System.Text.StringBuilder();
                    strRel.Append("<n><ce>COMPROVANTE DE COMPRAS CONVENIO</ce></n>");
                    strRel.AppendLine();
                    strRel.AppendLine("<n><ce>DESCRIÇÃO DO CONVENIADO</ce></n>");
                    strRel.AppendLine();
                    strRel.AppendLine(" <n>CLIENTE.:</n>" + (conveniado.CodPessoa.ToString() + " " + nomeCliente));
                    strRel.AppendLine(" <n>CRÉDITO.:</n>" + conveniado.Credito.ToString("C"));
                    strRel.AppendLine(" <n>COMPRAS.:</n>" + conveniado.Compras.ToString("C"));
                    strRel.AppendLine(" <n>SALDO.: </n>" + conveniado.Saldo.ToString("C"));

                    strRel.AppendLine();
                    strRel.AppendLine("<n><ce>DESCRIÇÃO DA COMPRA</ce></n>");
                    strRel.AppendLine(" <n>AUTORIZAÇÃO.: </n>" + AutImp);
                    strRel.AppendLine(" DATA .: " + frmPagtoConvenio.DataCompra.ToString("dd/MM/yyyy HH:mm:ss"));
                    strRel.AppendLine();
                    var vlrTotal = produtos.Sum(o => o.PrecoTotal);
                    var desconto = produtos.Sum(o => o.PrecoCad) - produtos.Sum(o => o.PrecoTotal);
                    strRel.AppendLine("<n><ce>PRODUTOS</ce></n>");
                    strRel.AppendLine();
                    foreach (var produtoGeral in produtos)
                    {
                        strRel.AppendLine("<n>DESC.: " + produtoGeral.DescricaoProduto + "</n>");
                        strRel.AppendLine("QTDE.: " + produtoGeral.Quantidade + "  VALOR " +
                                          produtoGeral.PrecoTotal.ToString("C"));
                    }

                    strRel.AppendLine();
                    strRel.AppendLine("<n>Total Compra: " + vlrTotal.ToString("C"));
                    strRel.AppendLine();
                    strRel.AppendLine("<n><ce>________________________________</ce></n>" + "\n");
                    strRel.AppendLine("<n><ce>ASS. CONVENIADO</ce></n>");
                    strRel.AppendLine();
                    Geral.bema.GerarRelatoriosGerenciais(strRel.ToString());
                }
            }

            // A single receipt naming the member and the authorizations, with a signature line for
            // the operator.
            if (frmPagtoConvenio._eTipoRelatorio == Soldaren.Comp.eTipoRelatorio.ComprovantePagto)
            {
                var CodConv = frmPagtoConvenio.CodConveniado;
                var AutImp = frmPagtoConvenio.AutorizacoesImp;
                var nomeConv = frmPagtoConvenio.NomeConv;
                var linha = new System.Text.StringBuilder();
                linha.Append("<n><ce> COMPROVANTE DE RECEBIMENTO </ce></n>");
                linha.AppendLine();
                linha.AppendLine("referente a compras no convenio do sr(a): ");
                linha.AppendLine(string.Format("{0} - {1}", CodConv, nomeConv));
                linha.AppendLine();
                linha.Append("Operador .: " + Geral.operador.ToString());
                linha.AppendLine();
                linha.Append(AutImp);
                linha.AppendLine();
                linha.AppendLine();
                linha.Append("________________________________" + "\n");
                linha.Append("       Ass. Operador              ");
                linha.AppendLine();
                Geral.bema.GerarRelatoriosGerenciais(linha.ToString());
            }
        }

        /// <summary>
        /// Collects the chosen pre-sales into Retorno, applies the grouping and concurrency checks,
        /// marks them in progress and closes the form so the caller can read Retorno.
        /// </summary>
        private void BtnSelecionarPrevenda_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_Terminal.Nfce)
                Geral.NumSerieECF = "NFCE0" + _Terminal.NumTerminal.ToString();
            Retorno = new List<Autorizacao>();
            // Negative handles are skipped, so only real data rows are collected.
            for (var i = 0; i < dgvPrincipalPreVenda.SelectedRowsCount; i++)
                if (!(dgvPrincipalPreVenda.GetSelectedRows()[i] < 0))
                    Retorno.Add(
                        dgvPrincipalPreVenda.GetRow(dgvPrincipalPreVenda.GetSelectedRows()[i]) as Autorizacao);
            if (Retorno.Count > 1)
            {
                // Devolution sales can never be part of a group.
                if (Retorno.Count(autorizacao => autorizacao.Devolucao != null && autorizacao.Devolucao.IsDevolucao) > 0)
                {
                    Mbox.Show("Pré-vendas do tipo devolução não podem ser agrupadas.");
                    return;
                }

                var codCliente = Retorno[0].CodCliPV;
                var anyCodCliWrong = Retorno.Any(x => x.CodCliPV != codCliente);
                // Sales from different customers may be grouped only when none of them is a
                // delivery or was closed as covenant.
                if (anyCodCliWrong && Retorno.Any(p => p.Entrega?.NumPrevenda > 0))
                {
                    RetornarMensagem();
                    return;
                }

                if (Retorno
                        .Select(autorizacao =>
                            autorizacao.Fechamento.FirstOrDefault(o => o.Descricao.Contains("CONVENIO")))
                        .Any(pagConv => pagConv != null) && anyCodCliWrong)
                {
                    RetornarMensagem();
                    return;
                }
            }

            // When no row is checked, the focused row is used instead.
            if (Retorno.Count == 0)
            {
                var currentAut = dgvPrincipalPreVenda.GetRow(dgvPrincipalPreVenda.FocusedRowHandle) as Autorizacao;
                if (currentAut != null) Retorno.Add(currentAut);
            }

            // Refuses the whole set when any sale is marked as being closed by another caixa.
            if (Retorno.Any(item => Soldaren.Comp.Classes.Caixa.Pdv.BuscaRetornoPreVendasAndamento(item.Numero.ToInt64(), _Terminal.NumLoja)))
            {
                Mbox.Show("Uma ou mais pré-vendas não pode ser selecionadas, seu fechamento esta em andamento em outro caixa.");
            }
            else
            {
                // The check compares each sale's stored Data with the server. A mismatch means the
                // sale changed at the counter and the grid must be reloaded.
                if (Retorno.Count > 0 && Retorno.Any(item => !Soldaren.Comp.Classes.Caixa.Pdv.CheckPrevendaInalterada(_Terminal.NumLoja, item.Numero.ToInt64(), item.Data)))
                {
                    Mbox.Show("A pré-venda selecionada foi alterada no balcão.\r\n\r\nClique em ATUALIZAR(F5) antes de finalizar para recarregar as novas modificações feitas no balcão.");
                }
                else
                {
                    try
                    {
                        var numPrevendas = Retorno.Select(autorizacao => autorizacao.Numero).ToList();
                        // Marks the sales as in progress for this terminal. Errors are ignored,
                        // and the form still closes.
                        Soldaren.Comp.Classes.Caixa.Pdv.GravarPreVendasAndamento(numPrevendas, "B", _Terminal.NumLoja, _Terminal.NumTerminal);
                    }
                    catch
                    {
                    }
                    Close();
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Hides the delivery details panel.
            gpEntrega.Visible = false;
        }

        private void button1_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape on the close button also hides the panel.
            if (e.KeyCode == Keys.Escape)
                gpEntrega.Visible = false;
        }

        /// <summary>
        /// Undoes an unfinished finalization. It cancels the cupom, clears Retorno, the coupons and
        /// the cupom products, restores the saved series, clears the in-progress marks and returns
        /// focus to the grid. Validation failures elsewhere call it with null arguments.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            _Pdv.CancelaVenda();
            grpFinaliza.Visible = false;
            dgcPrincipalPreVenda.Enabled = true;
            FormasAtual = new List<NFCe.Classes.Cupom.FormaPagto>();
            ValorGeral = 0.00m;
            Retorno = new List<Autorizacao>();
            _ECF.LimparCupons();
            dgcPrincipalPreVenda.Enabled = true;
            Geral.NumSerieECF = NroE;
            Geral.obj.LimparProdutosCupom();
            try
            {
                Soldaren.Comp.Classes.Caixa.Pdv.DeletarPreVendasAndamento(_Terminal.NumLoja, _Terminal.NumTerminal);
            }
            catch
            {
            }
            dgcPrincipalPreVenda.Select();
        }

        private void CarregarEntrega(Autorizacao AutAtual)
        {
            // Sales without a contact leave the panel fields as they were.
            if (string.IsNullOrEmpty(AutAtual.Entrega.Contato))
                return;

            txtContEntr.Text = AutAtual.Entrega.Contato;
            txtEndEntr.Text = AutAtual.Entrega.Endereco;
            txtTelEntr.Text = AutAtual.Entrega.Telefone;
            txtTrocoEnt.Text = AutAtual.Entrega.TrocoP.ToString();
            txtTaxaEntr.Text = AutAtual.Entrega.TaxaEntrega.ToString();
            // Selects by Codigo, the ValueMember set on load.
            cmbTipoPagEntr.SelectedValue = AutAtual.Entrega.CodFormaPagto;
        }

        private void cmbTipoFinal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter, which confirms the finalization.
            if (Convert.ToInt32(e.KeyChar) == 13)
                BtnConfirma_Click(BtnConfirma, null);
        }

        private void dgcPrincipalPreVenda_Click(object sender, EventArgs e)
        {
            // A click refreshes both the product grid and the selected total, even if focus and
            // selection did not change.
            dgvPrincipalPreVenda_FocusedRowChanged(dgvPrincipalPreVenda, null);
            DgvPrincipalPreVenda_SelectionChanged(dgvPrincipalPreVenda, null);
        }

        private void dgcPrincipalPreVenda_DataSourceChanged(object sender, EventArgs e)
        {
            dgvPrincipalPreVenda.BestFitColumns(true);
        }

        private void dgcPrincipalPreVenda_KeyDown(object sender, KeyEventArgs e)
        {
            // Space toggles the check box of the focused row.
            if (e.KeyCode == Keys.Space)
            {
                if (dgvPrincipalPreVenda.IsRowSelected(dgvPrincipalPreVenda.FocusedRowHandle))
                    dgvPrincipalPreVenda.UnselectRow(dgvPrincipalPreVenda.FocusedRowHandle);
                else
                    dgvPrincipalPreVenda.SelectRow(dgvPrincipalPreVenda.FocusedRowHandle);
            }

            // Ctrl opens the row menu at the mouse pointer, but only when at least one row is
            // checked.
            if (e.KeyCode == Keys.Control || e.KeyCode == Keys.ControlKey)
            {
                if (dgvPrincipalPreVenda.SelectedRowsCount <= 0)
                    return;
                contextMenuStrip1.Show(MousePosition);
            }
        }

        private void DgvItens_PopupMenuShowing(object sender,
            DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // Removes the best-fit entry from the column header menu of the products grid.
            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Column)
                FindRemoveItem(e.Menu, DevExpress.XtraGrid.Localization.GridStringId.MenuColumnBestFit);
        }

        private void dgvPrincipalPreVenda_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            var AutAtual = dgvPrincipalPreVenda.GetRow(dgvPrincipalPreVenda.FocusedRowHandle) as Autorizacao;
            if (AutAtual == null)
                return;
            var Produtos = AutAtual.Produtos;
            // Sets each product's Total to Quantidade × ValorLiq, for example 3 × 4.20 = 12.60,
            // before binding it to the lower grid.
            Produtos.ToList().ForEach(p => p.Total = (decimal) p.Quantidade * p.ValorLiq);

            DgcItens.DataSource = Produtos;
            DgvItens.BestFitColumns();
        }

        /// <summary>
        /// Enter selects and closes when rows exist. Space refreshes the details. Escape sets
        /// Retorno to null and closes, so the caller sees no choice. The product grid is refreshed
        /// after every key.
        /// </summary>
        private void dgvPrincipalPreVenda_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    if (dgvPrincipalPreVenda.RowCount > 0)
                    {
                        DgcItens.Select();
                        BtnSelecionarPrevenda_ItemClick(BtnSelecionarPrevenda, null);
                    }

                    break;
                case Keys.Space:
                    dgvPrincipalPreVenda_FocusedRowChanged(dgvPrincipalPreVenda, null);
                    break;
                case Keys.Escape:
                    Retorno = null;
                    Close();
                    break;
            }

            dgvPrincipalPreVenda_FocusedRowChanged(dgvPrincipalPreVenda, null);
        }

        private void dgvPrincipalPreVenda_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Negative handles are not data rows, so they get no styling.
            if (e.RowHandle < 0)
                return;
            if (dgvPrincipalPreVenda.RowCount > 0)
            {
                for (var i = 0; i < dgvPrincipalPreVenda.RowCount; i++)
                {
                    if (!(dgvPrincipalPreVenda.GetRow(e.RowHandle) is Autorizacao auxItem))
                        continue;
                    // Deliveries get a green-yellow bold style. Covenant and devolution styles are
                    // applied after it, so the last matching one wins: devolution over covenant
                    // over delivery.
                    if (auxItem.Entrega?.Contato?.Length > 0)
                    {
                        e.Appearance.BackColor = Color.GreenYellow;
                        e.Appearance.BackColor2 = Color.White;
                        e.Appearance.Font = new Font(Font.FontFamily, Font.Size, FontStyle.Bold);
                        e.HighPriority = true;
                    }

                    if (auxItem.Fechamento?.FirstOrDefault(o => o.Descricao.Contains("CONVENIO")) != null)
                    {
                        e.Appearance.BackColor = Color.Goldenrod;
                        e.Appearance.BackColor2 = Color.White;
                        e.Appearance.Font = new Font(Font.FontFamily, Font.Size, FontStyle.Bold);
                        e.HighPriority = true;
                    }

                    // Returns when there is no Devolucao, keeping any style already set.
                    if (auxItem.Devolucao == null)
                        return;
                    if (!auxItem.Devolucao.IsDevolucao)
                        continue;

                    e.Appearance.BackColor = Color.OrangeRed;
                    e.Appearance.BackColor2 = Color.White;
                    e.Appearance.Font = new Font(Font.FontFamily, Font.Size, FontStyle.Bold);
                    e.HighPriority = true;
                }
            }
        }

        private void DgvPrincipalPreVenda_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            #region TotalSelecionado

            // Sums Aux over the checked rows. For example, 24.00 + 15.50 = 39.50, shown in the
            // current culture's currency format.
            var selecionado = 0.00m;
            var rows = dgvPrincipalPreVenda.GetSelectedRows();
            for (var i = 0; i < dgvPrincipalPreVenda.SelectedRowsCount; i++)
                selecionado += dgvPrincipalPreVenda.GetRowCellValue(rows[i], "Aux").ToDecimal();

            #endregion TotalSelecionado

            var AutAtual = dgvPrincipalPreVenda.GetRow(dgvPrincipalPreVenda.FocusedRowHandle) as Autorizacao;
            // With no focused row the label is not updated and the product grid keeps its source.
            if (AutAtual == null)
                return;
            lblTotalSelecionado.Text = $"TOTAL SELECIONADO: {selecionado:C}";

            var Produtos = AutAtual.Produtos;
            DgcItens.DataSource = Produtos;
            DgvItens.BestFitColumns();
        }

        /// <summary>
        /// Starts finalizing the checked pre-sales on this form. It validates each one, marks them
        /// in progress, runs the optional checkout, takes a cupom number, loads the products into
        /// the cupom and opens the payment panel with the computed total.
        /// </summary>
        private void finalizarVendaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves the current series so RetornarNroECF and Button2_Click can restore it.
                NroE = Geral.NumSerieECF;

                var selecionado = 0.00m;
                FormasAtual = new List<NFCe.Classes.Cupom.FormaPagto>();
                Retorno = new List<Autorizacao>();
                var count = 0;
                // Cash is the default choice. A covenant sale switches to the second combo entry
                // below.
                cmbTipoFinal.SelectedIndex = 0;
                Geral.obj.LimparProdutosCupom();

                // Any failing check clears Retorno, restores the series and stops. Nothing has
                // been marked in progress at that point.
                for (var i = 0; i < dgvPrincipalPreVenda.SelectedRowsCount; i++)
                {
                    var AutAtual = dgvPrincipalPreVenda.GetRow(dgvPrincipalPreVenda.GetSelectedRows()[i]) as Autorizacao;


                    #region Verifica Autorizacao

                    if (AutAtual == null)
                    {
                        Mbox.Show("Venda não selecionada ou não foi possível selecionar uma Pré-Venda.");
                        Retorno = new List<Autorizacao>();
                        RetornarNroECF();
                        return;
                    }

                    if (AutAtual?.CodPBM > 0)
                    {
                        Mbox.Show("Venda com autorização de PBM não pode ser finalizada.");
                        Retorno = new List<Autorizacao>();
                        RetornarNroECF();
                        return;
                    }

                    if (!Soldaren.Comp.Classes.Caixa.Pdv.CheckPrevendaInalterada(_Terminal.NumLoja, AutAtual.Numero, AutAtual.Data))
                    {
                        Mbox.Show("A pré-venda selecionada foi alterada no balcão.\r\n\r\nClique em ATUALIZAR(F5) antes de finalizar para recarregar as novas modificações feitas no balcão.");
                        Retorno = new List<Autorizacao>();
                        RetornarNroECF();
                        return;
                    }

                    if (AutAtual?.Devolucao != null)
                        if (AutAtual.Devolucao.IsDevolucao)
                        {
                            Mbox.Show("Devolução não pode ser finalizada");
                            Retorno = new List<Autorizacao>();
                            RetornarNroECF();
                            return;
                        }

                    if (AutAtual?.Fechamento != null)
                        if (AutAtual.Fechamento.Length > 0)
                            if (AutAtual.Fechamento.ToList().FindIndex(b => b.CodFormaPagto == 4) >= 0)
                            {
                                if (!_Terminal.PermiteFinConv)
                                {
                                    Mbox.Show("Venda de convênio não pode ser finalizada!");
                                    Retorno = new List<Autorizacao>();
                                    RetornarNroECF();
                                    return;
                                }

                                cmbTipoFinal.SelectedIndex = 1;
                            }

                    if (!_Terminal.PermiteFinalizarEntrega && AutAtual?.Entrega != null)
                        if (!string.IsNullOrEmpty(AutAtual.Entrega.Contato))
                        {
                            Mbox.Show("Venda com entrega não pode ser finalizada");
                            Retorno = new List<Autorizacao>();
                            RetornarNroECF();
                            return;
                        }

                    // A sale already printed is marked "B" on the server, and control passes to
                    // the select handler instead of finalizing again.
                    if (_Pdv.VendaImpressa(AutAtual.Numero))
                    {
                        Mbox.Show("Pré-venda já foi registrada, a mesma será baixada!");
                        AutAtual.Status = "B";
                        _PreVenda.AtualizaPv(AutAtual);
                        RetornarNroECF();
                        BtnSelecionarPrevenda_ItemClick(BtnSelecionarPrevenda, null);
                        return;
                    }

                    Retorno.Add(AutAtual);

                    #endregion Verifica Autorizacao
                }

                if (Retorno.Count == 0)
                {
                    Mbox.Show("Nenhuma prevenda foi selecionada!");
                    dgcPrincipalPreVenda.Enabled = true;
                    Retorno = new List<Autorizacao>();
                    RetornarNroECF();
                    return;
                }


                // Covenant and delivery sales must be finalized one at a time.
                if (Retorno.Count > 1)
                {
                    if (Retorno
                        .Select(autorizacao =>
                            autorizacao.Fechamento.FirstOrDefault(o => o.Descricao.Contains("CONVENIO")))
                        .Any(pagConv => pagConv != null))
                    {
                        Mbox.Show(
                            "COMPRAS COM A FORMA DE PAGAMENTO CONVÊNIO DEVEM SER FINALIZADAS APENAS 1(UMA) POR VEZ.");
                        return;
                    }

                    if (Retorno.FindAll(p => p.Entrega?.NumPrevenda > 0).Count > 0)
                    {
                        Mbox.Show("SÓ É POSSÍVEL FINALIZAR UMA VENDA DE ENTREGA POR VEZ.", MboxBtn.OK, MboxImg.Erro);
                        Button2_Click(Button2, null);
                        return;
                    }
                }

                // Every sale must have at least one product.
                if (Retorno.Any(autorizacao => autorizacao.Produtos.Length == 0))
                {
                    Mbox.Show("UMA DAS PRÉ-VENDAS SELECIONADAS NÃO POSSUI PRODUTOS", MboxBtn.OK, MboxImg.Erro);
                    return;
                }

                Geral.EmProcesso = true;

                count = 0;
                try
                {
                    var xnumPrevendas = Retorno.Select(autorizacao => autorizacao.Numero).ToList();
                    // Marks the batch in progress before checkout, so other caixas refuse it.
                    // Errors are ignored.
                    Soldaren.Comp.Classes.Caixa.Pdv.GravarPreVendasAndamento(xnumPrevendas, "B", _Terminal.NumLoja, _Terminal.NumTerminal);
                }
                catch
                {
                }

                // When checkout is enabled and the dialog returns false, the finalization is
                // dropped.
                if (_Terminal.UsaCheckout)
                {
                    var frm = new FrmCheckout(Retorno);
                    frm.ShowDialog();
                    if (!frm.Retorno)
                    {
                        dgcPrincipalPreVenda.Enabled = true;
                        Retorno = new List<Autorizacao>();
                        RetornarNroECF();
                        return;
                    }
                }

                // The series becomes the company code followed by the terminal number padded to 9.
                // Company 1 and terminal 2 give "1000000002".
                Geral.NumSerieECF = _Terminal.Dados.CodEmpresa.ToString() +
                                    _Terminal.NumTerminal.ToString().PadLeft(9, '0');
                Geral.NroCupom = _Pdv.GetNumeroProxCupomF();
                // A cupom number of 0 is treated as invalid, and the finalization stops.
                if (Geral.NroCupom == 0)
                {
                    Mbox.Show("Número sequencial inválido, tente novamente. Se persistir contate o suporte!");
                    RetornarNroECF();
                    return;
                }

                Geral.obj.LimparProdutosCupom();
                // Each sale gets this PDV and cupom number and sets the shared vendor, manager,
                // pre-sale and customer fields. The last sale's values are kept.
                foreach (var auts in Retorno)
                {
                    auts.PDV = Convert.ToInt32(_Terminal.Dados.Numero);
                    auts.NumCupom = Convert.ToInt32(Geral.NroCupom);
                    Geral.Vendedor = auts.NumVendedorPv;
                    Geral.Gerente = auts.Gerente;
                    Geral.NumPvItem = auts.Numero;
                    Geral.Cliente = auts.CodCliPV;
                    foreach (var infoP in auts.Produtos)
                        try
                        {
                            count++;
                            if (infoP.CodVendedor > 0) Geral.Vendedor = infoP.CodVendedor;
                            var ProdV = _PreVenda.ConvertProdAut(infoP);
                            // Products that do not convert to a positive CodProduto are reported
                            // and left out of the cupom and the total.
                            if (ProdV.CodProduto <= 0)
                            {
                                Mbox.Show("Produto não encontrado");
                                continue;
                            }

                            selecionado += ProdV.PrecoTotal;
                            // When PrecoTotal is 0, the price is rebuilt from Preco × Quantidade −
                            // Desconto. For example, 5.00 × 3 − 1.00 = 14.00.
                            if (ProdV.PrecoTotal == 0) selecionado += ProdV.Preco * (decimal) ProdV.Quantidade - ProdV.Desconto;

                            // A product's own vendor wins; otherwise the sale's NumVendedorPv is
                            // used.
                            Geral.Vendedor = infoP.CodVendedor > 0 ? infoP.CodVendedor : auts.NumVendedorPv;
                            ProdV.Status = "A";
                            ProdV.CodVendedor = Geral.Vendedor;
                            ProdV.NumPrevenda = auts.Numero;
                            Geral.obj.AddProdutoCupom(ProdV);
                        }
                        catch (Exception er)
                        {
                            Log.GerarLog(er, Name, "ADD PRODUTO LISTA OBJETO-PRODUTO");
                        }
                }

                _Pdv.InsereListaProdutoCupom(Geral.obj.ProdutosCupom);
                txtTotalFinal.Text = selecionado.ToString("F");
                Valor = selecionado;
                ValorGeral = selecionado;
                _vlrAtual = Valor;
                // A delivery with a change-for amount prefills that amount and simulates Enter.
                // For example, a total of 47.30 and TrocoP of 50.00 show a remainder of −2.70.
                if (_Terminal.PermiteFinalizarEntrega && Retorno[0].Entrega != null)
                    if (Retorno[0].Entrega.TrocoP > 0.00m)
                    {
                        txtTotalFinal.Text = Retorno[0].Entrega.TrocoP.ToString("F");
                        ValorGeral = Retorno[0].Entrega.TrocoP;
                        txtTotalFinal_KeyPress(txtTotalFinal, new KeyPressEventArgs('\r'));
                    }

                // Shows the payment panel and locks the grid until confirm or cancel.
                grpFinaliza.Visible = true;
                dgcPrincipalPreVenda.Enabled = false;
                txtTotalFinal.Focus();
                txtTotalFinal.SelectAll();
                BtnConfirma.Enabled = true;
                Geral.EmProcesso = false;
            }
            catch (Exception er)
            {
                // Any unexpected error restores the series, unlocks the grid, clears Retorno and
                // shows the error text.
                RetornarNroECF();
                dgcPrincipalPreVenda.Enabled = true;
                Retorno = new List<Autorizacao>();
                Mbox.Show(er.Message);
            }
        }

        /// <summary>
        /// Removes the first menu item whose caption matches the localized text for the given id.
        /// </summary>
        private static void FindRemoveItem(DevExpress.XtraGrid.Menu.GridViewMenu menu,
            DevExpress.XtraGrid.Localization.GridStringId gridStringId)
        {
            foreach (DevExpress.Utils.Menu.DXMenuItem item in ((DevExpress.Utils.Menu.DXSubMenuItem) menu).Items)
            {
                if (item.Caption != DevExpress.XtraGrid.Localization.GridLocalizer.Active.GetLocalizedString(
                    gridStringId))
                    continue;

                ((DevExpress.Utils.Menu.DXSubMenuItem) menu).Items.Remove(item);
                // The loop stops right after Remove because the collection it enumerates has just
                // changed.
                break;
            }
        }

        /// <summary>
        /// Sets up the form from terminal and global settings, clears stale in-progress marks,
        /// refreshes the main form's registers and places the initial focus.
        /// </summary>
        private void FrmPreVenda_Load(object sender, EventArgs e)
        {
            // Null tells the caller nothing was chosen, until Retorno is filled.
            Retorno = null;
            cmbTipoFinal.ValueMember = "Codigo";
            cmbTipoFinal.DisplayMember = "Descricao";
            _finalizarVariasVenda = ConfiguracaoGeral.W_PERMFINALIZARVARIASVENDA == "1";
            lblTotalSelecionado.Visible = _finalizarVariasVenda;
            if (!_finalizarVariasVenda)
                dgvPrincipalPreVenda.OptionsSelection.MultiSelect = false;
            // The payment combo offers code 1, plus code 2 when card finalization is allowed and
            // code 4 when covenant finalization is allowed.
            if (_Terminal.PermiteFinNaoFiscalCartao)
            {
                cmbTipoFinal.DataSource = _Terminal.PermiteFinConv
                    ? _FormaPagto.FormasPgto.FindAll(i => i.Codigo == 1 || 
                                                                  i.Codigo == 4 ||
                                                                  i.Codigo == 2)
                    : _FormaPagto.FormasPgto.FindAll(i => i.Codigo == 1 || i.Codigo == 2);
            }
            else
            {
                cmbTipoFinal.DataSource = _Terminal.PermiteFinConv
                    ? _FormaPagto.FormasPgto.FindAll(i => i.Codigo == 1 || i.Codigo == 4)
                    : _FormaPagto.FormasPgto.FindAll(i => i.Codigo == 1);
            }

            // Checkout mode hides the quantity column. The detail setting "0" hides quantity,
            // total, net value and discount.
            if (ConfiguracaoGeral.W_FAZCHECKOUT == "1")
                colQuantidade.Visible = false;

            if (ConfiguracaoGeral.W_DETALHARPREVENDACAIXA == "0")
            {
                colQuantidade.Visible = false;
                colTotal.Visible = false;
                colValorLiq.Visible = false;
                colValorSubs.Visible = false;
            }

            // The add-items and finalize menu entries appear only when the terminal allows them.
            contextMenuStrip1.Items["adicionarItensToolStripMenuItem"].Visible = _Terminal.NPVendaDireta;
            contextMenuStrip1.Items["finalizarVendaToolStripMenuItem"].Visible = _Terminal.PermiteFinNaoFiscal;
            txtNumCesta.Visible = _Terminal.UtilizaCesta;
            lblNumCesta.Visible = _Terminal.UtilizaCesta;
            // Without baskets, the grid moves up to y 77 and grows to 270 pixels to take the
            // basket box's space.
            if (!_Terminal.UtilizaCesta)
            {
                dgcPrincipalPreVenda.Location = new System.Drawing.Point(12, 77);
                dgcPrincipalPreVenda.Height = 270;
            }

            try
            {
                // Clears marks this terminal may have left, so its pre-sales can be selected
                // again. Errors are ignored.
                Soldaren.Comp.Classes.Caixa.Pdv.DeletarPreVendasAndamento(_Terminal.NumLoja, _Terminal.NumTerminal);
            }
            catch
            {
            }

            var frmPrincipal = Application.OpenForms["FrmPrincipal"];
            if (frmPrincipal != null)
            {
                (frmPrincipal as FrmPrincipal).AtualizarCadastros_Click(null, null);
            }

            if (_Terminal.UtilizaCesta)
            {
                ActiveControl = txtNumCesta;
                txtNumCesta.Focus();
                txtNumCesta.SelectAll();
            }
            else
            {
                dgcPrincipalPreVenda.Focus();
            }

            try
            {
                // Binds the delivery payment combo by Codigo so CarregarEntrega can select by
                // value. Failures leave it empty.
                cmbTipoPagEntr.ValueMember = "Codigo";
                cmbTipoPagEntr.DisplayMember = "Descricao";
                cmbTipoPagEntr.DataSource = NFCe.Classes.Cupom.FormaPagto.Lista();

            }
            catch { }
        }

        /// <summary>
        /// F11 prints a separation list for the focused sale. With ListSepFat and Atacarejo both
        /// on, it issues a numbered list with payment; otherwise it prints a non-fiscal text list.
        /// Any error restores the series.
        /// </summary>
        private void imprimirListaSepToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var strRel = new System.Text.StringBuilder();
                if (!(dgvPrincipalPreVenda.RowCount > 0)) return;
                var autorizacao = dgvPrincipalPreVenda.GetRow(dgvPrincipalPreVenda.FocusedRowHandle) as Autorizacao;
                if (autorizacao == null)
                    return;
                var autoriz = autorizacao;
                if (_Terminal.ListSepFat && _Terminal.Atacarejo)
                {
                    // Stops when the list could not be issued. Otherwise nroListaSep becomes the
                    // cupom number under the "LSTSEP" series.
                    if (!_PreVenda.EmitirListaSep(autoriz, out var nroListaSep)) return;

                    Geral.NumSerieECF = "LSTSEP";
                    Geral.NroCupom = nroListaSep;

                    var selecionado = 0.00m;

                    autoriz.PDV = Convert.ToInt32(_Terminal.Dados.Numero);
                    autoriz.NumCupom = Convert.ToInt32(Geral.NroCupom);
                    Geral.Vendedor = autoriz.NumVendedorPv;
                    Geral.Gerente = autoriz.Gerente;
                    Geral.NumPvItem = autoriz.Numero;
                    Geral.Cliente = autoriz.CodCliPV;
                    Geral.obj.LimparProdutosCupom();

                    foreach (var infoP in autoriz.Produtos)
                        try
                        {
                            if (infoP.CodVendedor > 0) Geral.Vendedor = infoP.CodVendedor;
                            var ProdV = _PreVenda.ConvertProdAut(infoP);
                            if (ProdV.CodProduto <= 0)
                            {
                                Mbox.Show("Produto não encontrado", MboxBtn.OK, MboxImg.Erro);
                                continue;
                            }

                            ProdV.Status = "A";

                            selecionado += ProdV.PrecoTotal;
                            if (ProdV.PrecoTotal == 0) selecionado += ProdV.Preco * (decimal) ProdV.Quantidade - ProdV.Desconto;

                            // When a product has no vendor, it gets Geral.Vendedor. That is the
                            // last positive product vendor seen, or the sale's vendor.
                            ProdV.CodVendedor = infoP.CodVendedor > 0 ? infoP.CodVendedor : Geral.Vendedor;
                            ProdV.NumPrevenda = Geral.NumPvItem;
                            Geral.obj.AddProdutoCupom(ProdV);
                        }
                        catch (Exception Er)
                        {
                            Log.GerarLog(Er, Name, "ADD PRODUTO LISTA OBJETO-PRODUTO");
                        }

                    _Pdv.InsereListaProdutoCupom(Geral.obj.ProdutosCupom);
                    _PreVenda.PreVendaAtual = new List<Autorizacao>() { autoriz };
                    // The closing form receives the computed total. Payments chosen there come
                    // back in Geral.obj.FormasPagto.
                    var frm = new FrmFechamento(selecionado) { RetornaSelecao = true };
                    frm.ShowDialog();
                    // With no payment, the cupom is cancelled, the list is deleted and everything
                    // is cleared.
                    if (Geral.obj.FormasPagto.Count <= 0)
                    {
                        Mbox.Show("Nenhuma forma de pagamento selecionada. Lista cancelada.", MboxBtn.OK, MboxImg.Erro);
                        _Pdv.CancelaVenda();
                        _PreVenda.ExcluirListaSep(nroListaSep, autoriz.Numero, true);
                        Geral.obj.FrmPrinc.Limpar();
                        _PreVenda.Limpar();
                        RetornarNroECF();
                        return;
                    }

                    foreach (NFCe.Classes.Cupom.FormaPagto fp in Geral.obj.FormasPagto)
                        _Pdv.GravaVendaPagto(fp, 1, Geral.NroCupom.ToString());
                    _Pdv.FechaItensCupom();
                    Geral.obj.FrmPrinc.Limpar();
                    autoriz.Status = "B";
                    _PreVenda.AtualizaPv(autoriz);
                    // Linked coupons print as linked fiscal receipts, and all other coupons as
                    // managerial reports.
                    foreach (var d in _ECF.Cupons)
                        if (d.Tipo == TipoCupom.Vinculado)
                            Geral.bema.CupomFiscalVinculado(d.FormaPagto, d.Valor, Geral.CupomBema, d.Texto);
                        else Geral.bema.GerarRelatoriosGerenciais(d.Texto);
                    _ECF.LimparCupons();
                    _PreVenda.Limpar();
                    Mbox.Show("Lista emitida com sucesso!", MboxBtn.OK, MboxImg.Sucesso);
                    RetornarNroECF();
                }
                else
                {
                    var auxiliar = dgvPrincipalPreVenda.GetRow(dgvPrincipalPreVenda.FocusedRowHandle) as Autorizacao;
                    // A null sale converts to customer code 0.
                    var cliente = Soldaren.Comp.Classes.Geral.Pessoa.Buscar(Convert.ToInt32(auxiliar?.CodCliPV));
                    strRel.AppendLine();
                    strRel.Append("<n><ce> DAV - Lista para Separação </ce></n>" + Convert.ToChar(10));
                    strRel.Append("<n><ce>NÃO É DOCUMENTO FISCAL</ce></n> " + "");
                    strRel.AppendLine();
                    strRel.Append("Pré-venda.: " + autoriz.Numero + Convert.ToChar(10));
                    strRel.Append("Data .: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + Convert.ToChar(10));
                    if (autoriz.NomePac != "")
                        strRel.Append("Cliente .: " + autoriz.NomePac + Convert.ToChar(10));
                    strRel.AppendLine();
                    strRel.Append("<n><ce> Produtos </ce></n>" + Convert.ToChar(10));

                    var qtde = 0.00m;
                    var totalItem = 0.00m;
                    foreach (var infoP in autoriz.Produtos)
                    {
                        strRel.AppendLine(infoP.Codigo + " - " + infoP.Descricao);
                        // Prints each line as quantity × net value = line total, for example 2 ×
                        // 3.50 = 7.00. The lines are also summed into the totals below.
                        strRel.AppendLine("Qtde.: " + infoP.Quantidade + " x " + infoP.ValorLiq.ToString("C") + " = " +
                                          (infoP.ValorLiq * (decimal) infoP.Quantidade).ToString("C"));

                        qtde += (decimal) infoP.Quantidade;
                        totalItem += (decimal) infoP.Quantidade * infoP.ValorLiq;
                    }

                    strRel.AppendLine("<n><ce>Totais</ce></n> ");
                    strRel.AppendLine("Qtde.: " + qtde + " Valor.: " + totalItem.ToString("C"));
                    strRel.AppendLine();
                    strRel.AppendLine();
                    // The address and contacts block, with a signature line, is printed twice for
                    // a known customer.
                    if (cliente != null && cliente.CodPessoa > 0)
                    {
                        strRel.AppendLine("<n><ce>Endereço</ce></n> ");
                        strRel.AppendLine(cliente.Endereco);
                        strRel.AppendLine("Bairro.: " + cliente.Bairro);
                        strRel.AppendLine("Cidade.: " + cliente.NomeCidade);
                        strRel.AppendLine();

                        strRel.AppendLine("<n><ce>Contatos</ce></n> ");
                        strRel.AppendLine("Telefone.: " + cliente.TelFixo);
                        strRel.AppendLine("Celular.: " + cliente.TelCelular);
                        strRel.AppendLine();

                        // PadLeft(47, '-') puts 40 dashes before the 7-character opening tags.
                        strRel.AppendLine("<n><ce>".PadLeft(47, '-') + "</ce></n>");
                        strRel.AppendLine("<n><ce> Ass. </ce></n>");
                        strRel.AppendLine();

                        strRel.AppendLine("<n><ce>Endereço</ce></n> ");
                        strRel.AppendLine(cliente.Endereco);
                        strRel.AppendLine("Bairro.: " + cliente.Bairro);
                        strRel.AppendLine("Cidade.: " + cliente.NomeCidade);
                        strRel.AppendLine();

                        strRel.AppendLine("<n><ce>Contatos</ce></n> ");
                        strRel.AppendLine("Telefone.: " + cliente.TelFixo);
                        strRel.AppendLine("Celular.: " + cliente.TelCelular);
                        strRel.AppendLine();

                        strRel.AppendLine("<n><ce>".PadLeft(47, '-') + "</ce></n>");
                        strRel.AppendLine("<n><ce> Ass. </ce></n>");
                    }

                    Geral.bema.GerarRelatoriosGerenciais(strRel.ToString());
                }
            }
            catch
            {
                RetornarNroECF();
            }
        }

        /// <summary>
        /// Prints once, and once more when QuantVias is above 1, so at most two copies.
        /// </summary>
        public void ImprimirRel(string Texto)
        {
            Geral.bema.GerarRelatoriosGerenciais(Texto);

            if (_Terminal.QuantVias > 1)
                Geral.bema.GerarRelatoriosGerenciais(Texto);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Alt+E jumps to the basket box from anywhere on the form. Every other key is reported
            // as not handled.
            if (keyData == (Keys.E | Keys.Alt))
            {
                txtNumCesta.Focus();
                txtNumCesta.SelectAll();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shows the one-customer message and cancels through Button2_Click.
        /// </summary>
        private void RetornarMensagem()
        {
            Mbox.Show("PARA AGRUPAR O FECHAMENTO, SELECIONE VENDAS DE APENAS UM CLIENTE.", MboxBtn.OK, MboxImg.Erro);
            Button2_Click(Button2, null);
        }


        /// <summary>
        /// NFC-e terminals rebuild their series from the terminal number. Others get back the value
        /// saved in NroE.
        /// </summary>
        private void RetornarNroECF()
        {
            if (_Terminal.Nfce)
                Geral.NumSerieECF = "NFCE0" + _Terminal.NumTerminal.ToString();
            else
                Geral.NumSerieECF = NroE;
        }

        /// <summary>
        /// Runs every 30 seconds, per the timer interval. The attribute makes the debugger step
        /// over it.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void timer1_Tick(object sender, EventArgs e)
        {
            // No reload while the payment panel is open, so the grid is not replaced during a
            // finalization.
            if (grpFinaliza.Visible)
                return;
            Atualizar();
        }

        /// <summary>
        /// Shows the delivery panel for the focused sale when it has a contact. A sale with no
        /// Entrega object throws on the Contato access, and the catch shows the no-details message.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                var getRow = dgvPrincipalPreVenda.GetRow(dgvPrincipalPreVenda.FocusedRowHandle) as Autorizacao;
                if (string.IsNullOrEmpty(getRow?.Entrega.Contato))
                    return;
                CarregarEntrega(getRow);
                gpEntrega.Visible = true;
            }
            catch (Exception)
            {
                Mbox.Show("Não há detalhes nessa Pré-venda.", MboxBtn.OK, MboxImg.Alerta);
            }
        }

        /// <summary>
        /// Enter looks up the sale linked to the typed basket code. If one is found, the grid is
        /// reduced to that sale, filtered and totalled like Atualizar.
        /// </summary>
        private void txtNumCesta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;

            var numPreVenda = Soldaren.Comp.Classes.Geral.CestasVinculadas.BuscarPrevendaVinculada(txtNumCesta.Text.Trim());
            // A result of 0 means no sale is linked to the basket.
            if (numPreVenda != 0)
            {
                var autorizacao = _PreVenda.apiWsPbm.BuscaAutorizacao(numPreVenda);
                _DataSource.Clear();
                // A fetched sale with Numero 0 is treated as not found. _DataSource is already
                // cleared at this point, so the grid then shows nothing.
                if (autorizacao.Numero == 0)
                {
                    FinalizarComCestaNaoVinculada();
                }
                else
                {
                    _DataSource.Add(autorizacao);

                    try
                    {
                        // The same display filter as Atualizar, which can remove the found sale
                        // and leave the grid with no source.
                        VerificarSeExisteAlgumFiltroNaExibicao();
                    }
                    catch
                    {
                    }

                    AtualizerValoresTotais();

                    dgcPrincipalPreVenda.DataSource = null;
                    if (_DataSource.Count > 0)
                        dgcPrincipalPreVenda.DataSource = _DataSource;
                    dgcPrincipalPreVenda.Focus();
                }
            }
            else
            {
                FinalizarComCestaNaoVinculada();
            }
        }

        /// <summary>
        /// Same Aux computation as Atualizar: the sum of Quantidade × ValorLiq for each sale.
        /// </summary>
        private void AtualizerValoresTotais()
        {
            for (var i = 0; i < _DataSource.Count; i++)
            {
                var auxItem = _DataSource[i];
                auxItem.Aux = _DataSource[i].Produtos.ToList().Sum(b => (decimal)b.Quantidade * b.ValorLiq);
                _DataSource[i] = auxItem;
            }
        }

        /// <summary>
        /// Same filter as in Atualizar: 1 keeps sales with a delivery contact, 2 keeps sales
        /// without an Entrega object.
        /// </summary>
        private void VerificarSeExisteAlgumFiltroNaExibicao()
        {
            if (_Terminal.ExibPrevendaTipo > 0)
            {
                if (_Terminal.ExibPrevendaTipo == 1)
                {
                    _DataSource.RemoveAll(i => i.Entrega == null);
                    _DataSource.RemoveAll(i => string.IsNullOrEmpty(i.Entrega.Contato));
                }

                if (_Terminal.ExibPrevendaTipo == 2)
                    _DataSource.RemoveAll(i => i.Entrega != null);
            }
        }
        
        /// <summary>
        /// Rebinds whatever _DataSource holds, which is empty when the lookup got as far as
        /// clearing it, and returns focus to the basket box.
        /// </summary>
        private void FinalizarComCestaNaoVinculada()
        {
            Mbox.Show("NÃO EXISTE VENDA VINCULADA A ESTA CESTA.", MboxBtn.OK, MboxImg.Erro);
            dgcPrincipalPreVenda.DataSource = null;
            dgcPrincipalPreVenda.DataSource = _DataSource;
            txtNumCesta.Focus();
        }

        private void txtTotalFinal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only control keys, digits and the comma are accepted. Enter is a control character,
            // so it passes through to the check below.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != ',')
            {
                e.Handled = true;
            }
            if (Convert.ToInt32(e.KeyChar) == 13)
            {
                // Refuses totals short by more than 0.009. For example, 47.30 against 47.29 gives
                // 0.01 and is refused; an exact 47.30 gives 0.
                if (_vlrAtual.ToDouble() - txtTotalFinal.Text.ToDouble() > 0.009)

                {
                    Mbox.Show("O valor digitado não pode ser menor que o valor da venda." +
                              $"{Environment.NewLine}Valor Calculado.: {_vlrAtual:C2}" +
                              $"{Environment.NewLine}Valor Informado.: {Convert.ToDecimal(txtTotalFinal.Text):C2}" +
                              $"{Environment.NewLine}Diferença.: {_vlrAtual.ToDouble() - txtTotalFinal.Text.ToDouble():C2}");
                }
                else
                {
                    // The remainder is computed minus typed. It is negative when more was paid,
                    // for example 47.30 − 50.00 = −2.70. Focus then moves to the payment type.
                    txtVRest.Text = (_vlrAtual - Convert.ToDecimal(txtTotalFinal.Text)).ToString("F");
                    cmbTipoFinal.Focus();
                }
            }
        }
    }
}
