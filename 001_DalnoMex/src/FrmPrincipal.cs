/*
 * Event handlers for the main checkout form: closing the form, opening secondary dialogs, card
 * payment, receipt reprint, printing a quote and starting a mobile top-up. Closing in 24-hour mode
 * asks for confirmation, closes the operator and then stops background workers according to
 * terminal settings. Several menu actions first pass a permission check through _Persistencia.
 * Printed output goes through Geral.bema.GerarRelatoriosGerenciais as tagged text. Shared state
 * lives in Geral (operator, coupon number, EmProcesso flag) and in _Terminal configuration.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Soldaren.Comp.Classes.Caixa;
using Soldaren.Comp.Forms.CAIXA;
using DalnoMex.Estruturas;
using DalnoMex.Forms;
using DalnoMex.Forms.NFCe;
using DalnoMex.Gerenciadores;
using EasyTEF;
using MaximusHelper.Util;
using BRINOFEN.Tef.SiTef;
using SelroVia._ClassesUtil;
using NFCe.Classes.Config;

namespace DalnoMex
{
    public partial class FrmPrincipal : DevExpress.XtraEditors.XtraForm, IEasyTEFDiscadoEvents
    {
        /// <summary>
        /// In 24-hour mode the operator is closed only when the first tab is selected. With any
        /// other tab the method returns early, so the cash-limit thread and slave PDV are not
        /// stopped on that path.
        /// </summary>
        private void FrmPrincipal_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_Terminal.CaixaVinteQuatroHoras) 
            {
                if (TcCaixa.SelectedIndex != 0)
                    return;

                var mensageBox = Mbox.Show("O OPERADOR SERÁ FECHADO DESEJA CONTINUAR?", MboxBtn.SimNao, MboxImg.Pergunta);

                if (mensageBox == DialogResult.No)
                {
                    // Setting Cancel keeps the form open when the user declines, and no shutdown
                    // steps run.
                    e.Cancel = true;
                    return;
                }
                try
                {
                    // Closes the operator at the current time and then refreshes the form from
                    // Geral.obj.CaixaAberto. EmProcesso is cleared only if the close succeeds.
                    AbertFechamentoCaixa.FecharOperadorCaixa(DateTime.Now, Geral.operador, _Terminal.Dados.CodEmpresa);
                    CaixaAberto(Geral.obj.CaixaAberto);
                    Geral.EmProcesso = false;
                }

                catch (Exception ex)
                {
                    // A failure is only logged and the form still closes, so the operator may
                    // remain open.
                    Log.GerarLog(ex, "CAIXA", "OperadorFechamento_Click");
                }
            }
            // Each worker is stopped under the same terminal setting that enables it: a positive
            // cash limit or slave-PDV mode.
            if(_Terminal.LimiteDinheroCaixa > 0) _Threads.PararTrdVerificaDinheiro();
            if(_Terminal.PDVEscravo) _PDVESC.Parar();
        }

        private void gerenciarPBMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = new FrmGerPbm() {Icon = this.Icon};
            frm.ShowDialog();
        }

        private void impressoesPendetesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = new FrmRelBalcao() {Icon = this.Icon};
            frm.ShowDialog();
        }

        private void imprimirUltimoComprovanteToolStripMenuItem_Click(object sender, EventArgs e)
        {

            var controlador = new ControladorSiTef();
            
            var ret = controlador.ReImprimir(112);

            // Only a non-empty receipt text is sent to the printer, so nothing is printed when
            // SiTef returns no receipt.
            if (ret.TextoComprovante.Length > 0)
                Geral.bema.GerarRelatoriosGerenciais(ret.TextoComprovante);

        }

        public bool IniciaTransacao(string FormaPagto, double Valor)
        {
            // EasyTEF is loaded lazily. The second check returns false when loading still leaves
            // no instance, so PagarNoCartao is never called on null.
            if (EasyTEF == null) CarregarEasyTEF();
            if (EasyTEF == null) return false;

            // The current coupon number is used as the document identifier for the card
            // transaction, so it must already be set before this call.
            EasyTEF.PagarNoCartao(Valor, TipoMoeda.tmReal, Geral.NroCupom.ToString(), true, true, FORMA_PGTO_CARTAO);

            // Only the approval flag is returned. The caller gets no reason for a declined
            // transaction.
            return EasyTEF.TransacaoAprovada;
        }

        private void inutilizarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string msgErro;
                // When permission is denied the handler returns without opening the form.
                if (!_Persistencia.ValidarPermissao("CAIXA", "CADOPERADOR", out msgErro))
                    return;

                var frmInutilizar = new FrmNFCeInutilizacao() { Icon = Icon };
                frmInutilizar.ShowDialog();
            }

            catch (Exception ex)
            {
                Mbox.Show("Erro inutilizarToolStripMenuItem_Click - " + ex.Message, MboxBtn.Ok, MboxImg.Erro);
            }
        }

        private void listarSiTEFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var frm = new FrmListarSiTEF();
                frm.ShowDialog();
            }

            catch (Exception ex)
            {
                Mbox.Show("Erro Listar SiTEF - " + ex.Message, MboxBtn.Ok, MboxImg.Erro);
            }
        }

        private void menuFiscal_Click(object sender, EventArgs e)
        {
            var frm = new FrmMenuFiscal() { Icon = Icon };
            frm.Show();
        }

        private void mnGeradorSintegra_Click(object sender, EventArgs e)
        {
            var frm = new DalnoMex.Sintegra.FrmVendasPeriodo();
            frm.Show();
        }

        private void mnOrcamentos_Click(object sender, EventArgs e)
        {
            var frm = new FrmPrintOrcamento();
            frm.ShowDialog();

            // The dialog sets _imprimir only when the user confirms printing. Otherwise nothing is
            // built.
            if (!frm._imprimir)
                return;

            DalnoMex.Estruturas.Orcamento orcamento = frm._orcamento;
            StringBuilder sb = new StringBuilder();
            // Tags such as <n> and <ce> are passed unchanged to GerarRelatoriosGerenciais. The
            // header uses Append and is followed by AppendLine to end the line.
            sb.Append(string.Format("<n><ce>ORÇAMENTO N° {0}</ce></n>", orcamento.NumOrcamento));
            sb.AppendLine();
            sb.AppendLine("<n><ce>" + orcamento.NomeLoja + "</ce></n>");
            sb.AppendLine("<n><ce>Telefone: " + orcamento.Telefone + "</ce></n>");
            sb.AppendLine();
            sb.AppendLine(" <n>Vendedor: " + orcamento.NomeVendedor + "</n>");
            sb.AppendLine();
            sb.AppendLine(" <n>CLIENTE.: </n>" + orcamento.NomeCliente);
            sb.AppendLine();
            sb.AppendLine(string.Format(" <n>Data:</n> {0}", orcamento.DataOrcamento));
            // Summary figures are summed over the items. For example, quantities 2 and 3 give 5.
            // The discounted total comes from TotalOrcamento, not from the item sum. {0:C} formats
            // values in the current culture's currency.
            sb.AppendLine(string.Format(" <n>Qtde Produtos: </n> {0}", orcamento.OrcamentoProdutos.Sum(o => o.Quantidade)));
            sb.AppendLine(string.Format(" <n>V. Total produto:</n> {0:C}", orcamento.OrcamentoProdutos.Sum(o => o.ValorTotalSemDesconto)));
            sb.AppendLine(string.Format(" <n>V. Total desconto:</n> {0:C}", orcamento.OrcamentoProdutos.Sum(o => o.ValorTotalDesconto)));
            sb.AppendLine(string.Format(" <n>V. Total c/ desconto:</n> {0:C}", orcamento.TotalOrcamento));
            sb.AppendLine();
            sb.AppendLine("<n><ce>DESCRIÇÃO DO ORÇAMENTO</ce></n>");
            sb.AppendLine("<n><ce>PRODUTOS</ce></n>");
            sb.AppendLine();
            // Each product takes two lines: code and description, then quantity, unit value,
            // discount and total.
            foreach (var item in orcamento.OrcamentoProdutos)
            {
                sb.AppendLine(string.Format("<n>Cód.: {0} Desc: {1}", item.CodProduto, item.Descricao));
                sb.AppendLine(string.Format("Qtde: {0} VP: {1:C} VD: {2:C} VT {3:C}", item.Quantidade, item.ValorProduto ,item.ValorDesconto, item.ValorTotal));
            }
            

            sb.AppendLine();
            // Validity date and signature are left blank to be filled in by hand.
            sb.AppendLine("<n><ce>Validade até  __/__/____</ce></n>");
            sb.AppendLine();
            sb.AppendLine("<n><ce>________________________________</ce></n>");
            sb.AppendLine("<n><ce>Ass.: Vendedor</ce></n>");
            sb.AppendLine();

            Geral.bema.GerarRelatoriosGerenciais(sb.ToString());
        }

        private void mudarVendedorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frmVend = new FrmMudaVendedor() { Icon = Icon };
            frmVend.ShowDialog();
        }

        private void parametrosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string msgErro;
            if (!_Persistencia.ValidarPermissao("CAIXA", "ALTPARAMETROS", out msgErro)) return;

            var frm = new FrmParametros() { Icon = Icon };
            frm.Show();
        }

        public void recargaCelularToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A disabled sales menu is treated as the operator being closed.
            if (!MenuVenda.Enabled)
                Mbox.Show("Operado Fechado!", MboxBtn.Ok, MboxImg.Informacao);

            else
            {
                // ParametroLogin is set before the login dialog opens, and the result is read from
                // ValidarUsuario afterwards.
                Geral.obj.ParametroLogin = "O";

                var frm = new FrmLogin() { Icon = Icon };
                frm.ShowDialog();


                if (!Geral.obj.ValidarUsuario) return;

                // Only the operator who opened the till may start a top-up.
                if (Geral.operador != Convert.ToInt32(Geral.obj.Operador))
                {
                    Mbox.Show("So e permitido a entrada para o operador aberto!");
                    return;
                }

                if (_Terminal.OperadoraRecarga == "REDEFLEX")
                {
                    // The external recharge program is started, then any leftover TELAFECHADA.txt
                    // is deleted, and then tmrRecarga is enabled.
                    System.Diagnostics.Process.Start(Application.StartupPath + @"\RECARGA\RecargaREDE.exe");

                    if (System.IO.File.Exists(Application.StartupPath + @"\RECARGA\TELAFECHADA.txt"))
                        System.IO.File.Delete(Application.StartupPath + @"\RECARGA\TELAFECHADA.txt");

                    tmrRecarga.Enabled = true;
                }

                else
                {
                    var frmRecarga = new FrmRecargaCelular(this, _Terminal.NumTerminal, Geral.operador)
                    {
                        NomeEmpresa = Parametros.EmpresaAtual.RazaoSocial
                    };
                    // EmProcesso and TelaRecargaAberta are set because the recharge form is shown
                    // modelessly, so this handler returns while that form is still open.
                    Geral.EmProcesso = true;
                    frmRecarga.Icon = Icon;
                    frmRecarga.Show();
                    TelaRecargaAberta = true;
                }

            }
        }
    }
}
