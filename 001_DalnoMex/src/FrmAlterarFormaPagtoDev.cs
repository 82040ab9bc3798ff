/*
 * Loads one return's payment parts for the current store and moves a selected part to another
 * payment method. A return number comes from the text box on Enter or from the lookup dialog.
 * Carregar stores it in _numCupom and fills the grid. Alterar then reads the selected grid row and
 * the combo, updates the matching row and calls Carregar again so the grid shows what was saved.
 * Alterar relies on Carregar having run first, since it takes the return number from _numCupom
 * rather than from the text box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DalnoMex.Gerenciadores;
using DevExpress.XtraEditors;
using MaximusHelper;
using MaximusHelper.Db;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    /// <summary>
    /// Changes how a return was paid back: the operator picks the return (its number, or from
    /// FrmConsultarFormaPagtosDev), chooses one of its payment parts in CAIXA..DevolucaoFormaPagto and the
    /// payment method that part becomes.
    /// </summary>
    public partial class FrmAlterarFormaPagtoDev : XtraForm
    {
        private readonly DbHelper _db = new DbHelper();
        /// <summary>
        /// The number last loaded, used by Alterar even if the text box was edited afterwards.
        /// </summary>
        private long _numCupom;

        public FrmAlterarFormaPagtoDev()
        {
            InitializeComponent();
            Icon = Properties.Resources.Maximus_CAIXA_Cor_Forte;
            // Only methods with a code of zero or above are offered as the new method.
            cmbFormaPagto.DataSource = _FormaPagto.FormasPgto.FindAll(f => f.Codigo >= 0);
        }

        private void txtNumCupom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            e.SuppressKeyPress = true;
            Carregar(txtNumCupom.Text.ToInt64());
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            var frm = new FrmConsultarFormaPagtosDev { Icon = Icon };
            frm.ShowDialog();
            // Only a positive number from the lookup reloads; otherwise the shown return stays.
            if (frm.NumCupom > 0)
                Carregar(frm.NumCupom);
        }

        private void btnAlterar_Click(object sender, EventArgs e)
        {
            Alterar();
        }

        private void Carregar(long numCupom)
        {
            _numCupom = numCupom;
            txtNumCupom.Text = numCupom.ToString();
            // The LEFT JOIN keeps parts whose method has no row in FormaPagto, shown as "Não
            // identificado".
            var cmd = DbHelper.CriarComando("SELECT d.CodigoFormaPagto, COALESCE(f.Descricao_fp, 'Não identificado') AS Descricao, d.ValorDevolvido, d.DataDevolucao " +
                                            "FROM CAIXA..DevolucaoFormaPagto d LEFT JOIN CAIXA..FormaPagto f ON f.Codigo_fp = d.CodigoFormaPagto " +
                                            "WHERE d.NumCupom = @NumCupom AND d.CodEmpresa = @CodEmpresa")
                              .AddParametro("@NumCupom", numCupom).AddParametro("@CodEmpresa", GerenciadorStatico.NumeroLoja);
            dgvFormas.DataSource = _db.GetDataTable(cmd);
            // On no rows _numCupom still holds the number, but Alterar finds no selected row and
            // does nothing.
            if (dgvFormas.Rows.Count == 0)
                Mbox.Show("Devolução não encontrada.", MboxBtn.Ok, MboxImg.Alerta);
        }

        /// <summary>The part is found by its return, method, value and time, as the table has no key of its own.</summary>
        private void Alterar()
        {
            // CurrentRow is null on an empty grid; rows are DataRowViews because the source is a
            // DataTable.
            var linha = (dgvFormas.CurrentRow?.DataBoundItem as DataRowView)?.Row;
            if (linha == null || cmbFormaPagto.SelectedValue == null)
                return;
            var nova = Convert.ToInt32(cmbFormaPagto.SelectedValue);
            if (nova == Convert.ToInt32(linha["CodigoFormaPagto"]))
                return;
            if (Mbox.Show("Alterar " + linha["Descricao"] + " para " + cmbFormaPagto.Text + "?", MboxBtn.SimNao, MboxImg.Pergunta) != DialogResult.Yes)
                return;
            var cmd = DbHelper.CriarComando("UPDATE CAIXA..DevolucaoFormaPagto SET CodigoFormaPagto = @Nova WHERE NumCupom = @NumCupom AND CodEmpresa = @CodEmpresa " +
                                            "AND CodigoFormaPagto = @Atual AND ValorDevolvido = @Valor AND DataDevolucao = @Data")
                              .AddParametro("@Nova", nova).AddParametro("@NumCupom", _numCupom).AddParametro("@CodEmpresa", GerenciadorStatico.NumeroLoja)
                              .AddParametro("@Atual", linha["CodigoFormaPagto"]).AddParametro("@Valor", linha["ValorDevolvido"]).AddParametro("@Data", linha["DataDevolucao"]);
            _db.ExecuteNonQuery(cmd, eTipoReplicacao.Volta);
            // Reloading shows the new method as it was saved.
            Carregar(_numCupom);
        }
    }
}
