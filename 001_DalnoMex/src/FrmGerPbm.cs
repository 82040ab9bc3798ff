/*
 * Each search replaces the list bound to the grid. Cancelling writes the updated authorisation
 * back into that list and rebinds it. Reprinting reads the receipt kept on the selected row. When
 * the form is opened for one pre-sale, only the first search loads that pre-sale. Later searches
 * use the chosen period. All calls to the pre-sale layer are wrapped, so a failure only shows a
 * message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalnoMex.ApiWsPbmCaixa;
using DalnoMex.Gerenciadores;
using DevExpress.XtraEditors;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    /// <summary>
    /// Manages the PBM authorisations of the pre-sales: lists the open and finished pre-sales of a period
    /// that carry a PBM programme (or the one pre-sale given), and for the chosen one cancels its
    /// authorisation with the programme or prints its PBM receipt again.
    /// </summary>
    public partial class FrmGerPbm : XtraForm
    {
        /// <summary>
        /// The grid's data source. Pesquisar reads its Count to decide whether the single pre-sale
        /// is still to be loaded.
        /// </summary>
        private List<Autorizacao> _preVendas = new List<Autorizacao>();
        /// <summary>
        /// Stays 0 when the parameterless constructor is used, so every search then goes by period.
        /// </summary>
        private readonly long _numero;

        public FrmGerPbm()
        {
            InitializeComponent();
            Icon = Properties.Resources.Maximus_CAIXA_Cor_Forte;
        }

        /// <summary>Opens on one pre-sale only (the one focused on the pre-sale screen).</summary>
        public FrmGerPbm(long numero) : this()
        {
            _numero = numero;
        }

        private void dgvPreVendas_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the PBM code column is rewritten; null codes are shown as they are.
            if (dgvPreVendas.Columns[e.ColumnIndex].DataPropertyName != "CodPBM" || e.Value == null) return;
            // Code 3 becomes "3 - " plus that programme's description, or just "3 - " when the
            // lookup finds nothing.
            e.Value = e.Value + " - " + _PBM.Buscar(Convert.ToInt32(e.Value))?.Descricao;
            e.FormattingApplied = true;
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            Pesquisar();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            CancelarAutorizacao();
        }

        private void btnReimprimir_Click(object sender, EventArgs e)
        {
            Reimprimir();
        }

        private void FrmGerPbm_Shown(object sender, EventArgs e)
        {
            Pesquisar();
        }

        private void Mostrar(List<Autorizacao> preVendas)
        {
            _preVendas = preVendas;
            // Clearing first forces a rebind, because assigning the same list object again would
            // leave the rows as they were.
            dgvPreVendas.DataSource = null;
            dgvPreVendas.DataSource = _preVendas;
        }

        private void Pesquisar()
        {
            try
            {
                // On Shown the list is still empty, so a form opened with a number loads just that
                // pre-sale. Once it holds a row, searches go by period, with statuses A and B,
                // whole days only, rows with a PBM code only, and the highest number first.
                Mostrar(_numero > 0 && _preVendas.Count == 0
                    ? new List<Autorizacao> { _PreVenda.ConsultaAutor(_numero) }
                    : _PreVenda.apiWsPbm.PesquisaVendas("'A','B'", dtInicial.Value.Date, dtFinal.Value.Date)
                               .Where(p => p.CodPBM > 0).OrderByDescending(p => p.Numero).ToList());
            }
            catch (Exception ex)
            {
                Mbox.Show("Erro ao pesquisar as pré-vendas - " + ex.Message, MboxBtn.Ok, MboxImg.Erro);
            }
        }

        private Autorizacao Selecionada()
        {
            // Null when the grid has no current row.
            return dgvPreVendas.CurrentRow?.DataBoundItem as Autorizacao;
        }

        private void CancelarAutorizacao()
        {
            var aut = Selecionada();
            if (aut == null)
                return;
            if (Mbox.Show("Cancelar a autorização PBM da pré-venda " + aut.Numero + "?", MboxBtn.SimNao, MboxImg.Pergunta) != DialogResult.Yes)
                return;
            // The index is taken before the call because the call may replace aut through ref, and
            // the new object must go back into the same slot.
            var indice = _preVendas.IndexOf(aut);
            try
            {
                _PreVenda.CancelaAutorizacao(ref aut);
            }
            catch (Exception ex)
            {
                Mbox.Show("Erro ao cancelar a autorização - " + ex.Message, MboxBtn.Ok, MboxImg.Erro);
                // On failure the list and the grid are left untouched.
                return;
            }
            _preVendas[indice] = aut;
            Mostrar(_preVendas);
        }

        /// <summary>The PBM receipt comes with its lines joined by '@', as the sale prints it.</summary>
        private void Reimprimir()
        {
            var aut = Selecionada();
            if (aut == null)
                return;
            if (string.IsNullOrEmpty(aut.Cupom))
            {
                Mbox.Show("Pré-venda sem comprovante PBM.", MboxBtn.Ok, MboxImg.Alerta);
                return;
            }
            Geral.bema.GerarRelatoriosGerenciais(aut.Cupom.Replace('@', '\n'));
        }
    }
}
