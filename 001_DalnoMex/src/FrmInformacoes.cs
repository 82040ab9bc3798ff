/*
 * Collects what a checkout sale needs before it is opened: a sale type, a seller and a customer.
 * The sale type is either "1" for a direct sale or pre-sale numbers joined by ';', picked in
 * FrmPreVenda. Confirm runs ValidarTipoVenda, which loads the pre-sales or records a new
 * direct-sale pre-sale through the web service, resolves the customer into
 * Gerenciadores._Cliente.CliAtual, and calls AbrirCupom, which fills the NFC-e recipient and opens
 * the receipt before closing with Confirmado set. A pre-sale flagged as a return goes instead
 * through payment capture and MontaCupomDevolucao, is marked "D", and the picker reopens. The form
 * shares state through the Geral statics NumeroVenda, Vendedor and VendaDireta, which Load, Cancel
 * and any unconfirmed close reset.
 */
using Soldaren.Comp.Classes.Config;
using Soldaren.Comp.Classes.Geral;
using Soldaren.Comp.Forms;
using DalnoMex.ApiWsPbmCaixa;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using MaximusHelper.Db;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SelroVia._ClassesUtil;


namespace DalnoMex
{
    /// <summary>
    /// The dialog returns no result object: its outcome is left in Geral statics and in the
    /// Gerenciadores managers, and Confirmado is private.
    /// </summary>
    public class FrmInformacoes : XtraForm
    {
        public string numPrevenda = string.Empty;

        public FrmInformacoes()
        {
            this.InitializeComponent();
            base.Icon = Properties.Resources.Maximus_CAIXA_Cor_Forte;
        }

        /// <summary>
        /// Last step of a non-return sale, called only from ValidarTipoVenda after CliAtual has
        /// been set. It may first ask for a CPF, then fills the NFC-e recipient on NFC-e terminals,
        /// then opens the receipt. If the receipt opener does not return 1, the form stays open
        /// with Confirmado false.
        /// </summary>
        private void AbrirCupom()
        {
            // When the current customer's CPF field fails CPF validation, FrmCPF is shown modally
            // with the cleaned name from TxtClin. Geral.EmProcesso is true only while that dialog
            // is open.
            if (!Geral.ValidarCpf(Gerenciadores._Cliente.CliAtual.CPF))
            {
                Geral.EmProcesso = true;
                FrmCPF frmCPF = new FrmCPF
                {
                    Nome = Geral.LimparTextoSimbolos(this.TxtClin.Text)
                };
                frmCPF.ShowDialog();
                Geral.EmProcesso = false;
            }
            if (Gerenciadores._Terminal.Nfce)
            {
                // Loads the person record for the current customer's id. When one is found, its
                // name and CPF are overwritten with the cleaned values from CliAtual, and any
                // exception there is swallowed so the sale goes on.
                NFCe.Classes.Config.Parametros.PessoaAtual = Soldaren.Comp.Classes.Geral.Pessoa.Buscar((long)Gerenciadores._Cliente.CliAtual.id);
                if (NFCe.Classes.Config.Parametros.PessoaAtual != null)
                {
                    try
                    {
                        NFCe.Classes.Config.Parametros.PessoaAtual.Nome = Geral.LimparTextoSimbolos(Gerenciadores._Cliente.CliAtual.Nome);
                        NFCe.Classes.Config.Parametros.PessoaAtual.Cpf = Geral.LimparCaracteres(Gerenciadores._Cliente.CliAtual.CPF);
                    }
                    catch
                    {
                    }
                }
                // Chooses the NFC-e document by raw length. Eleven characters are checked as a CPF
                // and fourteen as a CNPJ, and only a valid one is stored, stripped of characters,
                // in CpfVendaAtual. Any other length swaps the recipient for person 1 and clears
                // the document; the 13-character value given to unknown customers in
                // ValidarTipoVenda lands here. An 11- or 14-character value that fails validation
                // leaves both as they were.
                int length = Gerenciadores._Cliente.CliAtual.CPF.Length;
                if (length != 11)
                {
                    if (length != 14)
                    {
                        NFCe.Classes.Config.Parametros.PessoaAtual = Soldaren.Comp.Classes.Geral.Pessoa.Buscar(1L);
                        NFCe.Classes.Config.Parametros.CpfVendaAtual = string.Empty;
                    }
                    else if (Geral.ValidadeCnpj(Gerenciadores._Cliente.CliAtual.CPF))
                    {
                        NFCe.Classes.Config.Parametros.CpfVendaAtual = Geral.LimparCaracteres(Gerenciadores._Cliente.CliAtual.CPF);
                    }
                }
                else if (Geral.ValidarCpf(Gerenciadores._Cliente.CliAtual.CPF))
                {
                    NFCe.Classes.Config.Parametros.CpfVendaAtual = Geral.LimparCaracteres(Gerenciadores._Cliente.CliAtual.CPF);
                }
            }
            // A direct sale opens no receipt here; it is marked confirmed and closed at once.
            if (Geral.VendaDireta)
            {
                this.Confirmado = true;
                base.Close();
                return;
            }
            // Only a return value of 1 from the receipt opener confirms and closes the dialog; any
            // other value leaves it open so the operator can confirm again.
            if (Geral.bema.AbriCupom() == 1)
            {
                this.Confirmado = true;
                base.Close();
            }
        }

        /// <summary>
        /// Clears the shared sale state and deletes this store and terminal's in-progress
        /// pre-sales. A failure in that deletion is ignored so the dialog still closes. BtnCancela
        /// is also the form's CancelButton, so Esc runs this handler too.
        /// </summary>
        private void BtnCancela_Click(object sender, EventArgs e)
        {
            Geral.NumeroVenda = "";
            Geral.Vendedor = 0;
            Geral.VendaDireta = false;
            try
            {
                Soldaren.Comp.Classes.Caixa.Pdv.DeletarPreVendasAndamento(Gerenciadores._Terminal.NumLoja, Gerenciadores._Terminal.NumTerminal);
            }
            catch
            {
            }
            base.Close();
        }

