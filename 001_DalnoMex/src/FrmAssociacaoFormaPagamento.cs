/*
 * Lets the operator pick a payment method and see, add or remove the card brands tied to it, and
 * add or delete the store's own brands. Load builds the brand list first, then the associations of
 * the selected method, and choosing another method reloads only the associations. Both association
 * buttons go through Gravar, which runs one parameterised statement for the selected method and
 * brand and then reloads the list. Adding or deleting a brand rebuilds the whole brand list, which
 * reloads the associations too. The associations take their descriptions from _bandeiras, so it
 * must be filled before them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRINOFEN.Tef.SiTef;
using DalnoMex.ControladorTef;
using DalnoMex.Gerenciadores;
using DevExpress.XtraEditors;
using MaximusHelper.Db;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    /// <summary>
    /// Ties the SiTef card brands (field 132 of a transaction) to the till's payment methods, so a card paid
    /// through SiTef is booked under the method of its brand: the pairs are kept in
    /// CAIXA..FormaPagtoBandeiraSitef (CodFormaPagto, CodBandeira). The store's own brands (beyond SiTef's
    /// catalogue) are added or removed here too.
    /// </summary>
    public partial class FrmAssociacaoFormaPagamento : XtraForm
    {
        private readonly DbHelper _db = new DbHelper();
        /// <summary>
        /// The brands shown in cmbBandeira. CarregarAssociadas looks up each associated code here,
        /// so it must be filled before that runs.
        /// </summary>
        private List<BandeiraCartao> _bandeiras = new List<BandeiraCartao>();

        public FrmAssociacaoFormaPagamento()
        {
            InitializeComponent();
            Icon = Properties.Resources.Maximus_CAIXA_Cor_Forte;
            // Methods with a code of 0 or less are left out of the choice.
            cmbFormaPagto.DataSource = _FormaPagto.FormasPgto.FindAll(f => f.Codigo > 0);
            // Wired after the data source: binding it selects the first method, which must not read the
            // associations before the form opens (Load reads the brands, then them).
            cmbFormaPagto.SelectedIndexChanged += cmbFormaPagto_SelectedIndexChanged;
        }

        private void cmbFormaPagto_SelectedIndexChanged(object sender, EventArgs e)
        {
            CarregarAssociadas();
        }

        private void btnAssociar_Click(object sender, EventArgs e)
        {
            // The NOT EXISTS guard makes associating a pair that is already stored do nothing,
            // instead of adding a second row.
            Gravar("INSERT INTO CAIXA..FormaPagtoBandeiraSitef (CodFormaPagto, CodBandeira) SELECT @CodFormaPagto, @CodBandeira " +
                   "WHERE NOT EXISTS (SELECT 1 FROM CAIXA..FormaPagtoBandeiraSitef WHERE CodFormaPagto = @CodFormaPagto AND CodBandeira = @CodBandeira)",
                   cmbBandeira.SelectedItem as BandeiraCartao);
        }

        private void btnRemover_Click(object sender, EventArgs e)
        {
            Gravar("DELETE FROM CAIXA..FormaPagtoBandeiraSitef WHERE CodFormaPagto = @CodFormaPagto AND CodBandeira = @CodBandeira",
                   lstAssociadas.SelectedItem as BandeiraCartao);
        }

        private void btnIncluir_Click(object sender, EventArgs e)
        {
            IncluirBandeira();
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            ExcluirBandeira();
        }

        private void FrmAssociacaoFormaPagamento_Load(object sender, EventArgs e)
        {
            CarregarBandeiras();
        }

        /// <summary>SiTef's catalogue and the store's brands; a code in both is shown once.</summary>
        private void CarregarBandeiras()
        {
            // Codigo is a string, so the order is by text: code "10" comes before "2".
            _bandeiras = UtilSitef.GetCartoesSitef().GroupBy(b => b.Codigo).Select(g => g.First()).OrderBy(b => b.Codigo).ToList();
            // Prefixes the code for display, so code "5" with description " X " shows as "5 - X".
            foreach (var b in _bandeiras)
                b.Descricao = b.Codigo + " - " + b.Descricao.Trim();
            // Clearing the source first makes the combo rebind to the new list.
            cmbBandeira.DataSource = null;
            cmbBandeira.DataSource = _bandeiras;
            cmbBandeira.DisplayMember = "Descricao";
            CarregarAssociadas();
        }

        private void CarregarAssociadas()
        {
            lstAssociadas.Items.Clear();
            // With no method selected the list is left empty.
            if (cmbFormaPagto.SelectedValue == null)
                return;
            var cmd = DbHelper.CriarComando("SELECT CodBandeira FROM CAIXA..FormaPagtoBandeiraSitef WHERE CodFormaPagto = @CodFormaPagto ORDER BY CodBandeira")
                              .AddParametro("@CodFormaPagto", Convert.ToInt32(cmbFormaPagto.SelectedValue));
            foreach (DataRow linha in _db.GetDataTable(cmd).Rows)
            {
                var codigo = Convert.ToString(linha["CodBandeira"]);
                // A stored code missing from _bandeiras is still listed, with the bare code as its
                // description.
                lstAssociadas.Items.Add(_bandeiras.FirstOrDefault(b => b.Codigo == codigo) ?? new BandeiraCartao { Codigo = codigo, Descricao = codigo });
            }
        }

        private void Gravar(string sql, BandeiraCartao bandeira)
        {
            // Does nothing unless both a brand and a method are selected.
            if (bandeira == null || cmbFormaPagto.SelectedValue == null)
                return;
            _db.ExecuteNonQuery(DbHelper.CriarComando(sql).AddParametro("@CodFormaPagto", Convert.ToInt32(cmbFormaPagto.SelectedValue))
                                        .AddParametro("@CodBandeira", bandeira.Codigo), eTipoReplicacao.Nenhum);
            // Reloads so the list shows what the statement changed.
            CarregarAssociadas();
        }

        private void IncluirBandeira()
        {
            var bandeira = new BandeiraCartao { Codigo = txtCodigo.Text.Trim(), Descricao = txtDescricao.Text.Trim().ToUpper() };
            var resultado = new BandeiraCartaoValidator().Validate(bandeira);
            if (!resultado.IsValid)
            {
                // Shows every validation error, one per line, as "property: message", and saves
                // nothing.
                Mbox.Show(string.Join(Environment.NewLine, resultado.Errors.Select(e => e.PropertyName + ": " + e.ErrorMessage)), MboxBtn.Ok, MboxImg.Alerta);
                return;
            }
            UtilSitef.SalvarBandeiraSitef(bandeira);
            txtCodigo.Clear();
            txtDescricao.Clear();
            // Reloading the brands also reloads the associations of the selected method.
            CarregarBandeiras();
        }

        /// <summary>Only a brand the store added can go; SiTef's own stay.</summary>
        private void ExcluirBandeira()
        {
            var bandeira = cmbBandeira.SelectedItem as BandeiraCartao;
            if (bandeira == null || bandeira.Padrao)
                return;
            if (Mbox.Show("Excluir a bandeira " + bandeira.Descricao + "?", MboxBtn.SimNao, MboxImg.Pergunta) != DialogResult.Yes)
                return;
            UtilSitef.DeletarBandeiraSitef(bandeira);
            CarregarBandeiras();
        }
    }
}
