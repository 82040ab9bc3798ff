/*
 * Shows one customer's accumulated points for one card and the items their benefit offers in
 * exchange, then records an exchange for the focused grid row. The constructor only stores the
 * person and card codes; the designer's timer starts enabled with a one-second interval, so
 * loading runs once, shortly after the form is created. Carregar sets Codbeneficio, BenAtu and
 * PesAtu, which the click handler and GerarComprovante read later. The built BeneficioTrocaPontos
 * stays readable through BenTrocaPontosPrevenda after the form closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using MaximusHelper;
using MaximusHelper.Db;
using Soldaren.Comp.Classes.Beneficios;
using Soldaren.Comp.Classes.Config;
using Soldaren.Comp.Classes.Geral;
using SelroVia._ClassesUtil;
namespace SelroVia._FormsConvenio
{
    public partial class FrmTrocaPontoBeneficio : DevExpress.XtraEditors.XtraForm
    {
        Pessoa PesAtu = new Pessoa();
        Beneficios BenAtu = new Beneficios();
        /// <summary>
        /// Built whenever the points suffice, but the exchange call and receipt happen only for
        /// type "ITEM"; other types are just left here for the caller.
        /// </summary>
        public BeneficioTrocaPontos BenTrocaPontosPrevenda { get; private set; }
        int CodPessoa;
        int CodCartao;
        /// <summary>
        /// Zero when none of the person's cards matches CodCartao; the grid is then loaded for
        /// benefit code 0.
        /// </summary>
        int Codbeneficio;
        public FrmTrocaPontoBeneficio(int CodPessoaF, int CodCartaoF)
        {
            InitializeComponent();
            this.CodPessoa = CodPessoaF;
            this.CodCartao = CodCartaoF;
        }

        private void FrmTrocaPontoBen_Load(object sender, EventArgs e)
        {

        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling before loading keeps the load from repeating every second.
            timer1.Enabled = (false);
            Carregar();
        }
        private void Carregar()
        {
            var CartaoSalvo = CartaoPessoa.Buscar(CodPessoa);
            if (CartaoSalvo.Count > 0)
                CartaoSalvo.RemoveAll(i => i.NumCartao != CodCartao);
            Codbeneficio = CartaoSalvo.Count > 0 ? CartaoSalvo[0].Cartao.CodBeneficio : 0;

            BenAtu = Beneficios.Buscar(CodCartao);
            lblTotpontos.Text = CartaoSalvo.Sum(i => i.Cartao.PontosAcum).ToString();

            PesAtu = Pessoa.Buscar(this.CodPessoa);
            lblCliente.Text = PesAtu.Nome;
            // Clearing first makes the grid rebind even if the new source is an equal object.
            dgcBeneficioItem.DataSource = null;
            dgcBeneficioItem.DataSource = BeneficioProduto.BuscarBeneficioProduto(Codbeneficio);
        }
        private void btnTrocarPonto_Click(object sender, EventArgs e)
        {
            DataRow dRow = dgvBeneficioItem.GetDataRow(dgvBeneficioItem.FocusedRowHandle);

            // With no usable focused row the click does nothing.
            if (dRow != null)
            {

                int qtdPontos;
                string DescricaoItem;
                string TipoTroca;
                decimal valor;

                DescricaoItem = dRow["DescricaoItem"].ToString();
                qtdPontos = Convert.ToInt32(dRow["QtdPontos"]);
                TipoTroca = dRow["Tipo"].ToString();
                valor = Convert.ToDecimal(dRow["Valor"]);

                int totalpontos = 0;
                // The balance is read back from the label; if the text does not parse, it stays 0
                // and any item costing points is refused.
                int.TryParse(lblTotpontos.Text, out totalpontos);

                // Equal amounts pass: 100 available against 100 required goes on to the exchange.
                if (totalpontos < qtdPontos)
                {
                    Mbox.Show("QUANTIDADE TOTAL DE PONTOS: " + totalpontos + " DO CLIENTE É MENOR QUE A QUANTIDADE DE PONTOS: " + qtdPontos + " EXIGIDA PELA TROCA DO BENEFICIO", MboxTamanho.Pequena, MboxRedimensionar.Nao);
                    return;
                }
                else
                {
                    BenTrocaPontosPrevenda = null;

                    BenTrocaPontosPrevenda = new BeneficioTrocaPontos
                    {
                        CodEmpresa = GerenciadorStatico.NumeroLoja,
                        CodBeneficio = Codbeneficio,
                        CodPessoa = CodPessoa,
                        CodCartao = CodCartao,
                        QtdPontos = qtdPontos.ToInt32(),
                        DescricaoItem = DescricaoItem,
                        TipoTroca = TipoTroca.ToString(),
                        Valor = valor
                    };

                    // Exact, case-sensitive match; any other type skips the exchange and receipt,
                    // but the form still closes.
                    if (TipoTroca == "ITEM")
                    {

                        this.BenTrocaPontosPrevenda.TrocarPontosItem(BenTrocaPontosPrevenda);
                        GerarComprovante(Codbeneficio, DescricaoItem);
                        Mbox.Show("PONTOS TROCADO PELO: " + DescricaoItem + " COM SUCESSO! " + System.Environment.NewLine + "CASO QUEIRA IMPRIMIR, FOI GERADO COMPROVANTE PARA IMPRESSÕES PENDENTES NO CAIXA!", MboxTamanho.Pequena, MboxRedimensionar.Nao);

                    }

                    this.Close();
                }

            }

        }
        private void GerarComprovante(int codBeneficio, string descricaoItem)
        {
            var lstBenefProd = BeneficioProduto.Buscar(codBeneficio);

            // The first product with the same description is taken; with none, no receipt is
            // written.
            BeneficioProduto benefProd = lstBenefProd.FirstOrDefault(x => x.DescricaoItem == descricaoItem);

            if (benefProd != null)
            {
                // Quantity is forced to 1, so the points line equals QtdPontos.
                benefProd.QtdProd = 1;
                var db = new DataBaseHelper();
                db.LimparParametros();
                var sb = new System.Text.StringBuilder();
                sb.AppendLine("<n><ce> COMPROVANTE DE TROCA </ce></n>");
                sb.AppendLine("Cliente .: " + PesAtu.Nome);
                sb.AppendLine("Beneficio.: " + BenAtu.Descricao);
                sb.AppendLine();
                sb.AppendLine("Data .: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
                sb.AppendLine("Produto    .: " + benefProd.DescricaoItem);
                sb.AppendLine("Qtd .: " + benefProd.QtdProd.ToString());
                sb.AppendLine("Qtd Pontos .: " + (benefProd.QtdProd * benefProd.QtdPontos).ToString());
                if (benefProd.TrocaValor == 1)
                {
                    // TipoValor 0 prints a money label, any other value a percentage label.
                    sb.AppendLine((benefProd.TipoValor == 0 ? " Valor R$ .:" : " Desconto % .:") + benefProd.Valor.ToString("F"));
                }
                sb.AppendLine();
                sb.AppendLine();
                sb.Append("<ean13>" + benefProd.Id.ToString() + "</ean13>");

                // Single quotes are doubled so the receipt text fits inside the SQL literal; it is
                // queued with Status 0 and the current time as dd/MM/yyyy text.
                db.ExecuteNonQuery("INSERT INTO CAIXA..Impressoes(Relatorio,Status,Data) VALUES('" + sb.ToString().Replace("'", "''") + "',0,'" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "')");
            }
        }
    }
}