        private void BtnConfirmar_Click(object sender, EventArgs e)
        {
            try
            {
                // The form is disabled while confirming so a second click or Enter cannot start
                // the flow twice. The finally block re-enables it even after an exception, and
                // closes a confirmed sale: Mono takes no Close from a disabled form.
                base.Enabled = false;
                this.ValidarTipoVenda();
            }
            finally
            {
                base.Enabled = true;
                // Confirmado turns true only inside AbrirCupom, so the close here happens only for
                // a sale that reached it.
                if (this.Confirmado)
                    base.Close();
            }
        }

        /// <summary>
        /// Branches on TxtTipo: any text other than "1" is sent to BuscaAutorizacao as pre-sale
        /// numbers, and "1" creates a direct sale. Both paths end in the seller check and then
        /// customer resolution and AbrirCupom. A pre-sale lookup that returns nothing goes straight
        /// to the seller check with whatever Geral.Vendedor already holds.
        /// </summary>
        private void ValidarTipoVenda()
        {
            if (this.TxtTipo.Text != "1")
            {
                Gerenciadores._PreVenda.BuscaAutorizacao(this.TxtTipo.Text);
                if (Gerenciadores._PreVenda.PreVendaAtual.Count > 0)
                {
                    Geral.VendaDireta = false;
                    Geral.NumeroVenda = "";
                    // Rebuilds NumeroVenda from the positive pre-sale numbers, each prefixed with
                    // ';'. For numbers 12 and 15 this gives ";12;15", and the Remove below turns
                    // it into "12;15".
                    foreach (var preVenda in from t in Gerenciadores._PreVenda.PreVendaAtual
                                             where t.Numero > 0
                                             select t)
                    {
                        string numeroVenda = Geral.NumeroVenda;
                        Geral.NumeroVenda = numeroVenda + ";" + preVenda.Numero.ToString();
                    }
                    // The length guard keeps Remove from throwing when no pre-sale had a positive
                    // number and the string is still empty.
                    if (Geral.NumeroVenda.Length > 0)
                    {
                        Geral.NumeroVenda = Geral.NumeroVenda.Remove(0, 1);
                    }
                    this.TxtDescricao.Text = "PreVenda Cliente";
                    // Only the first pre-sale decides whether this is a return, and a null
                    // Devolucao counts as not a return. The return path never reaches AbrirCupom:
                    // it prints a return voucher, marks the pre-sale "D" and reopens the picker.
                    if (Gerenciadores._PreVenda.PreVendaAtual[0].Devolucao != null && Gerenciadores._PreVenda.PreVendaAtual[0].Devolucao.IsDevolucao)
                    {
                        // On checkout terminals a return must pass FrmCheckout first. A false
                        // Retorno drops the loaded pre-sales, deletes the terminal's in-progress
                        // pre-sales with errors ignored, and reopens the picker.
                        if (Gerenciadores._Terminal.UsaCheckout)
                        {
                            var frmCheckout = new FrmCheckout();
                            frmCheckout.ShowDialog();
                            if (!frmCheckout.Retorno)
                            {
                                Gerenciadores._PreVenda.Limpar();
                                Geral.NumeroVenda = string.Empty;
                                try
                                {
                                    Soldaren.Comp.Classes.Caixa.Pdv.DeletarPreVendasAndamento(Gerenciadores._Terminal.NumLoja, Gerenciadores._Terminal.NumTerminal);
                                }
                                catch { /*ignora o erro*/ }
                                this.btnPreVenda_Click(btnPreVenda, null);
                                return;
                            }
                        }
                        DbHelper db = new DbHelper();
                        var lstSep = 0;
                        // Only on terminals with both ListSepFat and Atacarejo: looks up a
                        // finalized (status F) LSTSEP receipt for this pre-sale, and its number is
                        // the separation list. The "0" prefix makes a null scalar convert to 0,
                        // e.g. null gives "0" and 0, while 57 gives "057" and 57.
                        if (Gerenciadores._Terminal.ListSepFat && Gerenciadores._Terminal.Atacarejo)
                        {
                            lstSep = Convert.ToInt32("0" + db.ExecuteScalar(DbHelper.CriarComando($"Select NroCupom_cf from CAIXA..CUPOMFISCAL WHERE NroEcf_cf ='LSTSEP' and status_cf ='F' and Prevenda_cf = {Gerenciadores._PreVenda.PreVendaAtual[0].Numero}")));
                            if (lstSep > 0)
                            {
                                var lstSepExist = Convert.ToInt32("0" + db.ExecuteScalar(DbHelper.CriarComando($"SELECT COUNT(*) FROM DETNEW..ListaSeparacao where ListaSeparacao.CodEmpresa = {Gerenciadores._Terminal.NumLoja} AND ListaSeparacao.NumLanc = {lstSep} AND ListaSeparacao.NumPrevenda = {Gerenciadores._PreVenda.PreVendaAtual[0].Numero}")));
                               
                                // When the list row exists for this store and pre-sale, its
                                // highest Status decides. "F" blocks the return until the note is
                                // cancelled and reopens the picker; anything else cancels the
                                // list. Whenever a receipt number was found, lstSep stays positive
                                // and is passed on to MontaCupomDevolucao.
                                if (lstSepExist > 0)
                                {
                                    var status = Convert.ToString(db.ExecuteScalar(DbHelper.CriarComando($"SELECT MAX(Status) FROM DETNEW..ListaSeparacao where ListaSeparacao.CodEmpresa = {Gerenciadores._Terminal.NumLoja} AND ListaSeparacao.NumLanc = {lstSep} AND ListaSeparacao.NumPrevenda = {Gerenciadores._PreVenda.PreVendaAtual[0].Numero}")));
                                    if (status == "F")
                                    {
                                        Mbox.Show("A nota referente a esta venda ja foi emitida, realizar o cancelamento da mesma antes de imprimir a devolução! ", MboxBtn.OKOnly, MboxImg.X, MboxTamanho.AutoSmall, MboxRedimensionar.Fit);
                                        Gerenciadores._PreVenda.Limpar();
                                        Geral.NumeroVenda = string.Empty;
                                        this.btnPreVenda_Click(btnPreVenda, null);
                                        return;
                                    }
                                    else
                                    {
                                        // This branch is reached only when status is not "F", so
                                        // the last argument is true here.
                                        Gerenciadores._PreVenda.CancelarListaSep(lstSep, Gerenciadores._PreVenda.PreVendaAtual[0].Numero,(status != "F"));
                                    }
                                }
                            }
                        }
                        // The return total is quantity times net value summed over the first
                        // pre-sale's products, e.g. 2 × 10.50 + 1 × 4.00 = 25.00. Other loaded
                        // pre-sales are not counted.
                        var valor = (from i in Gerenciadores._PreVenda.PreVendaAtual[0].Produtos.ToList()
                                     select (decimal)i.Quantidade * i.ValorLiq).Sum();
                        var frmFormasPgtoDev = new FrmFormaPagtoDev(valor, Gerenciadores._PreVenda.PreVendaAtual[0].Numero);
                        frmFormasPgtoDev.ShowDialog();
                        // Cancelling the payment dialog stops the return with the pre-sale still
                        // loaded and this dialog still open, so the operator can confirm again.
                        if (frmFormasPgtoDev.IsCancelado)
                        {
                            Mbox.Show("Para confirmação da devolução é necessário informa as forma de pagamento!", MboxBtn.OKOnly, MboxImg.Info, MboxTamanho.AutoSmall, MboxRedimensionar.Fit);
                            return;
                        }
                        var FormasPagtosDev = frmFormasPgtoDev.FormasPagtosDev;
                        // The result of MontaDevolucao goes to MontaCupomDevolucao as UsaCredito;
                        // false prints the "not to be used as credit" line on the voucher.
                        var useCredAuto = Gerenciadores._Pdv.MontaDevolucao(Gerenciadores._PreVenda.PreVendaAtual[0]);

                        // MontaCupomDevolucao returns false after it has already shown its own
                        // error; the pre-sale is then left without the "D" status.
                        if (!MontaCupomDevolucao(useCredAuto,lstSep,FormasPagtosDev)) return;
                        // Status "D" is stored on the first pre-sale, both in PreVendaAtual and
                        // through AtualizaPv, before the list is cleared and the picker reopened
                        // for the next sale.
                        Autorizacao preVenda = Gerenciadores._PreVenda.PreVendaAtual[0];
                        preVenda.Status = "D";
                        Gerenciadores._PreVenda.PreVendaAtual[0] = preVenda;
                        Gerenciadores._PreVenda.AtualizaPv(preVenda);
                        Gerenciadores._PreVenda.Limpar();
                        Geral.NumeroVenda = string.Empty;
                        btnPreVenda_Click(btnPreVenda, null);
                        return;
                    }

                    // For a pre-sale that is not a return, the customer code is copied only when
                    // it is positive. The cleaned patient name and the seller are copied as well.
                    // A zero seller stops with a message and puts focus on the seller box.
                    if (Gerenciadores._PreVenda.PreVendaAtual[0].CodCliPV > 0)
                    {
                        this.TxtCodigo.Text = Convert.ToString(Gerenciadores._PreVenda.PreVendaAtual[0].CodCliPV);
                    }
                    this.TxtClin.Text = Geral.LimparTextoSimbolos(Gerenciadores._PreVenda.PreVendaAtual[0].NomePac);
                    Geral.Vendedor = Gerenciadores._PreVenda.PreVendaAtual[0].NumVendedorPv;
                    if (Geral.Vendedor == 0)
                    {
                        Mbox.Show("Vendedor Inválido!", MboxBtn.OKOnly, MboxImg.X, MboxTamanho.AutoSmall, MboxRedimensionar.Fit);
                        this.txtCodVen.SelectAll();
                        this.txtCodVen.Focus();
                        return;
                    }
                }
            }
            else
            {
                int vendedor;
                // A direct sale needs a numeric seller code first; nothing is recorded otherwise.
                if (!int.TryParse(this.txtCodVen.Text, out vendedor))
                {
                    Mbox.Show("SELECIONE UM VENDEDOR PARA CRIAR A VENDA", MboxTamanho.AutoSmall, MboxRedimensionar.Fit);
                    this.txtCodVen.SelectAll();
                    this.txtCodVen.Focus();
                    return;
                }
                // Starts a fresh list holding one Autorizacao with status "A", NumDav -1 and no
                // customer. GravaPreVendas records it, and its returned number becomes both
                // NumeroVenda and the entry's Numero, so later steps treat the direct sale as a
                // single pre-sale.
                Gerenciadores._PreVenda.PreVendaAtual = new List<Autorizacao>();
                Geral.NumeroVenda = "";
                Geral.NumPvItem = 0L;
                this.TxtDescricao.Text = "Venda Direta Cliente";
                Geral.VendaDireta = true;
                Autorizacao autorizacao = new Autorizacao
                {
                    CodPBM = 0,
                    Data = DateTime.Now,
                    Gerente = Geral.Gerente,
                    UsrAprovou = Geral.Gerente,
                    Status = "A",
                    Receita = "",
                    NomePac = "",
                    CodCliPV = 0,
                    NumTransInter = 0L,
                    NumVendedorPv = this.txtCodVen.Text.ToInt32(),
                    NumDav = -1
                };
                Geral.NumeroVenda = Gerenciadores._PreVenda.apiWsPbm.GravaPreVendas(autorizacao).ToString();
                autorizacao.Numero = Geral.NumeroVenda.ToInt64();
                Geral.Vendedor = this.txtCodVen.Text.ToInt32();
                Gerenciadores._PreVenda.PreVendaAtual.Add(autorizacao);
            }
            // With no seller yet, this block is skipped and the Enter simulation at the end takes
            // over.
            if (Geral.Vendedor > 0)
            {
                int codCliente;
                // The customer code must parse as an int; the same text is converted again below
                // for Geral.Cliente and the lookup.
                if (!int.TryParse(this.TxtCodigo.Text, out codCliente))
                {
                    Mbox.Show("Cliente Inválido!", MboxBtn.OKOnly, MboxImg.X, MboxTamanho.AutoSmall, MboxRedimensionar.Fit);
                    this.TxtCodigo.SelectAll();
                    this.TxtCodigo.Focus();
                    return;
                }
                Geral.VendaAberta = true;
                Geral.Cliente = Convert.ToInt32(this.TxtCodigo.Text);
                Gerenciadores._Cliente.CliAtual = Gerenciadores._Cliente.Buscar(Convert.ToInt32(this.TxtCodigo.Text));
                Cliente cliAtual = Gerenciadores._Cliente.CliAtual;
                // Buscar marks an unknown customer with id at most 0. A local Cliente is then
                // built from the typed code and name, with a 13-character CPF value, and the
                // benefit check runs only for customers that were found.
                if (cliAtual.id <= 0)
                {
                    cliAtual = new Cliente
                    {
                        id = Convert.ToInt32(this.TxtCodigo.Text),
                        Nome = Geral.LimparTextoSimbolos(this.TxtClin.Text),
                        CodConvenio = this.TxtCodigo.Text,
                        CPF = "1111111111111",
                        CliBeneficio = false
                    };
                    Cliente cliente = cliAtual;
                    Gerenciadores._Cliente.CliAtual = cliente;
                }
                else
                {
                    Gerenciadores._Cliente.ChecarBeneficioCliente();
                }
                cliAtual = Gerenciadores._Cliente.CliAtual;
                Geral.LimparTextoSimbolos(cliAtual.Nome);
                // When the first pre-sale has CodPBM 1, CliAtual is replaced by a copy whose CPF
                // field holds the pre-sale's card number, or "" when that is null. AbrirCupom then
                // validates and uses that value instead of the customer's CPF.
                if (Gerenciadores._PreVenda.PreVendaAtual != null && Gerenciadores._PreVenda.PreVendaAtual.Count > 0 && Gerenciadores._PreVenda.PreVendaAtual[0].CodPBM == 1)
                {
                    cliAtual = new Cliente
                    {
                        id = Gerenciadores._Cliente.CliAtual.id,
                        Nome = Gerenciadores._Cliente.CliAtual.Nome,
                        CodConvenio = Gerenciadores._Cliente.CliAtual.CodConvenio,
                        CPF = ((Gerenciadores._PreVenda.PreVendaAtual[0].NumCartao == null) ? "" : Gerenciadores._PreVenda.PreVendaAtual[0].NumCartao),
                        CliBeneficio = Gerenciadores._Cliente.CliAtual.CliBeneficio
                    };
                    Cliente cliente = cliAtual;
                    Gerenciadores._Cliente.CliAtual = cliente;
                }
                this.AbrirCupom();
                return;
            }
            // Simulates Enter in the seller box. txtCodVen_KeyPress looks up the code and, if it
            // is valid, stores it in Geral.Vendedor and re-enters BtnConfirmar_Click, so this
            // method runs again with a seller set.
            this.txtCodVen_KeyPress(this.txtCodVen, new KeyPressEventArgs(Convert.ToChar(13)));
        }

