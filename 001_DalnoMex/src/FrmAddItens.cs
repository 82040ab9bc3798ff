/*
 * Lets the user add products to an existing pre-sale authorization, then saves it through the web
 * service. Load fills the seller lookup and the product search from the store's data, and copies
 * the authorization's header and items into the form. Each add goes through AddItemPrevenda, which
 * rejects a controlled product or a failed stock check, raises the quantity of a product already
 * listed, or appends a new priced line. The tiered promotion price from RetornaPrecoPromoMult is
 * applied in both of those last two cases. Saving sends the whole `_autorizacao`, including its
 * replaced `Produtos` array, to GravaPreVendas.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using Soldaren.Comp.Classes.Config;
using Soldaren.Comp.Classes.Geral;
using Soldaren.Comp.Classes.Produtos;
using DalnoMex.ApiWsPbmCaixa;
using MaximusHelper.Util;
using SelroVia._ClassesUtil;
using DevExpress.Utils;
using Soldaren.Comp;

namespace DalnoMex
{
	public partial class FrmAddItens : XtraForm
	{
		private Service1 ApiWsPbm = new Service1();
		private List<Vendedor> _vendedores = new List<Vendedor>();
		private List<ProdutoGeral> _listaProdutos;
		private List<ProdAutorizacao> _prodsAutorizacaoInicial;
		private Autorizacao _autorizacao;
		public ProdutoGeral _produto = null;
		/// <summary>
		/// Both flags are read once, when the form is constructed, from the general configuration,
		/// where "1" turns the setting on; VerificarEstoque checks stock only when at least one of
		/// them is set.
		/// </summary>
		private bool BloqueiaNegativo = ConfiguracaoGeral.W_BLOQVENDANEGATIVO == "1";
		private bool SenhaNegativo = ConfiguracaoGeral.W_SENHANEGATIVO == "1";

		/// <summary>
		/// The authorization passed here is what Load displays, and what the add and save actions
		/// change.
		/// </summary>
		public FrmAddItens(Autorizacao autorizacao)
        {
			_autorizacao = autorizacao;
			InitializeComponent();
        }

		/// <summary>
		/// Builds only the layout and leaves `_autorizacao` unset.
		/// </summary>
		public FrmAddItens()
		{
			InitializeComponent();
		}

		private void FrmAddItens_Load(object sender, EventArgs e)
		{
			// With the general-seller setting on, sellers come from every store (0, 0); otherwise
			// they come only from the terminal's store.
			_vendedores = ConfiguracaoGeral.W_BUSCVENDEDORGERAL == "1" ? Vendedor.Buscar(0, 0) : Vendedor.Buscar(Gerenciadores._Terminal.NumLoja, 0);
			PopularComboVendedor();

			GetAutorizacao(_autorizacao);

			// Products flagged as controlled ("S") are left out of the search list, so they cannot
			// be picked from it.
			_listaProdutos = ProdutoGeral.Listar(Gerenciadores._Terminal.NumLoja).FindAll(p => p.BProduto.MedControlado != "S");
			txtPesquisaProdutos.Properties.DataSource = _listaProdutos;
			colQuantidade.Visible = Gerenciadores._Terminal.MostrarQuantidadeAddItens;
			ActiveControl = txtPesquisaProdutos;
		}

		/// <summary>
		/// F2 acts as a shortcut for Gravar from anywhere on the form, and the key is marked as
		/// handled.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.F2)
			{
				btnGravar_Click(btnGravar, null);
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Each line's Total is filled in as ValorLiq × Quantidade before binding. The same list is
		/// kept as the starting item set, and btnGravar_Click compares against it.
		/// </summary>
		private void GetAutorizacao(Autorizacao autorizacao)
		{
			txtCodVendedor.Text = autorizacao.NumVendedorPv.ToString();
			lueVendedores.EditValue = autorizacao.NumVendedorPv;
			txtCodCliente.Text = autorizacao.CodCliPV.ToString();
			txtNumPrevenda.Text = autorizacao.Numero.ToString();
			txtNomeCliente.Text = autorizacao.NomePac;
			txtTotalVenda.Text = $"{autorizacao.Aux:C2}";

			var prodsAutorizacao = autorizacao.Produtos.ToList();
			prodsAutorizacao.ForEach(p => p.Total = p.ValorLiq * p.Quantidade);
			dgcItensVenda.DataSource = prodsAutorizacao;
			_prodsAutorizacaoInicial = prodsAutorizacao;
		}

		/// <summary>
		/// Returns the array that becomes `_autorizacao.Produtos`. It is the unchanged array when
		/// the product is rejected, the same array with a raised quantity when the product is
		/// already listed, or a new array with one more slot holding the new line. For example, 3
		/// existing items give a 4-slot array with the new product at index 3.
		/// </summary>
		private ProdAutorizacao[] AddItemPrevenda(long codProduto)
		{
			var qtdeProd = Convert.ToInt64(_autorizacao.Produtos.Length);
			var prods = new ProdAutorizacao[qtdeProd + 1];
			for (int i = 0; i < prods.Length - 1; i++)
			{
				prods[i] = _autorizacao.Produtos[i];
			}

			var novoProduto = Gerenciadores._PreVenda.apiWsPbm.BuscaProduto(codProduto.ToString());

			// The starting net price is the sale price from the local product list, not the price
			// returned by the service.
			novoProduto.ValorLiq = _listaProdutos.Find(p => p.BProduto.CodProduto == codProduto).BProdPreco.PrecoVenda.ToDecimal();

			if (novoProduto.Controlado == true)//Se for controlado, não deixa adicionar na prevenda
			{
				Mbox.Show("PRODUTO CONTROLADO." + Environment.NewLine + Environment.NewLine +
					"DEVE SER ADICIONADO NO BALCÃO.", MboxImg.Warning);
				return _autorizacao.Produtos;
			}

			string mensagemRetorno; //Atribui valor em VerificarEstoque()
			if (!VerificarEstoque(codProduto, out mensagemRetorno))
			{
				Mbox.Show(mensagemRetorno ?? "", MboxBtn.OK, MboxImg.Warning);
				return _autorizacao.Produtos;
			}

			//Se o valor líquido estiver zerado, usa o valor base
			if (novoProduto.ValorLiq == 0)
				novoProduto.ValorLiq = novoProduto.ValorBase;

			var Prd = _listaProdutos.Find(p => p.BProduto.CodProduto == codProduto);

			// A non-null result means the existing line was updated in place, so no new line is
			// appended.
			var checagemProdutoJaAdicionado = VerificarSeJaFoiAdicionadoNaCompra(novoProduto, Prd);
			if (checagemProdutoJaAdicionado is object)
				return checagemProdutoJaAdicionado;

			if (Prd.BProdPreco.PrecoPromocao > 0) {

				// The quantity passed here is whatever the service returned, because Quantidade is
				// set to 1 only below. RetornaPrecoPromoMult treats 0 as 1.
				novoProduto = RetornaPrecoPromoMult(Prd , novoProduto, novoProduto.Quantidade);
			}

			if (string.IsNullOrEmpty(novoProduto.Ean))
			{
				novoProduto.Ean = Prd.BProduto.CodBarra;
			}
			novoProduto.CodPrecificacao = Prd.BProdLoja.CodPrecificacao;
			novoProduto.Quantidade = 1;
			novoProduto.Total = novoProduto.Quantidade * novoProduto.ValorLiq;
			// PrecoCad records the net price at the moment the line is added. The seller is the
			// one currently chosen in the lookup.
			novoProduto.PrecoCad = novoProduto.ValorLiq;
			novoProduto.CodVendedor = Convert.ToInt32( lueVendedores.EditValue);
			prods[qtdeProd] = novoProduto;

			return prods;
		}

		/// <summary>
		/// Finds an existing line by Codigo and increments its quantity in place. If the product
		/// has a promotion price, the unit prices are recalculated for the new quantity, and then
		/// the Total of every line is refreshed. Returns null when the product is not yet in the
		/// list.
		/// </summary>
		private ProdAutorizacao[] VerificarSeJaFoiAdicionadoNaCompra(ProdAutorizacao novoProduto, ProdutoGeral Prd)
		{
			var prodJaExiste = _autorizacao.Produtos.ToList().Find(p => p.Codigo == novoProduto.Codigo);
			if (prodJaExiste is object)
			{
				prodJaExiste.Quantidade++;

				if (Prd.BProdPreco.PrecoPromocao > 0)
				{

					prodJaExiste = RetornaPrecoPromoMult(Prd, prodJaExiste, prodJaExiste.Quantidade);
				}

				prodJaExiste.Total = prodJaExiste.Quantidade * prodJaExiste.ValorLiq;

				_autorizacao.Produtos.ToList().ForEach(p => p.Total = p.Quantidade * p.ValorLiq);
				return _autorizacao.Produtos;
			}
			return null;
		}

		/// <summary>
		/// Returns true with a null message when neither stock setting is on, or when stock is
		/// above zero. With zero or negative stock and password mode on, the user can confirm and
		/// pass the "VENDAITEMNEGATIVO" permission; that sale is logged as selling 1 unit and
		/// allowed. Every other path returns false with a message for the caller to show.
		/// </summary>
		private bool VerificarEstoque(long codProduto, out string mensagemRetorno)
		{
			if (BloqueiaNegativo || SenhaNegativo)
			{
                ProdEstoque estoque = ProdEstoque.Buscar(codProduto, Gerenciadores._Terminal.NumLoja, true);
                if (estoque is null)
                {
                    mensagemRetorno = "PRODUTO NÃO ENCONTRADO.";
                    return false;
                }

                if (estoque.Quantidade <= 0)
                {
                    if (SenhaNegativo)
                    {
                        if (Mbox.Show(("PRODUTO COM ESTOQUE INSUFICIENTE." + Environment.NewLine + Environment.NewLine +
                        "DESEJA CONTINUAR?").ToUpper(), MboxBtn.YesNo, MboxImg.Question) == DialogResult.Yes)
                        {
                            if (ConfigPermissao.Validar("PREVENDA", "VENDAITEMNEGATIVO", out Usuario usuario))
                            {
                                StringBuilder strLog = new StringBuilder();
                                strLog.Append("Cod." + estoque.CodProduto.ToString() + " Est.Ant:" + estoque.Quantidade.ToString() + " Qtd.Vend: 1;");

                                LogSistema.GravaLog("VENDAITEMNEGATIVO", usuario.Login, "PREVENDA", strLog.ToString());

                                mensagemRetorno = null;
                                return true;
                            }
                        }
                    }

                    mensagemRetorno = "PRODUTO COM ESTOQUE INSUFICIENTE." + Environment.NewLine + Environment.NewLine +
                    "VENDA PROIBIDA.";
                    return false;
                }
            }

            mensagemRetorno = null;
			return true;
		}

		private void btnAdicionarProduto_Click(object sender, EventArgs e)
		{
			// Rejects both a null selection and one whose text is empty.
			if (string.IsNullOrEmpty(txtPesquisaProdutos.EditValue?.ToString() ?? string.Empty) || txtPesquisaProdutos.EditValue == null)
			{
				Mbox.Show("É NECESSÁRIO ESCOLHER UM PRODUTO DA LISTA PARA ADICIONAR NA PRÉ-VENDA.", MboxBtn.OK, MboxImg.None);
				txtPesquisaProdutos.Focus();
				return;
			}

			var codProduto = Convert.ToInt64(txtPesquisaProdutos.EditValue);

			// The authorization's array is replaced, and the grid is rebound to the new array so
			// an appended line appears.
			_autorizacao.Produtos = AddItemPrevenda(codProduto);
			dgcItensVenda.DataSource = _autorizacao.Produtos;
			dgvItens.RefreshData();
			dgcItensVenda.Refresh();

			txtPesquisaProdutos.Focus();
		}

		private void btnGravar_Click(object sender, EventArgs e)
		{
			// When the items still compare equal to the set loaded in GetAutorizacao, nothing is
			// sent.
			if (_autorizacao.Produtos.Equals(_prodsAutorizacaoInicial))
			{
				Mbox.Show("NÃO HÁ ALTERAÇÕES NOS ITENS DA PRÉ-VENDA.", MboxBtn.OK, MboxImg.None);
				txtPesquisaProdutos.Focus();
				return;
			}

			var resultado = Mbox.Show("CONFIRMAR GRAVAÇÃO ?", MboxBtn.YesNo, MboxImg.Question);
			if (resultado == DialogResult.Yes)
			{
				// A result greater than zero counts as success and closes the form; any other
				// value keeps the form open so the user can retry.
				var sucesso = Gerenciadores._PreVenda.apiWsPbm.GravaPreVendas(_autorizacao);
				if (sucesso > 0)
				{
					Mbox.Show("GRAVAÇÃO CONCLUÍDA.", MboxBtn.OK, MboxImg.Information);
					Close();
				}
				else
				{
					Mbox.Show("NÃO FOI POSSÍVEL GRAVAR AS ALTERAÇÕES.", MboxBtn.OK, MboxImg.Information);
				}
			}
		}

		private void txtPesquisaProdutos_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter moves focus to the add button instead of adding the product directly.
			if (e.KeyValue == 13)
			{
				btnAdicionarProduto.Focus();
			}
		}

		/// <summary>
		/// Splits the promotion total into per-unit values. For example, with PrecoMaximo 10,
		/// quantity 2 and a promotion total of 16: ValorBase = 10, ValorSubs = 10 − 16/2 = 2,
		/// ValorLiq = 10 − 2 = 8. When no tier gives a price (0), the total falls back to
		/// PrecoVenda × quantity.
		/// </summary>
		private ProdAutorizacao RetornaPrecoPromoMult(ProdutoGeral Prd,ProdAutorizacao produto,int Qtd)
		{
			int qtdProd = Qtd;
			if (qtdProd == 0)
				qtdProd = 1;

			// Tiers are sorted by descending multiple before being passed to RetoraPrecoProm.
			List<ProdPromocaoMult> lstPPM = ProdPromocaoMult.ListaGeral.ContainsKey(Prd.BProduto.CodProduto) ? 
				ProdPromocaoMult.ListaGeral[Prd.BProduto.CodProduto].OrderByDescending(b => b.PPromMultiplo).ToList() : new List<ProdPromocaoMult>();

			var _precoFinal = ProdPromocaoMult.RetoraPrecoProm(Prd, qtdProd,lstPPM);

			if (_precoFinal == 0)
				_precoFinal = Prd.BProdPreco.PrecoVenda.ToDecimal() * qtdProd;

			produto.ValorBase = Prd.BProdPreco.PrecoMaximo.ToDecimal();
			produto.ValorSubs = (Prd.BProdPreco.PrecoMaximo.ToDecimal()) - (_precoFinal / qtdProd);
			produto.ValorLiq = produto.ValorBase - produto.ValorSubs;

			return produto;
		}

		/// <summary>
		/// Shows the promotion for the selected product. The first tier after sorting has the
		/// largest multiple: above 1 it is shown as "N POR price" in red, otherwise only its price
		/// is shown, on green. Then each tier is added as a combo item.
		/// </summary>
		private void txtPesquisaProdutos_EditValueChanged(object sender, EventArgs e)
		{
			lblTipoPromocao.Visible = true;

			long codProduto = Convert.ToInt64(txtPesquisaProdutos.EditValue);

			var lstPPM = ProdPromocaoMult.ListaGeral.ContainsKey(codProduto) ?
				 ProdPromocaoMult.ListaGeral[codProduto].OrderByDescending(b => b.PPromMultiplo).ToList() : new List<ProdPromocaoMult>();

			cmbPromocao.Properties.Items.Clear();
			if (lstPPM.Count > 0)
			{
				if (lstPPM[0].PPromMultiplo > 1)
				{
					cmbPromocao.Text = " " + lstPPM[0].PPromMultiplo.ToString() + " POR " + lstPPM[0].PrecoPromocao.ToString("N2");
					cmbPromocao.BackColor = Color.Red;
					cmbPromocao.ForeColor = Color.White;
				}
				else
				{
					cmbPromocao.Text = lstPPM[0].PrecoPromocao.ToString("N2");
					cmbPromocao.Properties.Appearance.BackColor = Color.LightGreen;
					cmbPromocao.ForeColor = Color.Empty;
				}

			}
			else
			{
				cmbPromocao.EditValue = "NÃO CONTÉM PROMOÇÃO";
				cmbPromocao.BackColor = Color.Empty;
				cmbPromocao.ForeColor = Color.Empty;
			}

            lstPPM.ForEach(PPProd =>
			{
				cmbPromocao.Properties.Items.Add(Convert.ToString(PPProd.PPromMultiplo.ToString() + " por " + PPProd.PrecoPromocao.ToString("0.00")));
			});
		}

		private void txtCodVendedor_KeyDown(object sender, KeyEventArgs e)
		{
			// Only Enter confirms a typed seller code. Text that cannot be parsed becomes 0 and is
			// then looked up like any other code.
			if (e.KeyCode != Keys.Return) return;

			int codVendedor = 0;

			int.TryParse(txtCodVendedor.Text, out codVendedor);

			var itemVendedor = _vendedores.FirstOrDefault(x => x.CodVendedor == codVendedor);

			if (itemVendedor == null)
			{
				Mbox.Show("VENDEDOR INVÁLIDO");
				// An unknown code puts back the code of the seller currently chosen.
				txtCodVendedor.Text = lueVendedores.EditValue.ToString();
				return;
			}

			lueVendedores.EditValue = codVendedor;
		}

		private void PopularComboVendedor()
		{
			lueVendedores.Properties.DataSource = _vendedores;
		}

		private void lueVendedores_EditValueChanged(object sender, EventArgs e)
		{
			txtCodVendedor.Text = lueVendedores.EditValue.ToString();
		}

		private void txtCodVendedor_Leave(object sender, EventArgs e)
		{
			// Leaving the field without pressing Enter drops any typed code and shows the chosen
			// seller's code again.
			txtCodVendedor.Text = lueVendedores.EditValue.ToString();
		}

		/// <summary>
		/// Hooks the popup's find box so that Enter there runs find_KeyDown.
		/// </summary>
		private void txtPesquisaProdutos_Popup(object sender, EventArgs e)
		{
			DevExpress.Utils.Win.IPopupControl popupControl = (DevExpress.Utils.Win.IPopupControl)txtPesquisaProdutos;
			DevExpress.XtraEditors.Popup.PopupSearchLookUpEditForm popup = popupControl.PopupWindow as DevExpress.XtraEditors.Popup.PopupSearchLookUpEditForm;
			DevExpress.XtraGrid.Editors.SearchEditLookUpPopup popUp = popup.Controls.OfType<DevExpress.XtraGrid.Editors.SearchEditLookUpPopup>().FirstOrDefault();
			DevExpress.XtraEditors.TextEdit find = popUp.FindTextBox;

			if (find is object) find.KeyDown += find_KeyDown;
		}

		void find_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return) return;

			DevExpress.XtraEditors.TextEdit pesquisa = sender as DevExpress.XtraEditors.TextEdit;

			// With at least 3 characters, and no loaded product whose barcode starts with the
			// text, the barcode table is searched. A match replaces the text with the product
			// code, which the popup's find filter also searches by prefix.
			if (pesquisa.Text.Length >= 3)
			{
				var result = _listaProdutos.Where(l => l.BProduto.CodBarra.StartsWith(pesquisa.Text)).ToList();

				if (result.Count <= 0)
				{
					var cb = ProdCodBarra.Buscar(pesquisa.Text);
					if (cb.CodProduto > 0)
					{
						pesquisa.Text = cb.CodProduto.ToString();
					}
				}
			}
		}
	}
}
