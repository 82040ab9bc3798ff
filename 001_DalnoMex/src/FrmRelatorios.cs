using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DalnoMex.Gerenciadores;
using DevExpress.XtraEditors;

namespace DalnoMex
{
    /// <summary>
    /// The operator reports of a day (till that opens and closes once a day): the closing of an operator's
    /// shift on that day, reopened in FrmFechamentoOperador for viewing and reprint, and the sales by
    /// salesperson, shown on screen with the option to print.
    /// </summary>
    public partial class FrmRelatorios : XtraForm
    {
        public FrmRelatorios()
        {
            InitializeComponent();
        }

        private void FrmRelatorios_Load(object sender, EventArgs e)
        {
            cmbOperador.DisplayMember = "Nome_usr";
            cmbOperador.ValueMember = "Codigo_usr";
            var operadores = _Operador.Listar();
            cmbOperador.DataSource = operadores;
            cmbOperador.SelectedValue = Convert.ChangeType(Geral.operador, operadores.Columns["Codigo_usr"].DataType);
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnFechamento_Click(object sender, EventArgs e)
        {
            if (cmbOperador.SelectedValue == null) return;
            new FrmFechamentoOperador(Convert.ToInt32(cmbOperador.SelectedValue), dtData.Value.Date) { Icon = Icon }.ShowDialog();
        }

        private void btnVendas_Click(object sender, EventArgs e)
        {
            var data = dtData.Value.ToString("dd/MM/yyyy");
            MostrarVendas(_Pdv.VendaPorVendedor(data, data), data, this);
        }

        /// <summary>
        /// Lists the sales by salesperson (name, value, coupons, units) as a printer report and shows it in
        /// FrmImpressoes, which can print it.
        /// </summary>
        internal static void MostrarVendas(IDataReader dados, string periodo, Form dono)
        {
            var relatorio = new StringBuilder();
            relatorio.AppendLine("<n><ce> Vendas por Vendedor </ce></n>");
            relatorio.AppendLine();
            relatorio.AppendLine("Período .: " + periodo);
            relatorio.AppendLine("DataEmissão .: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm"));
            relatorio.AppendLine();
            relatorio.AppendLine("Vendedor              Valor  Cup   Qtd");
            decimal total = 0;
            while (dados.Read())
            {
                var valor = Convert.ToDecimal(dados.GetValue(1) == DBNull.Value ? 0 : dados.GetValue(1));
                total += valor;
                relatorio.AppendLine(Geral.CortarTexto(Convert.ToString(dados.GetValue(0)), 16).PadRight(16)
                                     + valor.ToString("0.00").PadLeft(11)
                                     + Convert.ToString(dados.GetValue(2)).PadLeft(5)
                                     + Convert.ToDecimal(dados.GetValue(3) == DBNull.Value ? 0 : dados.GetValue(3)).ToString("0").PadLeft(6));
            }
            dados.Close();
            relatorio.AppendLine();
            relatorio.AppendLine("Total .: " + total.ToString("C"));
            Geral.obj.TextoImprimirTela = relatorio.ToString();
            new FrmImpressoes { Icon = dono.Icon }.ShowDialog(dono);
        }
    }
}
