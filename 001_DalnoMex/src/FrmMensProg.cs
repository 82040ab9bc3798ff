using System;
using System.Reflection;
using DevExpress.XtraEditors;

namespace DalnoMex
{
    /// <summary>
    /// Modal progress window: once shown it runs the named method of the given object (e.g. the printer
    /// search of Bemafi32), showing Mensagem as the method updates it, and closes when the method returns.
    /// </summary>
    public partial class FrmMensProg : XtraForm
    {
        private readonly object alvo;
        private readonly string metodo;

        public FrmMensProg(object alvo, string metodo)
        {
            InitializeComponent();
            this.alvo = alvo;
            this.metodo = metodo;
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
