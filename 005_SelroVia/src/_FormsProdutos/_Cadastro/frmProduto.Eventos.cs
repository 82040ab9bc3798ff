/*
 * Drives the product register form. Load fills every look-up and starts a new product. The toolbar
 * handlers then read, start or write one whole CadastroProduto kept in cadastro, with original
 * holding the register as last read. Exibir pushes the register into the editors and binding
 * sources, and LerProduto pulls the product fields back before any write or clone. MostrarLoja and
 * AplicarLoja move prices, taxes and stock between the editors and the store row current in
 * produtoBaseBindingSource. The lists hanging off the register are edited in memory and their
 * grids rebound after each change, and the price, markup and discount editors keep each other in
 * step through deferred key handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalnoMex.Gerenciadores;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using MaximusHelper;
using NordeNo._Empresa;
using NordeNo._NFe;
using SelroVia._ClassesUtil;
using Soldaren.Comp.Classes.Geral;
using Soldaren.Comp.Classes.Produtos;

namespace SelroVia._FormsProdutos._Cadastro
{
    /// <summary>
    /// The product register: a product is read (CONSULTAR, by code, barcode or description), started
    /// (NOVO, CLONAR, CAD. NFE) and written whole (GRAVAR) with its barcodes, its rows in each store,
    /// promotions, suppliers' codes and popular-pharmacy prices. Markup and discount follow the prices.
    /// </summary>
    public partial class frmProduto
    {
        // The groups of DETNEW..Enumeradores that list the pack units and the prescription types.
        private const int EnumEmbalagens = 20;
        private const int EnumTipoReceita = 21;

        /// <summary>
        /// Yes/no choices: the one-letter code is the stored value and the word is what the look-up
        /// shows. LerProduto reads the code back through Texto, so a product field ends up as "S"
        /// or "N".
        /// </summary>
        private static readonly object[] SimNao = { new { Codigo = "S", Descricao = "SIM" }, new { Codigo = "N", Descricao = "NÃO" } };
        /// <summary>
        /// Status of the product and of each store row. "A" is also the status that NovoCadastro
        /// and NovaLoja give to new products and new store rows.
        /// </summary>
        private static readonly object[] Status = { new { Codigo = "A", Descricao = "ATIVO" }, new { Codigo = "C", Descricao = "CANCELADO" } };
        /// <summary>
        /// Positive, negative or neutral list, stored as "+", "-" or "N" in the product's
        /// ListNegPos.
        /// </summary>
        private static readonly object[] Listas =
        {
            new { Codigo = "+", Descricao = "POSITIVA" }, new { Codigo = "-", Descricao = "NEGATIVA" }, new { Codigo = "N", Descricao = "NEUTRA" }
        };
        /// <summary>
        /// Store class A, B or C. These rows have no description, so cmbClasse shows the code
        /// itself.
        /// </summary>
        private static readonly object[] Classes = { new { Codigo = "A" }, new { Codigo = "B" }, new { Codigo = "C" } };
        /// <summary>
        /// Codes 1 and 2 are the values cmbProgramasPbm_EditValueChanged tests: 1 shows the
        /// popular-pharmacy prices and 2 shows the PBM agreement look-up. Exibir picks 1 when the
        /// product has popular-pharmacy rows.
        /// </summary>
        private static readonly object[] Programas = { new { Codigo = 1, Descricao = "FARMÁCIA POPULAR" }, new { Codigo = 2, Descricao = "CONVÊNIO PBM" } };
        /// <summary>
        /// Tax codes of a store row. They use the same letters as the second item of each CstsIcms
        /// entry, so choosing an ICMS CST can set this look-up.
        /// </summary>
        private static readonly object[] Tributacoes =
        {
            new { Codigo = "T", Descricao = "TRIBUTADO" }, new { Codigo = "F", Descricao = "SUBSTITUIÇÃO TRIBUTÁRIA" },
            new { Codigo = "I", Descricao = "ISENTO" }, new { Codigo = "N", Descricao = "NÃO TRIBUTADO" }
        };

        /// <summary>The ICMS CSTs and the tax code of each (as the NFC-e items map them back).</summary>
        private static readonly (string Cst, string Tributacao, string Descricao)[] CstsIcms =
        {
            ("00", "T", "TRIBUTADA INTEGRALMENTE"), ("40", "I", "ISENTA"), ("41", "N", "NÃO TRIBUTADA"),
            ("60", "F", "ICMS COBRADO ANTERIORMENTE POR SUBSTITUIÇÃO TRIBUTÁRIA")
        };

        /// <summary>The PIS/COFINS CSTs the NFC-e accepts.</summary>
        private static readonly object[] CstsPis =
        {
            new { Cst = "01", Descricao = "OPERAÇÃO TRIBUTÁVEL COM ALÍQUOTA BÁSICA" }, new { Cst = "02", Descricao = "OPERAÇÃO TRIBUTÁVEL COM ALÍQUOTA DIFERENCIADA" },
            new { Cst = "03", Descricao = "OPERAÇÃO TRIBUTÁVEL COM ALÍQUOTA POR UNIDADE DE MEDIDA" }, new { Cst = "04", Descricao = "OPERAÇÃO TRIBUTÁVEL MONOFÁSICA - REVENDA A ALÍQUOTA ZERO" },
            new { Cst = "06", Descricao = "OPERAÇÃO TRIBUTÁVEL A ALÍQUOTA ZERO" }, new { Cst = "07", Descricao = "OPERAÇÃO ISENTA DA CONTRIBUIÇÃO" },
            new { Cst = "08", Descricao = "OPERAÇÃO SEM INCIDÊNCIA DA CONTRIBUIÇÃO" }, new { Cst = "09", Descricao = "OPERAÇÃO COM SUSPENSÃO DA CONTRIBUIÇÃO" },
            new { Cst = "99", Descricao = "OUTRAS OPERAÇÕES" }
        };

        /// <summary>
        /// The register being edited. Every handler reads and writes this instance, and
        /// NovoCadastro, Carregar and the NFe handler replace it whole. Exibir must follow any
        /// replacement so the binding sources point at the new lists.
        /// </summary>
        private CadastroProduto cadastro;
        /// <summary>The register as read, to write only what changed; null for a new product.</summary>
        private CadastroProduto original;
        /// <summary>
        /// Every store, loaded once on Load. NovoCadastro builds one row per entry,
        /// btnIncluirItenLoja_Click looks here for stores the product lacks, and the
        /// popular-pharmacy rows take their store from it.
        /// </summary>
        private List<EmpresaNf> lojas = new List<EmpresaNf>();
        /// <summary>
        /// All persons, loaded once on Load. The supplier's-code rows take their Nome from this
        /// list and cmbPessoaCorrel lists it.
        /// </summary>
        private List<BeltavikModel._Empresa.PessoaModel> fornecedores = new List<BeltavikModel._Empresa.PessoaModel>();
        /// <summary>The entry invoice the new product comes from (CAD. NFE), whose items it is tied to once saved.</summary>
        private string chaveNfe;
        /// <summary>
        /// Product code whose purchases statement was last read; -1 means none yet, so the first
        /// visit to that page always reads it.
        /// </summary>
        private long comprasDe = -1;

        /// <summary>
        /// 0 while no register exists. Only the form's own calls replace cadastro, so after Load
        /// this is the code on screen, including a code not yet written.
        /// </summary>
        private long CodProduto => cadastro?.Produto.CodProduto ?? 0;
        /// <summary>
        /// Null when the store grid has no current row, which MostrarLoja and the store buttons
        /// check for.
        /// </summary>
        private ProdutoBase LojaAtual => produtoBaseBindingSource.Current as ProdutoBase;

        /// <summary>
        /// The stores and persons are read first because NovoCadastro builds its store rows from
        /// lojas and Exibir names the supplier rows from fornecedores. The look-ups must have data
        /// before Exibir sets their values.
        /// </summary>
        private void frmProdutos_Load(object sender, EventArgs e)
        {
            // These two look-ups are bound to the current row of their own list, which would take the
            // chosen code over that row: they keep their value by themselves.
            cmbPrecificacao.DataBindings.Clear();
            cbbZonaPreco.DataBindings.Clear();

            lojas = EmpresaNf.Buscar();
            fornecedores = PessoaDao.Find();
            empresaNfBindingSource.DataSource = lojas;
            prodPrecificacaoBindingSource.DataSource = MaximusHelper.Db.DbHelper.SelectTable<ProdPrecificacao>();
            prodNCMBindingSource.DataSource = ProdNCM.Buscar();
            prodCESTBindingSource.DataSource = MaximusHelper.Db.DbHelper.SelectTable<ProdCEST>();
            zonaPrecoBindingSource.DataSource = MaximusHelper.Db.DbHelper.SelectTable<ZonaPreco>();
            Lista(cmbGrupoProd, MaximusHelper.Db.DbHelper.SelectTable<ProdGrupo>(), "CodGrupo", "Descricao");
            Lista(cmbTipoProduto, MaximusHelper.Db.DbHelper.SelectTable<ProdTipo>(), "CodTipoProduto", "Descricao");
            Lista(cmbLinhaProd, MaximusHelper.Db.DbHelper.SelectTable<ProdLinha>(), "CodLinha", "Descricao");
            Lista(cmbPrincipioAtivo, MaximusHelper.Db.DbHelper.SelectTable<ProdPrincipioAtivo>(), "CodPrincipioAtivo", "Descricao");
            Lista(cmbFabricante, MaximusHelper.Db.DbHelper.SelectTable<ProdFabricante>(), "CodFabricante", "NomeFantasia");
            Lista(cmbGrupoPreco, MaximusHelper.Db.DbHelper.SelectTable<ProdGrupoPreco>(), "CodGrupoPreco", "Descricao");
            Lista(cbbMolecula, MaximusHelper.Db.DbHelper.SelectTable<ProdMolecula>(), "CodMolecula", "Descricao");
            // The same pack-unit list feeds the purchase, sale and popular-pharmacy pack editors;
            // the code doubles as the text shown.
            var embalagens = EnumeradorDao.Buscar(EnumEmbalagens);
            foreach (var cmb in new[] { cmbEmbCompTipo, cmbEmbVendaTipo, cmbEmbFP })
                Lista(cmb, embalagens, "CodEnum", "CodEnum");
            Lista(loeTipoReceita, EnumeradorDao.Buscar(EnumTipoReceita), "CodEnum", "Descricao");
            // The PBM list is loaded before its Finalizadores are handed to the agreement look-up.
            _PBM.Carregar();
            Lista(cmbConvenioPbm, _PBM.Finalizadores, "Codigo", "Descricao");
            Lista(cmbPessoaCorrel, fornecedores, "CodPessoa", "Nome");
            ListasFixas();

            // Both history queries start on the last 30 days, from today back.
            dtDataIni.Value = dtPerCConvIni.Value = DateTime.Today.AddDays(-30);
            dtDataFim.Value = dtPerCConvFim.Value = DateTime.Today;
            NovoCadastro();
            Exibir("NOVO CADASTRO");
        }

        private void ListasFixas()
        {
            foreach (var cmb in new[] { cmbProdPbm, cmbMedControlado, cmbPisCofins })
                Lista(cmb, SimNao, "Codigo", "Descricao");
            Lista(cmbStatusProd, Status, "Codigo", "Descricao");
            Lista(cmbStatusLoja, Status, "Codigo", "Descricao");
            Lista(cmbListaPosNeg, Listas, "Codigo", "Descricao");
            Lista(cmbClasse, Classes, "Codigo", "Codigo");
            Lista(cmbTributacao, Tributacoes, "Codigo", "Descricao");
            // Only the CST and its description go to the look-up; the tax code stays in CstsIcms
            // for cmbCstIcms_EditValueChanged.
            Lista(cmbCstIcms, CstsIcms.Select(c => new { c.Cst, c.Descricao }).ToList(), "Cst", "Cst");
            Lista(cmbCstPis, CstsPis, "Cst", "Cst");
            Lista(cmbProgramasPbm, Programas, "Codigo", "Descricao");
        }

        /// <summary>
        /// DevExpress look-up setup: valor names the property stored as EditValue and texto the one
        /// shown. Both must be property names of the rows in fonte.
        /// </summary>
        private static void Lista(LookUpEdit cmb, object fonte, string valor, string texto)
        {
            cmb.Properties.ValueMember = valor;
            cmb.Properties.DisplayMember = texto;
            cmb.Properties.DataSource = fonte;
        }

        #region Ler e mostrar

        /// <summary>A new product with the next code, in every store.</summary>
        private void NovoCadastro()
        {
            // Null original marks the register as new when it is written, and a null chaveNfe ties
            // no invoice to it.
            original = null;
            chaveNfe = null;
            // The code is taken up front so it can appear on screen and be given to barcode,
            // promotion and popular-pharmacy rows before the first write. Pack quantities start at
            // 1.
            cadastro = new CadastroProduto
            {
                Produto = new Produto
                {
                    CodProduto = CadastroProduto.ProximoCodigo(),
                    DataCadastro = DateTime.Today,
                    Status = "A",
                    EmbCompraQtd = 1,
                    EmbVendaQtd = 1
                },
                Lojas = lojas.Select(NovaLoja).ToList()
            };
        }

        private ProdutoBase NovaLoja(EmpresaNf loja)
        {
            // Each part of the store row carries the store code; the product code is not set here.
            return new ProdutoBase
            {
                BProdLoja = new ProdLoja { CodEmpresa = loja.CodEmpresa, EMPRESA = loja.RazaoSocial, Status = "A" },
                BProdPreco = new ProdPreco { CodEmpresa = loja.CodEmpresa },
                BProdTributacao = new ProdTributacao { CodEmpresa = loja.CodEmpresa },
                BProdRevisoes = new ProdRevisoes { CodEmpresa = loja.CodEmpresa },
                BProdEstoque = new ProdEstoque { CodEmpresa = loja.CodEmpresa }
            };
        }

        /// <summary>Reads the product into the form; false when there is none with the code.</summary>
        private bool Carregar(long codProduto)
        {
            // A missing product leaves the form and the current register untouched, so Pesquisar
            // can fall back to the description list.
            var lido = CadastroProduto.Buscar(codProduto);
            if (lido == null)
                return false;
            // Read a second time and kept apart as the comparison for Gravar. Edits on the form
            // then change cadastro only, not what Gravar compares against.
            original = CadastroProduto.Buscar(codProduto);
            cadastro = lido;
            // A product read from the database is never tied to an entry invoice on save.
            chaveNfe = null;
            foreach (var loja in cadastro.Lojas)
                loja.BProdEstoque = loja.BProdEstoque ?? new ProdEstoque { CodEmpresa = loja.BProdLoja.CodEmpresa, CodProduto = codProduto };
            Exibir("ALTERAÇÃO DE CADASTRO");
            return true;
        }

        private void Exibir(string operacao)
        {
            hlblTipoOperacaoCadastro.Caption = operacao;
            var p = cadastro.Produto;
            // Loja and Nome are only for the grids; they are filled from the lists loaded on Load,
            // so a store or person not found there shows blank.
            foreach (var fp in cadastro.FarmaciaPopular)
                fp.Loja = lojas.Find(l => l.CodEmpresa == fp.CodEmpresa);
            foreach (var c in cadastro.Correlacoes)
                c.Nome = fornecedores.Find(f => f.CodPessoa == c.CodPessoa)?.Nome;

            txtCodProduto.EditValue = p.CodProduto;
            txtCodBarra.EditValue = p.CodBarra;
            txtDescricaoProduto.EditValue = p.DescricaoProduto;
            cmbGrupoProd.EditValue = p.CodGrupo;
            cmbTipoProduto.EditValue = p.CodTipoProduto;
            cmbLinhaProd.EditValue = p.CodLinha;
            cmbFabricante.EditValue = p.CodFabricante;
            cmbPrincipioAtivo.EditValue = p.CodPrincipioAtivo;
            cmbGrupoPreco.EditValue = p.CodGrupoPreco;
            cbbMolecula.EditValue = p.CodMolecula;
            // One pricing rule is shown for the product, taken from its first store row;
            // LerProduto writes it back to every store.
            cmbPrecificacao.EditValue = cadastro.Lojas.FirstOrDefault()?.BProdLoja.CodPrecificacao;
            cmbCodNCM.EditValue = p.CodNCM;
            cmbCodCEST.EditValue = p.CodCEST;
            cmbPisCofins.EditValue = p.PisCofins;
            cmbCstPis.EditValue = p.CstPisCofins;
            cmbListaPosNeg.EditValue = p.ListNegPos;
            cmbStatusProd.EditValue = p.Status;
            // A product with no PBM or controlled flag shows "N".
            cmbProdPbm.EditValue = p.ProdPbm ?? "N";
            cmbConvenioPbm.EditValue = p.CodPBM;
            // Popular-pharmacy rows take precedence: with any of them the programme shows 1,
            // otherwise a PBM code above 0 shows 2, and a product with neither shows no programme.
            cmbProgramasPbm.EditValue = cadastro.FarmaciaPopular.Count > 0 ? 1 : p.CodPBM > 0 ? 2 : (object)null;
            cmbMedControlado.EditValue = p.MedControlado ?? "N";
            txtNumRegMS.EditValue = p.NumRegistroMS;
            checkFracionado.EditValue = p.Fracionado == "S";
            txtEmbCompraQtd.EditValue = p.EmbCompraQtd;
            cmbEmbCompTipo.EditValue = p.EmbCompraTipo;
            txtEmbVendaQtd.EditValue = p.EmbVendaQtd;
            cmbEmbVendaTipo.EditValue = p.EmbVendaTipo;
            // DateTime.MinValue is an unset date and shows as an empty editor.
            txtDataCadastro.EditValue = p.DataCadastro == DateTime.MinValue ? (object)null : p.DataCadastro;
            txtTexto.EditValue = p.Texto;
            checkConsideraIpi.EditValue = p.ConsideraIpi == "S";
            checkConsideraFrete.EditValue = p.ConsideraFrete == "S";
            checkGeraEtiqueta.EditValue = p.GeraEtiqueta == "S";
            chkPagaComissao.EditValue = p.PagaComissao == "S";
            // Only two classes exist here: "S" shows ANTIMICROBIANOS and anything else, null
            // included, shows CONTROLE ESPECIAL. LerProduto maps them back to S and N.
            cmbClasseTerapeutica.EditValue = p.MedAntibiotico == "S" ? "ANTIMICROBIANOS" : "CONTROLE ESPECIAL";
            // A product with no list shows A1.
            cmbLista.EditValue = p.ListaControlado ?? "A1";
            loeTipoReceita.EditValue = p.TipoReceita;
            tsApresentacaoBalancete.EditValue = p.ApresentacaoBalancete == "S";
            txtDcb.EditValue = p.CodDCB;

            bindingSourceCodBarra.DataSource = cadastro.CodBarras;
            produtoBaseBindingSource.DataSource = cadastro.Lojas;
            prodFpopularBindingSource.DataSource = cadastro.FarmaciaPopular;
            // Popular-pharmacy editors start locked and are opened only by the new or edit
            // buttons.
            EditarFp(false);
            Mostrar(gridProdCorrelacao, cadastro.Correlacoes);
            // History results from the previous product are cleared; they are read only on
            // request.
            alteracoesProdBindingSource.DataSource = new List<AlteracoesProd>();
            dgHistMov.DataSource = null;
            lblEstoque.Text = "";
            // The store editors show the first store, or stay as they were when the product has no
            // store rows.
            MostrarLoja(LojaAtual);
            xtcProduto.SelectedTabPage = xtpDadosProduto;
        }

        /// <summary>Takes the product's fields from the form into the register.</summary>
        private void LerProduto()
        {
            var p = cadastro.Produto;
            // A barcode of "0" is saved as empty, the same rule as for supplier barcodes.
            var codBarra = Texto(txtCodBarra);
            p.CodBarra = codBarra == "0" ? "" : codBarra;
            p.DescricaoProduto = Texto(txtDescricaoProduto);
            // Empty look-ups convert through the ToInt32 and ToInt64 extensions, so the value
            // stored for an unset look-up is whatever those extensions return for null.
            p.CodGrupo = cmbGrupoProd.EditValue.ToInt32();
            p.CodTipoProduto = cmbTipoProduto.EditValue.ToInt32();
            p.CodLinha = cmbLinhaProd.EditValue.ToInt32();
            p.CodFabricante = cmbFabricante.EditValue.ToInt32();
            p.CodPrincipioAtivo = cmbPrincipioAtivo.EditValue.ToInt64();
            p.CodGrupoPreco = cmbGrupoPreco.EditValue.ToInt32();
            p.CodMolecula = cbbMolecula.EditValue.ToInt32();
            p.CodNCM = Texto(cmbCodNCM);
            p.CodCEST = Texto(cmbCodCEST);
            p.PisCofins = Texto(cmbPisCofins);
            p.CstPisCofins = Texto(cmbCstPis);
            p.ListNegPos = Texto(cmbListaPosNeg);
            p.Status = Texto(cmbStatusProd);
            p.ProdPbm = Texto(cmbProdPbm);
            p.CodPBM = cmbConvenioPbm.EditValue.ToInt32();
            p.MedControlado = Texto(cmbMedControlado);
            p.NumRegistroMS = Texto(txtNumRegMS);
            p.Fracionado = SN(checkFracionado);
            p.EmbCompraQtd = txtEmbCompraQtd.EditValue.ToInt32();
            p.EmbCompraTipo = Texto(cmbEmbCompTipo);
            p.EmbVendaQtd = txtEmbVendaQtd.EditValue.ToInt32();
            p.EmbVendaTipo = Texto(cmbEmbVendaTipo);
            p.Texto = Texto(txtTexto);
            p.ConsideraIpi = SN(checkConsideraIpi);
            p.ConsideraFrete = SN(checkConsideraFrete);
            p.GeraEtiqueta = SN(checkGeraEtiqueta);
            p.PagaComissao = SN(chkPagaComissao);
            p.MedAntibiotico = Texto(cmbClasseTerapeutica) == "ANTIMICROBIANOS" ? "S" : "N";
            p.ListaControlado = Texto(cmbLista);
            p.TipoReceita = Texto(loeTipoReceita);
            p.ApresentacaoBalancete = SN(tsApresentacaoBalancete);
            p.CodDCB = Texto(txtDcb);
            // The single pricing rule on screen is copied to every store row, matching what Exibir
            // shows from the first one.
            foreach (var loja in cadastro.Lojas)
                loja.BProdLoja.CodPrecificacao = cmbPrecificacao.EditValue.ToInt32();
        }

        /// <summary>
        /// Null becomes an empty string, and the text is always trimmed.
        /// </summary>
        private static string Texto(BaseEdit editor) => Convert.ToString(editor.EditValue)?.Trim() ?? "";
        /// <summary>
        /// A check editor becomes "S" or "N", the form every yes/no field of the register uses.
        /// </summary>
        private static string SN(BaseEdit editor) => editor.EditValue.ToBool() ? "S" : "N";
        private static decimal Valor(BaseEdit editor) => editor.EditValue.ToDecimal();

        /// <summary>
        /// The grid is emptied before the list is set again, so it shows rows added to or removed
        /// from the same list instance.
        /// </summary>
        private static void Mostrar(Janus.Windows.GridEX.GridEX grade, object lista)
        {
            grade.DataSource = null;
            grade.DataSource = lista;
        }

        #endregion

        #region Barra

        private void btnNovoProduto_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Drops the register on screen without saving it and starts a new one with the next
            // code.
            NovoCadastro();
            Exibir("NOVO CADASTRO");
            txtDescricaoProduto.Focus();
        }

        private void btnGravarProduto_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The product editors are read before the write; store editors are applied only by
            // btnEditarItenLoja_Click, so unapplied store edits are not written.
            LerProduto();
            var p = cadastro.Produto;
            // The changes are recorded under the operator the program logged in.
            cadastro.Gravar(original, DalnoMex.Geral.operador.ToString());
            // An NFe-started product ties the invoice's items to it only after the register is
            // written.
            if (chaveNfe != null)
                NfEntradaItensDao.UpdateCorrelacaoNfItens(chaveNfe);
            Mbox.Show("PRODUTO GRAVADO.", MboxImg.Sucesso, MboxTamanho.Pequena);
            // Reloading makes the written data the new original and clears chaveNfe, so a second
            // save is an update and does not tie the invoice again.
            Carregar(p.CodProduto);
        }

        private void btnProcuraProduto_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Pesquisar(Convert.ToString(txtPesquisarProduto.EditValue));
        }

        private void btnTxtPesquisarProduto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            // Handled stops the Enter key from going on to the editor.
            e.Handled = true;
            Pesquisar(Convert.ToString(txtPesquisarProduto.EditValue));
        }

        /// <summary>
        /// Digits are a code (up to 8) or a barcode; a product not found that way, or a description,
        /// opens the list of the products whose description holds the text.
        /// </summary>
        private void Pesquisar(string texto)
        {
            // Examples: "12345" loads code 12345 and "7891234567890" (13 digits) looks up that
            // barcode. If either finds nothing, the list search runs with an empty text instead of
            // the digits.
            texto = (texto ?? "").Trim();
            bool numero = texto.Length > 0 && texto.All(char.IsDigit);
            if (numero && Carregar(texto.Length <= 8 ? texto.ToInt64() : CadastroProduto.BuscarPorCodBarra(texto)))
                return;
            // The search button's checked state decides whether cancelled products are included.
            var achados = CadastroProduto.Pesquisar(numero ? "" : texto, btnChkFiltrarCancelados.Checked);
            if (achados.Count == 0)
            {
                Mbox.Show("NENHUM PRODUTO ENCONTRADO.", MboxImg.Informacao, MboxTamanho.Pequena);
                return;
            }
            var escolhido = Escolher("PESQUISA PRODUTO", "SELECIONE O PRODUTO", achados, "CodProduto", "DescricaoProduto", "CodBarra");
            if (escolhido != null)
                Carregar(escolhido.ToInt64());
        }

        /// <summary>Asks for one row of the list in a look-up; null when cancelled.</summary>
        private static object Escolher(string titulo, string pergunta, object lista, string valor, params string[] colunas)
        {
            // A look-up built on the fly: the first column name is the text shown, and the value
            // column is added ahead of the listed columns. ItemIndex 0 preselects the first row,
            // so Enter picks it.
            var editor = new LookUpEdit();
            Lista(editor, lista, valor, colunas[0]);
            foreach (var coluna in colunas.Prepend(valor))
                editor.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(coluna, coluna));
            editor.Properties.DropDownRows = 20;
            editor.ItemIndex = 0;
            // XtraInputBox returns the editor's value when confirmed, here the valor property of
            // the chosen row.
            return XtraInputBox.Show(new XtraInputBoxArgs { Caption = titulo, Prompt = pergunta, Editor = editor });
        }

        /// <summary>A new product with the register on screen, less its barcodes, suppliers' codes and stock.</summary>
        private void btnClonarProduto_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Screen edits are read first so the clone carries them. The old code is kept for the
            // caption before the code is replaced.
            LerProduto();
            long de = CodProduto;
            cadastro.Produto.CodProduto = CadastroProduto.ProximoCodigo();
            cadastro.Produto.CodBarra = "";
            cadastro.Produto.DataCadastro = DateTime.Today;
            cadastro.CodBarras.Clear();
            cadastro.Correlacoes.Clear();
            // Every store row gets an empty stock row and no recount date. Prices, taxes,
            // promotions and popular-pharmacy rows stay as they were.
            foreach (var loja in cadastro.Lojas)
            {
                loja.BProdEstoque = new ProdEstoque { CodEmpresa = loja.BProdLoja.CodEmpresa };
                loja.BProdRevisoes.DataRecontagem = null;
            }
            // With no original the write is a new product, and no invoice is tied to it.
            original = null;
            chaveNfe = null;
            Exibir("NOVO CADASTRO - CLONE DO PRODUTO " + de);
        }

        /// <summary>A new product from an item of an entry invoice that is tied to no product yet.</summary>
        private void btnCadastroNfe_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Empty or cancelled input stops here.
            var chave = Convert.ToString(XtraInputBox.Show(new XtraInputBoxArgs { Caption = "CADASTRO PELA NFE", Prompt = "CHAVE DA NFE DE ENTRADA", Editor = new TextEdit() }))?.Trim();
            if (string.IsNullOrEmpty(chave))
                return;
            var itens = NfEntradaItensDao.GetProdutosSemCorrelacao(chave);
            if (itens.Count == 0)
            {
                Mbox.Show("A NFE NÃO TEM ITENS SEM PRODUTO.", MboxImg.Informacao, MboxTamanho.Pequena);
                return;
            }
            // The chosen value is the item's SeqItem; the item itself is found again in the list
            // read above.
            var seq = Escolher("CADASTRO PELA NFE", "SELECIONE O ITEM DA NFE", itens, "SeqItem", "DescrProdFornec", "CodProdFornec", "CodBarra");
            if (seq == null)
                return;
            var item = itens.Find(i => i.SeqItem == seq.ToInt32());
            var nota = NfEntradaCabDao.GetFindNFe(chave);
            // NovoCadastro clears chaveNfe, so the key is set at the end, after the register is
            // built.
            NovoCadastro();
            var p = cadastro.Produto;
            // The supplier's description is cut to 50 characters and upper-cased.
            p.DescricaoProduto = Geral.CortarTexto(item.DescrProdFornec, 50).ToUpper();
            p.CodBarra = item.CodBarra;
            p.CodNCM = item.CodNCM;
            p.CodCEST = item.CEST;
            p.EmbCompraTipo = item.UniComer;
            // A pack quantity of 0 from the invoice becomes 1.
            p.EmbCompraQtd = Math.Max(1, item.QtdEmbCompra);
            foreach (var loja in cadastro.Lojas)
            {
                // Every store gets the item's unit value as cost and its maximum price, both
                // rounded to two places.
                loja.BProdPreco.PrecoCusto = ((decimal)item.ValorUnitario).RoundDecimal(2);
                loja.BProdPreco.PrecoMaximo = ((decimal)item.PrecoMaximo).RoundDecimal(2);
            }
            // The supplier's code is recorded only when the invoice has a person code above 0.
            if (nota.CodPessoa > 0)
                cadastro.Correlacoes.Add(new ProdCorrelacao { CodPessoa = nota.CodPessoa, CodProdFornec = item.CodProdFornec, CodBarra = item.CodBarra, QtdEmbCompra = p.EmbCompraQtd });
            chaveNfe = chave;
            Exibir("NOVO CADASTRO PELA NFE " + item.NumNF);
        }

        /// <summary>The designer never shows this item (Visibility.Never).</summary>
        private void btnConsultaTributaria_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        #endregion

        #region Dados do produto

        /// <summary>Adds an extra barcode.</summary>
        private void txtCodBarra_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var editor = new TextEdit();
            // Extra barcodes are at most 14 characters.
            editor.Properties.MaxLength = 14;
            var codBarra = Convert.ToString(XtraInputBox.Show(new XtraInputBoxArgs { Caption = "CÓD. BARRAS EXTRA", Prompt = "CÓDIGO DE BARRAS", Editor = editor }))?.Trim();
            if (string.IsNullOrEmpty(codBarra))
                return;
            // Blank or cancelled input adds nothing; the row takes the product code on screen,
            // even before the product is written.
            cadastro.CodBarras.Add(new ProdCodBarra { CodProduto = (int)CodProduto, CodBarra = codBarra });
            bindingSourceCodBarra.ResetBindings(false);
        }

        /// <summary>Removes the extra barcode.</summary>
        private void gridCodBarra_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            if (!(e.Row?.DataRow is ProdCodBarra codBarra))
                return;
            // Only the row double-clicked is removed, and only after a Yes.
            if (Mbox.Show("REMOVER O CÓDIGO DE BARRAS " + codBarra.CodBarra + "?", MboxBtn.YesNo, MboxTamanho.Pequena) != DialogResult.Yes)
                return;
            cadastro.CodBarras.Remove(codBarra);
            bindingSourceCodBarra.ResetBindings(false);
        }

        private void gridCodBarra_UpdatingCell(object sender, Janus.Windows.GridEX.UpdatingCellEventArgs e)
        {
        }

        private void cmbPrecificacao_Click(object sender, EventArgs e)
        {
            // Clicking selects the text so typing replaces the rule.
            cmbPrecificacao.SelectAll();
        }

        /// <summary>Emptying the text takes the pricing rule off.</summary>
        private void cmbPrecificacao_TextChanged(object sender, EventArgs e)
        {
            // Clearing the text does not clear the value by itself, so the value is set to null
            // here; Leave then writes that to every store.
            if (cmbPrecificacao.Text.Length == 0 && cmbPrecificacao.EditValue != null)
                cmbPrecificacao.EditValue = null;
        }

        /// <summary>The pricing rule goes to every store of the product.</summary>
        private void cmbPrecificacao_Leave(object sender, EventArgs e)
        {
            foreach (var loja in cadastro.Lojas)
                loja.BProdLoja.CodPrecificacao = cmbPrecificacao.EditValue.ToInt32();
        }

        private void cmbProdPbm_EditValueChanged(object sender, EventArgs e)
        {
            // The PBM page can be opened only while the product is marked "S".
            xtpPbm.PageEnabled = Convert.ToString(cmbProdPbm.EditValue) == "S";
        }

        private void cmbMedControlado_EditValueChanged(object sender, EventArgs e)
        {
            // The controlled-drug group shows only for "S", and the layout is redone so the space
            // it leaves is closed up.
            groupControlado.Visibility = Convert.ToString(cmbMedControlado.EditValue) == "S" ? LayoutVisibility.Always : LayoutVisibility.Never;
            layoutControl1.PerformLayout(layoutControl1, "Visibility");
        }

        #endregion

        #region Dados da loja

        private void produtoBaseBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            MostrarLoja(LojaAtual);
        }

        /// <summary>
        /// An edit in the store grid refreshes the editors from the row it changed.
        /// </summary>
        private void dgvProdutoLoja_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            MostrarLoja(LojaAtual);
        }

        private void MostrarLoja(ProdutoBase loja)
        {
            if (loja == null)
                return;
            // Markup and discount are worked out from the editors just filled, and the discount
            // shown is kept apart in txtDescontoOriginal.
            var preco = loja.BProdPreco;
            var trib = loja.BProdTributacao;
            txtPrecoFabrica.EditValue = preco.PrecoFabrica;
            txtPrecoCusto.EditValue = preco.PrecoCusto;
            txtPrecoMaximo.EditValue = preco.PrecoMaximo;
            txtPrecoVenda.EditValue = preco.PrecoVenda;
            txtPrecoVenda2.EditValue = preco.PrecoVenda2;
            txtPrecoVenda3.EditValue = preco.PrecoVenda3;
            txtPrecoVenda4.EditValue = preco.PrecoVenda4;
            txtMulPromocao.EditValue = preco.PPromMultiplo;
            txtPrecoPromocao.EditValue = preco.PrecoPromocao;
            txtDataValPromo.EditValue = preco.DataValPromo;
            // A store with no stock row shows 0.
            txtEstoque.EditValue = loja.BProdEstoque?.Quantidade ?? 0;
            txtDemanda.EditValue = loja.BProdLoja.Demanda;
            chkDemFix.EditValue = loja.BProdLoja.DemandaFixa == "S";
            txtDataRecontagem.EditValue = loja.BProdRevisoes.DataRecontagem;
            cmbClasse.EditValue = loja.BProdLoja.Classe;
            txtCodSecao.EditValue = loja.BProdLoja.CodSecao;
            cmbStatusLoja.EditValue = loja.BProdLoja.Status;
            cmbCstIcms.EditValue = trib.CstIcms;
            cmbTributacao.EditValue = trib.Tributacao;
            txtAliquotaIcms.EditValue = trib.AliquotaIcms;
            txtPercentualReducaoBIcms.EditValue = trib.PercRedBaseIcms;
            txtAliquotaIpi.EditValue = trib.AliquotaIPI;
            Markup();
            Desconto();
            txtDescontoOriginal.EditValue = txtDesconto.EditValue;
            MostrarPromocoes();
        }

        /// <summary>
        /// The editors into the store's row: prices and taxes, and with completa also its stock, demand,
        /// section, class, status and recount date.
        /// </summary>
        private void AplicarLoja(ProdutoBase loja, bool completa)
        {
            var preco = loja.BProdPreco;
            var trib = loja.BProdTributacao;
            preco.PrecoFabrica = Valor(txtPrecoFabrica);
            preco.PrecoCusto = Valor(txtPrecoCusto);
            preco.PrecoMaximo = Valor(txtPrecoMaximo);
            preco.PrecoVenda = Valor(txtPrecoVenda);
            preco.PrecoVenda2 = Valor(txtPrecoVenda2);
            preco.PrecoVenda3 = Valor(txtPrecoVenda3);
            preco.PrecoVenda4 = Valor(txtPrecoVenda4);
            preco.PPromMultiplo = txtMulPromocao.EditValue.ToInt32();
            preco.PrecoPromocao = Valor(txtPrecoPromocao);
            preco.DataValPromo = txtDataValPromo.EditValue as DateTime?;
            trib.Tributacao = Texto(cmbTributacao);
            trib.CstIcms = Texto(cmbCstIcms);
            trib.AliquotaIcms = Valor(txtAliquotaIcms);
            trib.PercRedBaseIcms = Valor(txtPercentualReducaoBIcms);
            trib.AliquotaIPI = Valor(txtAliquotaIpi);
            if (!completa)
                return;
            // Needs a stock row; Carregar and NovaLoja give every store one.
            loja.BProdEstoque.Quantidade = txtEstoque.EditValue.ToInt32();
            loja.BProdLoja.Demanda = txtDemanda.EditValue.ToInt32();
            loja.BProdLoja.DemandaFixa = SN(chkDemFix);
            loja.BProdRevisoes.DataRecontagem = txtDataRecontagem.EditValue as DateTime?;
            loja.BProdLoja.Classe = Texto(cmbClasse);
            loja.BProdLoja.CodSecao = Texto(txtCodSecao);
            loja.BProdLoja.Status = Texto(cmbStatusLoja);
        }

        /// <summary>The stores of the chosen price zone, or none.</summary>
        private List<int> LojasDaZona()
        {
            // With no zone chosen the list is empty, so zone-wide handlers act on the current
            // store alone.
            return cbbZonaPreco.EditValue == null ? new List<int>() : ZonaPreco.BuscaEmpZona(cbbZonaPreco.EditValue.ToInt32());
        }

        /// <summary>The editors into the store's row; with a price zone chosen, the prices and taxes into every store of the zone too.</summary>
        private void btnEditarItenLoja_Click(object sender, EventArgs e)
        {
            // The editors go to the current store in full and only their prices and taxes to other
            // stores of the zone.
            var atual = LojaAtual;
            if (atual == null)
                return;
            AplicarLoja(atual, true);
            var zona = LojasDaZona();
            foreach (var loja in cadastro.Lojas.Where(l => l != atual && zona.Contains(l.BProdLoja.CodEmpresa)))
                AplicarLoja(loja, false);
            produtoBaseBindingSource.ResetBindings(false);
        }

        /// <summary>Puts the product in the stores that lack it (those of the chosen price zone), with the prices and taxes of the editors.</summary>
        private void btnIncluirItenLoja_Click(object sender, EventArgs e)
        {
            var zona = LojasDaZona();
            // With no zone every store lacking the product is added; with a zone only the missing
            // stores of that zone. Example: stores 1 to 4, product in 1 and 2, zone of 2 and 3:
            // only store 3 is added.
            var faltam = lojas.Where(l => !cadastro.Lojas.Any(c => c.BProdLoja.CodEmpresa == l.CodEmpresa) && (zona.Count == 0 || zona.Contains(l.CodEmpresa))).ToList();
            if (faltam.Count == 0)
            {
                Mbox.Show("O PRODUTO JÁ ESTÁ EM TODAS AS LOJAS.", MboxImg.Informacao, MboxTamanho.Pequena);
                return;
            }
            foreach (var loja in faltam)
            {
                var nova = NovaLoja(loja);
                // New rows take the pricing rule on screen and the prices and taxes of the
                // editors, with empty stock.
                nova.BProdLoja.CodPrecificacao = cmbPrecificacao.EditValue.ToInt32();
                AplicarLoja(nova, false);
                cadastro.Lojas.Add(nova);
            }
            // Rows are kept in store-code order so the new ones take their place in the grid.
            cadastro.Lojas.Sort((a, b) => a.BProdLoja.CodEmpresa.CompareTo(b.BProdLoja.CodEmpresa));
            produtoBaseBindingSource.ResetBindings(false);
        }

        private void btnRemoverItenLoja_Click(object sender, EventArgs e)
        {
            var atual = LojaAtual;
            if (atual == null || Mbox.Show("TIRAR O PRODUTO DA LOJA " + atual.BProdLoja.EMPRESA + "?", MboxBtn.YesNo, MboxTamanho.Pequena) != DialogResult.Yes)
                return;
            cadastro.Lojas.Remove(atual);
            // The store's quantity promotions go with it.
            cadastro.Promocoes.RemoveAll(p => p.CodEmpresa == atual.BProdLoja.CodEmpresa);
            produtoBaseBindingSource.ResetBindings(false);
        }

        /// <summary>The quantity promotions of the store shown.</summary>
        private void MostrarPromocoes()
        {
            // With no current store the comparison never matches, so the list is empty and the
            // grid hides.
            var lista = cadastro.Promocoes.Where(p => p.CodEmpresa == LojaAtual?.BProdLoja.CodEmpresa).ToList();
            Mostrar(dgPromocoes, lista);
            dgPromocoes.Visible = lista.Count > 0;
        }

        /// <summary>Adds the promotion of the editors (it replaces one of the same quantity) to the store shown.</summary>
        private void btnAddPromocao_Click(object sender, EventArgs e)
        {
            var atual = LojaAtual;
            int multiplo = txtMulPromocao.EditValue.ToInt32();
            decimal preco = Valor(txtPrecoPromocao);
            // A promotion needs a quantity and a price above 0 and a store on screen.
            if (atual == null || multiplo <= 0 || preco <= 0)
            {
                Mbox.Show("INFORME A QUANTIDADE E O PREÇO DA PROMOÇÃO.", MboxImg.Alerta, MboxTamanho.Pequena);
                return;
            }
            int emp = atual.BProdLoja.CodEmpresa;
            // One promotion per store and quantity: adding 3 units at 8.90 where 3 units at 9.90
            // exists replaces it.
            cadastro.Promocoes.RemoveAll(p => p.CodEmpresa == emp && p.PPromMultiplo == multiplo);
            cadastro.Promocoes.Add(new ProdPromocaoMult { CodEmpresa = emp, CodProduto = CodProduto, PPromMultiplo = multiplo, PrecoPromocao = preco });
            MostrarPromocoes();
        }

        private void btnRemoverPromocao_Click(object sender, EventArgs e)
        {
            // With no row chosen only the grid is refreshed.
            if (dgPromocoes.CurrentRow?.DataRow is ProdPromocaoMult promocao)
                cadastro.Promocoes.Remove(promocao);
            MostrarPromocoes();
        }

        private void dgPromocoes_Click(object sender, EventArgs e)
        {
            if (!(dgPromocoes.CurrentRow?.DataRow is ProdPromocaoMult promocao))
                return;
            // Clicking a promotion puts it in the editors so it can be changed and added again.
            txtMulPromocao.EditValue = promocao.PPromMultiplo;
            txtPrecoPromocao.EditValue = promocao.PrecoPromocao;
        }

        /// <summary>An edited promotion shows its description again.</summary>
        private void dgPromocoes_RecordUpdated(object sender, EventArgs e)
        {
            dgPromocoes.Refresh();
        }

        /// <summary>Delete or Backspace leave the promotion with no end date.</summary>
        private void txtDataValPromo_KeyDown(object sender, KeyEventArgs e)
        {
            // Other keys are left to the editor.
            if (e.KeyCode != Keys.Delete && e.KeyCode != Keys.Back)
                return;
            txtDataValPromo.EditValue = null;
            e.Handled = true;
        }

        private void txtMulPromocao_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace get into the quantity.
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        private void cmbCstPis_Enter(object sender, EventArgs e)
        {
            // Entering selects the text so typing replaces the CST.
            cmbCstPis.SelectAll();
        }

        /// <summary>The ICMS CST sets the tax code it stands for.</summary>
        private void cmbCstIcms_EditValueChanged(object sender, EventArgs e)
        {
            // With no match FirstOrDefault gives the default tuple, whose Cst is null, and the tax
            // code is left as it is.
            var cst = CstsIcms.FirstOrDefault(c => c.Cst == Convert.ToString(cmbCstIcms.EditValue));
            if (cst.Cst != null)
                cmbTributacao.EditValue = cst.Tributacao;
        }

        #endregion

        #region Preço, markup e desconto

        // A price typed gives the markup (over the cost) and the discount (under the maximum price); a
        // markup or a discount typed gives the sale price. Each is worked out once the key is in the field.
        private void txtPrecoMaximo_KeyPress(object sender, KeyPressEventArgs e) => DepoisDaTecla(e, Desconto);

        /// <summary>
        /// A typed sale price gives both the markup and the discount.
        /// </summary>
        private void txtPrecoVenda_KeyPress(object sender, KeyPressEventArgs e) => DepoisDaTecla(e, () => { Markup(); Desconto(); });

        private void txtLucro_KeyPress(object sender, KeyPressEventArgs e) => DepoisDaTecla(e, () =>
        {
            // Cost 10.00 with markup 30 gives 13.00, rounded to two places; the discount follows.
            txtPrecoVenda.EditValue = (Valor(txtPrecoCusto) * (1 + Valor(txtLucro) / 100)).RoundDecimal(2);
            Desconto();
        });

        private void txtDesconto_KeyPress(object sender, KeyPressEventArgs e) => DepoisDaTecla(e, () =>
        {
            // Maximum 20.00 with discount 15 gives 17.00; the markup follows.
            txtPrecoVenda.EditValue = (Valor(txtPrecoMaximo) * (1 - Valor(txtDesconto) / 100)).RoundDecimal(2);
            Markup();
        });

        /// <summary>Works out at once on Enter, and after the key reaches the field otherwise.</summary>
        private void DepoisDaTecla(KeyPressEventArgs e, Action calculo)
        {
            // KeyPress comes before the character is in the editor's value, so other keys queue
            // the work until it is there. BeginInvoke needs a window handle, which is why it is
            // checked.
            if (e.KeyChar == (char)Keys.Enter)
                calculo();
            else if (IsHandleCreated)
                BeginInvoke(calculo);
        }

        /// <summary>The profit over the cost, in %: cost 10.00 and sale 13.00 give 30.</summary>
        private void Markup()
        {
            decimal custo = Valor(txtPrecoCusto);
            // A cost of 0 or less gives 0 instead of dividing by it.
            txtLucro.EditValue = custo > 0 ? ((Valor(txtPrecoVenda) - custo) / custo * 100).RoundDecimal(2) : 0m;
        }

        /// <summary>The sale price under the maximum price, in %: maximum 20.00 and sale 17.00 give 15.</summary>
        private void Desconto()
        {
            decimal maximo = Valor(txtPrecoMaximo);
            // A maximum price of 0 or less gives 0 instead of dividing by it.
            txtDesconto.EditValue = maximo > 0 ? ((maximo - Valor(txtPrecoVenda)) / maximo * 100).RoundDecimal(2) : 0m;
        }

        #endregion

        #region PBM e Farmácia Popular

        /// <summary>The popular pharmacy shows its prices; a PBM agreement, its agreement.</summary>
        private void cmbProgramasPbm_EditValueChanged(object sender, EventArgs e)
        {
            // An empty programme converts to a number that is neither 1 nor 2, which hides both.
            int programa = cmbProgramasPbm.EditValue.ToInt32();
            cgFpop.Visible = programa == 1;
            lblConvPbm.Visible = cmbConvenioPbm.Visible = programa == 2;
        }

        private void EditarFp(bool editar)
        {
            // Opens or locks every popular-pharmacy editor at once.
            cbbLojaFp.Enabled = txtQuantEmbFP.Enabled = cmbEmbFP.Enabled = txtPrecoFP.Enabled = seValorFP.Enabled = editar;
        }

        private void prodFpopularBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Moving to another row locks the editors, so a row is edited only after the edit or
            // new button.
            EditarFp(false);
            var fp = prodFpopularBindingSource.Current as ProdFpopular;
            // Pack value of the row: 2.50 per unit with 4 units gives 10.00; no row shows 0.
            seValorFP.EditValue = fp == null ? 0m : (fp.Preco * fp.QuantEmb).RoundDecimal(2);
        }

        /// <summary>The programme's value of a pack: the price of one unit times the units of the pack.</summary>
        private void ValorFp()
        {
            // Unit price 2.50 with 4 units gives 10.00.
            seValorFP.EditValue = (Valor(txtPrecoFP) * txtQuantEmbFP.EditValue.ToInt32()).RoundDecimal(2);
        }

        private void txtQuantEmbFP_Leave(object sender, EventArgs e) => ValorFp();
        private void txtPrecoFP_Leave(object sender, EventArgs e) => ValorFp();
        private void txtQuantEmbFP_KeyPress(object sender, KeyPressEventArgs e) => DepoisDaTecla(e, ValorFp);
        private void txtPrecoFP_KeyPress(object sender, KeyPressEventArgs e) => DepoisDaTecla(e, ValorFp);
        private void seValorFP_Leave(object sender, EventArgs e) => PrecoFp();
        private void seValorFP_KeyPress(object sender, KeyPressEventArgs e) => DepoisDaTecla(e, PrecoFp);

        /// <summary>The price of one unit from the value of the pack.</summary>
        private void PrecoFp()
        {
            int unidades = txtQuantEmbFP.EditValue.ToInt32();
            // With 0 units the unit price is left as it was; 10.00 for 3 units gives 3.33.
            if (unidades > 0)
                txtPrecoFP.EditValue = (Valor(seValorFP) / unidades).RoundDecimal(2);
        }

        private void btnNovoProdFp_Click(object sender, EventArgs e)
        {
            // A new row is for this program's store, with one unit per pack; it becomes current
            // and editable at once.
            prodFpopularBindingSource.Add(new ProdFpopular { CodEmpresa = GerenciadorStatico.NumeroLoja, CodProduto = CodProduto, QuantEmb = 1 });
            prodFpopularBindingSource.MoveLast();
            EditarFp(true);
            cbbLojaFp.Focus();
        }

        private void btnEditarProdFp_Click(object sender, EventArgs e)
        {
            // Editing opens only when a row is current.
            EditarFp(prodFpopularBindingSource.Current != null);
        }

        private void btnDeletarProdFp_Click(object sender, EventArgs e)
        {
            // Removal needs a current row and a Yes.
            if (prodFpopularBindingSource.Current is ProdFpopular fp &&
                Mbox.Show("APAGAR A FARMÁCIA POPULAR DA LOJA " + fp.CodEmpresa + "?", MboxBtn.YesNo, MboxTamanho.Pequena) == DialogResult.Yes)
                prodFpopularBindingSource.RemoveCurrent();
        }

        /// <summary>Ends the editing of the row.</summary>
        private void btnSalvarProdFp_Click(object sender, EventArgs e)
        {
            if (!(prodFpopularBindingSource.Current is ProdFpopular fp))
                return;
            // The store name is looked up for the grid; the editors are locked and the row is
            // redrawn.
            fp.Loja = lojas.Find(l => l.CodEmpresa == fp.CodEmpresa);
            EditarFp(false);
            prodFpopularBindingSource.ResetCurrentItem();
        }

        /// <summary>The row clicked is the one the editors show.</summary>
        private void dgvFPop_Click(object sender, EventArgs e)
        {
            // Negative handles are not data rows, so they do not move the position.
            if (dgvFPop.FocusedRowHandle >= 0)
                prodFpopularBindingSource.Position = dgvFPop.FocusedRowHandle;
        }

        private void dgvFPop_DoubleClick(object sender, EventArgs e)
        {
            // A double-click selects the row and opens it for editing.
            dgvFPop_Click(sender, e);
            btnEditarProdFp_Click(sender, e);
        }

        #endregion

        #region Correlações

        /// <summary>Adds the supplier's code (it replaces the same supplier code of this product).</summary>
        private void btnAddCorrelacao_Click(object sender, EventArgs e)
        {
            // A supplier and a supplier code are both required.
            int pessoa = cmbPessoaCorrel.EditValue.ToInt32();
            string codForn = Texto(txtCodProdFornCorrel);
            if (pessoa == 0 || codForn.Length == 0)
            {
                Mbox.Show("INFORME O FORNECEDOR E O CÓDIGO DO PRODUTO NO FORNECEDOR.", MboxImg.Alerta, MboxTamanho.Pequena);
                return;
            }
            var codBarra = Texto(txtCodBarraCorrel);
            // One row per supplier and supplier code; adding the same pair again replaces it.
            cadastro.Correlacoes.RemoveAll(c => c.CodPessoa == pessoa && c.CodProdFornec == codForn);
            cadastro.Correlacoes.Add(new ProdCorrelacao
            {
                CodPessoa = pessoa,
                CodProdFornec = codForn,
                CodProduto = CodProduto,
                CodBarra = codBarra == "0" ? "" : codBarra,
                QtdEmbCompra = Math.Max(1, txtEmbalagemCompra.EditValue.ToInt32()),
                Nome = cmbPessoaCorrel.Text
            });
            Mostrar(gridProdCorrelacao, cadastro.Correlacoes);
        }

        private void btnRemoverCorrelacao_Click(object sender, EventArgs e)
        {
            if (gridProdCorrelacao.CurrentRow?.DataRow is ProdCorrelacao correlacao)
                cadastro.Correlacoes.Remove(correlacao);
            Mostrar(gridProdCorrelacao, cadastro.Correlacoes);
        }

        #endregion

        #region Histórico

        private void btnConsultarAlt_Click(object sender, EventArgs e)
        {
            // Reads the product's changes between the two dates chosen.
            alteracoesProdBindingSource.DataSource = CadastroProduto.BuscarAlteracoes(CodProduto, dtDataIni.Value, dtDataFim.Value);
        }

        /// <summary>The product's stock movements in this store in the period, and its stock now.</summary>
        private void btnConsultarMov_Click(object sender, EventArgs e)
        {
            // The busy marks are drawn before the read, which runs on the form's thread and blocks
            // it until done.
            lblAtualizando.Visible = circularProgressAtualizando.Visible = true;
            btnConsultarMov.Enabled = false;
            panelEx4.Refresh();
            try
            {
                dgHistMov.DataSource = CadastroProduto.BuscarMovimentacoes(CodProduto, GerenciadorStatico.NumeroLoja, dtPerCConvIni.Value, dtPerCConvFim.Value);
                // Stock of this program's store; a store with no stock row shows 0.
                lblEstoque.Text = "ESTOQUE ATUAL: " + (ProdEstoque.Buscar(CodProduto, GerenciadorStatico.NumeroLoja)?.Quantidade ?? 0);
            }
            finally
            {
                // The busy marks go away and the button comes back even when the read fails.
                lblAtualizando.Visible = circularProgressAtualizando.Visible = false;
                btnConsultarMov.Enabled = true;
            }
        }

        /// <summary>The purchases statement is read when its page is first shown for the product.</summary>
        private void xtcProduto_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Read only when the statement page is shown and the product differs from the last one
            // read; the code is recorded after the read.
            if (e.Page != xtpDemostrativoCompra || comprasDe == CodProduto)
                return;
            ucProdutoDemostrativoComprasProduto1.Carregar(CodProduto);
            comprasDe = CodProduto;
        }

        #endregion
    }
}
