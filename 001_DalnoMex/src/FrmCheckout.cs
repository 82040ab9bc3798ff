using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalnoMex.ApiWsPbmCaixa;
using DalnoMex.Gerenciadores;
using DevExpress.XtraEditors;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    /// <summary>
    /// Checkout: before the pre-sales are charged, the operator reads each item (code or barcode, "n*code"
    /// for n units) and the screen counts it against the quantity sold. Products of the groups the terminal
    /// does not check (_Terminal.GruposNConferir) count as checked. Retorno is true once every item is
    /// checked; Esc gives up with Retorno false.
    /// </summary>
    public partial class FrmCheckout : XtraForm
    {
        private readonly BindingList<ProdCheckout> _itens = new BindingList<ProdCheckout>();
        private readonly Dictionary<string, string> _eans = new Dictionary<string, string>();

        public bool Retorno { get; private set; }

        /// <summary>Checks the pre-sales loaded in the sale (_PreVenda.PreVendaAtual).</summary>
        public FrmCheckout() : this(_PreVenda.PreVendaAtual)
        {
        }

        public FrmCheckout(List<Autorizacao> preVendas)
        {
            InitializeComponent();
            ActiveControl = txtCodigo;
            Carregar(preVendas ?? new List<Autorizacao>());
            dgv.DataSource = _itens;
        }

        private void dgv_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            var item = _itens[e.RowIndex];
            dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = item.QuantConf >= item.Quant ? Color.PaleGreen : Color.White;
        }

        private void FrmCheckout_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                Conferir(txtCodigo.Text.Trim());
                txtCodigo.Clear();
            }
        }

        private void FrmCheckout_Shown(object sender, EventArgs e)
        {
            Concluir();
        }

        private void Carregar(List<Autorizacao> preVendas)
        {
            var naoConferir = (_Terminal.GruposNConferir ?? "").Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var prod in preVendas.Where(p => p.Produtos != null).SelectMany(p => p.Produtos))
            {
                if (!string.IsNullOrEmpty(prod.Ean))
                    _eans[prod.Ean] = prod.Codigo;
                var item = _itens.FirstOrDefault(i => i.Codigo == prod.Codigo);
                if (item == null)
                {
                    var cadastro = _Produtos.Produtos.Find(p => p.CodProduto.ToString() == prod.Codigo);
                    item = new ProdCheckout { Codigo = prod.Codigo, Descricao = prod.Descricao, CodGrupo = cadastro?.CodGrupo ?? 0 };
                    _itens.Add(item);
                }
                item.Quant += prod.Quantidade;
                if (naoConferir.Contains(item.CodGrupo.ToString()))
                    item.QuantConf = item.Quant;
            }
        }

        /// <summary>Counts what was read: "n*code" is n units, a code alone is one.</summary>
        private void Conferir(string leitura)
        {
            if (leitura.Length == 0)
                return;
            var quantidade = 1;
            var asterisco = leitura.IndexOf('*');
            if (asterisco > 0)
            {
                if (!int.TryParse(leitura.Substring(0, asterisco), out quantidade) || quantidade <= 0)
                {
                    Mbox.Show("QUANTIDADE INVÁLIDA.", MboxBtn.OK, MboxImg.Erro);
                    return;
                }
                leitura = leitura.Substring(asterisco + 1).Trim();
            }
            var item = _itens.FirstOrDefault(i => i.Codigo == CodigoDaLeitura(leitura));
            if (item == null)
            {
                Mbox.Show("PRODUTO NÃO PERTENCE À PRÉ-VENDA: " + leitura, MboxBtn.OK, MboxImg.Erro);
                return;
            }
            if (item.QuantConf + quantidade > item.Quant)
            {
                Mbox.Show("QUANTIDADE CONFERIDA MAIOR QUE A VENDIDA: " + item.Descricao, MboxBtn.OK, MboxImg.Erro);
                return;
            }
            item.QuantConf += quantidade;
            _itens.ResetItem(_itens.IndexOf(item));
            Concluir();
        }

        /// <summary>The product code of a reading: a code of the list, a barcode of the catalogue, or an item's EAN.</summary>
        private string CodigoDaLeitura(string leitura)
        {
            if (_itens.Any(i => i.Codigo == leitura))
                return leitura;
            var produto = _Produtos.Buscar(leitura);
            if (produto != null)
                return produto.CodProduto.ToString();
            return _eans.TryGetValue(leitura, out var codigo) ? codigo : leitura;
        }

        private void Concluir()
        {
            if (_itens.Any(i => i.QuantConf < i.Quant))
                return;
            Retorno = true;
            Close();
        }
    }
}
