/*
 * Shows one operator's cash closing for one day and, when the form is opened with no operator
 * code, also closes that operator's register. Load fills the payment-form grid from
 * _Pdv.FechamentoOperador and splits the day's movements into an exit grid (Tipo 0) and an entry
 * grid (Tipo 1). It then appends the recharge sum and the totals from CalcularTotais to the
 * designer label captions. Confirm refuses while a recharge screen is open, asks about open
 * pre-sales, and prints the closing report through Geral.bema. In closing mode it then records
 * pending recharges as a movement before calling _Pdv.FecharOperador. PodeFechar, set only in
 * Load, decides whether Confirm closes the register or only prints.
 */
using DalnoMex.Gerenciadores;
using DalnoMex.Properties;
using MaximusHelper.Db;
using SelroVia._ClassesUtil;
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using Soldaren.Comp;
using Soldaren.Comp.Classes.Config;

namespace DalnoMex
{
    public partial class FrmFechamentoOperador : DevExpress.XtraEditors.XtraForm
    {
        private int Operador;
        private DateTime Data;
        /// <summary>
        /// Filled only on the open pre-sales path, from the login of the user who passed the
        /// permission check; otherwise it stays null and the report prints an empty manager name.
        /// </summary>
        private string Gerente { get; set; }
        /// <summary>
        /// Becomes true only when Load finds Operador at 0, which happens with the parameterless
        /// constructor; while false, Confirm prints the report but neither records recharges nor
        /// closes the operator.
        /// </summary>
        private Boolean PodeFechar = false;
        
        public FrmFechamentoOperador()
        {
            InitializeComponent();
            Icon = Resources.Maximus_CAIXA_Cor_Forte;
        }

        /// <summary>
        /// View mode for a given operator and date: Operador is non-zero, so PodeFechar stays
        /// false. Unlike the parameterless constructor, it sets no form icon.
        /// </summary>
        public FrmFechamentoOperador(int CodOperador, DateTime DataFecha)
        {
            InitializeComponent();
            Operador = CodOperador;
            Data = DataFecha;
        }

        private void FrmFechamentoOperador_Load(object sender, EventArgs e)
        {
            DataTable tbl = new DataTable();
            if (Operador == 0)
            {
                PodeFechar = true;
                Operador = Geral.operador;
                Data = DateTime.Now;
            }

            // The query gets the date as a dd/MM/yyyy string, so any time of day in Data is
            // dropped.
            tbl.Load(_Pdv.FechamentoOperador(_Terminal.Dados.CodEmpresa, Operador, Data.ToString("dd/MM/yyyy")));

            dgcFormaPagamento.DataSource = tbl;
            dgvFormaPagamento.BestFitColumns();

            var movs = _Movimentacoes.BuscarMovOperador(Operador, Data);

            // FindAll returns List<Movimentacao>, and CalcularTotais casts both grid data sources
            // back to that type, so these must stay lists. They replace the designer's binding
            // source.
            dgcSaida.DataSource = movs.FindAll(i => i.Tipo == 0);
            dgcEntrada.DataSource = movs.FindAll(i => i.Tipo == 1);

            DataBaseHelper dbPDV = new DataBaseHelper();
            dbPDV.LimparParametros();

            // The "0" prefix turns a null scalar into "0", that is 0, while a value such as "25"
            // becomes "025", the same number. Only rows with Status 'B' from 00:00:00 to 23:59:59
            // of Data count. The currency text is appended after the designer caption.
            lblTotalRecargas.Text += Convert.ToDouble("0" + dbPDV.ExecuteScalar("select SUM(Valor) as Total from caixa..recargas where CodEmpresa = " + _Terminal.Dados.CodEmpresa.ToString() + " and NroOperador = " + Operador.ToString() + " and Status ='B' and Data between '" + Data.ToString("dd/MM/yyyy") + " 00:00:00' and '" + Data.ToString("dd/MM/yyyy") + " 23:59:59'")?.ToString()).ToString("C");

            // Must run after the three grids get their data sources, because it reads the totals
            // back from them.
            CalcularTotais();
            
        }

