/*
 * Lets the user pick a seller and stores its code in Geral.Vendedor. On load, the combo is filled
 * from _Vendedor.Listar() and the text box shows the current code. Picking in the combo copies its
 * code into the text box; Confirma or Enter saves it, Cancela closes without saving.
 */
using DalnoMex.Gerenciadores;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoMex
{
    public partial class FrmMudaVendedor : Form
    {
        public FrmMudaVendedor()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.Maximus_CAIXA_Cor_Forte;
        }

        private void cmdCancela_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdConfirma_Click(object sender, EventArgs e)
        {
            // Empty or non-numeric text leaves Geral.Vendedor unchanged and keeps the form open.
            if (string.IsNullOrEmpty(this.txtCodVend.Text))
                return;

            int codigo;
            if (!int.TryParse(this.txtCodVend.Text, out codigo))
                return;

            Geral.Vendedor = codigo;

            this.Close();
        }

        private void FrmMudaVendedor_Load(object sender, EventArgs e)
        {
            cmbVendedor.DisplayMember = "Nome";
            cmbVendedor.ValueMember = "Codigo";
            cmbVendedor.DataSource = _Vendedor.Listar();

            // This runs after binding because setting DataSource can raise SelectedIndexChanged,
            // which would put the first item's code in the box.
            txtCodVend.Text = Geral.Vendedor.ToString();
        }

        private void cmbVendedor_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtCodVend.Text = Convert.ToString(cmbVendedor.SelectedValue);
            this.txtCodVend.Focus();
        }

        private void txtCodVend_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char 13 is Enter.
            if (Convert.ToInt32(e.KeyChar) == 13)
            {
                cmdConfirma_Click(cmdConfirma, null);
            }
        }
    }
}
