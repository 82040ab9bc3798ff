using System;
using DalnoMex.Gerenciadores;
using DevExpress.XtraEditors;
using MaximusHelper.Db;
using Soldaren.Comp.Classes.Caixa;

namespace DalnoMex
{
    /// <summary>
    /// The operator reports of the 24-hour till, by shift: the logged operator's closed shifts of a period
    /// (CAIXA..AbertFechamentoCaixa); the chosen shift's closing is reopened in FrmFechamentoOperadorNovo for
    /// viewing and reprint, and its sales by salesperson are shown with the option to print.
    /// </summary>
    public partial class FrmRelatoriosNovo : XtraForm
    {
        public FrmRelatoriosNovo()
        {
            InitializeComponent();
            dtInicial.Value = DateTime.Today.AddDays(-7);
        }

        private void FrmRelatoriosNovo_Load(object sender, EventArgs e)
        {
            Pesquisar();
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            Pesquisar();
        }

        private void btnFechamento_Click(object sender, EventArgs e)
        {
            var turno = Selecionado();
            if (turno != null)
                new FrmFechamentoOperadorNovo(turno, true) { Icon = Icon }.ShowDialog();
        }

        private void btnVendas_Click(object sender, EventArgs e)
        {
            var turno = Selecionado();
            if (turno != null)
                FrmRelatorios.MostrarVendas(_Pdv.VendaPorOperadorNovo(turno.DataAbertura, turno.DataFechamento.Value),
                                            turno.DataAbertura.ToString("dd/MM/yyyy HH:mm") + " a " + turno.DataFechamento.Value.ToString("dd/MM/yyyy HH:mm"), this);
        }

        private AbertFechamentoCaixa Selecionado()
        {
            return dgvTurnos.CurrentRow?.DataBoundItem as AbertFechamentoCaixa;
        }

        /// <summary>The report screen works on the logged operator, so only that operator's closed shifts are listed.</summary>
        private void Pesquisar()
        {
            var cmd = DbHelper.CriarComando("SELECT Operador, DataAbertura, DataFechamento, Status, CodTerminal FROM CAIXA..AbertFechamentoCaixa " +
                                            "WHERE CodEmpresa = @loja AND Operador = @operador AND Status = 1 AND DataFechamento IS NOT NULL " +
                                            "AND DataAbertura BETWEEN @inicio AND @fim ORDER BY DataAbertura DESC")
                              .AddParametro("@loja", _Terminal.Dados.CodEmpresa).AddParametro("@operador", Geral.operador)
                              .AddParametro("@inicio", dtInicial.Value.Date).AddParametro("@fim", dtFinal.Value.Date.AddDays(1).AddSeconds(-1));
            dgvTurnos.DataSource = new DbHelper().GetListaObjetos<AbertFechamentoCaixa>(cmd);
        }
    }
}
