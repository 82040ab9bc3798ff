/*
 * Edits the NFC-e settings held in the static NFCeConfig for one terminal. On load, and again when
 * Pesquisar is pressed with a terminal number typed in, NFCeConfig.Config fills its properties and
 * each value is copied into a panel control. Gravar copies the controls back, reformatting some of
 * them, and calls NFCeConfig.Alterar. The contributor message is stored in NFCeConfig as one
 * '|'-separated string but shown in the text box as separate lines. Focus-loss handlers correct
 * the timeout and environment fields before they can be saved.
 */
using DevComponents.Editors;
using Soldaren.Comp.Classes.Config;
using Soldaren.Comp.Forms.BALCAO;
using DalnoMex.Gerenciadores;
using DalnoMex.Properties;
using NFCe.Classes.NFE;
using System;
using System.Linq;
using System.Windows.Forms;

namespace NFCe.Forms
{
    public partial class FrmNFeConfig : DevComponents.DotNetBar.OfficeForm
    {
        public FrmNFeConfig()
        {
            InitializeComponent();
            this.Icon = Resources.Beltavik_CAIXA_Cor_Forte;
            // When focus leaves the field with a value of zero or less, the timeout falls back to
            // 1000.
            this.txtTimeoutWS.LostFocus += new EventHandler((obj, args) =>
            {
                if (this.txtTimeoutWS.Text.ToInt64() <= 0)
                    this.txtTimeoutWS.Text = "1000";
            });
            // Only 1 and 2 are kept; anything else, such as 0 or 3, becomes 1.
            this.txtAmbiente.LostFocus += new EventHandler((obj, args) =>
            {
                if (this.txtAmbiente.Text.ToInt64() <= 0 ||
                    this.txtAmbiente.Text.ToInt64() > 2)
                    this.txtAmbiente.Text = "1";
            });

        }

