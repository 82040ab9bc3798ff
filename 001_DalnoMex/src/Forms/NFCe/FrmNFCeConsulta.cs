/*
 * Lists the NFC-e receipts of the current company within a date range and lets the user act on the
 * focused grid row: authorize it with Sefaz, print it, or cancel it. In contingency mode it can
 * also send every pending receipt at once. The query button fills lstNotas and binds it to the
 * grid, and every other action reads either the focused row or lstNotas, so a query has to run
 * first. Status changes are written to the in-memory NFCeCab objects and then shown by calling
 * RefreshDataSource. _consultarContigencia chooses which query runs and whether the batch-send
 * button is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Soldaren.Comp.Classes.Config;
using Soldaren.Comp.Classes.Geral;
using DalnoMex.Gerenciadores;
using DalnoMex.NFCeClasses;
using SelroVia._ClassesUtil;
using NFCe.Classes.Config;
using NFCe.Classes.NFE;

namespace DalnoMex.Forms.NFCe
{
    public partial class FrmNFCeConsulta : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Has to be set before the form loads, because Load reads it only once to show or hide the
        /// batch-send button. Each query also reads it to choose between ConsultarContigencia and
        /// ConsultaVendas.
        /// </summary>
        public bool _consultarContigencia = false;
        /// <summary>
        /// Holds the result of the last query and stays null until the first one, so batch send
        /// does nothing before a query has run. The grid rows are these same objects, so a status
        /// set through the focused row is also seen here.
        /// </summary>
        List<NFCeCab> lstNotas = null;

        public FrmNFCeConsulta()
        {
            InitializeComponent();
            Icon = Properties.Resources.Maximus_CAIXA_Cor_Forte;
        }

        /// <summary>
        /// Escape closes the form whichever control has focus, and returning true keeps the key
        /// from reaching that control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void FrmNFCeConsulta_Load(object sender, EventArgs e)
        {
            btnEnviarContigencias.Visible = _consultarContigencia;
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each date box that does not hold a valid date falls back to today. Today passes through
        /// a "dd/MM/yyyy" string, which drops the time of day, so with both boxes empty the query
        /// covers only the current day.
        /// </summary>
        private void btnConsultarNota_Click(object sender, EventArgs e)
        {
            try
            {
                if (_consultarContigencia)
                    lstNotas = NFCeCab.ConsultarContigencia(Parametros.EmpresaAtual.CodEmpresa,
                        !txtDataInicial.Text.IsDate() ? DateTime.Now.ToString("dd/MM/yyyy").ToDateTime() : txtDataInicial.Text.ToDateTime(),
                        !txtDataFinal.Text.IsDate() ? DateTime.Now.ToString("dd/MM/yyyy").ToDateTime() : txtDataFinal.Text.ToDateTime());
                else
                    lstNotas = NFCeCab.ConsultaVendas(Parametros.EmpresaAtual.CodEmpresa,
                        !txtDataInicial.Text.IsDate() ? DateTime.Now.ToString("dd/MM/yyyy").ToDateTime() : txtDataInicial.Text.ToDateTime(),
                        !txtDataFinal.Text.IsDate() ? DateTime.Now.ToString("dd/MM/yyyy").ToDateTime() : txtDataFinal.Text.ToDateTime());

                // Rebinding replaces all grid rows. An empty result simply leaves the grid with no
                // rows.
                nfceCabBindingSource.DataSource = lstNotas;

                dgv.BestFitColumns();

                // Reached only after a successful query; on an exception Enabled and Cursor keep
                // their current values.
                Enabled = true;
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Mbox.Show("Erro " + ex.Message, MboxBtn.OK, MboxImg.Alerta, MboxTamanho.Medio);
            }
        }

        /// <summary>
        /// The checks run in this order: the grid has rows, the focused row is an NFCeCab,
        /// StatusNFCe is "F", Status is not "C", and the reason is filled in with at least 15
        /// characters (the box allows at most 60). The permission check runs only after all of
        /// these pass.
        /// </summary>
        private void btnCancelarNFCe_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv.RowCount <= 0)
                {
                    Mbox.Show("Não há NFC-e para Cancelar !!!", MboxBtn.OK, MboxImg.Alerta, MboxTamanho.Medio);
                    dgc.Focus();
                    return;
                }

                NFCeCab nfceCab = dgv.GetRow(dgv.FocusedRowHandle) as NFCeCab;
                if (nfceCab == null)
                {
                    Mbox.Show("NFC-e Inválida!!! Selecione uma Nota Válida.", MboxBtn.OK, MboxImg.Alerta, MboxTamanho.Medio);
                    dgc.Focus();
                    return;
                }

                if (nfceCab.StatusNFCe != "F")
                    Mbox.Show("NFC-e não foi enviada para o Sefaz!!!", MboxBtn.OK, MboxImg.Alerta, MboxTamanho.Medio);
                else if (nfceCab.Status == "C")
                    Mbox.Show("NFC-e já foi Cancelada anteriormente!!!", MboxBtn.OK, MboxImg.Alerta, MboxTamanho.Medio);
                else if (txtNFCeMotivoCanc.Text == string.Empty)
                    Mbox.Show("Motivo Cancelamento inválido!!! Clique na Seta ao lado do Botão Cancelamento e informe o Motivo!!!",
                        MboxBtn.OK, MboxImg.Alerta, MboxTamanho.Medio);
                else if (txtNFCeMotivoCanc.Text.Length < 15)
                    Mbox.Show("Motivo Cancelamento tem que ter no minímo 15 caracteres!!! Clique na Seta ao lado do Botão Cancelamento e informe o Motivo!!!",
                        MboxBtn.OK, MboxImg.Alerta, MboxTamanho.Medio);
                else
                {
                    // When permission is refused this method returns without showing anything.
                    if (!_Persistencia.ValidarPermissao("CAIXA", "CADOPERADOR", out string msg)) return;

                    ProcCancNFCe enviarDadosSefaz = new ProcCancNFCe();
                    // The reason is sent in upper case. If retorno comes back false the row stays
                    // as it was and the grid is not refreshed.
                    enviarDadosSefaz.Enviar(nfceCab, txtNFCeMotivoCanc.Text.ToUpper(),out bool retorno);
                    if (!retorno)
                        return;
                    else
                        nfceCab.Status = "C";
                    dgc.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
                Mbox.Show("Erro " + ex.Message, MboxBtn.OK, MboxImg.Alerta, MboxTamanho.Medio);
            }
        }

        /// <summary>
        /// Uses the same row guards as cancellation, then validacaoNFCeCab rejects rows that are
        /// already authorized or cancelled.
        /// </summary>
        private void btnEnviarSefaz_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv.RowCount <= 0)
                {
                    Mbox.Show("Não há NFC-e para Cancelar !!!", MboxBtn.OK, MboxImg.Alerta, MboxTamanho.Medio);
                    dgc.Focus();
                    return;
                }

                NFCeCab nfceCab = dgv.GetRow(dgv.FocusedRowHandle) as NFCeCab;
                if (nfceCab == null)
                {
                    Mbox.Show("NFC-e Inválida!!! Selecione uma Nota Válida.", MboxBtn.OK, MboxImg.Alerta, MboxTamanho.Medio);
                    dgc.Focus();
                    return;
                }

                if (!validacaoNFCeCab(nfceCab)) return;

                EnviarNFCeCab(nfceCab);

                dgc.RefreshDataSource();
            }
            catch (Exception e1)
            {
                Mbox.Show("Erro " + e1.Message, MboxBtn.OK, MboxImg.Alerta, MboxTamanho.Medio);
            }
        }

        /// <summary>
        /// Builds an NFCeBase from lookups on the emitting company, the customer, the terminal
        /// configuration and the receipt's key (company, launch number, receipt number, series),
        /// then sends it through the shared _NFCE.enviarDadosSefaz object. Both single and batch
        /// sends use this method. StatusNFCe becomes "F" only when ProcessoConcluido is true;
        /// otherwise the row is left unchanged and no message is shown here.
        /// </summary>
        private void EnviarNFCeCab(NFCeCab nfceCab)
        {
            NFCeBase nFCeBase = new NFCeBase
            {
                Emitente = EmpresaNf.GetFindEmpresa(nfceCab.CodEmpresa),
                Destinatario = Pessoa.Buscar(nfceCab.CodPessoa),
                CpfPessoa = nfceCab.CpfPessoa,
                Config = NFCeConfig.Config(_Terminal.NumTerminal),
                NFCeCab = nfceCab,
                NFCeItens = NFCeItens.FindVenda(nfceCab.CodEmpresa, nfceCab.NumLanc, nfceCab.NumNF, nfceCab.SerieNF),
                NFCeFormaPagto = NFCeFormaPagto.FindPagto(nfceCab.CodEmpresa, nfceCab.NumLanc, nfceCab.NumNF, nfceCab.SerieNF),

            };

            // The base is stored on the shared sender before Autorizacao is called, and each send
            // overwrites the one before it.
            _NFCE.enviarDadosSefaz._nfceBase = nFCeBase;
            _NFCE.enviarDadosSefaz.Autorizacao();
            if (_NFCE.enviarDadosSefaz.ProcessoConcluido)
            {
                nfceCab.StatusNFCe = "F";
            }
        }

        /// <summary>
        /// Prints any row that is not cancelled, including rows not yet authorized. It builds the
        /// same NFCeBase as EnviarNFCeCab.
        /// </summary>
        private void btnImprimirDanfe_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv.RowCount <= 0)
                {
                    Mbox.Show("Não há NFC-e para Autorizar !!!", MboxBtn.OK, MboxImg.Alerta, MboxTamanho.Medio);
                    dgc.Focus();
                    return;
                }

                NFCeCab nfceCab = dgv.GetRow(dgv.FocusedRowHandle) as NFCeCab;
                if (nfceCab == null)
                {
                    Mbox.Show("NFC-e Inválida!!! Selecione uma Nota Válida.", MboxBtn.OK, MboxImg.Alerta, MboxTamanho.Medio);
                    dgc.Focus();
                    return;
                }

                if (nfceCab.Status == "C")
                    Mbox.Show("NFC-e Cancelada não pode ser Impressa !!!", MboxBtn.OK, MboxImg.Alerta, MboxTamanho.Medio);
                else
                {
                    NFCeBase nFCeBase = new NFCeBase
                    {
                        Emitente = EmpresaNf.GetFindEmpresa(nfceCab.CodEmpresa),
                        Destinatario = Pessoa.Buscar(nfceCab.CodPessoa),
                        CpfPessoa = nfceCab.CpfPessoa,
                        Config = NFCeConfig.Config(_Terminal.NumTerminal),
                        NFCeCab = nfceCab,
                        NFCeItens = NFCeItens.FindVenda(nfceCab.CodEmpresa, nfceCab.NumLanc, nfceCab.NumNF, nfceCab.SerieNF),
                        NFCeFormaPagto = NFCeFormaPagto.FindPagto(nfceCab.CodEmpresa, nfceCab.NumLanc, nfceCab.NumNF, nfceCab.SerieNF),

                    };

                    Print.ImprimirNFCe(nFCeBase, 0);
                }

            }
            catch (Exception e1)
            {
                Mbox.Show("Erro " + e1.Message, MboxBtn.OK, MboxImg.Alerta, MboxTamanho.Medio);
            }
        }

        /// <summary>
        /// Returns before asking anything when no query has run yet.
        /// </summary>
        private void btnEnviarContigencias_Click(object sender, EventArgs e)
        {
            if (lstNotas == null) return;
            try
            {
                DialogResult dr = Mbox.Show(
    "Deseja enviar todos os cupons que estão em contigência?" + Environment.NewLine + Environment.NewLine +
    "Esse processo pode demorar vários minutos.", MboxBtn.YesNo, MboxImg.Pergunta);

                // Anything other than Yes aborts the send, and no receipt is touched.
                if (dr != DialogResult.Yes) return;

                // Every loaded receipt is sent in list order, skipping rows already authorized or
                // cancelled, without showing a message for them. An exception from one send
                // stops the loop, and receipts already sent keep their updated status in memory.
                foreach (NFCeCab nfceCab in lstNotas)
                    if (nfceCab.StatusNFCe != "F" && nfceCab.Status != "C")
                        EnviarNFCeCab(nfceCab);

                dgc.RefreshDataSource();
            }
            catch (Exception e1)
            {
                Mbox.Show("Erro " + e1.Message, MboxBtn.OK, MboxImg.Alerta, MboxTamanho.Medio);
            }
        }

        /// <summary>
        /// StatusNFCe is checked before Status, so a row that is both authorized and cancelled
        /// shows the authorized message.
        /// </summary>
        private bool validacaoNFCeCab(NFCeCab nfceCab)
        {
            if (nfceCab.StatusNFCe == "F")
            {
                Mbox.Show("NFC-e já foi Autorizada no Sefaz !!!", MboxBtn.OK, MboxImg.Alerta, MboxTamanho.Medio);
                return false;
            }

            if (nfceCab.Status == "C")
            {
                Mbox.Show("NFC-e Cancelada não pode ser enviada para o Sefaz !!!", MboxBtn.OK, MboxImg.Alerta, MboxTamanho.Medio);
                return false;
            }

            return true;
        }

        private void progressPanel1_Click(object sender, EventArgs e)
        {
        }
    }
}
