using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DalnoMex.Gerenciadores;
using DalnoMex.NFCeClasses;
using NFCe.Classes.NFE;
using Soldaren.Comp.Classes.AcessoDados;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    /// <summary>
    /// Voids (inutiliza) a range of NFC-e numbers that were never used: series, first and last number and
    /// the reason (15 to 255 characters, as SEFAZ takes it) go to ProcInutNFCe, which sends the request and
    /// stores each number with the protocol. The voidings of a period are listed below.
    /// </summary>
    public class FrmNFCeInutilizacao : Form
    {
        private readonly TextBox txtSerie = new TextBox { Location = new Point(60, 10), Width = 50 };
        private readonly NumericUpDown numInicial = Numero(170);
        private readonly NumericUpDown numFinal = Numero(320);
        private readonly TextBox txtJustificativa = new TextBox { Location = new Point(90, 40), Width = 520, MaxLength = 255 };
        private readonly DateTimePicker dtInicial = new DateTimePicker { Location = new Point(90, 75), Width = 110, Format = DateTimePickerFormat.Short };
        private readonly DateTimePicker dtFinal = new DateTimePicker { Location = new Point(235, 75), Width = 110, Format = DateTimePickerFormat.Short };
        private readonly DataGridView dgvInutilizadas = new DataGridView
        {
            Location = new Point(10, 105), Size = new Size(600, 250), ReadOnly = true, AllowUserToAddRows = false,
            AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoGenerateColumns = false,
            RowHeadersVisible = false
        };

        public FrmNFCeInutilizacao()
        {
            Text = "INUTILIZAÇÃO DE NÚMEROS NFC-e";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(620, 400);
            txtSerie.Text = NFCeConfig.NFCeSerie;
            dtInicial.Value = DateTime.Today.AddDays(-30);
            Coluna("Data", "DataLanc", 120, "dd/MM/yyyy HH:mm");
            Coluna("Série", "SerieNF", 50, null);
            Coluna("Número", "NumNF", 80, null);
            Coluna("Protocolo", "NumProtAut", 130, null);
            Coluna("Justificativa", "Justificativa", 200, null).AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            var inutilizar = new Button { Text = "&Inutilizar", Location = new Point(440, 365), Size = new Size(80, 25) };
            var pesquisar = new Button { Text = "&Pesquisar", Location = new Point(355, 74), Size = new Size(85, 23) };
            var sair = new Button { Text = "&Sair", Location = new Point(530, 365), Size = new Size(80, 25), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Série", Location = new Point(10, 14), AutoSize = true }, txtSerie,
                new Label { Text = "Nº inicial", Location = new Point(115, 14), AutoSize = true }, numInicial,
                new Label { Text = "Nº final", Location = new Point(270, 14), AutoSize = true }, numFinal,
                new Label { Text = "Justificativa", Location = new Point(10, 44), AutoSize = true }, txtJustificativa,
                new Label { Text = "Inutilizadas de", Location = new Point(10, 79), AutoSize = true }, dtInicial,
                new Label { Text = "até", Location = new Point(208, 79), AutoSize = true }, dtFinal,
                pesquisar, dgvInutilizadas, inutilizar, sair
            });
            CancelButton = sair;
            numInicial.ValueChanged += (s, e) => numFinal.Value = Math.Max(numFinal.Value, numInicial.Value);
            pesquisar.Click += (s, e) => Pesquisar();
            inutilizar.Click += (s, e) => Inutilizar();
            Load += (s, e) => Pesquisar();
        }

        private static NumericUpDown Numero(int x)
        {
            return new NumericUpDown { Location = new Point(x, 10), Width = 90, Minimum = 1, Maximum = 999999999 };
        }

        private DataGridViewColumn Coluna(string titulo, string campo, int largura, string formato)
        {
            var col = new DataGridViewTextBoxColumn { HeaderText = titulo, DataPropertyName = campo, Width = largura };
            col.DefaultCellStyle.Format = formato;
            dgvInutilizadas.Columns.Add(col);
            return col;
        }

        private void Pesquisar()
        {
            try
            {
                dgvInutilizadas.DataSource = NFCeInutNF.Consulta(_Terminal.NumLoja, dtInicial.Value.Date, dtFinal.Value.Date.AddDays(1).AddSeconds(-1));
            }
            catch (Exception ex)
            {
                Mbox.Show("Erro " + ex.Message, MboxBtn.OK, MboxImg.Alerta, MboxTamanho.Medio);
            }
        }

        private void Inutilizar()
        {
            var justificativa = txtJustificativa.Text.Trim();
            if (txtSerie.Text.Trim().Length == 0 || numFinal.Value < numInicial.Value)
            {
                Mbox.Show("Informe a série e a faixa de números.", MboxBtn.Ok, MboxImg.Alerta);
                return;
            }
            if (justificativa.Length < 15)
            {
                Mbox.Show("A justificativa deve ter de 15 a 255 caracteres.", MboxBtn.Ok, MboxImg.Alerta);
                txtJustificativa.Focus();
                return;
            }
            if (Mbox.Show("Inutilizar os números " + numInicial.Value + " a " + numFinal.Value + " da série " + txtSerie.Text.Trim() + "?", MboxBtn.SimNao, MboxImg.Pergunta) != DialogResult.Yes)
                return;

            try
            {
                // One voiding is one NumLanc, with a row per number.
                var numLanc = new NFCeInutNF().MaxValue("NumLanc") + 1;
                var agora = DateTime.Now;
                var lista = new List<NFCeInutNF>();
                for (var numero = numInicial.Value; numero <= numFinal.Value; numero++)
                    lista.Add(new NFCeInutNF
                    {
                        CodEmpresa = _Terminal.NumLoja, NumLanc = numLanc, NumNF = numero.ToString("0"), SerieNF = txtSerie.Text.Trim(),
                        DataLanc = agora, Justificativa = justificativa.RemoverAcentos()
                    });

                var proc = new ProcInutNFCe();
                proc.Enviar(lista);
                if (!proc.ProcessoConcluido)
                    return;
                Mbox.Show("Números inutilizados com sucesso!", MboxBtn.Ok, MboxImg.Sucesso);
                txtJustificativa.Clear();
                Pesquisar();
            }
            catch (Exception ex)
            {
                Mbox.Show("Erro " + ex.Message, MboxBtn.OK, MboxImg.Alerta, MboxTamanho.Medio);
            }
        }
    }
}