        /// <summary>
        /// Opens FrmPreVenda modally and rebuilds TxtTipo from the selection as ';'-joined numbers,
        /// e.g. 12 and 15 give "12;15". With nothing selected, TxtTipo goes back to "1". The seller
        /// and customer come from the first selected entry, customer 0 becomes "1", and the seller
        /// panel is locked once pre-sales are chosen.
        /// </summary>
        private void btnPreVenda_Click(object sender, EventArgs e)
        {
            // The instance is kept in frm so FecharTelas can close it.
            this.frm = new FrmPreVenda();
            Geral.PreparaTela(this.frm);
            this.frm.ShowDialog();
            this.TxtTipo.Text = "";
            if (this.frm.Retorno != null && this.frm.Retorno.Count > 0)
            {
                foreach (Autorizacao a in this.frm.Retorno)
                {
                    this.TxtTipo.Text = this.TxtTipo.Text + ";" + a.Numero.ToString();
                }
                this.TxtTipo.Text = ((this.TxtTipo.Text.Length > 0) ? this.TxtTipo.Text.Remove(0, 1) : "1");
                this.txtCodVen.Text = this.frm.Retorno[0].NumVendedorPv.ToString();
                // Setting SelectedValue raises cmbVendedor_SelectedIndexChanged, which writes the
                // combo's value back into txtCodVen.
                this.cmbVendedor.SelectedValue = Convert.ToInt32("0" + this.txtCodVen.Text);
                this.TxtCodigo.Text = this.frm.Retorno[0].CodCliPV.ToString();
                if (this.TxtCodigo.Text == "0")
                {
                    this.TxtCodigo.Text = "1";
                }
                if (this.TxtTipo.Text != "1")
                {
                    this.pnVendedor.Enabled = false;
                }
            }
            else
            {
                this.TxtTipo.Text = "1";
            }
        }