        private void CalcularTotais()
        {
            var total = 0d;
            //calculando total das formas de pagamento
            DataTable tbl = (DataTable)dgcFormaPagamento.DataSource;
            foreach (DataRow row in tbl.Rows)
            {
                // Adds up the coupon counts, not money: rows with 3 and 5 coupons give 8 launches.
                total += row["Cupons"].ToDouble();
            }

            // Every label here is extended with +=, so each call appends another value; it runs
            // once, from Load.
            lblLancamentos.Text += String.Format("{0}", total);

            total = 0d;
            var mov = (List<Movimentacao>)dgcSaida.DataSource;
            if (mov != null)
            {
                total = mov.Sum(o => o.Valor);
            }

            lblSaidas.Text += String.Format("{0:C}", total);


            total = 0d;
            var movEnt = (List<Movimentacao>)dgcEntrada.DataSource;
            if (movEnt != null)
            {
                foreach (var mm in movEnt)
                {
                    // IsPos entries are skipped here and counted in the deferred-payment total
                    // below, so each entry lands in exactly one of the two labels.
                    if (mm.IsPos) continue;
                    total += mm.Valor;
                }
            }

            lblEntradasAvista.Text += String.Format("{0:C}", total);

            //busca entrada a prazo
            total = 0d;
            var movprazo = (List<Movimentacao>)dgcEntrada.DataSource;
            if (movEnt != null)
            {
                foreach (var mm in movprazo)
                {
                    if (!mm.IsPos) continue;
                    total += mm.Valor;
                }
            }
            lblEntradaAprazo.Text += String.Format("{0:C}", total);

            total = 0d;

        }

        /// <summary>
        /// Turns the day's pending recharge money into one entry movement (code 6, Tipo 1), prints
        /// a receipt for it and marks those recharge rows as recorded so a later closing does not
        /// count them again.
        /// </summary>
        private void GravaMovRecarga(double Valor)
        {
            Movimentacao mov = new Movimentacao();
            mov.Codigo = 6;
            mov.Data = DateTime.Now;
            mov.Operador = Geral.operador;
            mov.Descricao = "RECARGA ATE " + DateTime.Now.ToString("HH:mm");
            mov.Valor = Valor;
            mov.Completa = 1;
            mov.Tipo = 1;

            DataBaseHelper dbPDV = new DataBaseHelper();
            dbPDV.LimparParametros();

            // Sums only rows already marked GravCaixa = 1. It must run before the UPDATE below, or
            // the new rows would be counted twice.
            Double TotalDinheiro = Convert.ToDouble("0" + dbPDV.ExecuteScalar("select SUM(Valor) as Total from caixa..recargas where CodEmpresa = " + _Terminal.Dados.CodEmpresa.ToString() + " and NroOperador = " + Operador.ToString() + " and Status ='B' and Data between '" + Data.ToString("dd/MM/yyyy") + " 00:00:00' and '" + Data.ToString("dd/MM/yyyy") + " 23:59:59' AND COALESCE(GravCaixa,0)=1 ")?.ToString());




            var Relatorio = new System.Text.StringBuilder();
            Relatorio.Append("<n><ce> COMPROVANTE DE MOVIMENTACAO </ce></n>");
            Relatorio.AppendLine();
            Relatorio.Append("<n><ce> RECARGA</ce></n>");
            Relatorio.AppendLine();
            Relatorio.AppendLine();
            Relatorio.Append("Data .: " + mov.Data.ToString("dd/MM/yyyy HH:mm:ss"));
            Relatorio.AppendLine();
            // The receipt shows the day's running total. With 50 already recorded and 30 pending,
            // Valor is 30, TotalDinheiro is 50 and the receipt prints 80.00.
            Relatorio.Append("Valor .: " + (Valor + TotalDinheiro).ToString("F"));
            Relatorio.AppendLine();
            Relatorio.Append("Operador .: " + Geral.operador.ToString());
            Relatorio.AppendLine();
            Relatorio.AppendLine();
            Relatorio.AppendLine();
            Relatorio.Append("<ce>__________________________________</ce>");
            Relatorio.Append("<ce>          Ass. Operador           </ce>");
            Relatorio.AppendLine();
            Relatorio.AppendLine();
            Relatorio.Append("<ce>__________________________________</ce>");
            Relatorio.Append("<ce>         Ass. Retirante           </ce>");
            Relatorio.AppendLine();
            Relatorio.AppendLine();
            Relatorio.Append(string.Empty.PadLeft(48, '-'));
            Relatorio.AppendLine();

            Geral.bema.GerarRelatoriosGerenciais(Relatorio.ToString());

            // A second copy is printed when the terminal is set for more than one copy.
            if (_Terminal.QuantVias > 1) Geral.bema.GerarRelatoriosGerenciais(Relatorio.ToString());

            _Movimentacoes.Gravar(ref mov);

            // Marks only the rows still at GravCaixa 0, the ones whose sum the caller passed in as
            // Valor.
            dbPDV.ExecuteNonQuery("UPDATE caixa..recargas set GravCaixa = 1  where CodEmpresa = " + _Terminal.Dados.CodEmpresa.ToString() + " and NroOperador = " + Operador.ToString() + " and Status ='B' and Data between '" + Data.ToString("dd/MM/yyyy") + " 00:00:00' and '" + Data.ToString("dd/MM/yyyy") + " 23:59:59' AND COALESCE(GravCaixa,0)=0 ", eTipoReplicacao.Ignorar, null, true);
        }

