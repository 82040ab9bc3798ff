using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DalnoMex.Gerenciadores;
using MaximusHelper;
using MaximusHelper.Db;
using NFCe.Classes.Cupom;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    /// <summary>
    /// How the value of a returned pre-sale is paid back to the customer: the operator splits the value
    /// among payment methods until nothing is left, and on confirming each part is recorded in
    /// CAIXA..DevolucaoFormaPagto under the pre-sale's number. FormasPagtosDev is the text of the parts
    /// for the return slip; IsCancelado is true when the operator gives up.
    /// </summary>
    public class FrmFormaPagtoDev : Form
    {
        private readonly decimal _valor;
        private readonly long _numPrevenda;
        private readonly BindingList<FormaPagto> _partes = new BindingList<FormaPagto>();
        private readonly ComboBox cmbForma = new ComboBox { Location = new Point(10, 35), Width = 220, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly NumericUpDown numValor = new NumericUpDown { Location = new Point(240, 35), Width = 100, DecimalPlaces = 2, Maximum = decimal.MaxValue };
        private readonly Label lblRestante = new Label { Location = new Point(10, 230), AutoSize = true, Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold) };
        private readonly DataGridView dgv = new DataGridView
        {
            Location = new Point(10, 65), Size = new Size(420, 155), ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoGenerateColumns = false
        };

        public bool IsCancelado { get; private set; } = true;

        public string FormasPagtosDev { get; private set; } = string.Empty;

        public FrmFormaPagtoDev(decimal valor, long numPrevenda)
        {
            _valor = valor;
            _numPrevenda = numPrevenda;
            Text = "FORMAS DE PAGAMENTO DA DEVOLUÇÃO";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(440, 290);
            dgv.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Forma", DataPropertyName = "Descricao", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dgv.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Valor", DataPropertyName = "Valor", Width = 100, DefaultCellStyle = { Format = "N2" } });
            dgv.DataSource = _partes;
            cmbForma.DisplayMember = "Descricao";
            cmbForma.DataSource = _FormaPagto.FormasPgto.FindAll(f => f.Codigo >= 0);
            var adicionar = new Button { Text = "&Adicionar", Location = new Point(350, 34) };
            var remover = new Button { Text = "&Remover", Location = new Point(10, 255) };
            var ok = new Button { Text = "&Confirma", Location = new Point(270, 255) };
            var cancela = new Button { Text = "Canc&ela", Location = new Point(355, 255), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "VALOR DA DEVOLUÇÃO R$ " + valor.ToString("N2"), Location = new Point(10, 10), AutoSize = true },
                cmbForma, numValor, adicionar, dgv, lblRestante, remover, ok, cancela
            });
            AcceptButton = adicionar;
            CancelButton = cancela;
            adicionar.Click += (s, e) => Adicionar();
            remover.Click += (s, e) =>
            {
                if (dgv.CurrentRow != null)
                    _partes.RemoveAt(dgv.CurrentRow.Index);
                AtualizarRestante();
            };
            ok.Click += (s, e) => Confirmar();
            AtualizarRestante();
        }

        private decimal Restante => _valor - _partes.Sum(p => p.Valor);

        private void AtualizarRestante()
        {
            lblRestante.Text = "RESTANTE R$ " + Restante.ToString("N2");
            numValor.Value = Math.Max(Restante, 0);
        }

        private void Adicionar()
        {
            var forma = cmbForma.SelectedItem as FormaPagto;
            if (forma == null || numValor.Value <= 0)
                return;
            if (numValor.Value > Restante)
            {
                Mbox.Show("VALOR MAIOR QUE O RESTANTE DA DEVOLUÇÃO.", MboxBtn.OK, MboxImg.Alerta);
                return;
            }
            _partes.Add(new FormaPagto { Codigo = forma.Codigo, Descricao = forma.Descricao, Valor = numValor.Value });
            AtualizarRestante();
        }

        private void Confirmar()
        {
            if (_partes.Count == 0 || Restante != 0)
            {
                Mbox.Show("DISTRIBUA TODO O VALOR DA DEVOLUÇÃO NAS FORMAS DE PAGAMENTO.", MboxBtn.OK, MboxImg.Alerta);
                return;
            }
            var comandos = new List<System.Data.IDbCommand>();
            var texto = new StringBuilder();
            foreach (var parte in _partes)
            {
                comandos.Add(DbHelper.CriarComando("INSERT INTO CAIXA..DevolucaoFormaPagto (NumCupom, CodigoFormaPagto, ValorDevolvido, DataDevolucao, CodEmpresa) " +
                                                   "VALUES (@NumCupom, @CodigoFormaPagto, @ValorDevolvido, GETDATE(), @CodEmpresa)")
                                      .AddParametro("@NumCupom", _numPrevenda).AddParametro("@CodigoFormaPagto", parte.Codigo)
                                      .AddParametro("@ValorDevolvido", parte.Valor).AddParametro("@CodEmpresa", GerenciadorStatico.NumeroLoja));
                texto.AppendLine(parte.Descricao + " .: " + parte.Valor.ToString("C2"));
            }
            try
            {
                new DbHelper().ExecuteNonQueryListaComandos(comandos, eTipoReplicacao.Volta);
            }
            catch (Exception ex)
            {
                Mbox.Show("NÃO FOI POSSÍVEL GRAVAR AS FORMAS DE PAGAMENTO DA DEVOLUÇÃO: " + ex.Message, MboxBtn.OK, MboxImg.Erro);
                return;
            }
            FormasPagtosDev = texto.ToString();
            IsCancelado = false;
            DialogResult = DialogResult.OK;
        }
    }
}
