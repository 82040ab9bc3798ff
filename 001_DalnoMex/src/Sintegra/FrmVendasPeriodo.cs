using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DalnoMex.Sintegra
{
    /// <summary>
    /// Asks the period and the header codes of the Sintegra file (agreement version, nature of the
    /// information, purpose) and writes the file through USintegra.GerarArquivoSintegra, which tells where
    /// it was stored.
    /// </summary>
    public partial class FrmVendasPeriodo : XtraForm
    {
        public FrmVendasPeriodo()
        {
            InitializeComponent();
            dtInicial.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            cmbConvenio.SelectedIndex = 2;
            cmbNatureza.SelectedIndex = 2;
            cmbFinalidade.SelectedIndex = 0;
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnGerar_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            USintegra.GerarArquivoSintegra(dtInicial.Value.Date, dtFinal.Value.Date, Codigo(cmbConvenio), Codigo(cmbNatureza), Codigo(cmbFinalidade), Geral.NumSerieECF);
            Cursor = Cursors.Default;
        }

        /// <summary>The code is the number before " - " in the chosen item.</summary>
        private static int Codigo(ComboBox cmb)
        {
            return Convert.ToInt32(cmb.SelectedItem.ToString().Split('-')[0].Trim());
        }
    }
}
