/*
 * Lists the current user's personal certificates that have a private key, latest expiry first, and
 * stores the serial number of the one the user picks. The list loads when the form loads. Both the
 * button click and a cell double-click run the same selection step, which saves the serial,
 * reports it and sets DialogResult to OK so a modal dialog closes.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using NFCe.Classes.NFE;

namespace Soldaren.Comp.Forms.BALCAO
{
    /// <summary>
    /// Picks the digital certificate of the NFC-e among those with a private key in the user's personal
    /// store (A1 installed or A3 token); the chosen one's serial number becomes the terminal's certificate
    /// (NFCeConfig.AtualizarSerieCertDig), which the signing code then looks up by serial.
    /// </summary>
    public partial class frmNFeConfig : OfficeForm
    {
        public frmNFeConfig()
        {
            InitializeComponent();
        }

        private void frmNFeConfig_Load(object sender, EventArgs e)
        {
            Carregar();
        }

        private void btnSelecionar_Click(object sender, EventArgs e)
        {
            Selecionar();
        }

        private void dgvCertificados_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Selecionar();
        }

        private void Carregar()
        {
            // OpenExistingOnly makes a missing store raise CryptographicException instead of being
            // created. The catch below reports that error and leaves the grid unbound.
            var repositorio = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            try
            {
                repositorio.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
                // The anonymous property names become the grid's column names. Selecionar reads
                // the column "Serie", so renaming Serie breaks selection.
                dgvCertificados.DataSource = repositorio.Certificates.Cast<X509Certificate2>()
                    .Where(c => c.HasPrivateKey)
                    .OrderByDescending(c => c.NotAfter)
                    .Select(c => new
                    {
                        Titular = c.GetNameInfo(X509NameType.SimpleName, false),
                        Emissor = c.GetNameInfo(X509NameType.SimpleName, true),
                        Validade = c.NotAfter,
                        Serie = c.SerialNumber
                    }).ToList();
            }
            catch (CryptographicException ex)
            {
                MessageBox.Show("Erro ao abrir o repositório de certificados: " + ex.Message, "Atenção");
            }
            finally
            {
                // Runs whether or not Open succeeded, so the store handle is always released.
                repositorio.Close();
            }
        }

        private void Selecionar()
        {
            // With an empty grid there is no current row, and selection does nothing.
            if (dgvCertificados.CurrentRow == null)
                return;
            var serie = Convert.ToString(dgvCertificados.CurrentRow.Cells["Serie"].Value);
            NFCeConfig.AtualizarSerieCertDig(serie);
            MessageBox.Show("Certificado " + serie + " selecionado.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            DialogResult = DialogResult.OK;
        }
    }
}
