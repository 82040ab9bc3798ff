using System;
using DevExpress.XtraEditors;

namespace DalnoMex
{
    /// <summary>
    /// Progress window shown while a TEF or pre-sale operation runs: shows Mensagem, and closes itself
    /// once the caller sets blnFim.
    /// </summary>
    public partial class FrmMensProgTEF : XtraForm
    {
        /// <summary>Set by the caller when the operation has ended; the window then closes.</summary>
        public bool blnFim;

        public FrmMensProgTEF() : this(true)
        {
        }

        /// <param name="topo">Whether the window stays above the other windows.</param>
        public FrmMensProgTEF(bool topo)
        {
            InitializeComponent();
            TopMost = topo;
        }

        public string Mensagem
        {
            get { return lblMensagem.Text; }
            set
            {
                lblMensagem.Text = value;
                lblMensagem.Refresh();
            }
        }

        private void tmrFim_Tick(object sender, EventArgs e)
        {
            if (!blnFim) return;
            tmrFim.Enabled = false;
            Close();
        }
    }
}
