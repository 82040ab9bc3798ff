using System;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using NFCe.Classes.NFE;

namespace Soldaren.Comp.Forms.BALCAO
{
    /// <summary>
    /// Picks the digital certificate of the NFC-e among those with a private key in the user's personal
    /// store (A1 installed or A3 token); the chosen one's serial number becomes the terminal's certificate
    /// (NFCeConfig.AtualizarSerieCertDig), which the signing code then looks up by serial.
    /// </summary>
    public class frmNFeConfig : Form
    {
        private readonly DataGridView dgvCertificados = new DataGridView
        {
            Location = new Point(10, 10), Size = new Size(640, 250), ReadOnly = true, AllowUserToAddRows = false,
            AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
            RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };

        public frmNFeConfig()
        {
            Text = "SELECIONAR CERTIFICADO DIGITAL";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(660, 305);
            var selecionar = new Button { Text = "&Selecionar", Location = new Point(480, 270), Size = new Size(80, 25) };
            var cancela = new Button { Text = "Canc&ela", Location = new Point(570, 270), Size = new Size(80, 25), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { dgvCertificados, selecionar, cancela });
            AcceptButton = selecionar;
            CancelButton = cancela;
            selecionar.Click += (s, e) => Selecionar();
            dgvCertificados.CellDoubleClick += (s, e) => Selecionar();
            Load += (s, e) => Carregar();
        }

        private void Carregar()
        {
            var repositorio = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            try
            {
                repositorio.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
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
                repositorio.Close();
            }
        }

        private void Selecionar()
        {
            if (dgvCertificados.CurrentRow == null)
                return;
            var serie = Convert.ToString(dgvCertificados.CurrentRow.Cells["Serie"].Value);
            NFCeConfig.AtualizarSerieCertDig(serie);
            MessageBox.Show("Certificado " + serie + " selecionado.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            DialogResult = DialogResult.OK;
        }
    }
}
