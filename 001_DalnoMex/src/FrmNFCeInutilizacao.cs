/*
 * Builds one NFCeInutNF row per number of the chosen range, all sharing a fresh NumLanc and one
 * timestamp, and hands the list to ProcInutNFCe. The grid of past voidings is refilled through
 * NFCeInutNF.Consulta when the form loads, on search, and after a voiding completes. Validation
 * and the operator's confirmation come before any database or request work, so a rejected or
 * cancelled voiding leaves nothing behind.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalnoMex.Gerenciadores;
using DalnoMex.NFCeClasses;
using DevExpress.XtraEditors;
using NFCe.Classes.NFE;
using Soldaren.Comp.Classes.AcessoDados;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    /// <summary>
    /// Voids (inutiliza) a range of NFC-e numbers that were never used: series, first and last number and
    /// the reason (15 to 255 characters, as SEFAZ takes it) go to ProcInutNFCe, which sends the request and
    /// stores each number with the protocol. The voidings of a period are listed below.
    /// </summary>
    public partial class FrmNFCeInutilizacao : XtraForm
    {
        public FrmNFCeInutilizacao()
        {
            InitializeComponent();
            // The series starts from the NFC-e configuration, and the search period starts thirty
            // days before today.
            txtSerie.Text = NFCeConfig.NFCeSerie;
            dtInicial.Value = DateTime.Today.AddDays(-30);
        }

        private void FrmNFCeInutilizacao_Load(object sender, EventArgs e)
        {
            Pesquisar();
        }

        private void numInicial_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the range non-empty: raising the first number past the last pulls the last up
            // to it, so 10 to 5 becomes 10 to 10.
            numFinal.Value = Math.Max(numFinal.Value, numInicial.Value);
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            Pesquisar();
        }

        private void btnInutilizar_Click(object sender, EventArgs e)
        {
            Inutilizar();
        }

        private void Pesquisar()
        {
            try
            {
                // The end date is stretched to its last second, so choosing the 10th as final date
                // includes voidings made at any time on the 10th.
                dgvInutilizadas.DataSource = NFCeInutNF.Consulta(_Terminal.NumLoja, dtInicial.Value.Date, dtFinal.Value.Date.AddDays(1).AddSeconds(-1));
            }
            catch (Exception ex)
            {
                Mbox.Show("Erro " + ex.Message, MboxBtn.OK, MboxImg.Alerta, MboxTamanho.Medio);
            }
        }

        private void Inutilizar()
        {
            var justificativa = txtJustificativa.Text.Trim();
            // A blank series or an inverted range stops here, before any row is built or sent.
            if (txtSerie.Text.Trim().Length == 0 || numFinal.Value < numInicial.Value)
            {
                Mbox.Show("Informe a série e a faixa de números.", MboxBtn.Ok, MboxImg.Alerta);
                return;
            }
            if (justificativa.Length < 15)
            {
                Mbox.Show("A justificativa deve ter de 15 a 255 caracteres.", MboxBtn.Ok, MboxImg.Alerta);
                txtJustificativa.Focus();
                return;
            }
            if (Mbox.Show("Inutilizar os números " + numInicial.Value + " a " + numFinal.Value + " da série " + txtSerie.Text.Trim() + "?", MboxBtn.SimNao, MboxImg.Pergunta) != DialogResult.Yes)
                return;

            try
            {
                // One voiding is one NumLanc, with a row per number.
                var numLanc = new NFCeInutNF().MaxValue("NumLanc") + 1;
                // Every row of the voiding gets this same timestamp, so the rows of one NumLanc
                // carry one date.
                var agora = DateTime.Now;
                var lista = new List<NFCeInutNF>();
                // Numbers are formatted with no decimals, so 1 to 3 adds rows for 1, 2 and 3. The
                // reason is stored without accents.
                for (var numero = numInicial.Value; numero <= numFinal.Value; numero++)
                    lista.Add(new NFCeInutNF
                    {
                        CodEmpresa = _Terminal.NumLoja, NumLanc = numLanc, NumNF = numero.ToString("0"), SerieNF = txtSerie.Text.Trim(),
                        DataLanc = agora, Justificativa = justificativa.RemoverAcentos()
                    });

                var proc = new ProcInutNFCe();
                proc.Enviar(lista);
                // When the process does not complete, the form returns quietly, keeping the reason
                // typed and the grid as it was.
                if (!proc.ProcessoConcluido)
                    return;
                Mbox.Show("Números inutilizados com sucesso!", MboxBtn.Ok, MboxImg.Sucesso);
                txtJustificativa.Clear();
                Pesquisar();
            }
            catch (Exception ex)
            {
                Mbox.Show("Erro " + ex.Message, MboxBtn.OK, MboxImg.Alerta, MboxTamanho.Medio);
            }
        }
    }
}
