using System;
using DevExpress.XtraEditors;

namespace DalnoMex.Forms
{
    /// <summary>
    /// Progress window of a SEFAZ process (NFC-e cancellation, number voiding, protocol query): the caller
    /// sets the title, writes each step into txtMsg and enables btnSair when the operator may close it.
    /// </summary>
    public partial class FrmProcess : XtraForm
    {
        public FrmProcess()
        {
            InitializeComponent();
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
