using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoMex
{
    /// <summary>
    /// The terminal's settings: one tab per settings page, each page a borderless form of its own (the
    /// NFC-e settings of the terminal, and SEFAZ's web-service addresses, WSDLs and authorisers per state),
    /// opened inside its tab the first time the tab is chosen.
    /// </summary>
    public class FrmParametros : Form
    {
        private readonly TabControl tabPaginas = new TabControl { Dock = DockStyle.Fill };

        public FrmParametros()
        {
            Text = "PARÂMETROS DO TERMINAL";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(900, 620);
            Pagina("NFC-e", () => new NFCe.Forms.FrmNFeConfig());
            Pagina("Webservices", () => new NFCe.Forms.NFE.FrmSefazWSUrls());
            Pagina("WSDL", () => new NFCe.Forms.NFE.FrmSefazXmlWsdl());
            Pagina("UFs", () => new DalnoMex.Forms.ConfigSefaz.FrmSefazUFs());
            Controls.Add(tabPaginas);
            tabPaginas.SelectedIndexChanged += (s, e) => Abrir(tabPaginas.SelectedTab);
            Load += (s, e) => Abrir(tabPaginas.SelectedTab);
        }

        private void Pagina(string titulo, Func<Form> criar)
        {
            tabPaginas.TabPages.Add(new TabPage(titulo) { Tag = criar });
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
