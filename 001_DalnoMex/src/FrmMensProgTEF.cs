using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoMex
{
    /// <summary>
    /// Progress window shown while a TEF or pre-sale operation runs: shows Mensagem, and closes itself
    /// once the caller sets blnFim.
    /// </summary>
    public class FrmMensProgTEF : Form
    {
        private readonly Label lblMensagem;
        private readonly Timer tmrFim;

        /// <summary>Set by the caller when the operation has ended; the window then closes.</summary>
        public bool blnFim;

        public FrmMensProgTEF() : this(true)
        {
        }

        /// <param name="topo">Whether the window stays above the other windows.</param>
        public FrmMensProgTEF(bool topo)
        {
            Name = "FrmMensProgTEF";
            Text = "Aguarde";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 90);
            TopMost = topo;
            ShowInTaskbar = false;
            lblMensagem = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 11f, FontStyle.Bold) };
            Controls.Add(lblMensagem);
            tmrFim = new Timer { Interval = 200, Enabled = true };
            tmrFim.Tick += (s, e) =>
            {
                if (!blnFim) return;
                tmrFim.Enabled = false;
                Close();
            };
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

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                tmrFim.Dispose();
            base.Dispose(disposing);
        }
    }
}
