/*
 * Runs the operator-closing screen. On load it queries, for the period from the register opening
 * to DataFechamento, the per-payment-method totals, the operator's outgoing and incoming movements
 * and the sum of finished recharges. It binds them to the three grids and appends the totals to
 * the summary labels. Confirming prints a closing report with payment-method lines and open
 * pre-sales on the fiscal printer. When the form was opened for the logged-in operator, it then
 * posts still-unposted recharges as a movement and closes the operator's register. Cancel marks
 * the register open again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DalnoMex.Gerenciadores;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using MaximusHelper.Db;
using DevExpress.XtraEditors;
using System.Xml.Schema;
using SelroVia._ClassesUtil;
using Soldaren.Comp.Classes;
using Soldaren.Comp.Classes.Config;

namespace DalnoMex
{
    public partial class FrmFechamentoOperadorNovo : XtraForm
    {
        /// <summary>
        /// Used with an opening/closing record. Operador stays 0 here, so Load substitutes the
        /// logged-in operator and sets PodeFechar. When isTelaRelatorio is true, the query window
        /// ends at the record's DataFechamento, and .Value throws InvalidOperationException if it
        /// is null. Otherwise DataFechamento keeps its initializer value.
        /// </summary>
        public FrmFechamentoOperadorNovo(Soldaren.Comp.Classes.Caixa.AbertFechamentoCaixa abertFechamentoCaixa, bool isTelaRelatorio)
        {
            InitializeComponent();
            Icon = Properties.Resources.Maximus_CAIXA_Cor_Forte;
            abertFechamento = abertFechamentoCaixa;
            _isTelaRelatorio = isTelaRelatorio;

            if (_isTelaRelatorio)
            {
                DataFechamento = abertFechamentoCaixa.DataFechamento.Value;
            }
        }

        /// <summary>
        /// The field initializer runs before either constructor body, so this is the moment the
        /// form is created unless the record-based constructor overrides it.
        /// </summary>
        DateTime DataFechamento = DateTime.Now;

        /// <summary>
        /// A nonzero CodOperador leaves PodeFechar false in Load, so confirming prints the report
        /// but neither posts recharges nor closes the register.
        /// </summary>
        public FrmFechamentoOperadorNovo(int CodOperador, DateTime DataFecha)
        {
            InitializeComponent();
            Operador = CodOperador;
            Data = DataFecha;
        }

        /// <summary>
        /// The order matters: each grid's DataSource must be set before CalcularTotais, which casts
        /// the payment grid back to DataTable and the movement grids back to
        /// List&lt;Movimentacao&gt;.
        /// </summary>
        private void FrmFechamentoOperador_Load(object sender, EventArgs e)
        {
            DataTable qry = new DataTable();
            // Zero is the value left by the record-based constructor. Only this path substitutes
            // the current operator and allows the real closing.
            if (Operador == 0)
            {
                PodeFechar = true;
                Operador = Geral.operador;
                Data = DateTime.Now;

            }
            // The grid columns and later code read the loaded table's fields by name (Codigo,
            // Formapagto, Cupons, Valor, Total).
            qry.Load( DalnoMex.Gerenciadores._Pdv.FechamentoOperadorNovo(_Terminal.Dados.CodEmpresa, Operador,abertFechamento.DataAbertura, DataFechamento));
            dgcFormaPagamento.DataSource = qry;
            dgvFormaPagamento.BestFitColumns();
            var mov = _Movimentacoes.BuscarMovOperadorNovo(Operador, abertFechamento.DataAbertura, DataFechamento);
            // Tipo 0 rows go to the outgoing grid and Tipo 1 rows to the incoming grid. Rows with
            // any other Tipo are shown in neither.
            dgcSaida.DataSource = mov.FindAll(i => i.Tipo == 0);
            dgcEntrada.DataSource = mov.FindAll(i => i.Tipo == 1);
            MaximusHelper.Db.DataBaseHelper db = new DataBaseHelper();
            db.LimparParametros();
     
            // Prefixing "0" turns an empty or null SUM into "0", which is 0.0, while a sum of 12.5
            // becomes "012.5", which is still 12.5. The result is appended to the caption in
            // currency format.
            lblTotalRecargas.Text += Convert.ToDouble("0" + db.ExecuteScalar(string.Format("select SUM(Valor) as Total from caixa..recargas where CodEmpresa = {0} and NroOperador = {1} and Status ='B' and Data between '{2}' and  '{3}'", _Terminal.Dados.CodEmpresa, Operador,abertFechamento.DataAbertura, DataFechamento))).ToString("C"); 

          
            CalcularTotais();
        }

        /// <summary>
        /// Every label is updated with +=, so this must run once per form; Load is its only caller.
        /// </summary>
        void CalcularTotais()
        {

            double valor = 0;
            DataTable dados = (DataTable)dgcFormaPagamento.DataSource;
            // The launch count is the sum of Cupons over all payment methods, printed unformatted.
            // For example, rows with 3 and 5 give "8".
            foreach (DataRow row in dados.Rows)
            {
                valor += row["Cupons"].ToDouble();
            }
            lblLancamentos.Text += string.Format("{0}", valor);

            valor = 0;
            var l1 = (List<Movimentacao>)dgcSaida.DataSource;
            if (l1 != null)
                valor = l1.Sum(o => o.Valor);
            lblSaidas.Text += string.Format("{0:C}", valor);

            valor = 0;
            var l2 = (List<Movimentacao>)dgcEntrada.DataSource;
            // Incoming entries are split by IsPos: non-IsPos values go to the cash (à vista) label
            // here, and IsPos values go to the term (prazo) label in the next block. With entries
            // 10 (false) and 25 (true), the labels show 10 and 25 in currency.
            if (l2 != null)
                foreach (var item in l2)
                {
                    if (item.IsPos)
                    {   }
                    else
                        valor += item.Valor;
                }
            lblEntradasAvista.Text += string.Format("{0:C}", valor);

            valor = 0;
            var l3 = (List<Movimentacao>)dgcEntrada.DataSource;
            if (l2 != null)
                foreach (var item in l3)
                {
                    if (!item.IsPos)
                    {   }
                    else
                        valor += item.Valor;
                }
            lblEntradaAprazo.Text += string.Format("{0:C}", valor);

            valor = 0;
        }

        /// <summary>
        /// Posts the not-yet-posted recharge total as incoming movement code 6, prints a receipt
        /// and flags those recharges as posted.
        /// </summary>
        private void GravaMovRecarga(double Valor)
        {
            var mov = new Movimentacao()
            {
                Codigo = 6,
                Data = DateTime.Now,
                Operador = Geral.operador,
                Descricao = $"RECARGA DE {abertFechamento.DataAbertura} ATE "+ DataFechamento.ToString("HH:mm"),
                Valor = Valor,
                Completa = 1,
                Tipo = 1

            };
            MaximusHelper.Db.DataBaseHelper db = new DataBaseHelper();
            db.LimparParametros();

            // Sums only recharges already flagged GravCaixa = 1; COALESCE makes a null flag count
            // as 0. The receipt then shows this plus the new Valor: with 30 already posted and 20
            // new, it prints 50.00 while the movement stores 20.
            var totalRecargas = Convert.ToDouble("0" + db.ExecuteScalar(string.Format("select SUM(Valor) as Total from caixa..recargas where CodEmpresa = {0} and NroOperador = {1}  and Status ='B' and Data between '{2}' and '{3}' AND COALESCE(GravCaixa,0)=1 " 
                                                                                      , _Terminal.Dados.CodEmpresa, Operador, abertFechamento.DataAbertura, DataFechamento))); 


            StringBuilder sb = new StringBuilder();
            sb.Append("<n><ce> COMPROVANTE DE MOVIMENTACAO </ce></n>");
            sb.AppendLine();
            sb.Append("<n><ce> RECARGA</ce></n>");
            sb.AppendLine();

            sb.AppendLine();
            sb.Append("Data .: " + mov.Data.ToString("dd/MM/yyyy HH:mm:ss"));
            sb.AppendLine();
            sb.Append("Valor .: " + (Valor + totalRecargas).ToString("F"));
            sb.AppendLine();
            sb.Append("Operador .: " + Geral.operador.ToString());
            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine();
            sb.Append("<ce>__________________________________</ce>");
            sb.Append("<ce>          Ass. Operador           </ce>");
            sb.AppendLine();
            sb.AppendLine();
            sb.Append("<ce>__________________________________</ce>");
            sb.Append("<ce>         Ass. Retirante           </ce>");
            sb.AppendLine();
            sb.AppendLine();
            sb.Append("".PadLeft(48, '-'));
            sb.AppendLine();

            // Prints one copy, plus a second only when QuantVias is above 1, so there are at most
            // two copies.
            Geral.bema.GerarRelatoriosGerenciais(sb.ToString());
            if (_Terminal.QuantVias > 1) Geral.bema.GerarRelatoriosGerenciais(sb.ToString());

            // The UPDATE below touches only rows still at 0 or null, so a later call over the same
            // period does not count these recharges again.
            _Movimentacoes.Gravar(ref mov);

            db.ExecuteNonQuery(string.Format("UPDATE caixa..recargas set GravCaixa = 1  where CodEmpresa = {0} and NroOperador = {1} and Status = 'B' and Data between '{2}' and '{3}' AND COALESCE(GravCaixa,0)=0 ", _Terminal.Dados.CodEmpresa, Operador, abertFechamento.DataAbertura, DataFechamento));
 
        }

        /// <summary>
        /// Builds the closing text with LF (char 10) line breaks and sends it to the printer. Rows
        /// whose Cupons is 0 or empty are left out.
        /// </summary>
        private void GerarStringFechamento()
        {
            DataTable dados = (DataTable)dgcFormaPagamento.DataSource;
            int Qtdenota = 0;
            int Qtdenotav = 0;
            double Ttotal = 0;

            double TApurado = 0;
            double TDif = 0;
            double TApDif = 0;
            string StrFech = "Fechamento Operador " + Geral.operador.ToString() + " - " + _Operador.BuscaNomeUsr(Geral.operador.ToString()) + Convert.ToChar(10);
            StrFech += "Data - Hora.: " + DateTime.Now.ToString() + Convert.ToChar(10);
            StrFech += "Gerente .: " + Gerente + Convert.ToChar(10);
            StrFech += "FormaPagto             Valor      Cupons   Dif" + Convert.ToChar(10);
            foreach (DataRow item in dados.Rows)
            {
                if (Convert.ToDouble("0" + item["Cupons"]?.ToString()) > 0)
                {
                    Ttotal += Convert.ToDouble("0" + item["Valor"]?.ToString());
                    TApurado += Convert.ToDouble(item["Total"] ?? "0");
                    // Column index 3 is Cupons in the query's column order, so the "Total" line's
                    // count column sums the receipt counts.
                    Qtdenotav += Convert.ToInt32(item[3] ?? "0");
                    // The difference is Total minus Valor, floored at 0. For example, Total 105
                    // and Valor 100 give 5, while Total 95 gives 0.
                    TDif = Convert.ToDouble(item["Total"] ?? "0") - Convert.ToDouble(item["Valor"]);
                    if (TDif < 0) TDif = 0;
                    TApDif += TDif;
                    // For payment code 1, the difference is taken back out of TApDif, and the line
                    // prints 0 in the value column and 0 as the difference. Its Valor still adds
                    // to Ttotal.
                    if (Convert.ToInt32(item["Codigo"]) == 1)
                    {
                        TApDif -= TDif;
                        TDif = 0;
                        StrFech += Convert.ToString(item["Formapagto"]).PadRight(20) + 0.ToString("F").PadLeft(8) + Convert.ToDouble((item["Cupons"] ?? "0")).ToString("F").PadLeft(8) + TDif.ToString("F").PadLeft(10) + Convert.ToChar(10);

                    }
                    else
                        StrFech += Convert.ToString(item["Formapagto"]).PadRight(20) + Convert.ToDouble((item["Total"] ?? "0")).ToString("F").PadLeft(8) + Convert.ToDouble((item["Cupons"] ?? "0")).ToString("F").PadLeft(8) + TDif.ToString("F").PadLeft(10) + Convert.ToChar(10);
                }

            }

            // Ttotal sums Valor, whereas each payment line prints Total, so the printed lines need
            // not add up to this figure.
            StrFech += "Total:              " + Ttotal.ToString("F").PadLeft(10) + Qtdenotav.ToString("F").PadLeft(9) + TApDif.ToString("F").PadLeft(10) + Convert.ToChar(10);

            // Open pre-sales dated today are kept only when their Status is "A". Each one's Aux is
            // its products' quantity times net value.
            var vendas = new List<ApiWsPbmCaixa.Autorizacao>();
            vendas.AddRange(_PreVenda.apiWsPbm.PesquisaVendas("'A'", DateTime.Now, DateTime.Now));
            vendas.RemoveAll(b => b.Status != "A");

            if (vendas.Count > 0)
            {
                // Ttotal is reused, so from here it holds the pre-sale sum only.
                Ttotal = 0;
                StrFech += "------------------Prevendas em aberto-----------" + Convert.ToChar(10);
                StrFech += "Numero                                  Valor   " + Convert.ToChar(10);
                foreach (var item in vendas)
                {
                    item.Aux = item.Produtos.ToList().Sum(b => (decimal)b.Quantidade * b.ValorLiq);
                    StrFech += item.Numero.ToString()  + Convert.ToDouble(item.Aux).ToString("F").PadLeft(35) + Convert.ToChar(10);
                    Ttotal += Convert.ToDouble(item.Aux);
                }

                StrFech += "Total:              " + Ttotal.ToString("F").PadLeft(10) + Convert.ToChar(10);

            }
            StrFech += ""+ Convert.ToChar(10);

            StrFech += "Total Repassado pelo Operado.:_____________" + Convert.ToChar(10);
            StrFech += "" + Convert.ToChar(10);
            StrFech += "______________________________________" + Convert.ToChar(10);
            StrFech += "    Ass. Recebedor Repasse Operado" + Convert.ToChar(10);
            Geral.bema.GerarRelatoriosGerenciais(StrFech);
            // Marks the register closed once the report is printed; BtnCancela sets it back to
            // true.
            Geral.obj.CaixaAberto = false;
        }

        private void BtnCancela_Click(object sender, EventArgs e)
        {
            Geral.obj.CaixaAberto = true;
            Close();
        }

        /// <summary>
        /// Refuses while either recharge screen reports itself open. With open pre-sales from the
        /// last day, the user must confirm and pass the FECHAR_OPERADOR_CAIXA permission. That
        /// login becomes Gerente in the report and is logged. Without open pre-sales, Gerente stays
        /// unset.
        /// </summary>
        private void BtnConfirma_Click(object sender, EventArgs e)
        {
            
            if (((FrmPrincipal)Geral.FrmP).TelaRecargaAberta )
            {
                Mbox.Show("Tela de recarga aberta." + "\r\n" + "\r\n" + "Feche a mesma para realizar o fechamento do caixa!");
                return;
            }

            if (Soldaren.Comp.Forms.CAIXA.FrmRecargaCelular.TelaRecargaAberta)
            {
                Mbox.Show("Tela de recarga aberta." + "\r\n" + "\r\n" + "Feche a mesma para realizar o fechamento do caixa!");
                return;
            }

            DataBaseHelper db = new DataBaseHelper();
            db.LimparParametros();

            var vendas = new List<ApiWsPbmCaixa.Autorizacao>();
            vendas.AddRange(_PreVenda.apiWsPbm.PesquisaVendas("'A'", DateTime.Now.AddDays(-1), DateTime.Now));
            vendas.RemoveAll(b => b.Status != "A");
            if (vendas.Count > 0)
            {
                if (Mbox.Show("Existem pré vendas em aberto. Deseja continuar?", MboxImg.QuestionYesNo) != DialogResult.Yes)
                    return;

                Soldaren.Comp.Classes.Geral.Usuario aux;
                if (!SelroVia._ClassesUtil.ConfigPermissao.Validar("CAIXA", "FECHAR_OPERADOR_CAIXA", out aux))
                    return;

                Gerente = aux.Login;

                {
                    GerarStringFechamento();

                    if (PodeFechar)
                    {
                        // Sums only recharges not yet posted (GravCaixa 0 or null) and posts them
                        // before the register is closed, so the closing includes them.
                        var totalRecargas = Convert.ToDouble("0" + db.ExecuteScalar(string.Format("select SUM(Valor) as Total from caixa..recargas where CodEmpresa = {0} and NroOperador = {1} and Status ='B' and Data between '{2}' and '{3}'  AND COALESCE(GravCaixa,0)=0 " , _Terminal.Dados.CodEmpresa, Operador, abertFechamento.DataAbertura,DataFechamento)));
                        if (totalRecargas > 0)
                            GravaMovRecarga(totalRecargas);

                        // The closing time is taken here, after printing and posting, not from
                        // DataFechamento.
                        Soldaren.Comp.Classes.Caixa.AbertFechamentoCaixa.FecharOperadorCaixa(DateTime.Now, Operador, _Terminal.Dados.CodEmpresa);
                    }

                    Soldaren.Comp.LogSistema.GravaLog("FECHAR_OPERADOR_CAIXA", aux.Login, "CAIXA", "FECHOU O CAIXA COM PRÉ VENDAS EM ABERTO.");

                }
            }
            else
            {
                {
                    GerarStringFechamento();

                    if (PodeFechar)
                    {
                        var totalRecargas = Convert.ToDouble("0" + db.ExecuteScalar(string.Format("select SUM(Valor) as Total from caixa..recargas where CodEmpresa = {0} and NroOperador = {1} and Status ='B' and Data between '{2}' and '{3}'  AND COALESCE(GravCaixa,0)=0 " , _Terminal.Dados.CodEmpresa, Operador, abertFechamento.DataAbertura,DataFechamento)));
                        if (totalRecargas > 0)
                            GravaMovRecarga(totalRecargas);

                        Soldaren.Comp.Classes.Caixa.AbertFechamentoCaixa.FecharOperadorCaixa(DateTime.Now, Operador, _Terminal.Dados.CodEmpresa);
                    }
                }
            }
            
            Close();
        }
        #region DGVs
        /// <summary>
        /// Reads IsPos as a bool for every cell, but colours only the Valor cell: orange for IsPos,
        /// green otherwise. This matches the prazo/à vista split in CalcularTotais.
        /// </summary>
        private void dgvEntrada_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var gv = sender as GridView;
            var pos = (bool)gv.GetRowCellValue(e.RowHandle, "IsPos");

            if (e.Column.FieldName == "Valor")
            {
                e.Appearance.BackColor = pos ? System.Drawing.Color.DarkOrange : System.Drawing.Color.ForestGreen;
            }
        }

        private void dgvFormaPagamento_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Negative handles are non-data rows such as the new-item or group rows, which have no
            // Total or Valor to compare.
            if (e.RowHandle >= 0)
            {
                string total = dgvFormaPagamento.GetRowCellDisplayText(e.RowHandle, dgvFormaPagamento.Columns["Total"]);
                string valor = dgvFormaPagamento.GetRowCellDisplayText(e.RowHandle, dgvFormaPagamento.Columns["Valor"]);

                // Compares the formatted display texts parsed back to decimals. A row whose Total
                // is below its Valor gets a salmon gradient, and HighPriority lets that colour
                // show over the focused or selected row style.
                if (total.ToDecimal() < valor.ToDecimal())
                {
                    e.Appearance.BackColor = System.Drawing.Color.Salmon;
                    e.Appearance.BackColor2 = System.Drawing.Color.SeaShell;
                    e.HighPriority = true;
                }
            }
        }
        #endregion
    }
}
