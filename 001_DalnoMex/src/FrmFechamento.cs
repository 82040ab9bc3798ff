/*
 * Runs the payment-closing dialog of a sale. Payment rows are collected in a grid while the
 * remainder or change is tracked. Once the remainder reaches 0.01 or less, the cheque, agreement
 * and card steps run before the sale is written. FrmFechamento_Load totals the cart, loads the
 * payment list and pre-fills rows from pre-sale data, and each entry then passes through
 * BtnConfirmarFechamentoPrevenda_Click. State is shared through Geral and the Gerenciadores
 * managers, such as EmProcesso, VendaAberta, NroCupom and the current NFC-e. Rows with a negative
 * code (change, discount, return) never count toward the amount paid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Soldaren.Comp.Classes.Config;
using DalnoMex.ApiWsPbmCaixa;
using DalnoMex.Base;
using DalnoMex.Gerenciadores;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MaximusHelper.Util;
using BRINOFEN.Tef.SiTef;
using SelroVia._ClassesUtil;
using SelroVia._FormsCaixa;
using NFCe.Classes.Cupom;
using SitefLib;

namespace DalnoMex
{
    /// <summary>
    /// Every handler keeps three amounts in step: _valorGeral (the cart total), _valor (the total
    /// after a percent discount) and _vlratual (_valor minus the sum of rows with Codigo &gt;= 0).
    /// A negative _vlratual means change is owed; for example, a total of 100.00 paid with 120.00
    /// in cash gives -20.00.
    /// </summary>
    public class FrmFechamento : XtraForm
    {
        /// <summary>
        /// True while the sale carries a delivery; ImprimirComprovanteDeEntrega and GravarEntrega
        /// return at once when it is false.
        /// </summary>
        private bool _entrega;
        /// <summary>
        /// Set in FrmFechamento_Load to true when the W_ENTREGA_ASSINADA setting is "0".
        /// </summary>
        private bool _entregaAssinatura;
        private DalnoMex.ApiWsPbmCaixa.DadosEntrega _entregaAtual;
        /// <summary>
        /// Delivery records gathered from the pre-sales in FrmFechamento_Load; only the first one
        /// receives cash change and is saved by GravarEntrega.
        /// </summary>
        private List<DalnoMex.ApiWsPbmCaixa.DadosEntrega> _entregas;
        /// <summary>
        /// Payment rows bound to the grid. Codes -1 (TROCO), -2 (DESCONTO) and -3 (DEVOLUCAO) are
        /// created in this form and left out of every paid-amount sum; 2000000 is the generic card
        /// entry offered when SiTef is the TEF manager.
        /// </summary>
        private List<FormaPagto> _formasAtual;
        /// <summary>
        /// Last row built from the combo, a pre-sale closing row or a return credit; several
        /// handlers reuse it, so its content depends on which one ran last.
        /// </summary>
        private FormaPagto _frmPagto;
        private bool _permiteEditarFp;
        /// <summary>
        /// Amount due after any percent discount; reset to _valorGeral when a non-cash entry would
        /// cover the whole remainder.
        /// </summary>
        private decimal _valor;
        /// <summary>
        /// Cart total set by CarregarValores; discount percentages are always applied to this
        /// value.
        /// </summary>
        private decimal _valorGeral;
        /// <summary>
        /// Remaining amount, _valor minus the rows with non-negative codes. At 0.01 or less closing
        /// proceeds; a negative value is change owed.
        /// </summary>
        private decimal _vlratual;
        /// <summary>
        /// Every payment form, including inactive ones, so FrmFechamento_Load can rebuild rows from
        /// pre-sale closing data even for forms that the combo hides.
        /// </summary>
        private List<FormaPagto> fpagOriginal;
        internal Label Label1;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label2;
        private GroupBox gpDesconto;
        private TextBox txtPercDes;
        private Label label3;
        private GroupBox gpCredito;
        private TextBox txtNumDev;
        private Label label8;
        private SpinEdit TxtValor;
        private TextEdit TxtQtdeItens;
        private TextEdit TxtSubTotalVenda;
        private TextEdit TxtDescontoVenda;
        private TextEdit TxtTotalVenda;
        private TextEdit TxtRestanteTroco;
        private SimpleButton BtnEntregaVenda;
        private SimpleButton BtnDevolucaoVenda;
        private SimpleButton BtnConfirmarFechamentoPrevenda;
        private SimpleButton BtnCancelarFechamentoPrevenda;
        private LabelControl labelControl3;
        private LookUpEdit cbbFormaPagamento;
        private DevExpress.XtraGrid.GridControl dgc;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        private DevExpress.XtraGrid.Columns.GridColumn colFarmaPagamento;
        private DevExpress.XtraGrid.Columns.GridColumn colValorPagamento;
        private DevExpress.XtraBars.PopupMenu pop;
        private DevExpress.XtraBars.BarButtonItem btnDeletar;
        private DevExpress.XtraBars.BarButtonItem btnEditar;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditColValor;
        /// <summary>
        /// Serial number captured when the form is built; CancelarVenda restores it on terminals
        /// that are not NFC-e.
        /// </summary>
        private readonly string _nroE = Geral.NumSerieECF;
        /// <summary>
        /// Code typed into the combo that did not match a list entry, or -99 when none is pending.
        /// Set by cbbFormaPagamento_ProcessNewValue and consumed by
        /// cbbFormaPagamento_EditValueChanged.
        /// </summary>
        private int codFormaPgamento = -99;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// RetornaSelecao starts false so FrmFechamento_Load recomputes the total; the lists built
        /// here are created again in Load.
        /// </summary>
        public FrmFechamento()
        {
            this.InitializeComponent();
            this.Icon = Properties.Resources.Maximus_CAIXA_Cor_Forte;
            RetornaSelecao = false;
            _entregaAtual = new ApiWsPbmCaixa.DadosEntrega();
            _entregas = new List<ApiWsPbmCaixa.DadosEntrega>();
            _formasAtual = new List<FormaPagto>();
        }

        /// <summary>
        /// Stores the given total in Geral.obj.TotalCompra; FrmFechamento_Load overwrites it unless
        /// RetornaSelecao is set to true before the form is shown.
        /// </summary>
        public FrmFechamento(decimal total)
        {
            this.InitializeComponent();
            Geral.obj.TotalCompra = total;
        }

        /// <summary>
        /// When true the dialog only gathers payments: NFC-e preparation and GravaVenda are
        /// skipped, and a full confirmation prints and saves the delivery, then closes.
        /// </summary>
        public bool RetornaSelecao { get; set; }

        /// <summary>
        /// Toggled by F12 or the '{' key and shown by painting the confirm button blue. For a
        /// direct sale with no NF number yet, a full confirmation then cancels the sale instead,
        /// provided no row has a code above 1.
        /// </summary>
        private bool Fv { get; set; }

        /// <summary>
        /// The Esc key also lands here because this button is the form's CancelButton; the
        /// in-process flag is cleared before closing.
        /// </summary>
        private void BtnCancelarFechamentoPrevenda_Click(object sender, EventArgs e)
        {
            Geral.EmProcesso = false;
            Close();
        }

        /// <summary>
        /// Adds the typed value as a payment row and, once the remainder is 0.01 or less, finishes
        /// the sale. The order is row entry, then per-row dialogs (agreement, cheque), card
        /// authorisation, handing rows to Geral.obj, delivery printing and saving. Early returns
        /// that keep the form open re-enable the confirm button, and most of them also recompute
        /// the remainder so the operator can try again.
        /// </summary>
        private void BtnConfirmarFechamentoPrevenda_Click(object sender, EventArgs e)
        {
            if (cbbFormaPagamento.GetSelectedDataRow() == null)
            {
                Mbox.Show("Selecione uma forma de pagamento.");
                cbbFormaPagamento.Focus();
            }
            else
            {
                // Kept disabled for the whole run so a second click cannot start another closing;
                // the paths that leave the form open turn it back on.
                BtnConfirmarFechamentoPrevenda.Enabled = false;

                // Card rows already in the grid that still lack an NSU must get installments and
                // NSU through FrmParcelasCartao first; cancelling that dialog stops the whole
                // confirmation.
                var formastTef = _formasAtual.FindAll(EhFormaPagamentoCartaoPos);

                if (Gerenciadores._Terminal.PermiteParcelamentoCartao && formastTef != null && formastTef.Count > 0)
                {
                    foreach (var formaPagto in formastTef)
                    {
                        var preenchimento = this.DadosDaFormaDePagamentoForamPreenchidos(formaPagto);

                        if (!preenchimento)
                        {
                            return;
                        }
                    }
                }

                if (!string.IsNullOrEmpty(TxtValor.EditValue.ToString()))
                {
                    // The NSU list is rebuilt on each attempt, so results from an earlier failed
                    // card run are not matched to rows.
                    Gerenciadores._FormaPagto.NsuAtuais.Clear();

                    if (Convert.ToDouble(TxtValor.EditValue) > 0)
                    {
                        // Codes 5 to 8 cannot be entered by hand; the message refers to PBM links.
                        if (((FormaPagto) cbbFormaPagamento.GetSelectedDataRow()).Codigo.IN(5, 6, 7, 8))
                        {
                            Mbox.Show("Não é possível inserir manualmente um vínculo a um PBM.", MboxBtn.Ok, MboxImg.Warning);
                            TxtValor.SelectAll();
                            TxtValor.Focus();
                            BtnConfirmarFechamentoPrevenda.Enabled = true;
                            return;
                        }
                        CriarFormaPagamento();

                        if (Gerenciadores._Terminal.PermiteParcelamentoCartao && this.EhFormaPagamentoCartaoPos(_frmPagto))
                        {
                            var preenchimento = this.DadosDaFormaDePagamentoForamPreenchidos(_frmPagto);

                            if (!preenchimento)
                            {
                                return;
                            }
                        }

                        // A non-cash entry cannot produce change. When it would meet or exceed the
                        // remainder, rows with negative codes are dropped, the discount is undone
                        // and the entry is cut to exactly what is left. Example without a
                        // discount: total 100.00, 40.00 already paid, a card entry of 90.00 gives
                        // 100 - (40 + 90) = -30 <= 0, so the card row becomes 60.00.
                        if (!_frmPagto.Descricao.ToUpper().Contains("DINHEIRO"))
                        {
                            if (_valor - (_formasAtual.FindAll(c => c.Codigo >= 0).Sum(i => i.Valor) + _frmPagto.Valor) <= 0)
                            {
                                _formasAtual.RemoveAll(b => b.Codigo < 0);
                                _valor = _valorGeral;
                                _frmPagto.Valor = _valor - _formasAtual.FindAll(c => c.Codigo >= 0).Sum(i => i.Valor);
                            }
                        }

                        // Only one row per code is kept. An entry whose code is already in the
                        // grid is not added, except the generic SiTef card code 2000000, which may
                        // repeat.
                        if (_formasAtual.Find(o => o.Codigo == _frmPagto.Codigo && o.Codigo != 2000000) == null)
                            _formasAtual.Add(_frmPagto);
                        dgc.DataSource = null;
                        dgc.DataSource = _formasAtual;
                        dgc.RefreshDataSource();
                    }

                    // Uses the remainder from before this entry. A cash overpayment adds a TROCO
                    // row holding the negative difference: with 50.00 due and 70.00 in cash, the
                    // row holds -20.00 and the first delivery's TrocoP gets 20.00.
                    if (_vlratual > 0)
                    {
                        if (_valor - _formasAtual.FindAll(c => c.Codigo >= 0).Sum(i => i.Valor) < 0)
                        {
                            if (_frmPagto.Descricao.ToUpper().Contains("DINHEIRO"))
                            {
                                _formasAtual.Add(new FormaPagto
                                {
                                    Codigo = -1,
                                    Descricao = "TROCO",
                                    Valor = _valor - _formasAtual.FindAll(c => c.Codigo >= 0).Sum(i => i.Valor)
                                });

                                if (_entrega)
                                {
                                    _entregas[0].TrocoP = Math.Abs(_valor -
                                                                  _formasAtual.FindAll(c => c.Codigo >= 0).Sum(i => i.Valor));
                                }
                            }
                        }
                    }

                    // The remainder is recomputed from rows with non-negative codes and shown both
                    // as remaining/change and as the next suggested value.
                    _vlratual = _valor - _formasAtual.FindAll(c => c.Codigo >= 0).Sum(i => i.Valor);
                    TxtRestanteTroco.Text = _vlratual.ToString("F");
                    TxtValor.EditValue = _vlratual.ToString("F");
                    TxtValor.Focus();
                    TxtValor.SelectAll();
                    BtnConfirmarFechamentoPrevenda.Enabled = true;
                }

                // Closing proceeds only when the remainder is 0.01 or less, which leaves room for
                // a one-cent rounding gap.
                if (_vlratual <= 0.01M)
                {
                    BtnConfirmarFechamentoPrevenda.Enabled = false;
                    Geral.EmProcesso = true;

                    object[,] arrayPag;

                    // Without RetornaSelecao, the current NFC-e and its header are created if
                    // absent so NumNF and NumLanc can be read below.
                    if (!RetornaSelecao)
                    {
                        if (Gerenciadores._NFCE.NFCEATUAL == null) Gerenciadores._NFCE.NFCEATUAL = new DalnoMex.NFCeClasses.NFCeBase();

                        var nfceBase = Gerenciadores._NFCE.NFCEATUAL;

                        if (nfceBase.NFCeCab == null)
                            nfceBase.NFCeCab = new DalnoMex.NFCeClasses.NFCeCab();

                        // Fv path for a direct sale with no NF number yet. With no row above code
                        // 1 the sale is cancelled and the form closes. If such a row exists, a
                        // warning is shown and closing goes on normally.
                        if (Geral.VendaDireta)
                            if (Fv)
                                if (!(Convert.ToInt64(Gerenciadores._NFCE.NFCEATUAL.NFCeCab.NumNF) > 0))
                                    if (_formasAtual.Count(i => i.Codigo > 1) > 0)
                                    {
                                        Mbox.Show("Venda não pode ser excluída.", MboxBtn.Ok, MboxImg.Warning);
                                    }
                                    else
                                    {
                                        CancelarVenda();
                                        Close();
                                        return;
                                    }

                        // Items are written only while the NF number is still zero; the coupon
                        // number is then taken from the NFC-e launch number.
                        if (!(Convert.ToInt64(Gerenciadores._NFCE.NFCEATUAL.NFCeCab.NumNF) > 0))
                            Gerenciadores._NFCE.GravaItensVenda(false);
                        Geral.NroCupom = Convert.ToInt64(Gerenciadores._NFCE.NFCEATUAL.NFCeCab.NumLanc);
                    }

                    // Working list of rows with negative codes plus rows with a positive value,
                    // sorted by code so that the negative codes come first.
                    var formTemp =
                        _formasAtual.FindAll(b => b.Codigo < 0 || b.Valor > 0).OrderBy(b => b.Codigo).ToList();

                    // One line per card row (NroEcf 3 or 4), holding value and NroEcf. It is
                    // filled in the loop below and passed to TratarPagamentoComCartao when neither
                    // EasyTef nor SiTef is in use.
                    arrayPag = new object[formTemp.FindAll(b => b.NroEcf.ToInt32().IN(3, 4)).Count, 2];
                    var qntPag = 0;

                    // GUIDs of the SiTef payment records created in this run; after saving, each
                    // one is used to print its receipts.
                    var idsCheckoutCallBack = new List<string>();
                    // Cleared so that only the SiTef record ids from this closing are appended to
                    // the NFC-e.
                    Gerenciadores._NFCE.NFCEATUAL.ComprovanteSiTef = "";

                    for (var i = 0; i < formTemp.Count; i++)
                    {
                        //CONVENIO
                        if (formTemp[i].Descricao.ToUpper().Contains("CONVENIO"))
                        {
                            // Index in _formasAtual of the matching agreement row, found by
                            // description and value, so the NSU returned by FrmConvenio also
                            // reaches the grid list.
                            var indexFormaPagto = _formasAtual.FindIndex(b => b.Descricao.ToUpper().Contains("CONVENIO") && b.Valor == formTemp[i].Valor);

                            if (string.IsNullOrEmpty(formTemp[i].Nsu))
                            {
                                // AnteDup joins the store number padded to 4 digits, the pre-sale
                                // number padded to 9 and the client code padded to 9. Store 12,
                                // pre-sale 345 and client 6 give "0012000000345000000006".
                                var j = new FrmConvenio()
                                    {
                                        NumPrevenda = Gerenciadores._PreVenda.PreVendaAtual[0].Numero,
                                        Valor = formTemp[i].Valor,
                                        AnteDup =
                                            Gerenciadores._Terminal.NumLoja.ToString().PadLeft(4, '0') +
                                            Gerenciadores._PreVenda.PreVendaAtual[0].Numero.ToString().PadLeft(9, '0') +
                                            Gerenciadores._PreVenda.PreVendaAtual[0].CodCliPV.ToString().PadLeft(9, '0')
                                    };
                                j.ShowDialog();

                                // On success the returned NSU is stored on the row. On cancel,
                                // every agreement row of that value is removed and closing stops.
                                if (j.Retorno)
                                {
                                    var f = formTemp[i];
                                    f.Nsu = j.RetNSU.ToString();
                                    formTemp[i] = f;
                                    if (indexFormaPagto >= 0)
                                        _formasAtual[indexFormaPagto] = f;
                                    cbbFormaPagamento.Focus();
                                }
                                else
                                {
                                    _formasAtual.RemoveAll(b => b.Descricao.ToUpper().Contains("CONVENIO") && b.Valor == formTemp[i].Valor);
                                    dgc.DataSource = null;
                                    dgc.DataSource = _formasAtual;
                                    dgc.RefreshDataSource();
                                    Application.DoEvents();
                                    _vlratual = _valor - _formasAtual.FindAll(c => c.Codigo >= 0).Sum(b => b.Valor);

                                    TxtRestanteTroco.EditValue = _vlratual.ToString("F");
                                    TxtValor.EditValue = _vlratual.ToString("F");
                                    TxtValor.Focus();
                                    TxtValor.SelectAll();
                                    BtnConfirmarFechamentoPrevenda.Enabled = true;
                                    return;
                                }
                            }
                        }
                        //CHEQUE
                        if (formTemp[i].Descricao.ToUpper().Contains("CHEQUE"))
                            if (!((FrmPrincipal)Geral.FrmP).ConsultarCheque(formTemp[i].Valor, formTemp[i].NroEcf))
                            {
                                Mbox.Show("Não foi possível terminar a consulta de cheque.", MboxBtn.Ok, MboxImg.Warning);
                                _formasAtual.RemoveAll(b => b.Descricao.ToUpper().Contains("CHEQUE"));
                                dgc.DataSource = null;
                                dgc.DataSource = _formasAtual;
                                dgc.RefreshDataSource();
                                Application.DoEvents();
                                _vlratual = _valor - _formasAtual.FindAll(c => c.Codigo >= 0).Sum(b => b.Valor);

                                TxtRestanteTroco.EditValue = _vlratual.ToString("F");
                                TxtValor.EditValue = _vlratual.ToString("F");
                                TxtValor.Focus();
                                TxtValor.SelectAll();
                                BtnConfirmarFechamentoPrevenda.Enabled = true;
                                return;
                            }
                        // "CHEQU" also matches "CHEQUE", so a cheque row goes through the
                        // consultation above and then through this data-entry dialog. If this
                        // dialog is cancelled, the rows are removed and closing stops.
                        if (formTemp[i].Descricao.ToUpper().Contains("CHEQU"))
                        {
                            var f = new FrmCheque();
                            f.ShowDialog();

                            if (f.Retorno)
                            {
                                var form = formTemp[i];
                                form.Nsu = f.CMC7;
                                // Payment term in days from today to the cheque's due date; a due
                                // date 30 days ahead gives 30.
                                form.PrazoPgto = Convert.ToInt32((f.DataVenc - DateTime.Now.Date).TotalDays);
                                formTemp[i] = form;
                            }
                            else
                            {
                                _formasAtual.RemoveAll(b => b.Descricao.ToUpper().Contains("CHEQU"));
                                dgc.DataSource = null;
                                dgc.DataSource = _formasAtual;
                                dgc.RefreshDataSource();
                                Application.DoEvents();
                                _vlratual = _valor - _formasAtual.FindAll(c => c.Codigo >= 0).Sum(b => b.Valor);
                                TxtRestanteTroco.EditValue = _vlratual.ToString("F");
                                TxtValor.EditValue = _vlratual.ToString("F");
                                TxtValor.Focus();
                                TxtValor.SelectAll();
                                BtnConfirmarFechamentoPrevenda.Enabled = true;
                                return;
                            }
                        }

                        // Card rows (NroEcf 3 or 4) are collected into arrayPag. With EasyTef, the
                        // main form also switches to that row's TEF type.
                        if (formTemp[i].NroEcf.ToInt32().IN(3, 4))
                        {
                            arrayPag[qntPag, 0] = formTemp[i].Valor;
                            arrayPag[qntPag, 1] = formTemp[i].NroEcf;
                            qntPag++;
                            if (Geral.GerenciadorTef == GerenciadorTef.EasyTef)
                                ((FrmPrincipal)Geral.FrmP).AlterarTipoTef(formTemp[i].TipoTef);
                        }
                    }

                    var finall = false;
                    var parametros = new object[] {"0,00"};

                    // With a fiscal printer (not NFC-e), the coupon number comes from the
                    // printer's COO counter.
                    if (!Gerenciadores._Terminal.Nfce) ((FrmPrincipal)Geral.FrmP).NumeroCupom = UDataEcf.ACBrECF.NumCOO;
                    // When TipoTefGeral is 0 and the manager is EasyTef, EasyTef is told to
                    // subtotal the coupon with a zero amount before any card step.
                    if (Geral.TipoTefGeral == 0 && Geral.GerenciadorTef == GerenciadorTef.EasyTef)
                        ((FrmPrincipal)Geral.FrmP).EasyTEF.TratarCupomFiscal(EasyTEF.MetodoECF.tmeSubTotalizarCupom, parametros, ref finall);

                    var pagTefepos = false;

                    // Card rows taken from the live grid list rather than formTemp, using the same
                    // filter as formTemp.
                    var formasTef = _formasAtual.FindAll(b => b.Codigo < 0 || b.Valor > 0).FindAll(b => b.NroEcf.ToInt32().IN(3, 4)).ToList();

                    // Card authorisation runs only when TipoTefGeral is 1 and at least one card
                    // row exists; the branch taken depends on the TEF manager.
                    if (Geral.TipoTefGeral == 1 && formasTef.Count > 0)
                    {
                        if (Geral.GerenciadorTef == GerenciadorTef.EasyTef)
                        {
                            // If EasyTef is not active, the operator may retry initialisation. If
                            // it stays inactive, all card rows are removed and closing stops.
                            if (formasTef.Count > 0)
                                if (!Geral.TefAtivo)
                                {
                                    if (Mbox.Show("Tef não foi inicializado, deseja tentar inicializar?", MboxBtn.YesNo, MboxImg.Question) == DialogResult.Yes)
                                    {
                                        UDataTef.ACBrTEFD.DesInicializar(Geral.bema.RetornaTipoTef(Gerenciadores._Terminal.TipoTef));
                                        Geral.bema.BuscarT();
                                    }

                                    if (!Geral.TefAtivo)
                                    {
                                        _formasAtual.RemoveAll(b => b.NroEcf.ToInt32().IN(3, 4));
                                        dgc.DataSource = null;
                                        dgc.DataSource = _formasAtual;
                                        dgc.RefreshDataSource();
                                        _vlratual = _valor - _formasAtual.FindAll(c => c.Codigo >= 0).Sum(b => b.Valor);
                                        TxtRestanteTroco.EditValue = _vlratual.ToString("F");
                                        TxtValor.EditValue = _vlratual.ToString("F");
                                        TxtValor.Focus();
                                        TxtValor.SelectAll();
                                        BtnConfirmarFechamentoPrevenda.Enabled = true;
                                        return;
                                    }
                                }

                            // Multiple-card mode is set whenever the grid holds more than one row
                            // of any kind.
                            UDataTef.ACBrTEFD.MultiplosCartoes = _formasAtual.Count > 1;
                            if (formasTef.Count > 0)
                            {
                                if (!Gerenciadores._Terminal.Nfce) Geral.NroCupom = Convert.ToInt64(UDataEcf.ACBrECF.NumCOO);
                                UDataTef.TotPago = 0;
                                UDataTef.OutrasFormas = 0;
                                if (Gerenciadores._Terminal.Nfce)
                                    try
                                    {
                                        // On NFC-e the TEF layer receives the sum of the non-card
                                        // rows; a failure here leaves that sum at 0.
                                        UDataTef.OutrasFormas =
                                            _formasAtual.FindAll(b => !b.NroEcf.ToInt32().IN(3, 4))
                                                        .Sum(c => c.Valor);
                                    }
                                    catch
                                    {
                                    }

                                Geral.frmTef = new FrmMensProgTEF();
                                Geral.frmTef.Show();
                                Geral.frmTef.Mensagem = "Iniciando transação TEF";
                                Geral.ViaTEf = new List<string>();

                                // One CRT call is made per card row with its value, NroEcf and the
                                // coupon number. The loop stops at the first refusal or exception,
                                // which leaves pagTefepos false.
                                for (var i = 0; i < formasTef.Count; i++)
                                {
                                    Geral.frmTef.Mensagem = "Iniciando transação TEF Cartão " + (i + 1);
                                    UDataTef.EstadoAtual = (ACBrFramework.TEFD.RetornoECF)'V';
                                    UDataTef.SubTotal = Geral.obj.ProdutosCupom.Sum(b => b.PrecoTotal);
                                    try
                                    {
                                        pagTefepos =
                                            UDataTef.ACBrTEFD.CRT(
                                                                  Convert.ToDecimal(
                                                                                    formasTef[i].Valor),
                                                                  formasTef[i].NroEcf, Geral.NroCupom.ToString(), 0);
                                    }
                                    catch (Exception ex)
                                    {
                                        // An exception whose message contains "NÃO ESTÁ ATIVO"
                                        // gets a specific prompt; any exception marks TEF as
                                        // inactive.
                                        if (ex.Message.ToUpper().Contains("NÃO ESTÁ ATIVO"))
                                            Mbox.Show(
                                                      "Não foi possivel ativar o gerenciador, inicie o mesmo, para efetuar vendas em cartão!",
                                                      MboxBtn.Ok, MboxImg.Warning);
                                        Geral.TefAtivo = false;
                                        pagTefepos = false;
                                    }
                                    if (!pagTefepos)
                                    {
                                        break;
                                    }
                                }

                                Geral.ViaTEf = new List<string>();
                            }
                            else
                            {
                                pagTefepos = true;
                            }
                        }
                        else if (Geral.GerenciadorTef == GerenciadorTef.SiTef)
                        {
                            // Pre-sale numbers are joined as "n;" each, for example "101;102;", or
                            // "0" when there is no pre-sale. The last character is cut when the
                            // keys are built, giving "101;102", or an empty string from "0".
                            var nsus = Gerenciadores._PreVenda.PreVendaAtual != null ? Gerenciadores._PreVenda.PreVendaAtual.Aggregate("", (current, autorizacao) => current + (autorizacao.Numero + ";")) : "0";

                            var qntdFormas = 0;
                            foreach (var form in formasTef)
                            {
                                // The card type is asked for each card row. Cancelling, or a
                                // result of 0 or less, stops the loop with pagTefepos false.
                                var retornoTipoCartaTef = new FrmTipoCartaoTef();
                                retornoTipoCartaTef.ShowDialog();

                                if (retornoTipoCartaTef.DialogResult != DialogResult.OK || retornoTipoCartaTef.Retorno <= 0)
                                {
                                    pagTefepos = false;
                                    break;
                                }

                                var siTefRetorno = retornoTipoCartaTef.Retorno;

                                qntdFormas++;
                                var ctrlSiTef = new ControladorSiTef();

                                // Record keys for this card payment: the NFC-e launch number and
                                // NF number, the joined pre-sale numbers, a 1-based sequence
                                // within this closing and a new GUID. The record is inserted
                                // before authorisation.
                                var keys = new KeysFormaPagamentoSiTef
                                {
                                    ChaveNfe = Gerenciadores._NFCE.NFCEATUAL.NFCeCab.NumLanc.ToString(),
                                    CodEmpresa = Gerenciadores._NFCE.NFCEATUAL.NFCeCab.CodEmpresa,
                                    NumNfce = Gerenciadores._NFCE.NFCEATUAL.NFCeCab.NumNF,
                                    NumPrevenda = nsus.Remove(nsus.Length - 1, 1),
                                    Sequencia = qntdFormas,
                                    Id = Soldaren.Comp._Guid.OidGuid().ToString()
                                };

                                PersistenciaSiTef.InserirNovaFormaPagamentSiTef(keys, Gerenciadores._Terminal.NumTerminal);

                                ctrlSiTef._keys = keys;
                                idsCheckoutCallBack.Add(ctrlSiTef._keys.Id);

                                const string culturaValorPagto = "pt-BR";
                                var infoPagto = new IniciaFuncaoSiTef
                                {
                                    Funcao = 0,
                                    ValorPagto = form.Valor.ToString("N2", new CultureInfo(culturaValorPagto)),
                                    CupomFiscal = Gerenciadores._NFCE.NFCEATUAL.NFCeCab.NumNF,
                                    DataFiscal = DateTime.Now.ToString("yyyyMMdd"),
                                    HoraFiscal = DateTime.Now.ToString("HHmmss"),
                                    Operador = ""
                                };

                                var sitefCache = new ValidarSitef
                                {
                                    Confirmada = false,
                                    IniciaFuncaoSiTef = infoPagto
                                };

                                // The transaction is cached as unconfirmed before Autorizar and
                                // marked confirmed only after a receipt comes back and the code is
                                // resolved. If the loop breaks in between, the entry stays
                                // unconfirmed.
                                ValidarSitef.SalvaUltimaTransacao(sitefCache);

                                var retornoSiTef = ctrlSiTef.Autorizar(infoPagto, siTefRetorno,
                                    Gerenciadores._Terminal.NumLoja, ctrlSiTef._configuraSitef.DevolveStringQRCode);

                                // NSU and installment count are recorded before the receipt check,
                                // paired with this row's value for the matching loop further down.
                                Gerenciadores._FormaPagto.NsuAtuais.Add(new TempNSU
                                {
                                    Valor = form.Valor,
                                    Nsu = retornoSiTef.NsuHostTef.ToInt64(),
                                    NumParcelas = retornoSiTef.QuantParcelaTef.ToInt32()
                                });

                                // Success is judged by a non-empty receipt text.
                                pagTefepos = retornoSiTef.TextoComprovante.Length > 0;

                                if (!pagTefepos)
                                {
                                    break;
                                }

                                Gerenciadores._NFCE.NFCEATUAL.ComprovanteSiTef += keys.Id;

                                PersistenciaSiTef.GravarValorOperacao(retornoSiTef.ValorPagto.ToDecimal(), keys.Id, MaximusHelper.GerenciadorStatico.NumeroLoja);

                                // Card types 2 and 122 are looked up as 4.
                                if (siTefRetorno.IN(2, 122)) siTefRetorno = 4;

                                // The payment code is resolved first for this record's id and then
                                // without an id; if both give 0 or less, the generic code 2000000
                                // is used.
                                var idFormaPagtoSiTef = FormaPagto.GetCodigoFormPag(keys.Id, siTefRetorno.ToString(), "00000");

                                if (idFormaPagtoSiTef <= 0) idFormaPagtoSiTef = FormaPagto.GetCodigoFormPag(null, siTefRetorno.ToString(), "00000");

                                form.Codigo = idFormaPagtoSiTef <= 0 ? 2000000 : idFormaPagtoSiTef;

                                var validacao = ValidarSitef.LerUltimaTransacao();
                                validacao.Confirmada = true;
                                ValidarSitef.SalvaUltimaTransacao(validacao);
                            }
                        }
                        else
                        {
                            // Other TEF managers receive the card array built in the row loop.
                            pagTefepos = ((FrmPrincipal)Geral.FrmP).TratarPagamentoComCartao(arrayPag);
                        }

                        // Any card failure removes every card row from the grid, recomputes the
                        // remainder, ends the TEF progress window and stops closing.
                        if (!pagTefepos)
                        {
                            Mbox.Show("Não foi possível terminar o pagamento com cartão.");
                            _formasAtual.RemoveAll(b => b.NroEcf.ToInt32().IN(3, 4));
                            dgc.DataSource = null;
                            dgc.DataSource = _formasAtual;
                            dgc.RefreshDataSource();
                            Application.DoEvents();
                            _vlratual = _valor - _formasAtual.FindAll(c => c.Codigo >= 0).Sum(b => b.Valor);
                            TxtRestanteTroco.EditValue = _vlratual.ToString("F");
                            TxtValor.EditValue = _vlratual.ToString("F");
                            TxtValor.Focus();
                            TxtValor.SelectAll();
                            Geral.frmTef.blnFim = true;
                            BtnConfirmarFechamentoPrevenda.Enabled = true;
                            return;
                        }
                        // Each recorded NSU goes to the first card row with the same value and no
                        // NSU yet; two card rows of 50.00 are filled in the order their NSUs were
                        // recorded.
                        foreach (var n in Gerenciadores._FormaPagto.NsuAtuais)
                        {
                            var idx = formTemp.FindIndex(
                                                         b =>
                                                         b.NroEcf.ToInt32().IN(3, 4) && b.Valor == n.Valor &&
                                                         string.IsNullOrEmpty(b.Nsu));
                            if (idx >= 0)
                            {
                                var f = formTemp[idx];
                                f.Nsu = n.Nsu.ToString();
                                f.NumParc = n.NumParcelas;
                                formTemp[idx] = f;
                            }
                        }
                    }

                    // Rows are handed to Geral.obj one at a time, negative codes first because
                    // formTemp is sorted by code.
                    foreach (var p in formTemp) Geral.obj.PagtoCupom = p;

                    var des = 0.00;

                    // A discount is passed to GravaVenda only when a percent discount changed
                    // _valor, as the negated value shown in the discount box: 15.00 shown gives
                    // -15.
                    if (_valorGeral != _valor)
                        des = Convert.ToDouble(TxtDescontoVenda.EditValue)*(-1);

                    // The delivery receipt is printed before saving, in both modes.
                    ImprimirComprovanteDeEntrega();

                    if (RetornaSelecao)
                    {
                        Geral.frmTef.blnFim = true;
                        Geral.EmProcesso = false;
                        GravarEntrega();
                        Close();
                    }
                    else
                    {
                        try
                        {
                            // On a successful save the coupon items are closed, the delivery is
                            // saved and the sale is marked as no longer open.
                            if (Geral.obj.GravaVenda(des, ref Geral.GrandeTotal))
                            {
                                Gerenciadores._Pdv.FechaItensCupom();
                                GravarEntrega();
                                Geral.VendaAberta = false;

                                BtnConfirmarFechamentoPrevenda.Enabled = true;
                            }

                            // SiTef receipts are printed after saving, one record per id. The
                            // first copy is printed and marked as printed; the second copy is
                            // printed when present.
                            if (Geral.GerenciadorTef == GerenciadorTef.SiTef)
                            {
                                var i = 0;
                                foreach (var keyGuid in idsCheckoutCallBack)
                                {
                                    // With the printer thread enabled, the first receipt waits 3 s
                                    // and each later one waits 6 s; another 3 s follow the loop.
                                    if (i >= 1)
                                        if (Gerenciadores._Terminal.UsaThreadImpressora) Thread.Sleep(3000);

                                    if (Gerenciadores._Terminal.UsaThreadImpressora) Thread.Sleep(3000);

                                    var via1 = PersistenciaSiTef.RetonaComprovante1(keyGuid, Gerenciadores._Terminal.NumLoja);

                                    var via2 = PersistenciaSiTef.RetonaComprovante2(keyGuid, Gerenciadores._Terminal.NumLoja);

                                    if (via1.Length > 0)
                                    {
                                        Geral.bema.GerarRelatoriosGerenciais(via1);
                                        PersistenciaSiTef.ConfirmarImpressao(keyGuid, Gerenciadores._Terminal.NumLoja);
                                    }

                                    if (via2.Length > 0)
                                        Geral.bema.GerarRelatoriosGerenciais(via2);

                                    i++;
                                }

                                if (Gerenciadores._Terminal.UsaThreadImpressora) Thread.Sleep(3000);
                            }
                        }
                        catch (Exception ex)
                        {
                            try
                            {
                                // A save failure is logged with the company code, coupon number,
                                // today's date and the first 150 characters of the message. Any
                                // error while logging is ignored.
                                var dbHelper = new MaximusHelper.Db.DataBaseHelper();
                                dbHelper.LimparParametros();
                                dbHelper.ExecuteNonQuery(
                                                    "SET DATEFORMAT DMY;" +
                                                    "INSERT INTO HISTORICO..LogSistema( " +
                                                    "CodEmpresa," +
                                                    "Chave," +
                                                    "Local," +
                                                    "NumDocumento," +
                                                    "Data," +
                                                    "Obs)" +
                                                    " VALUES(" + Gerenciadores._Terminal.Dados.CodEmpresa + ",'VENDAFICAATV'," +
                                                    "'VENDA FICOU ATIVA'," + Geral.NroCupom + ",'" + DateTime.Now.ToString("dd/MM/yyyy") +
                                                    "','" + Geral.LimparTexto(Geral.CortarTexto(ex.Message, 150)) + "');",
                                                    MaximusHelper.Db.eTipoReplicacao.jamais);
                            }
                            catch
                            {
                                // ignored
                            }
                            Mbox.Show("Ops!!! " + ex.Message, MboxBtn.Ok, MboxImg.Warning);
                            // The operator may still finish the open sale, but only after a login
                            // whose type is "G"; any other type returns without closing the form.
                            if (Mbox.Show("A venda atual ficou em aberto para o caixa, deseja confirmar a mesma?", MboxBtn.YesNo, MboxImg.Question) == DialogResult.Yes)
                            {
                                var frm = new FrmLoginWS();
                                frm.ShowDialog();
                                if (frm.Valido)
                                {
                                    if (frm.Tipo != "G")
                                    {
                                        Mbox.Show("Usuario sem permissão!!!", MboxBtn.Ok, MboxImg.Brocken);
                                        return;
                                    }
                                    Gerenciadores._Pdv.FechaItensCupom();
                                    GravarEntrega();
                                    Geral.VendaAberta = false;

                                    BtnConfirmarFechamentoPrevenda.Enabled = true;
                                }
                            }
                        }

                        // Reached after a successful save, after a failed save and after the
                        // manager path, so the form closes in each of these cases.
                        Geral.frmTef.blnFim = true;
                        Geral.EmProcesso = false;
                        Close();
                    }
                }
            }
        }

        /// <summary>
        /// Shows FrmParcelasCartao for one row. On OK the installment count and NSU are written
        /// onto the row passed in; otherwise the confirm button is re-enabled. Returns whether the
        /// dialog ended with OK.
        /// </summary>
        private bool DadosDaFormaDePagamentoForamPreenchidos(FormaPagto formaPagto)
        {
            var form = new FrmParcelasCartao(formaPagto);
            var _DialogResult = form.ShowDialog();

            if (_DialogResult == DialogResult.OK)
            {
                formaPagto.NumParc = form.numParcelas;
                formaPagto.Nsu = form.NSU;
            }
            else
            {
                BtnConfirmarFechamentoPrevenda.Enabled = true;
            }

            return _DialogResult == DialogResult.OK;
        }

        /// <summary>
        /// A row counts as a POS card row when TipoTef is 1, its description lacks DINHEIRO and no
        /// NSU is set yet, so rows already filled are not asked for again.
        /// </summary>
        private bool EhFormaPagamentoCartaoPos(FormaPagto formaPagto)
        {
            return formaPagto.TipoTef == 1 && !formaPagto.Descricao.ToUpper().Contains("DINHEIRO") && string.IsNullOrEmpty(formaPagto.Nsu);
        }

        /// <summary>
        /// Removes the focused row. When the setting does not allow editing, a permission check
        /// runs first. The grid's data source is _formasAtual, so the row leaves that list.
        /// </summary>
        private void btnDeletar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!_permiteEditarFp)
            {
                if (!Gerenciadores._Persistencia.ValidarPermissao("CAIXA", "PERMITE_AUT_FP_FECHAMENTO_CAIXA", out string _))
                    return;
            }
            var _row = (FormaPagto)this.dgv.GetRow(this.dgv.FocusedRowHandle);
            ((List<FormaPagto>)dgc.DataSource).Remove(_row);
            dgc.DataSource = null;
            dgc.DataSource = _formasAtual;
            dgc.RefreshDataSource();
            // As in the other places, this remainder sums only rows with a non-negative code.
            _vlratual = _valor - _formasAtual.FindAll(c => c.Codigo >= 0).Sum(i => i.Valor);
            TxtValor.EditValue = (_valor - _formasAtual.FindAll(c => c.Codigo >= 0).Sum(i => i.Valor)).ToString("F");
        }

        /// <summary>
        /// Shows the return-credit box; txtNumDev_KeyPress handles the number entered there.
        /// </summary>
        private void BtnDevolucaoVenda_Click(object sender, EventArgs e)
        {
            gpCredito.Visible = true;
            txtNumDev.Focus();
        }

        /// <summary>
        /// Unlocks the value column for one edit; dgv_CellValueChanged locks it again unless the
        /// setting allows editing.
        /// </summary>
        private void btnEditar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!_permiteEditarFp)
            {
                if (!Gerenciadores._Persistencia.ValidarPermissao("CAIXA", "PERMITE_AUT_FP_FECHAMENTO_CAIXA", out string _))
                    return;
            }
            colValorPagamento.OptionsColumn.AllowEdit = true;
        }

        /// <summary>
        /// Cancelling requires confirmation. The button hides itself once delivery is off, so it
        /// cannot switch delivery back on.
        /// </summary>
        private void BtnEntregaVenda_Click(object sender, EventArgs e)
        {
            if (Mbox.Show("Deseja cancelar esta entrega?", MboxBtn.YesNo, MboxImg.Question) != DialogResult.Yes) return;
            _entrega = !_entrega;
            BtnEntregaVenda.Visible = _entrega;
        }

        /// <summary>
        /// Cancels the sale on the Fv path. It takes the next coupon number, writes the items with
        /// status "A" and every payment row with a 1-based sequence, and credits loyalty points for
        /// a client id above 1. It then finishes and clears the coupon, resets the NSUs, reloads
        /// the payment forms in the background and clears the main form.
        /// </summary>
        private void CancelarVenda()
        {
            var i = 0;

            try
            {
                Geral.NroCupom = Gerenciadores._Pdv.GetNumeroProxCupomF();
                // While writing, the serial becomes the company code plus the terminal number
                // padded to 9 digits. It is restored at the end, or right away if fetching the
                // coupon number fails.
                Geral.NumSerieECF = Gerenciadores._Terminal.Dados.CodEmpresa
                                  + Gerenciadores._Terminal.NumTerminal.ToString().PadLeft(9, '0');
            }
            catch (Exception ex)
            {
                Mbox.Show("Não foi possivel Cancelar a venda!!! Motivo.: " + ex.Message, MboxBtn.Ok, MboxImg.Ok);
                Geral.NumSerieECF = Gerenciadores._Terminal.Nfce ? "NFCE0" + Gerenciadores._Terminal.NumTerminal : _nroE;
                return;
            }

            foreach (var item in Geral.obj.ProdutosCupom)
            {
                i++;
                item.Status = "A";
            }
            Gerenciadores._Pdv.InsereListaProdutoCupom(Geral.obj.ProdutosCupom);

            i = 0;
            foreach (var item in _formasAtual)
            {
                i++;
                Gerenciadores._Pdv.GravaVendaPagto(item, i, Geral.NroCupom.ToString());
            }

            if (Gerenciadores._Cliente.CliAtual.id > 1)
                Gerenciadores._Cliente.AcumularPontosBeneficio(Gerenciadores._Cliente.CliAtual.id,
                                               Convert.ToDecimal(Geral.obj.ProdutosCupom.Sum(c => c.Quantidade * c.PrecoLiquido)),
                                               Gerenciadores._PreVenda.PreVendaAtual[0].Numero,
                                               Gerenciadores._Cliente.CliAtual.Nome);

            Gerenciadores._Pdv.FinalizaItensCupom();
            Gerenciadores._ECF.LimparCupons();

            Geral.VendaAberta = false;
            BtnConfirmarFechamentoPrevenda.Enabled = true;
            Task.Factory.StartNew(Gerenciadores._FormaPagto.Carregar);
            Gerenciadores._FormaPagto.NsuAtuais = new List<TempNSU>();
            Geral.obj.FrmPrinc.Limpar();

            // NFC-e terminals get "NFCE0" plus the terminal number; other terminals get the serial
            // captured when the form was built.
            if (Gerenciadores._Terminal.Nfce) Geral.NumSerieECF = "NFCE0" + Gerenciadores._Terminal.NumTerminal;
            else Geral.NumSerieECF = _nroE;
        }

        /// <summary>
        /// Binds the combo to the active payment forms by Codigo. With SiTef, every card form
        /// (NroEcf 3 or 4) is replaced by one "CARTAO" entry with code 2000000, NroEcf "03" and
        /// TipoTef 1; the card type is then chosen for each payment.
        /// </summary>
        private void CarregarCombo()
        {
            cbbFormaPagamento.Properties.ValueMember = "Codigo";
            cbbFormaPagamento.Properties.DisplayMember = "Descricao";

            var forms = Gerenciadores._FormaPagto.FormasPgto.Where(fp => fp.IsAtiva).ToList();

            fpagOriginal = Gerenciadores._FormaPagto.FormasPgto.ToList();

            if (Geral.GerenciadorTef == GerenciadorTef.SiTef)
            {
                forms.RemoveAll(f => f.NroEcf.ToInt32().IN(3, 4));
                forms.Add(new FormaPagto { Codigo = 2000000, Descricao = "CARTAO", NroEcf = "03", CodBand = 99, TipoTef = 1 });
            }

            cbbFormaPagamento.Properties.DataSource = forms.ToList();
        }

        /// <summary>
        /// Fills the summary boxes from items whose status is not "C", and sets _valor, _valorGeral
        /// and _vlratual all to Geral.obj.TotalCompra, which FrmFechamento_Load computes first.
        /// </summary>
        private void CarregarValores()
        {
            var cupons = Geral.obj.ProdutosCupom.Where(i => i.Status != "C").ToList();
            TxtQtdeItens.EditValue = cupons.Sum(i => i.Quantidade).ToString("F");
            TxtSubTotalVenda.EditValue = cupons.Sum(i => i.Quantidade * i.PrecoLiquido).ToString("F");
            TxtDescontoVenda.EditValue = cupons.Sum(i => i.Quantidade * i.Desconto).ToString("F");

            _valor = Geral.obj.TotalCompra;
            _valorGeral = _valor;
            _vlratual = _valor;
            TxtTotalVenda.EditValue = _valor.ToString("F");
            TxtValor.EditValue = _valor;
            TxtRestanteTroco.EditValue = _valor.ToString("F");
            TxtValor.Focus();
        }

        /// <summary>
        /// Applies a pending typed code once and clears it. Setting EditValue raises this handler
        /// again, which then returns at the -99 check.
        /// </summary>
        private void cbbFormaPagamento_EditValueChanged(object sender, EventArgs e)
        {
            if (codFormaPgamento <= -99) return;
            cbbFormaPagamento.EditValue = codFormaPgamento;
            codFormaPgamento = -99;
        }

        /// <summary>
        /// Enter applies a pending typed code and, if a payment form is selected, runs the
        /// confirmation. The '{' key toggles Fv in the same way as F12.
        /// </summary>
        private void cbbFormaPagamento_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 13)
            {
                if (codFormaPgamento > -99) cbbFormaPagamento_EditValueChanged(cbbFormaPagamento, null);
                if (!(cbbFormaPagamento.GetSelectedDataRow() is FormaPagto)) return;
                BtnConfirmarFechamentoPrevenda_Click(BtnConfirmarFechamentoPrevenda, null);
            }

            if (e.KeyChar != '{') return;
            Fv = !Fv;
            BtnConfirmarFechamentoPrevenda.BackColor = Fv ? Color.Blue : Color.White;
        }

        /// <summary>
        /// Keeps the typed text as a pending code when it is an integer, so a payment code can be
        /// typed directly.
        /// </summary>
        private void cbbFormaPagamento_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            if (e.DisplayValue?.ToString().IsInteger() ?? false)
                codFormaPgamento = ((object) e.DisplayValue).ToInt32();
        }

        /// <summary>
        /// Replaces the built-in search: a row is shown when any of its properties contains the
        /// typed text, so "CAR" matches CARTAO by its description.
        /// </summary>
        private void cbbFormaPagamento_Properties_PopupFilter(object sender, PopupFilterEventArgs e)
        {
            if (string.IsNullOrEmpty(e.SearchText))
                return;
            var edit = sender as LookUpEdit;
            var list = edit.Properties.DataSource;
            var lProperty = ListBindingHelper.GetListItemProperties(list);
            var expressions = from t in lProperty.OfType<PropertyDescriptor>()
                              select
                                  new DevExpress.Data.Filtering.FunctionOperator(DevExpress.Data.Filtering.FunctionOperatorType.Contains,
                                                              new DevExpress.Data.Filtering.OperandProperty(t.Name),
                                                              new DevExpress.Data.Filtering.OperandValue(e.SearchText));
            e.Criteria = new DevExpress.Data.Filtering.GroupOperator(
                                                                     DevExpress.Data.Filtering.GroupOperatorType.Or,
                                                                     expressions);
            e.SuppressSearchCriteria = true;
        }

        /// <summary>
        /// Copies the selected form into a new row with an empty NSU. The value is rounded by
        /// formatting it with "F" and parsing it back.
        /// </summary>
        private void CriarFormaPagamento()
        {
            _frmPagto = new FormaPagto
            {
                Codigo = ((FormaPagto)cbbFormaPagamento.GetSelectedDataRow()).Codigo,
                Descricao = ((FormaPagto)cbbFormaPagamento.GetSelectedDataRow()).Descricao,
                NroEcf = ((FormaPagto)cbbFormaPagamento.GetSelectedDataRow()).NroEcf,
                TipoTef = ((FormaPagto)cbbFormaPagamento.GetSelectedDataRow()).TipoTef,
                Nsu = "",
                Valor = Convert.ToDecimal(Convert.ToDouble(TxtValor.EditValue).ToString("F")),
                PrazoPgto = ((FormaPagto) cbbFormaPagamento.GetSelectedDataRow()).PrazoPgto,
                Taxa = ((FormaPagto) cbbFormaPagamento.GetSelectedDataRow()).Taxa,
                CodBand = ((FormaPagto) cbbFormaPagamento.GetSelectedDataRow()).CodBand,
                PermiteParcelamento = ((FormaPagto)cbbFormaPagamento.GetSelectedDataRow()).PermiteParcelamento,
                TipoPagto = ((FormaPagto)cbbFormaPagamento.GetSelectedDataRow()).TipoPagto
            };
        }

        /// <summary>
        /// A right-click on a data row selects that row and opens the delete/edit menu.
        /// </summary>
        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            var info = view?.CalcHitInfo(e.Location);
            if (info == null) return;
            if (!info.InDataRow) return;
            dgv.SelectRow(info.RowHandle);
            pop.ShowPopup(MousePosition);
        }

        /// <summary>
        /// FrmFechamento_Load also calls this with a synthetic F12 when the terminal has F12 set.
        /// </summary>
        private void Frm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                Fv = !Fv;
                BtnConfirmarFechamentoPrevenda.BackColor = Fv ? Color.Blue : Color.White;
            }
        }

        /// <summary>
        /// Any close, including after confirmation, clears the in-process flag and ends the TEF
        /// progress window.
        /// </summary>
        private void FrmFechamento_FormClosing(object sender, FormClosingEventArgs e)
        {
            Geral.EmProcesso = false;
            Geral.frmTef.blnFim = true;
        }

        /// <summary>
        /// Reads the settings, recomputes the total unless RetornaSelecao is set, resets the row
        /// lists, and loads the values and the combo. It then pre-fills from the pre-sales:
        /// delivery data first, then each pre-sale's closing rows, merged by payment code.
        /// </summary>
        private void FrmFechamento_Load(object sender, EventArgs e)
        {
            Fv = false;
            _entrega = false;
            _entregaAssinatura = ConfiguracaoGeral.W_ENTREGA_ASSINADA == "0";
            _permiteEditarFp = ConfiguracaoGeral.PERMITE_EDITAR_FP_FECHAMENTO_VENDA == "1";

            if (!_permiteEditarFp)
                colValorPagamento.OptionsColumn.AllowEdit = _permiteEditarFp;

            // The Edit menu item is shown only when the setting does not already allow editing.
            btnEditar.Visibility = _permiteEditarFp ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;

            if (Gerenciadores._Terminal.F12)
                Frm_KeyDown(null, new KeyEventArgs(Keys.F12));

            if (!RetornaSelecao)
            {
                Geral.obj.TotalCompra = 0;
                // Direct sales and NFC-e terminals total the items (quantity × net price) rounded
                // to two places; otherwise the fiscal printer's subtotal is used.
                if (Geral.VendaDireta || Gerenciadores._Terminal.Nfce)
                    Geral.obj.TotalCompra =
                        Convert.ToDecimal(
                                          Geral.obj.ProdutosCupom.Sum(i => i.Quantidade * i.PrecoLiquido).ToString("F"));
                else
                    Geral.obj.TotalCompra = Convert.ToDecimal(UDataEcf.ACBrECF.SubTotal);
            }

            // Clears the payments of any earlier attempt so the rows start from this session.
            Geral.obj.LimparFormasPagto();

            _formasAtual = new List<FormaPagto>();
            _entregas = new List<ApiWsPbmCaixa.DadosEntrega>();
            _entregaAtual = new DalnoMex.ApiWsPbmCaixa.DadosEntrega();
            Geral.obj.VendaFechada = false;
            CarregarValores();
            CarregarCombo();
            BtnConfirmarFechamentoPrevenda.Enabled = true;

            if (Gerenciadores._PreVenda.PreVendaAtual != null)
            {
                // Delivery mode is turned on when a pre-sale has a delivery with a contact; the
                // deliveries of all pre-sales are then collected.
                var idxEntrega =
                    Gerenciadores._PreVenda.PreVendaAtual.FindIndex(i => i.Entrega != null);
                if (idxEntrega >= 0)
                    if (!string.IsNullOrEmpty(Gerenciadores._PreVenda.PreVendaAtual[idxEntrega].Entrega.Contato))
                    {
                        _entrega = true;
                        BtnEntregaVenda.Visible = _entrega;
                        Gerenciadores._PreVenda.PreVendaAtual.ForEach(prevenda =>
                        {
                            if (prevenda.Entrega != null)
                                _entregas.Add(prevenda.Entrega);
                        });
                        // When a delivery is paid with code 1 and carries change, the value box is
                        // pre-filled with the summed TrocoP. The combo then selects the first
                        // delivery's code, or 1 when any delivery has code 0.
                        if (_entregas.Any(entrega => entrega.CodFormaPagto == 1))
                            if (_entregas.Sum(entrega => entrega.TrocoP) > 0)
                                TxtValor.EditValue = _entregas.Sum(entrega => entrega.TrocoP).ToString("0.00");
                        cbbFormaPagamento.EditValue = _entregas[0].CodFormaPagto.ToInt32();
                        if (_entregas.Any(entrega => entrega.CodFormaPagto == 0))
                            cbbFormaPagamento.EditValue = 1;
                    }

                foreach (var autorizacao in Gerenciadores._PreVenda.PreVendaAtual)
                {
                    if (autorizacao.Fechamento == null) continue;

                    var totalPagtoFechamento = 0.00M;

                    try
                    {
                        // Sum of the closing rows with a code above 1, rounded to two places; an
                        // error leaves it at 0.
                        totalPagtoFechamento = Convert.ToDecimal(autorizacao.Fechamento.ToList().FindAll(c => c.CodFormaPagto > 1).Sum(d => d.Valor).ToString("F2"));
                    }
                    catch { }

                    // When that sum exceeds the cart total, only the first closing row is kept and
                    // set to the total, so rows of 50 and 50 against a total of 80 become one row
                    // of 80.
                    if (totalPagtoFechamento > _valorGeral)
                    {
                        var dadosFechamento = autorizacao.Fechamento[0];

                        dadosFechamento.Valor = Convert.ToDecimal(_valorGeral.ToString("F2"));

                        var fp = new List<DadosFechamento> { dadosFechamento };
                        autorizacao.Fechamento = fp.ToArray();
                    }

                    // Each closing row becomes a grid row. When its code is already present, its
                    // value is added to that row instead of creating a new one.
                    foreach (var t in autorizacao.Fechamento)
                    {
                        cbbFormaPagamento.EditValue = t.CodFormaPagto;
                        var index = _formasAtual.FindIndex(c => c.Codigo == t.CodFormaPagto);
                        if (index < 0)
                        {
                            // Looked up in fpagOriginal, so forms that are inactive in the combo
                            // can still appear here.
                            var forma = fpagOriginal.Find(o => o.Codigo == t.CodFormaPagto);

                            _frmPagto = new FormaPagto
                            {
                                CodBand = forma.CodBand,
                                Codigo = forma.Codigo,
                                Descricao = forma.Descricao,
                                Gnf = forma.Gnf,
                                IsAtiva = forma.IsAtiva,
                                NroEcf = forma.NroEcf,
                                NroTransacao = forma.NroTransacao,
                                Nsu = "",
                                NumParc = forma.NumParc,
                                PermiteParcelamento = forma.PermiteParcelamento,
                                PrazoPgto = forma.PrazoPgto,
                                Taxa = forma.Taxa,
                                TipoPagto = forma.TipoPagto,
                                TipoTef = forma.TipoTef,
                                Valor = Convert.ToDecimal(t.Valor.ToString("0.00"))
                            };
                            _formasAtual.Add(_frmPagto);
                        }
                        else
                        {
                            var frmAtual = _formasAtual[index];
                            frmAtual.Valor = frmAtual.Valor + Convert.ToDecimal(t.Valor.ToString("0.00"));
                            _formasAtual[index] = frmAtual;
                        }
                    }
                }

                // Without a delivery, the combo defaults to code 1.
                if (!_entrega)
                {
                    cbbFormaPagamento.EditValue = 1;
                    TxtValor.Focus();
                }

                // If rows were pre-filled, the grid is bound and the remainder is shown right
                // away.
                if (_formasAtual.Count > 0)
                {
                    dgc.DataSource = null;
                    dgc.DataSource = _formasAtual;
                    dgc.RefreshDataSource();
                    _vlratual = _valor - _formasAtual.FindAll(c => c.Codigo >= 0).Sum(i => i.Valor);
                    TxtRestanteTroco.EditValue = _vlratual.ToString("F");
                    TxtValor.EditValue = _vlratual.ToString("F");
                    return;
                }
            }
            TxtValor.Focus();
        }

        /// <summary>
        /// Saves only the first delivery; errors are swallowed so the sale flow continues.
        /// </summary>
        private void GravarEntrega()
        {
            if (!_entrega) return;
            try
            {
                Gerenciadores._Pdv.GravaEntrega(_entregas[0]);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Prints the delivery receipt from the pre-sales and the grid rows, a second time when
        /// DuasViasEntrega is set. It waits 3 s first when the printer thread is in use.
        /// </summary>
        private void ImprimirComprovanteDeEntrega()
        {
            if (!_entrega) return;

            if (Gerenciadores._Terminal.UsaThreadImpressora)
                Thread.Sleep(3000);

            if (Gerenciadores._PreVenda.PreVendaAtual != null)
            {
                if (_entregas.Count > 0)
                {
                    Gerenciadores._ECF.GravaCupomVinculado(TipoCupom.Gerencial,
                                                           NFCeClasses.Print.MontaCupomEntregar(Gerenciadores._PreVenda.PreVendaAtual,
                                                           (List<FormaPagto>)dgc.DataSource), "ENTREGA", 0);

                    if (Gerenciadores._Terminal.DuasViasEntrega)
                        Gerenciadores._ECF.GravaCupomVinculado(TipoCupom.Gerencial,
                                                               NFCeClasses.Print.MontaCupomEntregar(Gerenciadores._PreVenda.PreVendaAtual,
                                                                (List<FormaPagto>)dgc.DataSource), "ENTREGA", 0);
                }
            }
        }

        /// <summary>
        /// Builds rows from a pre-sale's closing data. Each row takes its description and value
        /// from the closing row, but its code and NroEcf from the combo's current selection. When
        /// there are no closing rows, the grid rows are copied instead.
        /// </summary>
        private List<FormaPagto> RetornaFormasDePagamento(Autorizacao venda)
        {
            var formasTemp = new List<FormaPagto>();
            venda.Fechamento.ToList().ForEach(f =>
            {
                formasTemp.Add(new FormaPagto
                {
                    Codigo = ((FormaPagto)cbbFormaPagamento.GetSelectedDataRow()).Codigo,
                    Descricao = f.Descricao,
                    NroEcf = ((FormaPagto)cbbFormaPagamento.GetSelectedDataRow()).NroEcf,
                    Nsu = "",
                    Valor = Convert.ToDecimal(f.Valor.ToString("0.00"))
                });
            });
            if (formasTemp.Count == 0)
                formasTemp.AddRange((List<FormaPagto>)dgc.DataSource);
            return formasTemp;
        }

        /// <summary>
        /// Enter validates the number. A valid return adds a DINHEIRO row (code 1) for the credit
        /// and a DEVOLUCAO row (code -3) with the negative amount and NSU "D" plus the number. Only
        /// the first row counts, so a 25.00 credit on 100.00 due leaves 75.00. The box closes
        /// either way; Esc only closes it.
        /// </summary>
        private void txtNumDev_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 13)
            {
                if (long.TryParse(txtNumDev.Text, out var numDev) && Gerenciadores._Persistencia.DevolucaoValida(numDev, out var vlrTrocar))
                {
                    var idTef = Gerenciadores._FormaPagto.FormasPgto.Find(i => i.Codigo == 1).NroEcf;

                    _frmPagto = new FormaPagto
                    {
                        Codigo = 1,
                        Descricao = "DINHEIRO",
                        NroEcf = idTef,
                        Valor = vlrTrocar
                    };
                    _formasAtual.Add(_frmPagto);

                    _frmPagto = new FormaPagto
                    {
                        Codigo = -3,
                        Descricao = "DEVOLUCAO",
                        NroEcf = idTef,
                        Nsu = "D" + txtNumDev.Text,
                        Valor = vlrTrocar * -1
                    };
                    _formasAtual.Add(_frmPagto);

                    dgc.DataSource = null;
                    dgc.DataSource = _formasAtual;
                    _vlratual = _valor - _formasAtual.FindAll(c => c.Codigo >= 0).Sum(i => i.Valor);

                    dgc.RefreshDataSource();
                    TxtRestanteTroco.EditValue = _vlratual.ToString("F");
                    TxtValor.EditValue = _vlratual.ToString("F");
                }

                txtNumDev.Text = "";
                gpCredito.Visible = false;
            }

            if (Convert.ToInt32(e.KeyChar) == 27)
            {
                txtNumDev.Text = "";
                gpCredito.Visible = false;
            }
        }

        /// <summary>
        /// Enter applies a percent strictly between 0 and 91. The DESCONTO row (code -2) is
        /// replaced, and _valor is always derived from _valorGeral, so discounts do not stack: 10
        /// on 150.00 gives a 15.00 row and a _valor of 135.00. A non-numeric entry is logged and
        /// the box stays open; Esc closes it.
        /// </summary>
        private void txtPercDes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if (Convert.ToDouble(txtPercDes.Text) > 0 && Convert.ToDouble(txtPercDes.Text) < 91)
                    {
                        _formasAtual.RemoveAll(i => i.Codigo == -2);
                        _formasAtual.Add(new FormaPagto
                        {
                            Codigo = -2,
                            Descricao = "DESCONTO",
                            Valor = Convert.ToDecimal(
                                                      (_valorGeral*(Convert.ToDecimal(txtPercDes.Text)/100))
                                                          .ToString("F")),
                            NroEcf = "99",
                            TipoTef = 0,
                            CodBand = 0,
                            Taxa = 0,
                            PrazoPgto = 0
                        });
                        _valor = Convert.ToDecimal(
                                                   (_valorGeral - Convert.ToDecimal((_valorGeral*
                                                                                     (Convert.ToDecimal(txtPercDes.Text)/
                                                                                      100)).ToString("F"))).ToString(
                                                                                                                     "F"));
                        _vlratual = _valor - _formasAtual.FindAll(c => c.Codigo >= 0).Sum(b => b.Valor);
                        TxtRestanteTroco.EditValue = _vlratual.ToString("F");
                        TxtDescontoVenda.EditValue = (_valorGeral - _valor).ToString("F");
                        TxtValor.EditValue = _vlratual.ToString("F");
                    }
                    else
                    {
                        Mbox.Show("Desconto Invalido!!!", MboxBtn.Ok, MboxImg.Warning);
                    }
                    gpDesconto.Visible = false;
                }
                catch (Exception ex)
                {
                    Log.GerarLog(ex, Name, "txtPercDes_KeyDown");
                }
            }
            if (e.KeyCode == Keys.Escape)
                gpDesconto.Visible = false;
        }

        /// <summary>
        /// F12 in the value box toggles Fv in the same way.
        /// </summary>
        private void TxtValor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.F12) return;
            Fv = !Fv;
            BtnConfirmarFechamentoPrevenda.BackColor = Fv ? Color.Blue : Color.White;
        }

        /// <summary>
        /// Enter previews what would remain after the typed value and moves focus to the combo; no
        /// row is added until the confirmation.
        /// </summary>
        private void TxtValor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) != 13) return;
            TxtRestanteTroco.EditValue = (_vlratual - Convert.ToDecimal(TxtValor.EditValue)).ToString("F");
            cbbFormaPagamento.Focus();
        }

        #region Eventos

        #region Dgv;

        /// <summary>
        /// After the Valor cell is edited, a value of 0 or less removes the row; otherwise the row
        /// is written back at the focused handle, used as the list index (the view has sorting
        /// disabled). The remainder is then recomputed, and the column is locked again unless the
        /// setting allows editing.
        /// </summary>
        private void dgv_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName != "Valor") return;
            var fp = (FormaPagto)dgv.GetRow(dgv.FocusedRowHandle);
            var linhaSelecionada = this.dgv.FocusedRowHandle;

            if (fp.Valor <= 0)
            {
                ((List<FormaPagto>)dgc.DataSource).Remove(fp);
                dgc.DataSource = null;
                dgc.DataSource = _formasAtual;
                dgc.RefreshDataSource();
            }
            else
            {
                _formasAtual[linhaSelecionada] = fp;
            }
            _vlratual = _valor - _formasAtual.FindAll(c => c.Codigo >= 0).Sum(i => i.Valor);
            TxtValor.EditValue = (_valor - _formasAtual.FindAll(c => c.Codigo >= 0).Sum(i => i.Valor)).ToString("F");
            if (!_permiteEditarFp)
                colValorPagamento.OptionsColumn.AllowEdit = false;
        }

        private void dgv_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        { 
        
        }

        private void dgv_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {

        }

        #endregion Dgv;

        #endregion

        /// <summary>
        /// Disposes the designer components together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout that builds the controls and wires the handlers. The cancel button is
        /// the form's CancelButton, the control box is hidden, the value box is capped at
        /// 999999999, and the grid has sorting and column menus disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.Label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gpDesconto = new System.Windows.Forms.GroupBox();
            this.txtPercDes = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.gpCredito = new System.Windows.Forms.GroupBox();
            this.txtNumDev = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TxtValor = new DevExpress.XtraEditors.SpinEdit();
            this.TxtQtdeItens = new DevExpress.XtraEditors.TextEdit();
            this.TxtSubTotalVenda = new DevExpress.XtraEditors.TextEdit();
            this.TxtDescontoVenda = new DevExpress.XtraEditors.TextEdit();
            this.TxtTotalVenda = new DevExpress.XtraEditors.TextEdit();
            this.TxtRestanteTroco = new DevExpress.XtraEditors.TextEdit();
            this.BtnEntregaVenda = new DevExpress.XtraEditors.SimpleButton();
            this.BtnDevolucaoVenda = new DevExpress.XtraEditors.SimpleButton();
            this.BtnConfirmarFechamentoPrevenda = new DevExpress.XtraEditors.SimpleButton();
            this.BtnCancelarFechamentoPrevenda = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cbbFormaPagamento = new DevExpress.XtraEditors.LookUpEdit();
            this.dgc = new DevExpress.XtraGrid.GridControl();
            this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFarmaPagamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValorPagamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEditColValor = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.pop = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnDeletar = new DevExpress.XtraBars.BarButtonItem();
            this.btnEditar = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.gpDesconto.SuspendLayout();
            this.gpCredito.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtValor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtQtdeItens.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtSubTotalVenda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDescontoVenda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtTotalVenda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRestanteTroco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbFormaPagamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditColValor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(37, 30);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(0, 13);
            this.Label1.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(572, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 20);
            this.label4.TabIndex = 16;
            this.label4.Text = "Itens";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(572, 122);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 20);
            this.label5.TabIndex = 18;
            this.label5.Text = "Sub Total";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(572, 178);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 20);
            this.label6.TabIndex = 20;
            this.label6.Text = "Descontos";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(573, 234);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 20);
            this.label7.TabIndex = 22;
            this.label7.Text = "Total";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(572, 290);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 20);
            this.label2.TabIndex = 25;
            this.label2.Text = "Restante";
            // 
            // gpDesconto
            // 
            this.gpDesconto.Controls.Add(this.txtPercDes);
            this.gpDesconto.Controls.Add(this.label3);
            this.gpDesconto.Location = new System.Drawing.Point(219, 193);
            this.gpDesconto.Name = "gpDesconto";
            this.gpDesconto.Size = new System.Drawing.Size(197, 91);
            this.gpDesconto.TabIndex = 28;
            this.gpDesconto.TabStop = false;
            this.gpDesconto.Visible = false;
            // 
            // txtPercDes
            // 
            this.txtPercDes.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPercDes.Location = new System.Drawing.Point(14, 45);
            this.txtPercDes.Name = "txtPercDes";
            this.txtPercDes.Size = new System.Drawing.Size(173, 26);
            this.txtPercDes.TabIndex = 1;
            this.txtPercDes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPercDes_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Percentual Desconto";
            // 
            // gpCredito
            // 
            this.gpCredito.Controls.Add(this.txtNumDev);
            this.gpCredito.Controls.Add(this.label8);
            this.gpCredito.Location = new System.Drawing.Point(106, 194);
            this.gpCredito.Name = "gpCredito";
            this.gpCredito.Size = new System.Drawing.Size(197, 91);
            this.gpCredito.TabIndex = 29;
            this.gpCredito.TabStop = false;
            this.gpCredito.Visible = false;
            // 
            // txtNumDev
            // 
            this.txtNumDev.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumDev.Location = new System.Drawing.Point(14, 45);
            this.txtNumDev.Name = "txtNumDev";
            this.txtNumDev.Size = new System.Drawing.Size(173, 26);
            this.txtNumDev.TabIndex = 1;
            this.txtNumDev.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumDev_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(97, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Número Devolução";
            // 
            // TxtValor
            // 
            this.TxtValor.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.TxtValor.Location = new System.Drawing.Point(12, 442);
            this.TxtValor.Name = "TxtValor";
            this.TxtValor.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtValor.Properties.Appearance.Options.UseFont = true;
            this.TxtValor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TxtValor.Properties.Mask.EditMask = "c";
            this.TxtValor.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.TxtValor.Properties.MaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.TxtValor.Size = new System.Drawing.Size(156, 26);
            this.TxtValor.TabIndex = 0;
            this.TxtValor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtValor_KeyDown);
            this.TxtValor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtValor_KeyPress);
            // 
            // TxtQtdeItens
            // 
            this.TxtQtdeItens.Enabled = false;
            this.TxtQtdeItens.Location = new System.Drawing.Point(576, 89);
            this.TxtQtdeItens.Name = "TxtQtdeItens";
            this.TxtQtdeItens.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtQtdeItens.Properties.Appearance.Options.UseFont = true;
            this.TxtQtdeItens.Properties.Mask.EditMask = "f0";
            this.TxtQtdeItens.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.TxtQtdeItens.Properties.ReadOnly = true;
            this.TxtQtdeItens.Size = new System.Drawing.Size(172, 30);
            this.TxtQtdeItens.TabIndex = 46;
            // 
            // TxtSubTotalVenda
            // 
            this.TxtSubTotalVenda.Enabled = false;
            this.TxtSubTotalVenda.Location = new System.Drawing.Point(576, 145);
            this.TxtSubTotalVenda.Name = "TxtSubTotalVenda";
            this.TxtSubTotalVenda.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtSubTotalVenda.Properties.Appearance.Options.UseFont = true;
            this.TxtSubTotalVenda.Properties.Mask.EditMask = "c";
            this.TxtSubTotalVenda.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.TxtSubTotalVenda.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.TxtSubTotalVenda.Properties.ReadOnly = true;
            this.TxtSubTotalVenda.Size = new System.Drawing.Size(172, 30);
            this.TxtSubTotalVenda.TabIndex = 47;
            // 
            // TxtDescontoVenda
            // 
            this.TxtDescontoVenda.Enabled = false;
            this.TxtDescontoVenda.Location = new System.Drawing.Point(576, 201);
            this.TxtDescontoVenda.Name = "TxtDescontoVenda";
            this.TxtDescontoVenda.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtDescontoVenda.Properties.Appearance.Options.UseFont = true;
            this.TxtDescontoVenda.Properties.Mask.EditMask = "c";
            this.TxtDescontoVenda.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.TxtDescontoVenda.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.TxtDescontoVenda.Properties.ReadOnly = true;
            this.TxtDescontoVenda.Size = new System.Drawing.Size(172, 30);
            this.TxtDescontoVenda.TabIndex = 4;
            // 
            // TxtTotalVenda
            // 
            this.TxtTotalVenda.Enabled = false;
            this.TxtTotalVenda.Location = new System.Drawing.Point(576, 257);
            this.TxtTotalVenda.Name = "TxtTotalVenda";
            this.TxtTotalVenda.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtTotalVenda.Properties.Appearance.Options.UseFont = true;
            this.TxtTotalVenda.Properties.Mask.EditMask = "c";
            this.TxtTotalVenda.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.TxtTotalVenda.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.TxtTotalVenda.Properties.ReadOnly = true;
            this.TxtTotalVenda.Size = new System.Drawing.Size(172, 30);
            this.TxtTotalVenda.TabIndex = 49;
            // 
            // TxtRestanteTroco
            // 
            this.TxtRestanteTroco.Enabled = false;
            this.TxtRestanteTroco.Location = new System.Drawing.Point(576, 313);
            this.TxtRestanteTroco.Name = "TxtRestanteTroco";
            this.TxtRestanteTroco.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtRestanteTroco.Properties.Appearance.Options.UseFont = true;
            this.TxtRestanteTroco.Properties.Mask.EditMask = "c";
            this.TxtRestanteTroco.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.TxtRestanteTroco.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.TxtRestanteTroco.Properties.ReadOnly = true;
            this.TxtRestanteTroco.Size = new System.Drawing.Size(172, 30);
            this.TxtRestanteTroco.TabIndex = 50;
            // 
            // BtnEntregaVenda
            // 
            this.BtnEntregaVenda.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnEntregaVenda.Appearance.Options.UseFont = true;
            this.BtnEntregaVenda.ImageOptions.Image = global::DalnoMex.Properties.Resources._64X64truck;
            this.BtnEntregaVenda.Location = new System.Drawing.Point(575, 349);
            this.BtnEntregaVenda.Name = "BtnEntregaVenda";
            this.BtnEntregaVenda.Size = new System.Drawing.Size(172, 74);
            this.BtnEntregaVenda.TabIndex = 5;
            this.BtnEntregaVenda.Text = "ENTREGA";
            this.BtnEntregaVenda.ToolTip = "CANCELAR ENTREGA";
            this.BtnEntregaVenda.Visible = false;
            this.BtnEntregaVenda.Click += new System.EventHandler(this.BtnEntregaVenda_Click);
            // 
            // BtnDevolucaoVenda
            // 
            this.BtnDevolucaoVenda.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDevolucaoVenda.Appearance.Options.UseFont = true;
            this.BtnDevolucaoVenda.ImageOptions.Image = global::DalnoMex.Properties.Resources.reset2_32x32;
            this.BtnDevolucaoVenda.Location = new System.Drawing.Point(576, 12);
            this.BtnDevolucaoVenda.Name = "BtnDevolucaoVenda";
            this.BtnDevolucaoVenda.Size = new System.Drawing.Size(171, 51);
            this.BtnDevolucaoVenda.TabIndex = 6;
            this.BtnDevolucaoVenda.Text = "CRÉDITO DE\r\nDEVOLUÇÃO";
            this.BtnDevolucaoVenda.Visible = false;
            this.BtnDevolucaoVenda.Click += new System.EventHandler(this.BtnDevolucaoVenda_Click);
            // 
            // BtnConfirmarFechamentoPrevenda
            // 
            this.BtnConfirmarFechamentoPrevenda.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnConfirmarFechamentoPrevenda.Appearance.Options.UseFont = true;
            this.BtnConfirmarFechamentoPrevenda.ImageOptions.Image = global::DalnoMex.Properties.Resources.apply_32x32;
            this.BtnConfirmarFechamentoPrevenda.Location = new System.Drawing.Point(487, 431);
            this.BtnConfirmarFechamentoPrevenda.Name = "BtnConfirmarFechamentoPrevenda";
            this.BtnConfirmarFechamentoPrevenda.Size = new System.Drawing.Size(130, 46);
            this.BtnConfirmarFechamentoPrevenda.TabIndex = 51;
            this.BtnConfirmarFechamentoPrevenda.Text = "&CONFIRMAR";
            this.BtnConfirmarFechamentoPrevenda.Click += new System.EventHandler(this.BtnConfirmarFechamentoPrevenda_Click);
            // 
            // BtnCancelarFechamentoPrevenda
            // 
            this.BtnCancelarFechamentoPrevenda.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancelarFechamentoPrevenda.Appearance.Options.UseFont = true;
            this.BtnCancelarFechamentoPrevenda.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancelarFechamentoPrevenda.ImageOptions.Image = global::DalnoMex.Properties.Resources.cancel_32x32;
            this.BtnCancelarFechamentoPrevenda.Location = new System.Drawing.Point(623, 431);
            this.BtnCancelarFechamentoPrevenda.Name = "BtnCancelarFechamentoPrevenda";
            this.BtnCancelarFechamentoPrevenda.Size = new System.Drawing.Size(124, 46);
            this.BtnCancelarFechamentoPrevenda.TabIndex = 52;
            this.BtnCancelarFechamentoPrevenda.Text = "CANC&ELAR";
            this.BtnCancelarFechamentoPrevenda.Click += new System.EventHandler(this.BtnCancelarFechamentoPrevenda_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.BackColor = System.Drawing.Color.Red;
            this.labelControl3.Appearance.BackColor2 = System.Drawing.Color.Blue;
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl3.Appearance.Options.UseBackColor = true;
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Location = new System.Drawing.Point(12, 6);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(549, 29);
            this.labelControl3.TabIndex = 66;
            this.labelControl3.Text = "SELECIONE A FORMA DE PAGAMENTO";
            // 
            // cbbFormaPagamento
            // 
            this.cbbFormaPagamento.Location = new System.Drawing.Point(174, 442);
            this.cbbFormaPagamento.Name = "cbbFormaPagamento";
            this.cbbFormaPagamento.Properties.AcceptEditorTextAsNewValue = DevExpress.Utils.DefaultBoolean.False;
            this.cbbFormaPagamento.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbbFormaPagamento.Properties.Appearance.Options.UseFont = true;
            this.cbbFormaPagamento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbFormaPagamento.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Codigo", "CÓDIGO", 70, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descricao", "DESCRIÇÃO", 300, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.cbbFormaPagamento.Properties.NullText = "";
            this.cbbFormaPagamento.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cbbFormaPagamento.Properties.PopupFilter += new DevExpress.XtraEditors.Controls.PopupFilterEventHandler(this.cbbFormaPagamento_Properties_PopupFilter);
            this.cbbFormaPagamento.Size = new System.Drawing.Size(304, 26);
            this.cbbFormaPagamento.TabIndex = 67;
            this.cbbFormaPagamento.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.cbbFormaPagamento_ProcessNewValue);
            this.cbbFormaPagamento.EditValueChanged += new System.EventHandler(this.cbbFormaPagamento_EditValueChanged);
            this.cbbFormaPagamento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbbFormaPagamento_KeyPress);
            // 
            // dgc
            // 
            this.dgc.Location = new System.Drawing.Point(12, 41);
            this.dgc.MainView = this.dgv;
            this.dgc.Name = "dgc";
            this.dgc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEditColValor});
            this.dgc.Size = new System.Drawing.Size(549, 384);
            this.dgc.TabIndex = 68;
            this.dgc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv});
            // 
            // dgv
            // 
            this.dgv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFarmaPagamento,
            this.colValorPagamento});
            this.dgv.GridControl = this.dgc;
            this.dgv.Name = "dgv";
            this.dgv.OptionsCustomization.AllowSort = false;
            this.dgv.OptionsMenu.EnableColumnMenu = false;
            this.dgv.OptionsMenu.EnableFooterMenu = false;
            this.dgv.OptionsMenu.EnableGroupPanelMenu = false;
            this.dgv.OptionsView.ShowGroupPanel = false;
            this.dgv.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.dgv_CellValueChanged);
            this.dgv.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.dgv_CellValueChanging);
            this.dgv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseDown);
            this.dgv.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.dgv_ValidatingEditor);
            // 
            // colFarmaPagamento
            // 
            this.colFarmaPagamento.Caption = "FORMA DE PAGAMENTO";
            this.colFarmaPagamento.FieldName = "Descricao";
            this.colFarmaPagamento.Name = "colFarmaPagamento";
            this.colFarmaPagamento.OptionsColumn.AllowEdit = false;
            this.colFarmaPagamento.Visible = true;
            this.colFarmaPagamento.VisibleIndex = 0;
            // 
            // colValorPagamento
            // 
            this.colValorPagamento.Caption = "VALOR PAGAMENTO";
            this.colValorPagamento.ColumnEdit = this.repositoryItemSpinEditColValor;
            this.colValorPagamento.DisplayFormat.FormatString = "C2";
            this.colValorPagamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colValorPagamento.FieldName = "Valor";
            this.colValorPagamento.Name = "colValorPagamento";
            this.colValorPagamento.Visible = true;
            this.colValorPagamento.VisibleIndex = 1;
            // 
            // repositoryItemSpinEditColValor
            // 
            this.repositoryItemSpinEditColValor.AutoHeight = false;
            this.repositoryItemSpinEditColValor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEditColValor.Mask.EditMask = "C2";
            this.repositoryItemSpinEditColValor.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemSpinEditColValor.Name = "repositoryItemSpinEditColValor";
            // 
            // pop
            // 
            this.pop.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeletar),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEditar)});
            this.pop.Manager = this.barManager;
            this.pop.Name = "pop";
            // 
            // btnDeletar
            // 
            this.btnDeletar.Caption = "DELETAR";
            this.btnDeletar.Id = 0;
            this.btnDeletar.ImageOptions.SvgImage = global::DalnoMex.Properties.Resources.del;
            this.btnDeletar.Name = "btnDeletar";
            toolTipTitleItem1.ImageOptions.SvgImage = global::DalnoMex.Properties.Resources.del;
            toolTipTitleItem1.Text = "Deletar";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Deleta a farma de pagamento selecionada.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnDeletar.SuperTip = superToolTip1;
            this.btnDeletar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeletar_ItemClick);
            // 
            // btnEditar
            // 
            this.btnEditar.Caption = "EDITAR";
            this.btnEditar.Id = 1;
            this.btnEditar.ImageOptions.SvgImage = global::DalnoMex.Properties.Resources.actions_edit;
            this.btnEditar.Name = "btnEditar";
            toolTipTitleItem2.ImageOptions.SvgImage = global::DalnoMex.Properties.Resources.actions_edit;
            toolTipTitleItem2.Text = "Editar";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Edita uma foma de pagamanto selecionada.\r\nObs: Se o valor da edição for igual a 0 (zero) ou menor  farma de pagamento sera deletada.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnEditar.SuperTip = superToolTip2;
            this.btnEditar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEditar_ItemClick);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnDeletar,
            this.btnEditar});
            this.barManager.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(756, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 485);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(756, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 485);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(756, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 485);
            // 
            // FrmFechamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancelarFechamentoPrevenda;
            this.ClientSize = new System.Drawing.Size(756, 485);
            this.ControlBox = false;
            this.Controls.Add(this.gpCredito);
            this.Controls.Add(this.gpDesconto);
            this.Controls.Add(this.dgc);
            this.Controls.Add(this.cbbFormaPagamento);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.BtnCancelarFechamentoPrevenda);
            this.Controls.Add(this.BtnConfirmarFechamentoPrevenda);
            this.Controls.Add(this.BtnDevolucaoVenda);
            this.Controls.Add(this.BtnEntregaVenda);
            this.Controls.Add(this.TxtRestanteTroco);
            this.Controls.Add(this.TxtTotalVenda);
            this.Controls.Add(this.TxtDescontoVenda);
            this.Controls.Add(this.TxtSubTotalVenda);
            this.Controls.Add(this.TxtQtdeItens);
            this.Controls.Add(this.TxtValor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFechamento";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FECHAMENTO DE VENDA";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFechamento_FormClosing);
            this.Load += new System.EventHandler(this.FrmFechamento_Load);
            this.gpDesconto.ResumeLayout(false);
            this.gpDesconto.PerformLayout();
            this.gpCredito.ResumeLayout(false);
            this.gpCredito.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtValor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtQtdeItens.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtSubTotalVenda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDescontoVenda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtTotalVenda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRestanteTroco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbFormaPagamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditColValor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
