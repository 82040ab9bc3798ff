/*
 * Shows every entry-invoice item of one product in a read-only grid. Carregar queries the items
 * together with their invoice header and supplier, maps the rows to NfEntradaItens and makes them
 * the grid's data source, whose columns bind by field name.
 */
using System.Windows.Forms;
using BeltavikModel._NFe;
using MaximusHelper.Db;

namespace SelroVia._FormsProdutos._Compras
{
    /// <summary>The purchases statement of a product: its items in the entry invoices, the latest first.</summary>
    public partial class UcProdutoDemostrativoComprasProduto : UserControl
    {
        public UcProdutoDemostrativoComprasProduto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each call replaces the grid's rows. Items whose header is missing are left out by the
        /// inner join, while items with no matching supplier stay and show an empty NomePessoa.
        /// </summary>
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