        /// <summary>
        /// Builds the closing report as LF-separated text, with one line per payment form that has
        /// coupons, a totals line and then any open pre-sales. It prints the report and marks the
        /// register as no longer open, even in view mode.
        /// </summary>
        private void GerarStringFechamento()
        {
            DataTable tbl = (DataTable)dgcFormaPagamento.DataSource;
            int TotalrQtde = 0;
            int TotalQtde = 0;
            double TotalrValor = 0;
            double TotalValor = 0;
            double diferenca = 0;
            double TotalDif = 0;

            string Relatorio = "Fechamento Operador " + Geral.operador.ToString() + " - " + Gerenciadores._Operador.BuscaNomeUsr(Geral.operador.ToString()) + Convert.ToChar(10).ToString();
            Relatorio += "Data - Hora.: " + DateTime.Now.ToString() + System.Convert.ToChar(10).ToString();
            Relatorio += "Gerente .: " + Gerente + System.Convert.ToChar(10).ToString();
            Relatorio += "FormaPagto             Valor      Cupons   Dif" + Convert.ToChar(10).ToString();

            foreach (DataRow row in tbl.Rows)
            {
                // Payment forms with no coupons (null, zero or negative) are left out of every
                // total.
                if (Convert.ToDouble("0" + row["Cupons"]?.ToString()) <= 0) continue;
                TotalrValor += Convert.ToDouble(0m + row["Valor"].ToDecimal());
                TotalValor += Convert.ToDouble(row["Total"] ?? "0");
                TotalQtde += Convert.ToInt32(row[3] ?? "0");
                // Only a surplus counts: Total 100 with Valor 90 gives 10, while Total 80 with
                // Valor 90 gives 0.
                diferenca = Convert.ToDouble(row["Total"] ?? "0") - Convert.ToDouble(row["Valor"]);
                if (diferenca < 0) diferenca = 0;
                TotalDif += diferenca;

                // For code 1 the difference just added is taken back out, and the line prints 0 in
                // both the value and difference columns.
                if (Convert.ToInt32(row["Codigo"]) == 1)
                {
                    TotalDif -= diferenca;
                    diferenca = 0;
                    Relatorio += row["Formapagto"].ToString().PadRight(20) + (0).ToString("F").PadLeft(8) + Convert.ToDouble(row["Cupons"] ?? "0").ToString("F").PadLeft(8) + diferenca.ToString("F").PadLeft(10) + Convert.ToChar(10).ToString();

                }
                else
                    Relatorio += row["Formapagto"].ToString().PadRight(20) + Convert.ToDouble(row["Total"] ?? "0").ToString("F").PadLeft(8) + Convert.ToDouble(row["Cupons"] ?? "0").ToString("F").PadLeft(8) + diferenca.ToString("F").PadLeft(10) + Convert.ToChar(10).ToString();

            }

            // The totals line sums the Valor column, while the per-form lines print Total under
            // the "Valor" header.
            Relatorio += "Total:              " + TotalrValor.ToString("F").PadLeft(10) + TotalQtde.ToString("F").PadLeft(9) + TotalDif.ToString("F").PadLeft(10) + Convert.ToChar(10).ToString();

            // vai verificar se existe prevenda em aberto.
            var lstVendas = new List<ApiWsPbmCaixa.Autorizacao>();
            // Asks for today's pre-sales with status A. Returned items with any other status are
            // then removed.
            lstVendas.AddRange(_PreVenda.apiWsPbm.PesquisaVendas("'A'", DateTime.Now, DateTime.Now));
            lstVendas.RemoveAll(b => b.Status != "A");

            if (lstVendas.Count > 0)
            {
                // TotalrValor is reused here as the pre-sale total once the payment lines are
                // printed.
                TotalrValor = 0;
                Relatorio += "------------------Prevendas em aberto-----------" + Convert.ToChar(10).ToString();
                Relatorio += "Numero                                  Valor   " + Convert.ToChar(10).ToString();
                foreach (var vendaLinha in lstVendas)
                {
                    // Each pre-sale is valued as the sum of quantity times net value over its
                    // products.
                    vendaLinha.Aux = vendaLinha.Produtos
                        .ToList().Sum(b => (decimal)b.Quantidade * b.ValorLiq);
                    Relatorio += vendaLinha.Numero.ToString() + (Convert.ToDouble(vendaLinha.Aux)).ToString("F").PadLeft(35) + Convert.ToChar(10).ToString();
                    TotalrValor += Convert.ToDouble(vendaLinha.Aux);
                }
                Relatorio += "Total:              " + TotalrValor.ToString("F").PadLeft(10) + Convert.ToChar(10).ToString();
            }

            Relatorio += string.Empty + Convert.ToChar(10).ToString();
            Relatorio += "Total Repassado pelo Operado.:_____________" + Convert.ToChar(10).ToString();
            Relatorio += string.Empty + Convert.ToChar(10).ToString();
            Relatorio += "______________________________________" + Convert.ToChar(10).ToString();
            Relatorio += "    Ass. Recebedor Repasse Operado" + Convert.ToChar(10).ToString();

            Geral.bema.GerarRelatoriosGerenciais(Relatorio);

            Geral.obj.CaixaAberto = false;
        }

