using System;
using System.Drawing;
using System.Windows.Forms;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    /// <summary>
    /// Takes the data of a cheque given in payment: its CMC7 line (typed or read by the reader, 30 digits
    /// once the separators are dropped) and its due date. Retorno tells whether the operator confirmed.
    /// </summary>
    public class FrmCheque : Form
    {
        private readonly TextBox txtCmc7 = new TextBox { Location = new Point(100, 12), Width = 300, MaxLength = 40 };
        private readonly DateTimePicker dtVenc = new DateTimePicker { Location = new Point(100, 42), Width = 120, Format = DateTimePickerFormat.Short, MinDate = DateTime.Today };

        public bool Retorno { get; private set; }

        public string CMC7 { get; private set; }

        public DateTime DataVenc { get; private set; }

        public FrmCheque()
        {
            Text = "CHEQUE";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(410, 110);
            var ok = new Button { Text = "&Confirma", Location = new Point(240, 75) };
            var cancela = new Button { Text = "Canc&ela", Location = new Point(325, 75), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "CMC7", Location = new Point(10, 15), AutoSize = true }, txtCmc7,
                new Label { Text = "Vencimento", Location = new Point(10, 45), AutoSize = true }, dtVenc, ok, cancela
            });
            AcceptButton = ok;
            CancelButton = cancela;
            ok.Click += (s, e) =>
            {
                var cmc7 = Geral.LimparCaracteres(txtCmc7.Text);
                if (cmc7.Length != 30)
                {
                    Mbox.Show("CMC7 INVÁLIDO: SÃO 30 DÍGITOS.", MboxBtn.OK, MboxImg.Erro);
                    txtCmc7.Focus();
                    return;
                }
                CMC7 = cmc7;
                DataVenc = dtVenc.Value.Date;
                Retorno = true;
                DialogResult = DialogResult.OK;
            };
        }
    }
}