        /// <summary>
        /// Shows a picker over every person row left-joined to Conveniados, where the agreement
        /// code is 0 when there is none, displayed by Nome. Only the chosen value is copied into
        /// TxtCodigo.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            DataBaseHelper dataBaseHelper = new DataBaseHelper();
            dataBaseHelper.LimparParametros();

            FrmConsultaSql frmConsultaSql = new FrmConsultaSql
            {
                _DataSource = dataBaseHelper.GetDataTable("select Pessoa.codpessoa,Pessoa.nome,COALESCE(Conveniados.CodPessoa,0) as codconvenio from DETNEW..pessoa LEFT JOIN DETNEW..Conveniados on Conveniados.CodPessoa = Pessoa.CodPessoa ", false, CommandType.Text),
                SourceMember = "Nome"
            };
            frmConsultaSql.ShowDialog();
            if (frmConsultaSql.Retorno != null)
            {
                this.TxtCodigo.Text = Convert.ToString(frmConsultaSql.Retorno);
            }
        }

        private void Button2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// F4 shortcut: runs the customer search, then moves focus to the seller box.
        /// </summary>
        private void clienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Button1_Click(this.Button1, null);
            this.txtCodVen.SelectAll();
            this.txtCodVen.Focus();
        }

        /// <summary>
        /// Keeps the seller code box in step with the combo. SelectedValue is the seller's Codigo
        /// because of the ValueMember set in Load.
        /// </summary>
        private void cmbVendedor_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtCodVen.Text = Convert.ToString(this.cmbVendedor.SelectedValue);
            this.txtCodVen.Focus();
        }

        /// <summary>
        /// Public close that also closes the pre-sale picker when Geral reports it open; frm holds
        /// the last instance created by btnPreVenda_Click.
        /// </summary>
        public void FecharTelas()
        {
            if (Geral.VerificaTelaAberta("FrmPreVenda"))
            {
                this.frm.Close();
            }
            base.Close();
        }

        /// <summary>
        /// Any close without a confirmed sale clears NumeroVenda, Vendedor and VendaDireta. The
        /// in-progress pre-sale records are deleted only by BtnCancela_Click, not here.
        /// </summary>
        private void FrmInformacoes_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.Confirmado)
            {
                Geral.NumeroVenda = "";
                Geral.Vendedor = 0;
                Geral.VendaDireta = false;
                return;
            }
        }

        /// <summary>
        /// Resets the controls and shared state on every load and binds the seller combo, showing
        /// Nome with Codigo as the value. The form defaults to sale type "1" with customer "1".
        /// Terminals without UsaVendaDireta open the pre-sale picker at once.
        /// </summary>
        private void FrmInformacoes_Load(object sender, EventArgs e)
        {
            this.pnVendedor.Enabled = true;
            this.cmbVendedor.DisplayMember = "Nome";
            this.cmbVendedor.ValueMember = "Codigo";
            this.cmbVendedor.DataSource = Gerenciadores._Vendedor.Listar();
            Geral.Vendedor = 0;
            Geral.NumeroVenda = "";
            Geral.VendaDireta = false;
            this.TxtDescricao.Text = "Venda Direta Cliente";
            this.TxtTipo.Text = "1";
            this.TxtCodigo.Text = "1";
            this.TxtClin.Text = "CLIENTE";
            this.txtCodVen.Text = "";
            this.lblVendedor.Text = "";
            this.Confirmado = false;

            if (!Gerenciadores._Terminal.UsaVendaDireta)
                this.btnPreVenda_Click(this.btnPreVenda, null);
            this.BtnConfirmar.Focus();
            BtnConfirmar.Select();
        }

        /// <summary>
        /// Builds the return voucher for the first loaded pre-sale using the printer's inline
        /// formatting tags, returns stock for each product, prints, and reverses loyalty points. A
        /// NumLanc above 0 means a separation list was cancelled: the voucher says so and
        /// DevolveProduto is skipped. Any exception before the points step shows a support message
        /// and returns false, while a failure in the points step alone is ignored.
        /// </summary>
        private bool MontaCupomDevolucao(bool UsaCredito, int NumLanc = 0, string formasPagtos = "")
        {
            bool deletado = NumLanc > 0;
            try
            {
                
                var sb = new StringBuilder();
                sb.Append("<n><ce> COMPROVANTE DE DEVOLUCAO </ce></n>");
                sb.AppendLine();

                if (!UsaCredito)
                    sb.AppendLine("<n><ce>NÃO UTILIZAR COMO CREDITO</ce></n>");

                if (deletado)
                    sb.AppendLine("<n><ce>CANCELADA LISTA SEP. "+ NumLanc.ToString() + "</ce></n>");
                sb.AppendLine();

                sb.AppendLine("PRÉ-VENDA.: " + Gerenciadores._PreVenda.PreVendaAtual[0].Numero.ToString());
                sb.AppendLine("DATA.: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
                var valorTotal = (from i in Gerenciadores._PreVenda.PreVendaAtual[0].Produtos.ToList()
                                  select (decimal)i.Quantidade * i.ValorLiq).Sum();
                // "C2" formats the total with the current culture's currency symbol and two
                // decimals.
                sb.AppendLine("VALOR.: " + Convert.ToString(valorTotal.ToString("C2")));
                sb.AppendLine("OPERADOR .: " + Geral.operador.ToString());
                sb.AppendLine();
                sb.AppendLine("<n><ce>PRODUTO(S)</ce></n>");

                foreach (var prod in Gerenciadores._PreVenda.PreVendaAtual[0].Produtos)
                {
                    // The quantity is converted to int for the stock return, so a fractional
                    // quantity is rounded to the nearest integer, with ties going to the even
                    // number.
                    if (!deletado)
                        Gerenciadores._Pdv.DevolveProduto(prod.Codigo, Convert.ToInt32(prod.Quantidade));
                    sb.AppendLine(prod.Codigo + " | " + prod.Descricao);
                    sb.AppendLine(prod.Quantidade.ToString() + " X " + prod.ValorLiq.ToString() + " TOTAL .:" + ((decimal)prod.Quantidade * prod.ValorLiq).ToString("C2"));
                }
                sb.AppendLine("");                
                sb.AppendLine("<n><ce>FORMAS DE PAGAMENTOS DEVOLUÇÕES</ce></n>");
                sb.AppendLine(formasPagtos);
                sb.AppendLine("");
                sb.AppendLine("");
                sb.AppendLine("<ce>_______________________________________</ce>");
                sb.AppendLine("<n><ce>Ass. Operador</ce></n>");
                sb.AppendLine("");
                sb.AppendLine("<ce>_______________________________________</ce>");
                sb.AppendLine("<n><ce>Ass. Cliente</ce></n>");
                sb.AppendLine("");


                // Printed at once when the terminal prints automatically, otherwise only if the
                // operator answers Yes. Declining still counts as success.
                if (Gerenciadores._Terminal.ImprimeComprovanteAutomatico)
                    Geral.bema.GerarRelatoriosGerenciais(sb.ToString());
                else
                {
                    if (Mbox.Show("DESEJA IMPRIMIR O COMPROVANTE?", MboxBtn.YesNo, MboxImg.Question, MboxTamanho.AutoSmall, MboxRedimensionar.Fit) == DialogResult.Yes)
                    {
                        Geral.bema.GerarRelatoriosGerenciais(sb.ToString());
                    }
                }

                try
                {
                    // Points are reversed only for customer codes above 1, using the pre-sale
                    // number and the voucher total.
                    if (Gerenciadores._PreVenda.PreVendaAtual[0].CodCliPV > 1)
                        Gerenciadores._Cliente.DesacumularPontos(Gerenciadores._PreVenda.PreVendaAtual[0].Numero, valorTotal, Gerenciadores._PreVenda.PreVendaAtual[0].CodCliPV);
                }
                catch
                {
                    /*nao faz nada*/
                }


            }
            catch
            {
                Mbox.Show("Não foi possível finalizar esta devolução. Entre em contato com o suporte técnico para que possa ser alterado o arquivo de configuração do PDV.".ToUpper(), MboxBtn.OKOnly, MboxImg.X, MboxTamanho.AutoSmall, MboxRedimensionar.Fit);
                return false;
            }
            return true;
        }

        private void prevendaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnPreVenda_Click(this.btnPreVenda, null);
        }

        /// <summary>
        /// Enter (char 13) looks up the seller, and an empty box counts as code 0. A valid seller
        /// is selected in the combo, stored in Geral.Vendedor, and confirmation runs as if the
        /// button were clicked. An unknown seller shows a message and clears VendaDireta.
        /// </summary>
        private void txtCodVen_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 13)
            {
                Usuario usuario = Gerenciadores._Vendedor.Buscar(Convert.ToInt32("0" + this.txtCodVen.Text));
                if (usuario == null)
                {
                    Mbox.Show("Vendedor Inválido", MboxBtn.OKOnly, MboxImg.X, MboxTamanho.AutoSmall, MboxRedimensionar.Fit);
                    this.txtCodVen.SelectAll();
                    this.txtCodVen.Focus();
                    Geral.VendaDireta = false;
                    return;
                }
                this.cmbVendedor.SelectedValue = usuario.Codigo;
                Geral.Vendedor = usuario.Codigo;
                this.BtnConfirmar_Click(this.BtnConfirmar, null);
                this.Button2_Click(this.BtnConfirmar, null);
            }
        }

        private void TxtTipo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 13)
            {
                // Enter here runs ValidarTipoVenda directly, without going through
                // BtnConfirmar_Click.
                this.ValidarTipoVenda();
            }
        }

        /// <summary>
        /// F5 shortcut: selects and focuses the seller code box.
        /// </summary>
        private void vendedorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.txtCodVen.SelectAll();
            this.txtCodVen.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the Load, FormClosing, click, Enter and F2/F4/F5 menu
        /// handlers, and sets BtnCancela as CancelButton. TxtTipo, TxtDescricao, TxtClin, txtCpf
        /// and txtTelefone are created disabled, so their text comes only from code.
        /// </summary>
        private void InitializeComponent()
        {
            this.TxtDescricao = new TextBox();
            this.TxtTipo = new TextBox();
            this.Label2 = new Label();
            this.TxtClin = new TextBox();
            this.Button1 = new Button();
            this.TxtCodigo = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txtCpf = new TextBox();
            this.txtTelefone = new TextBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.txtCodVen = new TextBox();
            this.lblVendedor = new Label();
            this.btnPreVenda = new Button();
            this.cmbVendedor = new ComboBox();
            this.pnVendedor = new Panel();
            this.menuStrip1 = new MenuStrip();
            this.funcoesToolStripMenuItem = new ToolStripMenuItem();
            this.prevendaToolStripMenuItem = new ToolStripMenuItem();
            this.clienteToolStripMenuItem = new ToolStripMenuItem();
            this.vendedorToolStripMenuItem = new ToolStripMenuItem();
            this.label9 = new Label();
            this.BtnCancela = new SimpleButton();
            this.BtnConfirmar = new SimpleButton();
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.pnVendedor.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            base.SuspendLayout();
            this.TxtDescricao.BackColor = SystemColors.Menu;
            this.TxtDescricao.Enabled = false;
            this.TxtDescricao.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtDescricao.Location = new Point(216, 32);
            this.TxtDescricao.Name = "TxtDescricao";
            this.TxtDescricao.Size = new Size(416, 26);
            this.TxtDescricao.TabIndex = 5;
            this.TxtTipo.Enabled = false;
            this.TxtTipo.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtTipo.Location = new Point(68, 32);
            this.TxtTipo.Name = "TxtTipo";
            this.TxtTipo.Size = new Size(84, 26);
            this.TxtTipo.TabIndex = 0;
            this.TxtTipo.KeyPress += new KeyPressEventHandler(this.TxtTipo_KeyPress);
            this.Label2.AutoSize = true;
            this.Label2.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Label2.Location = new Point(6, 35);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(56, 20);
            this.Label2.TabIndex = 4;
            this.Label2.Text = "Venda";
            this.TxtClin.BackColor = SystemColors.Menu;
            this.TxtClin.Enabled = false;
            this.TxtClin.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtClin.Location = new Point(216, 98);
            this.TxtClin.Name = "TxtClin";
            this.TxtClin.Size = new Size(416, 26);
            this.TxtClin.TabIndex = 6;
            this.Button1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Button1.Location = new Point(158, 97);
            this.Button1.Name = "Button1";
            this.Button1.Size = new Size(52, 27);
            this.Button1.TabIndex = 4;
            this.Button1.Text = "...";
            this.Button1.UseVisualStyleBackColor = true;
            this.Button1.Click += new EventHandler(this.Button1_Click);
            this.TxtCodigo.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TxtCodigo.Location = new Point(71, 97);
            this.TxtCodigo.Name = "TxtCodigo";
            this.TxtCodigo.Size = new Size(81, 26);
            this.TxtCodigo.TabIndex = 1;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(6, 101);
            this.label3.Name = "label3";
            this.label3.Size = new Size(59, 20);
            this.label3.TabIndex = 8;
            this.label3.Text = "Código";
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.Location = new Point(6, 135);
            this.label4.Name = "label4";
            this.label4.Size = new Size(84, 20);
            this.label4.TabIndex = 9;
            this.label4.Text = "CPF/CNPJ";
            this.txtCpf.BackColor = SystemColors.Menu;
            this.txtCpf.Enabled = false;
            this.txtCpf.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtCpf.Location = new Point(96, 132);
            this.txtCpf.Name = "txtCpf";
            this.txtCpf.Size = new Size(243, 26);
            this.txtCpf.TabIndex = 10;
            this.txtTelefone.BackColor = SystemColors.Menu;
            this.txtTelefone.Enabled = false;
            this.txtTelefone.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtTelefone.Location = new Point(422, 132);
            this.txtTelefone.Name = "txtTelefone";
            this.txtTelefone.Size = new Size(210, 26);
            this.txtTelefone.TabIndex = 12;
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.Location = new Point(345, 135);
            this.label5.Name = "label5";
            this.label5.Size = new Size(71, 20);
            this.label5.TabIndex = 11;
            this.label5.Text = "Telefone";
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label6.Location = new Point(6, 207);
            this.label6.Name = "label6";
            this.label6.Size = new Size(59, 20);
            this.label6.TabIndex = 14;
            this.label6.Text = "Código";
            this.txtCodVen.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtCodVen.Location = new Point(7, 7);
            this.txtCodVen.Name = "txtCodVen";
            this.txtCodVen.Size = new Size(88, 26);
            this.txtCodVen.TabIndex = 0;
            this.txtCodVen.KeyPress += new KeyPressEventHandler(this.txtCodVen_KeyPress);
            this.lblVendedor.AutoSize = true;
            this.lblVendedor.Location = new Point(101, 13);
            this.lblVendedor.Name = "lblVendedor";
            this.lblVendedor.Size = new Size(0, 13);
            this.lblVendedor.TabIndex = 16;
            this.btnPreVenda.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnPreVenda.Location = new Point(158, 32);
            this.btnPreVenda.Name = "btnPreVenda";
            this.btnPreVenda.Size = new Size(52, 26);
            this.btnPreVenda.TabIndex = 20;
            this.btnPreVenda.Text = "...";
            this.btnPreVenda.UseVisualStyleBackColor = true;
            this.btnPreVenda.Click += new EventHandler(this.btnPreVenda_Click);
            this.cmbVendedor.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbVendedor.FormattingEnabled = true;
            this.cmbVendedor.Location = new Point(104, 7);
            this.cmbVendedor.Name = "cmbVendedor";
            this.cmbVendedor.Size = new Size(464, 26);
            this.cmbVendedor.TabIndex = 21;
            this.cmbVendedor.SelectedIndexChanged += new EventHandler(this.cmbVendedor_SelectedIndexChanged);
            this.pnVendedor.Controls.Add(this.cmbVendedor);
            this.pnVendedor.Controls.Add(this.lblVendedor);
            this.pnVendedor.Controls.Add(this.txtCodVen);
            this.pnVendedor.Location = new Point(61, 199);
            this.pnVendedor.Name = "pnVendedor";
            this.pnVendedor.Size = new Size(571, 44);
            this.pnVendedor.TabIndex = 2;
            this.menuStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.funcoesToolStripMenuItem
            });
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(644, 24);
            this.menuStrip1.TabIndex = 23;
            this.menuStrip1.Text = "menuStrip1";
            this.funcoesToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.prevendaToolStripMenuItem,
                this.clienteToolStripMenuItem,
                this.vendedorToolStripMenuItem
            });
            this.funcoesToolStripMenuItem.Name = "funcoesToolStripMenuItem";
            this.funcoesToolStripMenuItem.Size = new Size(63, 20);
            this.funcoesToolStripMenuItem.Text = "Funcoes";
            this.prevendaToolStripMenuItem.Name = "prevendaToolStripMenuItem";
            this.prevendaToolStripMenuItem.ShortcutKeys = Keys.F2;
            this.prevendaToolStripMenuItem.Size = new Size(143, 22);
            this.prevendaToolStripMenuItem.Text = "Prevenda";
            this.prevendaToolStripMenuItem.Click += new EventHandler(this.prevendaToolStripMenuItem_Click);
            this.clienteToolStripMenuItem.Name = "clienteToolStripMenuItem";
            this.clienteToolStripMenuItem.ShortcutKeys = Keys.F4;
            this.clienteToolStripMenuItem.Size = new Size(143, 22);
            this.clienteToolStripMenuItem.Text = "Cliente";
            this.clienteToolStripMenuItem.Click += new EventHandler(this.clienteToolStripMenuItem_Click);
            this.vendedorToolStripMenuItem.Name = "vendedorToolStripMenuItem";
            this.vendedorToolStripMenuItem.ShortcutKeys = Keys.F5;
            this.vendedorToolStripMenuItem.Size = new Size(143, 22);
            this.vendedorToolStripMenuItem.Text = "Vendedor";
            this.vendedorToolStripMenuItem.Click += new EventHandler(this.vendedorToolStripMenuItem_Click);
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label9.Location = new Point(0, 280);
            this.label9.Name = "label9";
            this.label9.Size = new Size(305, 13);
            this.label9.TabIndex = 24;
            this.label9.Text = "F2 - Pré-venda  F4 - Consulta Cliente  F5 - Vendedor";
            this.BtnCancela.DialogResult = DialogResult.Cancel;
            this.BtnCancela.ImageOptions.Image = Properties.Resources.cancel_32x32;
            this.BtnCancela.Location = new Point(532, 249);
            this.BtnCancela.Name = "BtnCancela";
            this.BtnCancela.Size = new Size(100, 38);
            this.BtnCancela.TabIndex = 4;
            this.BtnCancela.Text = "CANC&ELAR";
            this.BtnCancela.Click += new EventHandler(this.BtnCancela_Click);
            this.BtnConfirmar.ImageOptions.Image = Properties.Resources.apply_32x32;
            this.BtnConfirmar.Location = new Point(409, 249);
            this.BtnConfirmar.Name = "BtnConfirmar";
            this.BtnConfirmar.Size = new Size(117, 38);
            this.BtnConfirmar.TabIndex = 3;
            this.BtnConfirmar.Text = "&CONFIRMAR";
            this.BtnConfirmar.Click += new EventHandler(this.BtnConfirmar_Click);
            this.labelControl1.Appearance.BackColor = Color.Blue;
            this.labelControl1.Appearance.BackColor2 = Color.Red;
            this.labelControl1.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelControl1.Appearance.ForeColor = Color.White;
            this.labelControl1.Appearance.Options.UseBackColor = true;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new Point(0, 164);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(644, 29);
            this.labelControl1.TabIndex = 27;
            this.labelControl1.Text = "VENDEDOR";
            this.labelControl2.Appearance.BackColor = Color.Blue;
            this.labelControl2.Appearance.BackColor2 = Color.Red;
            this.labelControl2.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelControl2.Appearance.ForeColor = Color.White;
            this.labelControl2.Appearance.Options.UseBackColor = true;
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.labelControl2.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl2.Location = new Point(0, 64);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(644, 29);
            this.labelControl2.TabIndex = 28;
            this.labelControl2.Text = "CLIENTE";
            this.labelControl3.Appearance.BackColor = Color.Blue;
            this.labelControl3.Appearance.BackColor2 = Color.Red;
            this.labelControl3.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelControl3.Appearance.ForeColor = Color.White;
            this.labelControl3.Appearance.Options.UseBackColor = true;
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.labelControl3.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl3.Location = new Point(0, 0);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(644, 29);
            this.labelControl3.TabIndex = 29;
            this.labelControl3.Text = "PRÉ-VENDA";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.BtnCancela;
            base.ClientSize = new Size(644, 304);
            base.Controls.Add(this.labelControl3);
            base.Controls.Add(this.labelControl2);
            base.Controls.Add(this.labelControl1);
            base.Controls.Add(this.BtnConfirmar);
            base.Controls.Add(this.BtnCancela);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.pnVendedor);
            base.Controls.Add(this.btnPreVenda);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.txtTelefone);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.txtCpf);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.Button1);
            base.Controls.Add(this.TxtClin);
            base.Controls.Add(this.TxtDescricao);
            base.Controls.Add(this.TxtCodigo);
            base.Controls.Add(this.Label2);
            base.Controls.Add(this.TxtTipo);
            base.Controls.Add(this.menuStrip1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MainMenuStrip = this.menuStrip1;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmInformacoes";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "INFORMAÇÕES DA VENDA";
            base.FormClosing += new FormClosingEventHandler(this.FrmInformacoes_FormClosing);
            base.Load += new EventHandler(this.FrmInformacoes_Load);
            this.pnVendedor.ResumeLayout(false);
            this.pnVendedor.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Set true only in AbrirCupom and reset to false in Load. BtnConfirmar_Click and
        /// FormClosing read it to decide between closing the confirmed sale and clearing the shared
        /// state.
        /// </summary>
        private bool Confirmado;

        /// <summary>
        /// Null until btnPreVenda_Click first runs; after that it holds the most recent picker.
        /// </summary>
        private FrmPreVenda frm;

        internal TextBox TxtDescricao;

        /// <summary>
        /// Holds "1" for a direct sale, or pre-sale numbers joined by ';'.
        /// </summary>
        internal TextBox TxtTipo;

        internal Label Label2;

        internal TextBox TxtClin;

        internal Button Button1;

        /// <summary>
        /// Customer code; it must parse as an int when the sale is confirmed.
        /// </summary>
        internal TextBox TxtCodigo;

        internal Label label3;

        internal Label label4;

        internal TextBox txtCpf;

        internal TextBox txtTelefone;

        internal Label label5;

        internal Label label6;

        /// <summary>
        /// Seller code box, kept in step with cmbVendedor in both directions.
        /// </summary>
        internal TextBox txtCodVen;

        internal Label lblVendedor;

        internal Button btnPreVenda;

        private ComboBox cmbVendedor;

        private Panel pnVendedor;

        private MenuStrip menuStrip1;

        private ToolStripMenuItem funcoesToolStripMenuItem;

        private ToolStripMenuItem prevendaToolStripMenuItem;

        private ToolStripMenuItem clienteToolStripMenuItem;

        private ToolStripMenuItem vendedorToolStripMenuItem;

        private Label label9;

        private SimpleButton BtnCancela;

        private SimpleButton BtnConfirmar;

        private LabelControl labelControl1;

        private LabelControl labelControl2;

        private LabelControl labelControl3;

        private IContainer components = null;
    }
}