        private void BtnCancela_Click(object sender, EventArgs e)
        {
            // Cancelling leaves the register open.
            Geral.obj.CaixaAberto = true;
            Close();
        }

        private void BtnConfirma_Click(object sender, EventArgs e)
        {
            // Two separate recharge screens are checked, and either one being open blocks the
            // closing.
            if (((FrmPrincipal)Geral.FrmP).TelaRecargaAberta)
            {
                Mbox.Show("Tela de recarga aberta." + Environment.NewLine + Environment.NewLine + "Feche a mesma para realizar o fechamento do caixa!", MboxImg.Cuidado);
                return;
            }

            if (Soldaren.Comp.Forms.CAIXA.FrmRecargaCelular.TelaRecargaAberta)
            {
                Mbox.Show("Tela de recarga aberta." + Environment.NewLine + Environment.NewLine + "Feche a mesma para realizar o fechamento do caixa!", MboxImg.Cuidado);
                return;
            }

            DataBaseHelper PdvDB = new DataBaseHelper();
            PdvDB.LimparParametros();

            var lstVendasAbertas = new List<ApiWsPbmCaixa.Autorizacao>();
            lstVendasAbertas.AddRange(_PreVenda.apiWsPbm.PesquisaVendas("'A'", DateTime.Now, DateTime.Now));
            lstVendasAbertas.RemoveAll(b => b.Status != "A");

            if (lstVendasAbertas.Count > 0)
            {
                // With open pre-sales the user must confirm and then pass the
                // FECHAR_OPERADOR_CAIXA permission. Returning at either step leaves the form open
                // with nothing printed.
                if (Mbox.Show("Existem pré vendas em aberto. Deseja continuar?", MboxImg.Quest) != DialogResult.Yes) return;
                Soldaren.Comp.Classes.Geral.Usuario usu;
                if (!ConfigPermissao.Validar("CAIXA", "FECHAR_OPERADOR_CAIXA", out usu)) return;

                Gerente = usu.Login;
                GerarStringFechamento();

                if (PodeFechar)
                {
                    // Sums only recharges not yet recorded (GravCaixa 0). That sum becomes the
                    // Valor of GravaMovRecarga, which then marks those rows.
                    Double TotalDinheiro = Convert.ToDouble("0" + PdvDB.ExecuteScalar("select SUM(Valor) as Total from caixa..recargas where CodEmpresa = " + _Terminal.Dados.CodEmpresa.ToString() + " and NroOperador = " + Operador.ToString() + " and Status ='B' and Data between '" + Data.ToString("dd/MM/yyyy") + " 00:00:00' and '" + Data.ToString("dd/MM/yyyy") + " 23:59:59' AND COALESCE(GravCaixa,0)=0 ")?.ToString());

                    if (TotalDinheiro > 0)
                        GravaMovRecarga(TotalDinheiro);

                    _Pdv.FecharOperador();

                }
                // The log entry is written even in view mode, after the report has printed.
                Soldaren.Comp.LogSistema.GravaLog("FECHAR_OPERADOR_CAIXA", usu.Login, "CAIXA", "FECHOU O CAIXA COM PRÉ VENDAS EM ABERTO.", 0);
            }
            else
            {

                // With no open pre-sales there is no permission check, so Gerente stays null.
                GerarStringFechamento();
                if (PodeFechar)
                {
                    Double TotalDinheiro = Convert.ToDouble("0" + PdvDB.ExecuteScalar("select SUM(Valor) as Total from caixa..recargas where CodEmpresa = " + _Terminal.Dados.CodEmpresa.ToString() + " and NroOperador = " + Operador.ToString() + " and Status ='B' and Data between '" + Data.ToString("dd/MM/yyyy") + " 00:00:00' and '" + Data.ToString("dd/MM/yyyy") + " 23:59:59' AND COALESCE(GravCaixa,0)=0 ")?.ToString());

                    if (TotalDinheiro > 0)
                        GravaMovRecarga(TotalDinheiro);

                    _Pdv.FecharOperador();
                }
            }

            // The form closes on both paths once the report has printed.
            Close();
        }

