using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalnoMex.ApiWsPbmCaixa;
using DalnoMex.Gerenciadores;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    /// <summary>
    /// Manages the PBM authorisations of the pre-sales: lists the open and finished pre-sales of a period
    /// that carry a PBM programme (or the one pre-sale given), and for the chosen one cancels its
    /// authorisation with the programme or prints its PBM receipt again.
    /// </summary>
    public class FrmGerPbm : Form
    {
        private readonly DateTimePicker dtInicial = new DateTimePicker { Location = new Point(80, 10), Width = 110, Format = DateTimePickerFormat.Short };
        private readonly DateTimePicker dtFinal = new DateTimePicker { Location = new Point(225, 10), Width = 110, Format = DateTimePickerFormat.Short };
        private readonly DataGridView dgvPreVendas = new DataGridView
        {
            Location = new Point(10, 40), Size = new Size(760, 350), ReadOnly = true, AllowUserToAddRows = false,
            AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
            AutoGenerateColumns = false, RowHeadersVisible = false
        };
        private List<Autorizacao> _preVendas = new List<Autorizacao>();
        private readonly long _numero;

        public FrmGerPbm()
        {
            Text = "GERENCIAR PBM";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(780, 435);
            Icon = Properties.Resources.Maximus_CAIXA_Cor_Forte;
            Coluna("Pré-venda", "Numero", 80, null);
            Coluna("PBM", "CodPBM", 130, null);
            Coluna("Paciente", "NomePac", 180, null);
            Coluna("Data", "Data", 110, "dd/MM/yyyy HH:mm");
            Coluna("Status", "Status", 50, null);
            dgvPreVendas.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Autorizada", DataPropertyName = "Autorizada", Width = 70 });
            Coluna("Mensagem", "Mensagem", 120, null).AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvPreVendas.CellFormatting += (s, e) =>
            {
                if (dgvPreVendas.Columns[e.ColumnIndex].DataPropertyName != "CodPBM" || e.Value == null) return;
                e.Value = e.Value + " - " + _PBM.Buscar(Convert.ToInt32(e.Value))?.Descricao;
                e.FormattingApplied = true;
            };
            var pesquisar = new Button { Text = "&Pesquisar", Location = new Point(345, 9), Size = new Size(85, 23) };
            var cancelar = new Button { Text = "&Cancelar autorização", Location = new Point(455, 400), Size = new Size(130, 25) };
            var reimprimir = new Button { Text = "&Reimprimir", Location = new Point(595, 400), Size = new Size(85, 25) };
            var sair = new Button { Text = "&Sair", Location = new Point(690, 400), Size = new Size(80, 25), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Período de", Location = new Point(10, 14), AutoSize = true }, dtInicial,
                new Label { Text = "até", Location = new Point(198, 14), AutoSize = true }, dtFinal,
                pesquisar, dgvPreVendas, cancelar, reimprimir, sair
            });
            AcceptButton = pesquisar;
            CancelButton = sair;
            pesquisar.Click += (s, e) => Pesquisar();
            cancelar.Click += (s, e) => CancelarAutorizacao();
            reimprimir.Click += (s, e) => Reimprimir();
            Shown += (s, e) => Pesquisar();
        }

        /// <summary>Opens on one pre-sale only (the one focused on the pre-sale screen).</summary>
        public FrmGerPbm(long numero) : this()
        {
            _numero = numero;
        }

        private DataGridViewColumn Coluna(string titulo, string campo, int largura, string formato)
        {
            var col = new DataGridViewTextBoxColumn { HeaderText = titulo, DataPropertyName = campo, Width = largura };
            col.DefaultCellStyle.Format = formato;
            dgvPreVendas.Columns.Add(col);
            return col;
        }

        private void Mostrar(List<Autorizacao> preVendas)
        {
            _preVendas = preVendas;
            dgvPreVendas.DataSource = null;
            dgvPreVendas.DataSource = _preVendas;
        }

        private void Pesquisar()
        {
            try
            {
                Mostrar(_numero > 0 && _preVendas.Count == 0
                    ? new List<Autorizacao> { _PreVenda.ConsultaAutor(_numero) }
                    : _PreVenda.apiWsPbm.PesquisaVendas("'A','B'", dtInicial.Value.Date, dtFinal.Value.Date)
                               .Where(p => p.CodPBM > 0).OrderByDescending(p => p.Numero).ToList());
            }
            catch (Exception ex)
            {
                Mbox.Show("Erro ao pesquisar as pré-vendas - " + ex.Message, MboxBtn.Ok, MboxImg.Erro);
            }
        }

        private Autorizacao Selecionada()
        {
            return dgvPreVendas.CurrentRow?.DataBoundItem as Autorizacao;
        }

        private void CancelarAutorizacao()
        {
            var aut = Selecionada();
            if (aut == null)
                return;
            if (Mbox.Show("Cancelar a autorização PBM da pré-venda " + aut.Numero + "?", MboxBtn.SimNao, MboxImg.Pergunta) != DialogResult.Yes)
                return;
            var indice = _preVendas.IndexOf(aut);
            try
            {
                _PreVenda.CancelaAutorizacao(ref aut);
            }
            catch (Exception ex)
            {
                Mbox.Show("Erro ao cancelar a autorização - " + ex.Message, MboxBtn.Ok, MboxImg.Erro);
                return;
            }
            _preVendas[indice] = aut;
            Mostrar(_preVendas);
        }

        /// <summary>The PBM receipt comes with its lines joined by '@', as the sale prints it.</summary>
        private void Reimprimir()
        {
            var aut = Selecionada();
            if (aut == null)
                return;
            if (string.IsNullOrEmpty(aut.Cupom))
            {
                Mbox.Show("Pré-venda sem comprovante PBM.", MboxBtn.Ok, MboxImg.Alerta);
                return;
            }
            Geral.bema.GerarRelatoriosGerenciais(aut.Cupom.Replace('@', '\n'));
        }
    }
}
