using System;
using System.Windows.Forms;

namespace DalnoMex
{
    /// <summary>
    /// The terminal's settings: one tab per settings page, each page a borderless form of its own (the
    /// NFC-e settings of the terminal, and SEFAZ's web-service addresses, WSDLs and authorisers per state),
    /// opened inside its tab the first time the tab is chosen. It stays a plain Form (as FrmMudaVendedor): on an
    /// XtraForm the shown page's bar shortcuts (F6 Gravar…) would also run with the focus on the tab strip;
    /// they run only with the focus inside the page.
    /// </summary>
    public partial class FrmParametros : Form
    {
        public FrmParametros()
        {
            InitializeComponent();
            tabNFCe.Tag = new Func<Form>(() => new NFCe.Forms.FrmNFeConfig());
            tabWebservices.Tag = new Func<Form>(() => new NFCe.Forms.NFE.FrmSefazWSUrls());
            tabWsdl.Tag = new Func<Form>(() => new NFCe.Forms.NFE.FrmSefazXmlWsdl());
            tabUFs.Tag = new Func<Form>(() => new DalnoMex.Forms.ConfigSefaz.FrmSefazUFs());
        }

        private void FrmParametros_Load(object sender, EventArgs e)
        {
            Abrir(tabPaginas.SelectedTab);
        }

        private void tabPaginas_SelectedIndexChanged(object sender, EventArgs e)
        {
            Abrir(tabPaginas.SelectedTab);
        }

        private static void Abrir(TabPage pagina)
        {
            if (pagina == null || pagina.Controls.Count > 0)
                return;
            var form = ((Func<Form>)pagina.Tag)();
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            pagina.Controls.Add(form);
            form.Show();
        }
    }
}
