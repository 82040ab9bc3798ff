using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DalnoMex
{
    /// <summary>
    /// Modal progress window: once shown it runs the named method of the given object (e.g. the printer
    /// search of Bemafi32), showing Mensagem as the method updates it, and closes when the method returns.
    /// </summary>
    public class FrmMensProg : Form
    {
        private readonly Label lblMensagem;
        private readonly object alvo;
        private readonly string metodo;

        public FrmMensProg(object alvo, string metodo)
        {
            this.alvo = alvo;
            this.metodo = metodo;
            Name = "FrmMensProg";
            Text = "Aguarde";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 90);
            lblMensagem = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 11f, FontStyle.Bold) };
            Controls.Add(lblMensagem);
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

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                alvo.GetType().GetMethod(metodo, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(alvo, null);
            }
            finally
            {
                Close();
            }
        }
    }
}