        private void dgvEntrada_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            // The cast assumes every bound row has a non-null boolean IsPos.
            var IsPos = (bool)view.GetRowCellValue(e.RowHandle, "IsPos");

            if (e.Column.FieldName == "Valor")
            {
                // Only the Valor cell is colored: orange for IsPos entries, green for the rest,
                // matching the deferred and cash totals.
                e.Appearance.BackColor = IsPos ? System.Drawing.Color.DarkOrange : System.Drawing.Color.ForestGreen;
            }

        }

        private void dgvFormaPagamento_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Negative handles are not data rows, so there are no cells to read.
            if (e.RowHandle < 0) return;

            // The Total column is hidden in the grid but still exists, so its display text can be
            // read for the comparison.
            string total = dgvFormaPagamento.GetRowCellDisplayText(e.RowHandle, dgvFormaPagamento.Columns["Total"]);
            string valor = dgvFormaPagamento.GetRowCellDisplayText(e.RowHandle, dgvFormaPagamento.Columns["Valor"]);

            decimal vTotal = total.ToDecimal();
            decimal vValor = valor.ToDecimal();

            // Rows whose Total is below Valor are highlighted, for example Total 80 against Valor
            // 90.
            if (vTotal < vValor)
            {
                e.Appearance.BackColor = System.Drawing.Color.Salmon;
                e.Appearance.BackColor2 = System.Drawing.Color.SeaShell;
                // HighPriority lets this row appearance take precedence over the grid's other row
                // appearances.
                e.HighPriority = true;
            }
        }

    }
}