        private void frmNFeConfig_Load(object sender, EventArgs e)
        {
            try
            {
                // Loads the settings for the current terminal before any field is read from
                // NFCeConfig. Any failure is reported, and the fields keep their designer
                // defaults.
                NFCeConfig.Config(_Terminal.NumTerminal);
                this.txtVersaoProc.Text = NFCeConfig.VersaoProc;
                this.txtTerminal.Text = NFCeConfig.NumTerminal.ToString();
                this.txtSerieNF.Text = NFCeConfig.NFCeSerie;
                this.txtTimeoutWS.Text = NFCeConfig.TimeoutWS.ToString();
                this.txtAmbiente.Text = NFCeConfig.TipoAmbiente;
                // Index 0 is the WebRequestWS item; any other stored value selects DynamicWS.
                this.cmbIWebService.SelectedIndex = NFCeConfig.IWebService.Contains("WebRequestWS") ? 0 : 1;
                this.txtJustificativaContigencia.Text = NFCeConfig.JustContigencia;
                // Turns the stored '|' separators back into one line each.
                this.txtMsgContribuinte.Text = NFCeConfig.MsgContribuinte.Replace("|", Environment.NewLine);
                this.txtSenhaCertificado.Text = NFCeConfig.SenhaCertificado;
                this.txtUrlSefazQrCode.Text = NFCeConfig.UrlSefazQrcode;
                this.txtValorMaxVendaSemDest.Text = NFCeConfig.ValorMaxVendaSemDest.ToString("0.00");
                this.txtCodSegContribuinte.Text = NFCeConfig.CodSegContribuinte;
                this.txtIdCSC.Text = NFCeConfig.IdCSC;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro " + ex.Message, "Atenção");
            }



        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            try
            {
                bool Erro = false;
                // Every panel control except the combo box must have non-empty Text, including the
                // labels and the '...' button. The first empty control, in the order added to the
                // panel, gets focus and stops the save.
                foreach (Control controle in this.panelDados.Controls)
                {
                    if (controle.GetType() == typeof(DevComponents.DotNetBar.Controls.ComboBoxEx))
                        continue;

                    if (string.IsNullOrEmpty(controle.Text))
                    {
                        Erro = true;
                        controle.Focus();
                        break;

                    }
                }


                if (Erro)
                    MessageBox.Show("Erro no Preechimento!!!!!!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {
                    string msgNFCeDanfe = string.Empty;
                    var cont = 0;
                    // Rebuilds the message as '|'-joined lines. For example, "A\r\n\r\nB" drops
                    // each '\n', splits on '\r' into A, an empty entry and B, and discards the
                    // empty entry; the loop then yields "A|B" with no trailing separator.
                    var lstMsg = this.txtMsgContribuinte.Text.Replace("\n", "").Split('\r').ToList().Where(l => l.Length > 0).ToList();
                    lstMsg.ForEach(l =>
                    {
                        msgNFCeDanfe += l + ((++cont) >= lstMsg.Count() ? "" : "|");
                    });

                    NFCeConfig.NumTerminal = this.txtTerminal.Text.ToInt32();
                    NFCeConfig.VersaoProc = this.txtVersaoProc.Text.Trim().RemoverAcentos();
                    NFCeConfig.NFCeSerie = this.txtSerieNF.Text;
                    NFCeConfig.TimeoutWS = this.txtTimeoutWS.Text.ToInt32();
                    NFCeConfig.TipoAmbiente = this.txtAmbiente.Text.Trim().RemoverAcentos();
                    // Stores the selected item's string form, which Load later matches by the
                    // substring WebRequestWS.
                    NFCeConfig.IWebService = this.cmbIWebService.Items[this.cmbIWebService.SelectedIndex].ToString();
                    NFCeConfig.JustContigencia = this.txtJustificativaContigencia.Text.ToUpper().Trim().RemoverAcentos();
                    NFCeConfig.MsgContribuinte = msgNFCeDanfe.ToUpper().Trim();
                    NFCeConfig.SenhaCertificado = this.txtSenhaCertificado.Text.Trim().RemoverAcentos();
                    NFCeConfig.UrlSefazQrcode = this.txtUrlSefazQrCode.Text.Trim().RemoverAcentos();
                    NFCeConfig.ValorMaxVendaSemDest = this.txtValorMaxVendaSemDest.Text.ToDecimal();
                    NFCeConfig.CodSegContribuinte = this.txtCodSegContribuinte.Text;
                    NFCeConfig.IdCSC = this.txtIdCSC.Text;
                    // Persists the values just assigned; the success message appears only if this
                    // call does not throw.
                    NFCeConfig.Alterar();
                    MessageBox.Show("Configuração Gravada com Sucesso!!!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro " + ex.Message, "Atenção");
            }

        }

        private void btnSelecionarCertDig_Click(object sender, EventArgs e)
        {
            // Opens frmNFeConfig, a type separate from this form, as a modal dialog.
            new frmNFeConfig().ShowDialog();
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            // Uses the same mapping as on load, but for the terminal number typed in the field.
            // Another terminal's settings can then be viewed and saved with Gravar.
            NFCeConfig.Config(this.txtTerminal.Text.ToInt32());
            this.txtVersaoProc.Text = NFCeConfig.VersaoProc;
            this.txtTerminal.Text = NFCeConfig.NumTerminal.ToString();
            this.txtSerieNF.Text = NFCeConfig.NFCeSerie;
            this.txtTimeoutWS.Text = NFCeConfig.TimeoutWS.ToString();
            this.txtAmbiente.Text = NFCeConfig.TipoAmbiente;
            this.cmbIWebService.SelectedIndex = NFCeConfig.IWebService.Contains("WebRequestWS") ? 0 : 1;
            this.txtJustificativaContigencia.Text = NFCeConfig.JustContigencia;
            this.txtMsgContribuinte.Text = NFCeConfig.MsgContribuinte.Replace("|", Environment.NewLine);
            this.txtSenhaCertificado.Text = NFCeConfig.SenhaCertificado;
            this.txtUrlSefazQrCode.Text = NFCeConfig.UrlSefazQrcode;
            this.txtValorMaxVendaSemDest.Text = NFCeConfig.ValorMaxVendaSemDest.ToString("0.00");
            this.txtCodSegContribuinte.Text = NFCeConfig.CodSegContribuinte;
            this.txtIdCSC.Text = NFCeConfig.IdCSC;
        }
    }
}
