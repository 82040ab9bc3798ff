using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRINOFEN.Tef.SiTef;
using DalnoMex.ControladorTef;
using DalnoMex.Gerenciadores;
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
    public class FrmAssociacaoFormaPagamento : Form
    {
        private readonly DbHelper _db = new DbHelper();
        private readonly ComboBox cmbFormaPagto = Combo(10, 10, 300);
        private readonly ComboBox cmbBandeira = Combo(10, 250, 300);
        private readonly ListBox lstAssociadas = new ListBox { Location = new Point(10, 40), Size = new Size(400, 200) };
        private readonly TextBox txtCodigo = new TextBox { Location = new Point(70, 320), Width = 60, MaxLength = 5 };
        private readonly TextBox txtDescricao = new TextBox { Location = new Point(200, 320), Width = 210 };
        private List<BandeiraCartao> _bandeiras = new List<BandeiraCartao>();

        public FrmAssociacaoFormaPagamento()
        {
            Text = "ASSOCIAÇÃO DE BANDEIRAS SITEF ÀS FORMAS DE PAGAMENTO";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(510, 390);
            Icon = Properties.Resources.Maximus_CAIXA_Cor_Forte;
            cmbFormaPagto.DisplayMember = "Descricao";
            cmbFormaPagto.ValueMember = "Codigo";
            cmbFormaPagto.DataSource = _FormaPagto.FormasPgto.FindAll(f => f.Codigo > 0);
            cmbBandeira.DisplayMember = lstAssociadas.DisplayMember = "Descricao";
            var associar = new Button { Text = "&Associar", Location = new Point(320, 249), Size = new Size(90, 23) };
            var remover = new Button { Text = "&Remover", Location = new Point(420, 40), Size = new Size(80, 23) };
            var incluir = new Button { Text = "&Incluir", Location = new Point(420, 319), Size = new Size(80, 23) };
            var excluir = new Button { Text = "E&xcluir bandeira", Location = new Point(10, 355), Size = new Size(110, 25) };
            var sair = new Button { Text = "&Sair", Location = new Point(420, 355), Size = new Size(80, 25), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[]
            {
                cmbFormaPagto, lstAssociadas, remover, cmbBandeira, associar,
                new Label { Text = "Nova bandeira da loja", Location = new Point(10, 295), AutoSize = true },
                new Label { Text = "Código", Location = new Point(10, 323), AutoSize = true }, txtCodigo,
                new Label { Text = "Descrição", Location = new Point(140, 323), AutoSize = true }, txtDescricao,
                incluir, excluir, sair
            });
            CancelButton = sair;
            cmbFormaPagto.SelectedIndexChanged += (s, e) => CarregarAssociadas();
            associar.Click += (s, e) => Gravar("INSERT INTO CAIXA..FormaPagtoBandeiraSitef (CodFormaPagto, CodBandeira) SELECT @CodFormaPagto, @CodBandeira " +
                                               "WHERE NOT EXISTS (SELECT 1 FROM CAIXA..FormaPagtoBandeiraSitef WHERE CodFormaPagto = @CodFormaPagto AND CodBandeira = @CodBandeira)",
                                               cmbBandeira.SelectedItem as BandeiraCartao);
            remover.Click += (s, e) => Gravar("DELETE FROM CAIXA..FormaPagtoBandeiraSitef WHERE CodFormaPagto = @CodFormaPagto AND CodBandeira = @CodBandeira",
                                              lstAssociadas.SelectedItem as BandeiraCartao);
            incluir.Click += (s, e) => IncluirBandeira();
            excluir.Click += (s, e) => ExcluirBandeira();
            Load += (s, e) => CarregarBandeiras();
        }

        private static ComboBox Combo(int x, int y, int largura)
        {
            return new ComboBox { Location = new Point(x, y), Width = largura, DropDownStyle = ComboBoxStyle.DropDownList };
        }

        /// <summary>SiTef's catalogue and the store's brands; a code in both is shown once.</summary>
        private void CarregarBandeiras()
        {
            _bandeiras = UtilSitef.GetCartoesSitef().GroupBy(b => b.Codigo).Select(g => g.First()).OrderBy(b => b.Codigo).ToList();
            foreach (var b in _bandeiras)
                b.Descricao = b.Codigo + " - " + b.Descricao.Trim();
            cmbBandeira.DataSource = null;
            cmbBandeira.DataSource = _bandeiras;
            cmbBandeira.DisplayMember = "Descricao";
            CarregarAssociadas();
        }

        private void CarregarAssociadas()
        {
            lstAssociadas.Items.Clear();
            if (cmbFormaPagto.SelectedValue == null)
                return;
            var cmd = DbHelper.CriarComando("SELECT CodBandeira FROM CAIXA..FormaPagtoBandeiraSitef WHERE CodFormaPagto = @CodFormaPagto ORDER BY CodBandeira")
                              .AddParametro("@CodFormaPagto", Convert.ToInt32(cmbFormaPagto.SelectedValue));
            foreach (DataRow linha in _db.GetDataTable(cmd).Rows)
            {
                var codigo = Convert.ToString(linha["CodBandeira"]);
                lstAssociadas.Items.Add(_bandeiras.FirstOrDefault(b => b.Codigo == codigo) ?? new BandeiraCartao { Codigo = codigo, Descricao = codigo });
            }
        }

        private void Gravar(string sql, BandeiraCartao bandeira)
        {
            if (bandeira == null || cmbFormaPagto.SelectedValue == null)
                return;
            _db.ExecuteNonQuery(DbHelper.CriarComando(sql).AddParametro("@CodFormaPagto", Convert.ToInt32(cmbFormaPagto.SelectedValue))
                                        .AddParametro("@CodBandeira", bandeira.Codigo), eTipoReplicacao.Nenhum);
            CarregarAssociadas();
        }

        private void IncluirBandeira()
        {
            var bandeira = new BandeiraCartao { Codigo = txtCodigo.Text.Trim(), Descricao = txtDescricao.Text.Trim().ToUpper() };
            var resultado = new BandeiraCartaoValidator().Validate(bandeira);
            if (!resultado.IsValid)
            {
                Mbox.Show(string.Join(Environment.NewLine, resultado.Errors.Select(e => e.PropertyName + ": " + e.ErrorMessage)), MboxBtn.Ok, MboxImg.Alerta);
                return;
            }
            UtilSitef.SalvarBandeiraSitef(bandeira);
            txtCodigo.Clear();
            txtDescricao.Clear();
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
