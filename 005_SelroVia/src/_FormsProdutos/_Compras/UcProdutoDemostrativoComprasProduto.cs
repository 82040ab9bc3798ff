using System.Windows.Forms;
using BeltavikModel._NFe;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MaximusHelper.Db;

namespace SelroVia._FormsProdutos._Compras
{
    /// <summary>The purchases statement of a product: its items in the entry invoices, the latest first.</summary>
    public class UcProdutoDemostrativoComprasProduto : UserControl
    {
        private readonly GridControl dgcCompras = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView dgvCompras = new GridView();

        public UcProdutoDemostrativoComprasProduto()
        {
            dgcCompras.MainView = dgvCompras;
            dgvCompras.OptionsBehavior.Editable = false;
            var colunas = new[]
            {
                ("DataEmissao", "EMISSÃO", "d"), ("NumNF", "N° NFe", ""), ("NomePessoa", "FORNECEDOR", ""), ("CodEmpresa", "LOJA", ""),
                ("Quantidade", "QTDE.", "N0"), ("ValorUnitario", "V. UNITÁRIO", "C2"), ("TotalItem", "TOTAL", "C2")
            };
            for (int i = 0; i < colunas.Length; i++)
            {
                var coluna = new GridColumn { FieldName = colunas[i].Item1, Caption = colunas[i].Item2, VisibleIndex = i };
                if (colunas[i].Item3.Length > 0)
                {
                    coluna.DisplayFormat.FormatType = colunas[i].Item3 == "d" ? DevExpress.Utils.FormatType.DateTime : DevExpress.Utils.FormatType.Numeric;
                    coluna.DisplayFormat.FormatString = colunas[i].Item3;
                }
                dgvCompras.Columns.Add(coluna);
            }
            Controls.Add(dgcCompras);
        }

        public void Carregar(long codProduto)
        {
            var cmd = DbHelper.CriarComando(@"SELECT NI.CodEmpresa, NI.NumLanc, NI.SeqItem, NI.NumNF, NC.DataEmissao, NC.CodPessoa, PS.Nome AS NomePessoa,
                       NI.Quantidade, NI.ValorUnitario, NI.TotalItem
                FROM DETNEW..NfEntradaItens NI
                INNER JOIN DETNEW..NfEntradaCab NC ON NC.CodEmpresa = NI.CodEmpresa AND NC.ChaveNfe = NI.ChaveNFE
                LEFT JOIN DETNEW..Pessoa PS ON PS.CodPessoa = NC.CodPessoa
                WHERE NI.CodProduto = @CodProduto
                ORDER BY NC.DataEmissao DESC", 120);
            cmd.AddParametro("@CodProduto", codProduto);
            dgcCompras.DataSource = new DbHelper().GetListaObjetos<NfEntradaItens>(cmd);
        }
    }
}
