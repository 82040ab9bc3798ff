using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoMex.Sintegra
{
    /// <summary>
    /// Asks the period and the header codes of the Sintegra file (agreement version, nature of the
    /// information, purpose) and writes the file through USintegra.GerarArquivoSintegra, which tells where
    /// it was stored.
    /// </summary>
    public class FrmVendasPeriodo : Form
    {
        private readonly DateTimePicker dtInicial = new DateTimePicker { Location = new Point(110, 10), Width = 110, Format = DateTimePickerFormat.Short };
        private readonly DateTimePicker dtFinal = new DateTimePicker { Location = new Point(290, 10), Width = 110, Format = DateTimePickerFormat.Short };
        private readonly ComboBox cmbConvenio = Combo(40, "1 - Convênio 57/95 versão 31/99", "2 - Convênio 57/95 versão 69/02 e 142/02", "3 - Convênio 57/95 versão 76/03");
        private readonly ComboBox cmbNatureza = Combo(70, "1 - Interestaduais, somente com substituição tributária", "2 - Interestaduais, com ou sem substituição tributária", "3 - Totalidade das operações do informante");
        private readonly ComboBox cmbFinalidade = Combo(100, "1 - Normal", "2 - Retificação total de arquivo", "3 - Retificação aditiva de arquivo", "5 - Desfazimento");

        public FrmVendasPeriodo()
        {
            Text = "SINTEGRA - VENDAS NO PERÍODO";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 170);
            dtInicial.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            cmbConvenio.SelectedIndex = 2;
            cmbNatureza.SelectedIndex = 2;
            cmbFinalidade.SelectedIndex = 0;
            var gerar = new Button { Text = "&Gerar", Location = new Point(240, 135) };
            var sair = new Button { Text = "&Sair", Location = new Point(325, 135), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Período de", Location = new Point(10, 14), AutoSize = true }, dtInicial,
                new Label { Text = "até", Location = new Point(255, 14), AutoSize = true }, dtFinal,
                new Label { Text = "Convênio", Location = new Point(10, 44), AutoSize = true }, cmbConvenio,
                new Label { Text = "Natureza", Location = new Point(10, 74), AutoSize = true }, cmbNatureza,
                new Label { Text = "Finalidade", Location = new Point(10, 104), AutoSize = true }, cmbFinalidade,
                gerar, sair
            });
            AcceptButton = gerar;
            CancelButton = sair;
            sair.Click += (s, e) => Close();
            gerar.Click += (s, e) =>
            {
                Cursor = Cursors.WaitCursor;
                USintegra.GerarArquivoSintegra(dtInicial.Value.Date, dtFinal.Value.Date, Codigo(cmbConvenio), Codigo(cmbNatureza), Codigo(cmbFinalidade), Geral.NumSerieECF);
                Cursor = Cursors.Default;
            };
        }

        private static ComboBox Combo(int y, params object[] itens)
        {
            var cmb = new ComboBox { Location = new Point(110, y), Width = 290, DropDownStyle = ComboBoxStyle.DropDownList };
            cmb.Items.AddRange(itens);
            return cmb;
        }

        /// <summary>The code is the number before " - " in the chosen item.</summary>
        private static int Codigo(ComboBox cmb)
        {
            return Convert.ToInt32(cmb.SelectedItem.ToString().Split('-')[0].Trim());
        }
    }
}
