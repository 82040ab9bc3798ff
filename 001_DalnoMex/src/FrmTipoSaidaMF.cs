using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DalnoMex
{
    /// <summary>
    /// Asks where a fiscal-menu report goes. Retorno: 0 the fiscal printer, 1 a file, 2 the third output the
    /// caller names (the COTEPE electronic file); -1 when the operator gives up (Esc).
    /// </summary>
    public partial class FrmTipoSaidaMF : XtraForm
    {
        public int Retorno { get; private set; } = -1;

        public FrmTipoSaidaMF() : this(null)
        {
        }

        public FrmTipoSaidaMF(string Tipo2)
        {
            InitializeComponent();
            if (!string.IsNullOrEmpty(Tipo2))
            {
                rbTipo2.Text = Tipo2;
                rbTipo2.Visible = true;
            }
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            Retorno = rbImpressora.Checked ? 0 : rbArquivo.Checked ? 1 : 2;
            DialogResult = DialogResult.OK;
        }
    }
}
