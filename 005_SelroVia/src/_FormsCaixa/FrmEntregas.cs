/*
 * Drives the store's delivery-control screen: it lists deliveries for a date range and status
 * filter, shows the selected delivery's items and payments, and moves checked deliveries to
 * dispatched (status 2), received (3) or denied (4), with grouping, operator and courier
 * transfers, operator totals and printed receipts. Atualizar reloads dgEntregas, and a change of
 * current row runs AtualizarGrids, which fills dgItens and dgFormaPagto. Several actions reuse
 * dgFormaPagto as a work area by loading it for each checked row, so afterwards the bottom grid
 * shows the last delivery processed. Actions read grid cells by position, so the designer column
 * order (0 number, 1 operator, 2 coupon, 3 date, 5 courier, 7 status code, 9 ECF, 10 check box, 16
 * total, 17 troco) must not change. Receipts go to the calling form's ImprimirRel in operator
 * mode, or into the CAIXA..Impressoes table otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Soldaren.Comp;
using Soldaren.Comp.Classes.Caixa;
using Soldaren.Comp.Classes.Config;
using Soldaren.Comp.Classes.Geral;
using MaximusHelper.Db;
using MaximusHelper.Util;
using SelroVia._ClassesUtil;
using SelroVia._FormsCaixa.ClassesAuxiliares;
using SelroVia._FormsUtil;

namespace SelroVia._FormsCaixa
{
    public partial class FrmEntregas : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Counter-mode constructor. CodOperador stays 0, so Atualizar applies no operator filter,
        /// receipt movements are labelled "Balcao", and the operator transfer action stays hidden.
        /// </summary>
        public FrmEntregas()
        {
            InitializeComponent();
            BtnTransferir.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// Operator-mode constructor. Operador becomes CodOperador, which can filter the list to
        /// that operator and selects which operator receives the receipt movement. FrmAtu is kept
        /// so printing can call its ImprimirRel method by reflection. Adding deliveries and
        /// operator totals are disabled in this mode.
        /// </summary>
        public FrmEntregas(int Operador, object FrmAtu)
        {
            InitializeComponent();
            CodOperador = Operador;
            BtnAddNovo.Enabled = false;
            BtnTotalOperador.Enabled = false;
            BtnTransferir.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            FrmChamou = FrmAtu;
        }

        private void GravaEntrega()
        {
            // The next delivery number is the table-wide MAX plus one, and coalesce makes the
            // first one 1 on an empty table. The number is read in one command and inserted in a
            // second one.
            Int64 PrimMov = Convert.ToInt64(new MaximusHelper.Db.DbHelper().ExecuteScalar("SELECT coalesce(MAX(Numero_ent),0)+1 from CAIXA..Entregas ".CriarComando(), false));
            // A manual delivery starts in status 1 (AGUARDANDO ENVIO), with an empty ECF, coupon 0
            // and operator 0, so it has no linked sale. The date is written as dd/MM/yyyy, which
            // matches SET DATEFORMAT DMY. Single quotes in the contact, phone and address are
            // doubled so the text stays inside its SQL literal.
            string SQL = "SET DATEFORMAT DMY;INSERT INTO CAIXA..ENTREGAS(Numero_ent,CodEmpresa_ent,NroECF_ent,NumCupom_ent,CodOperador_ent,Data_ent,Status_ent,Contato_ent,Telefone_ent,Endereco_ent)  VALUES(" + PrimMov.ToString() + "," + Geral.NumeroLoja.ToString() + ",''," + 0.ToString() + ",0,'" + DateTime.Now.ToString("dd/MM/yyyy") + "',1,'" + txtContato.Text.Replace("'", "''") + "','" + txtTelefone.Text.Replace("'", "''") + "','" + txtEndereco.Text.Replace("'", "''") + "')";
            // The insert is sent with compressed replication aimed at the current store number.
            new MaximusHelper.Db.DbHelper().ExecuteNonQuery(SQL.CriarComando(), MaximusHelper.Db.eTipoReplicacao.Comprime, new int[] { Geral.NumeroLoja }, true);
        }

        private void FrmTransferencia_Load(object sender, EventArgs e)
        {
            // A config value of "1" lets dispatch and receipt create cash movements. It also
            // removes the per-operator filter in Atualizar, so an operator sees every delivery of
            // the store.
            PermiteGerarMovimentoEntrega = ConfiguracaoGeral.W_PERMGERMOVENTREGA == "1";
            // Without the ENTREGAS/ENTRAR permission the form closes. Close is posted through
            // BeginInvoke, so it runs after Load has returned.
            if (!ConfigPermissao.Validar("ENTREGAS", "ENTRAR", out Usuario Usr))
            {
                BeginInvoke(new MethodInvoker(Close));
                return;
            }
            // Automatic column generation is turned off on the three grids, so only the designer
            // columns appear, bound through their DataPropertyName.
            dgEntregas.AutoGenerateColumns = false;
            dgItens.AutoGenerateColumns = false;
            dgFormaPagto.AutoGenerateColumns = false;
            // Setting dtData raises ValueChanged when the value changes, and dtData_ValueChanged
            // then loads the list through Atualizar.
            dtData.Value = DateTime.Now;
        }

        private void Atualizar()
        {
            // The operator condition is used only when cash movements are off. The format call
            // below adds it only when CodOperador is above 0, so counter mode never filters by
            // operator.
            string SQLEntregador = PermiteGerarMovimentoEntrega ? "" : " AND CodOperador_ent = " + CodOperador.ToString();
            // The old table is unbound before the query runs, so the grid is empty while the new
            // rows are read.
            dgEntregas.DataSource = null;
            var dt = new MaximusHelper.Db.DbHelper().GetDataTable(string.Format(@"SET DATEFORMAT DMY;
                                                                            SELECT *,
	                                                                               Pessoa.Bairro,
	                                                                               Prevenda.Data as DataHoraVenda, 
	                                                                               (SELECT COALESCE(SUM(Valor), 0) FROM(
		                                                                            SELECT Coalesce(Valor_Cfp, 0) as Valor FROM CAIXA..CUPOMFORMAPAGTO  
		                                                                            WHERE NroCupom_cfp = NumCupom_ent 
		                                                                            AND NroECF_cfp = NroECF_ent 
		                                                                            AND CodEmpresa_cfp = CodEmpresa_ent
		                                                                            UNION 
		                                                                            SELECT Coalesce(cast(convert(varchar(20), DECRYPTBYPASSPHRASE('PASSPHRASE_PLACEHOLDER', Col2_Lcf)) as Numeric(18, 2)), 0) as Valor 
		                                                                            FROM CAIXA..LogCaixaDet  
		                                                                            WHERE Numero_Lcf = NumCupom_ent 
		                                                                            AND SUBSTRING(NroTerminal_Lcf, 6, len(NroTerminal_Lcf)) = NroECF_ent
		                                                                            AND CodEmpresa_Lcf = CodEmpresa_ent
		                                                                            ) as result)  as Total 
                                                                            FROM(
	                                                                           SELECT distinct codempresa_ent, 
		                                                                            CodOperador_ent, 
		                                                                            Numero_Ent, 
		                                                                            NumCupom_ent, 
		                                                                            Entregador_ent, 
		                                                                            Status_ent, 
		                                                                            Contato_ent as Nome, 
		                                                                            NroEcf_ent, 
		                                                                            Endereco_ent, 
		                                                                            Data_ent, 
		                                                                            Telefone_ent, 
		                                                                            DataDesp_ent, 
		                                                                            DataRec_ent, 
		                                                                            Troco, 
		                                                                            (select top 1 cliente_cf from CAIXA..cupomfiscal 
		                                                                             where NroECF_cf = NroECF_ent 
		                                                                             AND NroCupom_cf = NumCupom_ent 
		                                                                             AND status_cf = 'F' 
		                                                                             AND CodEmpresa_cf = CodEmpresa_ent
		                                                                             UNION 
		                                                                             SELECT TOP 1 cast(convert(varchar(20), DECRYPTBYPASSPHRASE('PASSPHRASE_PLACEHOLDER', Col5_Lc)) AS int) from CAIXA..LogCaixa 
		                                                                             where NroECF_ent = SUBSTRING(NroTerminal_Lc, 6, len(NroTerminal_Lc)) 
		                                                                             and Numero_Lc = NumCupom_ent
		                                                                             AND CodEmpresa_Lc = CodEmpresa_ent
		                                                                            ) as CodPessoa, 
		                                                                            (select top 1 Prevenda_cf from CAIXA..cupomfiscal 
		                                                                             where NroECF_cf = NroECF_ent  
		                                                                             and NroCupom_cf = NumCupom_ent 
		                                                                             AND status_cf = 'F' 
		                                                                             AND CodEmpresa_cf = CodEmpresa_ent
		                                                                             UNION 
		                                                                             select top 1 cast(convert(varchar(20), DECRYPTBYPASSPHRASE('PASSPHRASE_PLACEHOLDER', Col7_Lc)) AS int) from CAIXA..LogCaixa 
		                                                                             where NroECF_ent = SUBSTRING(NroTerminal_Lc, 6, len(NroTerminal_Lc)) 
		                                                                             and Numero_Lc = NumCupom_ent
		                                                                             AND CodEmpresa_Lc = CodEmpresa_ent) as prevenda_ent 
	                                                                             FROM CAIXA..ENTREGAS
	                                                                             WHERE CodEmpresa_ent = {0}
                                                                            ) as Res 
                                                                            LEFT JOIN DETNEW..PEssoa on Pessoa.CodPessoa = Res.CodPessoa 
                                                                            LEFT JOIN DETNEW..Prevenda On Prevenda.CodEmpresa = codempresa_ent 
                                                                            and Prevenda.NumPrevenda = Prevenda_ent WHERE {1} {2} 
                                                                            AND Data_ent between  '{3:dd/MM/yyyy 00:00:00}' AND '{4:dd/MM/yyyy 23:59:59}'
                                                                            AND CodEmpresa_ent = {5}
                                                                            ", Geral.NumeroLoja, 
                                                                            cmbStatus.SelectedIndex <= 0 ? " Status_ent < 3" : " Status_ent =" + cmbStatus.SelectedIndex.ToString(), 
                                                                            CodOperador > 0 ? SQLEntregador : " ", 
                                                                            dtDataIni.Value, 
                                                                            dtData.Value, 
                                                                            Geral.NumeroLoja).CriarComando(), false);
            // Columns bind by name. Status (cell 6) has no data property and is filled by
            // dgEntregas_CellFormatting from the hidden code in cell 7.
            dgEntregas.DataSource = dt;
        }

        private void AtualizarGrids()
        {
            // Both detail grids are cleared before the early return, so a grid with no current row
            // shows no stale items or payments.
            dgItens.DataSource = null;
            dgFormaPagto.DataSource = null;

            if (dgEntregas.CurrentRow == null) return;

            // Every detail query reads the current row's coupon (cell 2) and ECF (cell 9). Items,
            // payments and dates are loaded from that same row.
            AtualizaGridItens();
            AtualizarFormasPagtoEntrega(dgEntregas.CurrentRow.Cells[2].Value.ToString(), dgEntregas.CurrentRow.Cells[9].Value.ToString());
            AtualizarDatas();

            // Convert.ToString turns a DBNull cell into an empty string, so deliveries without an
            // address or district show blank labels.
            lblEndereco.Text = Convert.ToString(dgEntregas.CurrentRow.Cells["Endereco"].Value);
            lblBairro.Text = Convert.ToString(dgEntregas.CurrentRow.Cells["Bairro"].Value);
        }

        private void AtualizaGridItens()
        {
            // The first SELECT reads items from the fiscal coupon. The UNION ALL part reads the
            // same fields from encrypted LogCaixa columns for sales kept only in the log, matched
            // on terminal 'DETFI' plus the ECF. Unit price is Col4 divided by the quantity in
            // Col3, and discount is (Col8 minus Col4) divided by Col3. Example: Col4 30.00, Col3
            // 3, Col8 33.00 gives a unit price of 10.00 and a discount of 1.00. The first SELECT's
            // aliases name the columns the grid binds to.
            string sql = string.Format("select codproduto_cf,DescricaoProduto as descricao_prod,quantidade_cf,precoUnitario_cf,desconto_cf, PrecoTotal_cf from CAIXA..cupomfiscal left join DETNEW..Produto on CodProduto = codproduto_cf WHERE NroCupom_cf = @numCupom AND NroECF_cf = @numECF and CodEmpresa_cf = {0}",
                Geral.NumeroLoja)
                + " UNION ALL " + string.Format(@" SELECT cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col2_Lc)) as varchar),DescricaoProduto,cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col3_Lc)) as int),cast(cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col4_Lc)) as numeric(18,2)) / cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col3_Lc)) as int) as numeric(18,2)), cast((cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col8_Lc)) as numeric(18,2)) - cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col4_Lc)) as numeric(18,2)))/cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col3_Lc)) as int) as numeric(18,2)),cast( convert(varchar(20),DECRYPTBYPASSPHRASE('PASSPHRASE_PLACEHOLDER',Col4_Lc)) as Numeric(18,2)) FROM CAIXA..LogCaixa LEFT JOIN DETNEW..Produto On CodProduto = cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaDet,Col2_Lc)) as int) WHERE Numero_Lc = @numCupom AND NroTerminal_Lc = 'DETFI' + @numECF AND CodEmpresa_Lc = {0}",
                Geral.NumeroLoja).Replace("@senhaDet", Geral.GetSenha("SENHA_PLACEHOLDER"));

            // The @senhaDet token was already replaced in the text, so only the coupon and ECF are
            // bound as real parameters.
            var cmd = sql.CriarComando();
            // The coupon is passed as the raw cell value and the ECF as a string, because the log
            // query joins it to the 'DETFI' text.
            AdicionarParametro(cmd, "@numCupom", dgEntregas.CurrentRow.Cells[2].Value);
            AdicionarParametro(cmd, "@numECF", Convert.ToString(dgEntregas.CurrentRow.Cells[9].Value));
            dgItens.DataSource = new DbHelper().GetDataTable(cmd, false);
        }

        /// <summary>
        /// Adds a named parameter to any IDbCommand. A null value is sent as DBNull, so an empty
        /// cell becomes SQL NULL and not a missing parameter.
        /// </summary>
        private static void AdicionarParametro(IDbCommand cmd, string nome, object valor)
        {
            var p = cmd.CreateParameter();
            p.ParameterName = nome;
            p.Value = valor ?? DBNull.Value;
            cmd.Parameters.Add(p);
        }

        private void AtualizarFormasPagtoEntrega(string numCupom, string numECF)
        {
            // Negative payment values are labelled 'TROCO' and the rest take the payment-method
            // description. The log half decrypts both the payment code and the value, and matches
            // the terminal as 'DETFI' plus the ECF. ORDER BY applies to the combined rows, so
            // coupon and log payments are sorted together by description.
            string sql = "SELECT CASE WHEN Valor_cfp < 0 THEN 'TROCO' ELSE descricao_fp  END AS descricao_fp,Valor_cfp FROM CAIXA..cupomformapagto  LEFT JOIN CAIXA..formapagto ON codigo_fp = codFPagto_cfp WHERE NroCupom_cfp = @numCupom AND "
            + " NroECF_cfp = @numECF AND cupomformapagto.CodEmpresa_cfp = " + Geral.NumeroLoja
            + " UNION ALL " + $" SELECT CASE WHEN cast(convert(varchar(20),DECRYPTBYPASSPHRASE('PASSPHRASE_PLACEHOLDER',Col2_Lcf)) as numeric(18,2)) < 0 THEN 'TROCO' ELSE Descricao_fp END AS descricao_fp,cast(convert(varchar(20),DECRYPTBYPASSPHRASE(@senha,Col2_Lcf)) as numeric(18,2)) from CAIXA..LogCaixaDet left join CAIXA..formapagto  on cast(convert(varchar(20), DECRYPTBYPASSPHRASE(@senha, Col1_Lcf)) as numeric(18, 0)) = codigo_fp WHERE Numero_Lcf = @numCupom AND NroTerminal_Lcf = 'DETFI' + @numECF AND CodEmpresa_Lcf = {Geral.NumeroLoja} ORDER BY descricao_fp".Replace("@senha", Geral.GetSenha("SENHA_PLACEHOLDER"));

            var cmd = sql.CriarComando();
            AdicionarParametro(cmd, "@numCupom", numCupom);
            AdicionarParametro(cmd, "@numECF", numECF);
            // dgFormaPagto is both the on-screen payment list and the data that btnConfirma_Click,
            // BtnReceber_ItemClick and ConsultaFormasPagto read back right after calling this
            // method.
            dgFormaPagto.DataSource = new DbHelper().GetDataTable(cmd, false);
        }

        private void AtualizarDatas()
        {
            // A DBNull date shows as an empty label. Otherwise the date is shown with seconds, so
            // a delivery not yet dispatched or received shows nothing.
            lblDataDesp.Text = dgEntregas.CurrentRow.Cells["DataDesp_ent"].Value.GetType() == typeof(DBNull) ? "" : Convert.ToDateTime(dgEntregas.CurrentRow.Cells["DataDesp_ent"].Value).ToString("dd/MM/yyyy HH:mm:ss");
            lblDataRec.Text = dgEntregas.CurrentRow.Cells["DataRec_ent"].Value.GetType() == typeof(DBNull) ? "" : Convert.ToDateTime(dgEntregas.CurrentRow.Cells["DataRec_ent"].Value).ToString("dd/MM/yyyy HH:mm:ss");
        }

        /// <summary>
        /// Maps a delivery status code to its label. Codes 1 to 3 equal the cmbStatus indexes, so a
        /// selected index can be used directly as a status. An unknown code gives an empty string.
        /// </summary>
        private string RetornaDescStatus(int Status)
        {
            switch (Status)
            {
                case 0: return "AGUARDANDO ANALISE";
                case 1: return "AGUARDANDO ENVIO";
                case 2: return "EM TRANSITO";
                case 3: return "FINALIZADO";
                case 4: return "CANCELADO";
            }

            return "";
        }

        /// <summary>
        /// Hides the courier panel and changes nothing in the database.
        /// </summary>
        private void btnCancela_Click(object sender, EventArgs e)
        {
            gbExtra.Visible = false;
        }

        /// <summary>
        /// Dispatches every checked delivery. The courier name must already be filled in, normally
        /// by btnLoginEntr_Click. Each row gets status 2, the courier and the dispatch time. When
        /// movements are enabled and the delivery is dated today, a cash movement is also written.
        /// </summary>
        private void btnConfirma_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtEntregador.Text))
            {
                Mbox.Show("Selecione um entregador!", MboxTamanho.Pequena);
                return;
            }
            var db = new DataBaseHelper();
            db.LimparParametros();

            for (int i = 0; i < dgEntregas.Rows.Count; i++)
            {
                // Cell 10 is the ChkSel box. Convert.ToBoolean returns false for a null cell, so
                // rows never clicked are skipped.
                if (Convert.ToBoolean(dgEntregas.Rows[i].Cells[10].Value))
                {
                    db.ExecuteNonQuery("SET DATEFORMAT DMY;UPDATE CAIXA..Entregas Set Status_ent =2,Entregador_ent ='" + txtEntregador.Text.Replace("'", "''") + "',DataDesp_ent='" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "' where CodEmpresa_ent =" + Geral.NumeroLoja.ToString() + " AND Numero_ent =" + dgEntregas.Rows[i].Cells[0].Value?.ToString(), eTipoReplicacao.Normal, null, true, CommandType.Text);
                    if (PermiteGerarMovimentoEntrega)
                    {
                        // Only deliveries dated today get a dispatch movement here. For older ones
                        // BtnReceber_ItemClick later creates the missing movement with the
                        // delivery date.
                        if (Extension.ToDateTime(dgEntregas.Rows[i].Cells[3].Value) == DateTime.Now.Date)
                        {
                            double ValorDesp = 0;
                            // Reloads dgFormaPagto with this row's payments, which the loop below
                            // then reads.
                            AtualizarFormasPagtoEntrega(dgEntregas.Rows[i].Cells[2].Value.ToString(), dgEntregas.Rows[i].Cells[9].Value.ToString());
                            if (dgFormaPagto.Rows.Count > 0)
                            {

                                foreach (DataGridViewRow item in dgFormaPagto.Rows)
                                {
                                    // Descriptions are matched by substring. TROCO rows are
                                    // negative, so they subtract from the cash. Example: DINHEIRO
                                    // 100.00, TROCO -20.00 and a Troco cell of 20.00 give 100.00 -
                                    // 20.00 + 20.00 = 100.00.
                                    if (item.Cells[0].Value.ToString().Contains("DINHEIRO") || item.Cells[0].Value.ToString().Contains("TROCO"))
                                    {
                                        ValorDesp += item.Cells[1].Value.ToDouble();
                                    }
                                }

                                // The delivery's own Troco value (cell 17) is added only when the
                                // coupon has at least one payment row.
                                if (dgEntregas.Rows[i].Cells[17].Value != null)
                                {
                                    ValorDesp += dgEntregas.Rows[i].Cells[17].Value.ToDouble();
                                }
                            }

                            // Nothing is recorded when the cash total is zero or negative.
                            if (ValorDesp > 0)
                            {
                                // Movement code 100 is written for the sale's operator (cell 1).
                                // BtnReceber_ItemClick and BtnNegar_ItemClick later look it up by
                                // store, coupon, operator and delivery date to adjust or delete
                                // it.
                                var mov = new Movimentacao() { Codigo = 100, Data = DateTime.Now, Operador = dgEntregas.Rows[i].Cells[1].Value.ToInt32(), Descricao = "Desp pelo op: " + dgEntregas.Rows[i].Cells[1].Value?.ToString() + " pelo entregador: " + txtEntregador.Text + "; " + dgEntregas.Rows[i].Cells[2].Value?.ToString(), Valor = ValorDesp, Completa = 1, Guid = Guid.NewGuid().ToString(), CentroCusto = 0 };
                                Movimentacao.Gravar(ref mov);
                            }
                        }
                    }
                }
            }

            // The list is reloaded only after all checked rows are written. The courier is cleared
            // so the next dispatch must pick one again.
            Mbox.Show("MODIFICACAÇÃO EFETIVADA COM SUCESSO.", MboxImg.Sucesso, MboxTamanho.Pequena);
            Atualizar();
            txtEntregador.Text = "";
            gbExtra.Visible = false;
        }

        /// <summary>
        /// Builds one delivery receipt for the given row, using the markup tags the print path
        /// understands. The customer name, address, district, phone and courier come from cells 4,
        /// 11, 15, 14 and 5. The payments come from ConsultaFormasPagto, which also reloads
        /// dgFormaPagto.
        /// </summary>
        private void MontaCupomEntregar(DataGridViewRow row, string numCupom, string numECF)
        {
            DataBaseHelper db = new DataBaseHelper();
            db.LimparParametros();

            StringBuilder str = new StringBuilder();
            DataTable dt = new DataTable();
            var formasPagamento = ConsultaFormasPagto(numCupom, numECF);

            str.AppendLine("<n><ce> COMPROVANTE DE ENTREGA </ce></n>");
            str.AppendLine();

            str.AppendLine("<n><ce>DADOS DO CLIENTE</ce></n>");
            str.AppendLine();
            str.AppendLine($"Nome: <n>{row.Cells[4].Value}</n>");
            str.AppendLine("End: <n>" + row.Cells[11].Value.ToString().ToUpper() + "</n>");
            str.AppendLine($"Bairro: <n>{row.Cells[15].Value}</n>");
            str.AppendLine($"Fone: <n>{row.Cells[14].Value}</n>");
            str.AppendLine();
            str.AppendLine($"Entregador.:<n>{row.Cells[5].Value}</n>");
            str.AppendLine();
            str.AppendLine("<n><ce>DADOS DE PAGAMENTO E ADICIONAIS</ce></n>");
            // TROCO rows are left out of the payment list and printed once on their own line
            // below.
            foreach (var x in formasPagamento)
            {
                if (!x.Descricao.Equals("TROCO"))
                    str.AppendLine($"FORM. PAG. {x}");
            }
            
            // Find returns the first TROCO row. Its value and the sale total from cell 16 are
            // printed in the current culture's currency format.
            if (formasPagamento.Find(x => x.Descricao.Equals("TROCO")) != null)
                str.AppendLine($"TROCO.: {formasPagamento.Find(x => x.Descricao.Equals("TROCO")).Valor:C2}");
            str.AppendLine($"<n>TOTAL VENDA.: {row.Cells[16].Value:C2}</n>");
            str.AppendLine();
            str.AppendLine();
            // A W_ENTREGA_ASSINADA value of "0" adds a customer declaration about the change and a
            // customer signature line. Any other value prints only a signature line over the
            // customer's name.
            var EntregaNaoAssinada = ConfiguracaoGeral.W_ENTREGA_ASSINADA == "0";
            
            if (EntregaNaoAssinada)
            {
                str.AppendLine("<n><ce>Declaro que o troco está correto e abro</ce></n>");
                str.AppendLine("<n><ce>mão de qualquer reclamação futura.</ce></n>");
            }

            if (EntregaNaoAssinada)
            {
                str.AppendLine();
                str.AppendLine("<n><ce>-----------------------------------------</ce></n>".ToUpper());
                str.AppendLine($"<ce>{row.Cells[4].Value}</ce>");
                str.AppendLine(Environment.NewLine);
            }
            else
            {
                str.AppendLine("<ce><n>-----------------------------------------</ce><n>");
                str.AppendLine($"<ce>{row.Cells[4].Value}</ce>");
                str.AppendLine();
                str.AppendLine();
            }
            // The courier's signature line is printed in both cases.
            str.AppendLine("<ce><n>-----------------------------------------</ce><n>");
            str.AppendLine($"<ce>{row.Cells[5].Value}</ce>");
            str.AppendLine();
            str.AppendLine();

            // In operator mode the receipt text is passed to the caller's ImprimirRel. The ?.
            // skips the call if that method does not exist. In counter mode the text is queued in
            // CAIXA..Impressoes with status 0.
            if (CodOperador > 0 && FrmChamou != null)
            {
                FrmChamou.GetType().GetMethod("ImprimirRel")?.Invoke(FrmChamou, new object[] { str.ToString() });
            }
            else
            {
                db.ExecuteNonQuery("INSERT INTO CAIXA..Impressoes(Relatorio,Status,Data) VALUES('" + str?.ToString().Replace("'", "''") + "',0,'" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "')", MaximusHelper.Db.eTipoReplicacao.Nenhum, null, true);
            }
        }

        /// <summary>
        /// Writes the status text into cell 6 from the code in hidden cell 7 each time a cell is
        /// formatted. Header rows have a negative index and are skipped.
        /// </summary>
        private void dgEntregas_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0) return;
            dgEntregas.Rows[e.RowIndex].Cells[6].Value = RetornaDescStatus(Convert.ToInt32(dgEntregas.Rows[e.RowIndex].Cells[7].Value));
        }

        /// <summary>
        /// Any move of the current cell reloads the items, payments, dates and address for the new
        /// row.
        /// </summary>
        private void dgEntregas_CurrentCellChanged(object sender, EventArgs e)
        {
            AtualizarGrids();
        }

        private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index doubles as the status code, and the list reloads at once with the
            // new filter.
            StatusExtra = cmbStatus.SelectedIndex;
            Atualizar();
        }

        /// <summary>
        /// Checked rows are drawn orange with blue text. The else branch restores the colours,
        /// because a row's style stays set after its box is unchecked.
        /// </summary>
        private void dgEntregas_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (Convert.ToBoolean(dgEntregas.Rows[e.RowIndex].Cells[ChkSel.Index].Value))
            {
                dgEntregas.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.DarkOrange;
                dgEntregas.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Blue;
            }
            else
            {
                dgEntregas.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Empty;
                dgEntregas.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Shared by both date pickers, so a change to either end of the period reloads the list.
        /// </summary>
        private void dtData_ValueChanged(object sender, EventArgs e)
        {
            Atualizar();
        }

        /// <summary>
        /// Asks a courier to log in. Only a user of type "E" is accepted, and a cancelled or
        /// invalid login leaves the panel as it was. On success the login becomes the courier and
        /// the dispatch runs at once through btnConfirma_Click.
        /// </summary>
        private void btnLoginEntr_Click(object sender, EventArgs e)
        {
            var frm = new FrmLogin() { Funcao = "Entregador" };
            frm.ShowDialog();
            if (!frm.Valido) return;
            if (frm.Tipo != "E") { Mbox.Show("USUÁRIO SEM PERMISSÃO", MboxTamanho.Pequena); return; }
            txtEntregador.Text = frm.Login;
            btnConfirma_Click(btnConfirma , null);
        }

        /// <summary>
        /// Writes the new delivery from the contact, phone and address fields and hides the panel.
        /// The list is not reloaded here.
        /// </summary>
        private void buttonX4_Click(object sender, EventArgs e)
        {
            GravaEntrega();
            grpNovaEntr.Visible = false;
        }

        private void buttonX3_Click(object sender, EventArgs e)
        {
            grpNovaEntr.Visible = false;
        }

        private void btnCancTotOp_Click(object sender, EventArgs e)
        {
            pnTotOp.Visible = false;
        }

        /// <summary>
        /// Builds an operator's delivery totals for the chosen period into the preview box. A code
        /// that is empty or not an integer closes the panel with a message.
        /// </summary>
        private void btnConfTotOp_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTotOperador.Text) || !int.TryParse(txtTotOperador.Text, out int CodOpTot))
            {
                Mbox.Show("Código de operador inválido", MboxTamanho.Pequena);
                pnTotOp.Visible = false;
                return;
            }

            // Prefixing "0" turns a null result into 0, and a count such as "5" into "05", which
            // is 5.
            int qtd = Convert.ToInt32("0" + new DbHelper().ExecuteScalar(("SET DATEFORMAT DMY;SELECT COUNT(*) from CAIXA..Entregas where Data_ent between '" + dtDataIni.Value.ToString("dd/MM/yyyy 00:00:00") + "' and '" + dtData.Value.ToString("dd/MM/yyyy 23:59:59") + "' And CodOperador_ent =" + CodOpTot.ToString() + " And CodEmpresa_ent =" + Geral.NumeroLoja.ToString()).CriarComando(), false)?.ToString());

            // With no deliveries in the period the panel closes and no report is built.
            if (qtd <= 0) { Mbox.Show("Operador não tem entregas para esse periodo", MboxTamanho.Pequena); pnTotOp.Visible = false; return; }

            System.Data.IDataReader dr;
            // Rows are grouped by date, operator, payment code and courier, and ordered by
            // courier. Payment code -1 is labelled TROCO and its stored negative values are
            // flipped to positive.
            dr = new DbHelper().GetDataReader(("SET DATEFORMAT DMY;select Data_ent,CodOperador_ent,CodFPagto_cfp,case when CodFPagto_cfp =-1 THEN 'TROCO' ELSE Descricao_fp END,Entregador_ent,COALESCE(SUM(Valor_cfp * (case when CodFPagto_cfp =-1 THEN -1 ELSE 1 END)),0)AS Total,count(distinct nrocupom_cfp) as Qtd from CAIXA..entregas left join CAIXA..CupomFormaPagto on NroEcf_cfp = NroEcf_ent and NumCupom_ent = NroCupom_cfp left join CAIXA..FormaPagto on CodFPagto_cfp = Codigo_fp where Data_Ent between '" + dtDataIni.Value.ToString("dd/MM/yyyy 00:00:00") + "' and '" + dtData.Value.ToString("dd/MM/yyyy 23:59:59") + "' And CodOperador_ent =" + CodOpTot.ToString() + " And CodEmpresa_ent =" + Geral.NumeroLoja.ToString() + " group by Data_ent,CodOperador_ent,CodFPagto_cfp,Entregador_ent,descricao_fp ORDER BY Entregador_ent,CodFPagto_cfp").CriarComando(), false);

            double vTotal = 0, vTroco = 0;
            string entrega = "";
            StringBuilder str = new StringBuilder();

            str.AppendLine("<n><ce> TOTAIS ENTREGA </ce></n>");
            str.AppendLine("Periodo:" + dtDataIni.Value.ToString("dd/MM/yyyy") + " a " + dtData.Value.ToString("dd/MM/yyyy"));
            str.AppendLine("Operador:" + txtTotOperador.Text);
            str.AppendLine();
            str.AppendLine("-------------TOTAIS-----------------");
            str.AppendLine("-FORMA--------------QTD------------VALOR-");
            // Each row adds its value to vTotal, and TROCO rows also add to vTroco. Example:
            // DINHEIRO 100 and a TROCO stored as -20 (read as 20) give vTotal 120 and vTroco 20,
            // so Tot. Venda is 100 and Tot. Geral is 120.
            while (dr.Read())
            {
                // Rows come ordered by courier, so a courier header line is printed once, at the
                // first row of each courier.
                if (entrega != Convert.ToString(dr.GetValue(4)))
                {
                    entrega = Convert.ToString(dr.GetValue(4));
                    str.AppendLine(Convert.ToString("Entregador.:" + dr.GetValue(4)?.ToString()).PadRight(35));
                }

                // Fixed widths keep the columns aligned on the receipt: description padded to 25,
                // count right-aligned in 5, value right-aligned in 15.
                str.AppendLine(Convert.ToString(dr.GetValue(3)).PadRight(25) + Convert.ToString(dr.GetValue(6)).PadLeft(5) + Convert.ToString(dr.GetValue(5)).PadLeft(15));
                vTotal += Convert.ToDouble(dr.GetValue(5));
                if (Convert.ToString(dr.GetValue(3)) == "TROCO")
                { vTroco += Convert.ToDouble(dr.GetValue(5)); }
            }

            str.AppendLine();
            str.AppendLine("<n>Tot. Venda : " + (vTotal - vTroco).ToString("F") + "</n>");
            str.AppendLine("<n>Tot. Geral : " + vTotal.ToString("F") + "</n>");
            // The report goes only to the preview box. It is printed when btnImprmirCA_Click is
            // pressed, and the user can edit the text first.
            txtImpressao.Text = str.ToString();

            pnImprmir.Visible = true;
            pnTotOp.Visible = false;
        }

        private void btnFecharImp_Click(object sender, EventArgs e)
        {
            pnImprmir.Visible = false;
        }

        /// <summary>
        /// Prints whatever text is in the preview box, through the caller's ImprimirRel in operator
        /// mode or the Impressoes table otherwise.
        /// </summary>
        private void btnImprmirCA_Click(object sender, EventArgs e)
        {
            var db = new DataBaseHelper();
            db.LimparParametros();
            if (CodOperador > 0 && FrmChamou != null)
            {
                FrmChamou.GetType().GetMethod("ImprimirRel").Invoke(FrmChamou, new object[] { txtImpressao.Text });
            }
            else
            {
                db.ExecuteNonQuery("INSERT INTO CAIXA..Impressoes(Relatorio,Status,Data) VALUES('" + txtImpressao.Text.Replace("'", "''") + "',0,'" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "')", eTipoReplicacao.Nenhum, null, true);
            }

            pnImprmir.Visible = false;
        }

        /// <summary>
        /// Adds the Total (cell 16) of every checked row and shows it with two decimals. Example:
        /// checked totals of 35.50 and 20.00 show "55.50".
        /// </summary>
        private void AtualizarTotais()
        {
            double TotSel = 0;
            for (int i = 0; i < dgEntregas.Rows.Count; i++)
            {
                if (dgEntregas.Rows[i].Cells[10].Value != null && Convert.ToBoolean(dgEntregas.Rows[i].Cells[10].Value))
                    TotSel += Convert.ToDouble(dgEntregas.Rows[i].Cells[16].Value);
            }

            lblTotSel.Text = TotSel.ToString("F");
        }

        /// <summary>
        /// The destination operator logs in. Only users of type "O" or "G" are accepted, and the
        /// login text is used as the operator code.
        /// </summary>
        private void btnPesqOpDest_Click(object sender, EventArgs e)
        {
            var frm = new FrmLogin() { Funcao = "OperadorCAIXA" };
            frm.ShowDialog();
            if (!frm.Valido) return;
            if (!frm.Tipo.IN(new string[] { "O", "G" })) { Mbox.Show("Usuário sem permissão", MboxTamanho.Pequena); return; }
            txtOpDestino.Text = frm.Login;
        }

        /// <summary>
        /// Clears the transfer panel. Its Tag holds the comma-separated delivery numbers set by
        /// BtnTransferir_ItemClick.
        /// </summary>
        private void btnCancTransf_Click(object sender, EventArgs e)
        {
            pnTransf.Tag = null;
            pnTransf.Visible = false;
            txtValorTrans.Text = "0";
            txtOpDestino.Text = "";
        }

        /// <summary>
        /// Builds two copies of the transfer receipt, one for the origin operator (credit) and one
        /// for the destination (debit), each ending with the approver's login under a signature
        /// line.
        /// </summary>
        private void MontaComprovanteTransf(string UsrAprovou)
        {
            DataBaseHelper db = new DataBaseHelper();
            db.LimparParametros();

            StringBuilder str = new StringBuilder();
            DataTable dt = new DataTable();

            str.AppendLine("<n><ce> COMPROVANTE DE TRANSFERENCIA </ce></n>");
            str.AppendLine("<ce> Via Op. Origem </ce>");
            str.AppendLine();
            str.AppendLine("Op. Origem:" + txtOpOrigem.Text);
            str.AppendLine("Op. Destino:" + txtOpDestino.Text);
            str.AppendLine();
            str.AppendLine("Data:" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
            str.AppendLine("<n>Valor Credito (Troco):" + txtValorTrans.Text + " </n>");
            str.AppendLine();
            str.AppendLine("   __________________________________________  ");
            str.AppendLine("<n><ce> " + UsrAprovou + " </ce></n>");
            str.AppendLine();

            str.AppendLine("<n><ce> COMPROVANTE DE TRANSFERENCIA </ce></n>");
            str.AppendLine("<ce> Via Op. Destino </ce>");
            str.AppendLine();
            str.AppendLine("Op. Origem:" + txtOpOrigem.Text);
            str.AppendLine("Op. Destino:" + txtOpDestino.Text);
            str.AppendLine();
            str.AppendLine("Data:" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
            str.AppendLine("<n>Valor Debito (Troco):" + txtValorTrans.Text + " </n>");
            str.AppendLine();
            str.AppendLine("   __________________________________________  ");
            str.AppendLine("<n><ce> " + UsrAprovou + " </ce></n>");
            str.AppendLine();

            if (CodOperador > 0 && FrmChamou != null)
            {
                FrmChamou.GetType().GetMethod("ImprimirRel").Invoke(FrmChamou, new object[] { str.ToString() });
            }
            else
            {
                db.ExecuteNonQuery("INSERT INTO CAIXA..Impressoes(Relatorio,Status,Data) VALUES('" + str?.ToString().Replace("'", "''") + "',0,'" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "')", MaximusHelper.Db.eTipoReplicacao.Nenhum, null, true);
            }
        }

        /// <summary>
        /// Moves the selected deliveries from txtOpOrigem to the destination operator. The
        /// destination must be an integer. All writes need the CAIXA/TRANSFERIRENTREGA permission,
        /// but the panel is reset and the list reloaded either way.
        /// </summary>
        private void btnConfTransf_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtOpDestino.Text) || !int.TryParse(txtOpDestino.Text, out int OpDestino))
            {
                Mbox.Show("Informe o operador de destino.", MboxTamanho.Pequena);
                return;
            }

            if (ConfigPermissao.Validar("CAIXA", "TRANSFERIRENTREGA", out Usuario Usr))
            {
                string LstEnt = Convert.ToString(pnTransf.Tag);
                double Valor = Convert.ToDouble(txtValorTrans.Text);

                // When there is change to move, code 9 is written for the origin operator and code
                // 6 for the destination with the same value, and the receipt is printed.
                if (Valor > 0)
                {
                    Movimentacao mov = new Movimentacao() { Codigo = 9, Data = DateTime.Now, Operador = Convert.ToInt32(txtOpOrigem.Text), Descricao = "Transferência de troco de entrega para o Op. " + txtOpDestino.Text, Valor = Valor, Completa = 1, Guid = Guid.NewGuid().ToString(), CentroCusto = 0 };
                    Movimentacao.Gravar(ref mov);

                    mov = new Movimentacao() { Codigo = 6, Data = DateTime.Now, Operador = OpDestino, Descricao = "Transferência de troco de entrega do Op. " + txtOpOrigem.Text, Valor = Valor, Completa = 1, Guid = Guid.NewGuid().ToString(), CentroCusto = 0 };
                    Movimentacao.Gravar(ref mov);

                    MontaComprovanteTransf(Usr.Login);
                }

                // Coupons and log rows are matched to the deliveries by an "ecf;coupon" text key,
                // for example ECF 001 and coupon 57 give "001;57". These two updates look the
                // deliveries up by CodOperador_ent still equal to the origin operator, so the
                // Entregas update must run last.
                new DbHelper().ExecuteNonQuery($"Update caixa..cupomfiscal Set NroOperador_cf ={OpDestino} WHERE nroecf_cf +';' + cast(nrocupom_cf as varchar) in(select nroecf_ent +';' + cast(numcupom_ent as varchar) FROM Caixa..Entregas WHERE codempresa_ent = {Geral.NumeroLoja} AND numero_ent IN({LstEnt}) AND CodOperador_ent = {txtOpOrigem.Text}) AND codempresa_cf = {Geral.NumeroLoja} AND NroOperador_cf = {txtOpOrigem.Text}".CriarComando(), eTipoReplicacao.Comprime, new int[] { Geral.NumeroLoja }, true);
                new DbHelper().ExecuteNonQuery($"UPDATE Caixa..LogCaixa SET NroOperador_Lc ={OpDestino} WHERE SUBSTRING(NroTerminal_Lc, 6, len(NroTerminal_Lc)) +';' + CAST(Numero_Lc AS VARCHAR) IN(SELECT cast(nroecf_ent AS varchar) + ';' + CAST(NumCupom_ent AS VARCHAR) FROM Caixa..entregas WHERE codempresa_ent = {Geral.NumeroLoja} AND CodOperador_ent = {txtOpOrigem.Text} AND CAST(numero_ent AS varchar) IN({LstEnt})) AND codempresa_Lc = {Geral.NumeroLoja} AND NroOperador_Lc = {txtOpOrigem.Text}".CriarComando(), eTipoReplicacao.Comprime, new int[] { Geral.NumeroLoja }, true);
                new DbHelper().ExecuteNonQuery($"UPDATE CAIXA..entregas SET CodOperador_ent ={OpDestino} WHERE codempresa_ent = {Geral.NumeroLoja} AND numero_ent IN({LstEnt}) AND CodOperador_ent = {txtOpOrigem.Text}".CriarComando(), eTipoReplicacao.Comprime, new int[] { Geral.NumeroLoja }, true);

                // The delivery list is logged with semicolons, and the change value with a dot as
                // decimal separator.
                LogSistema.GravaLog("TRANSFERIRENTREGA", Usr.Login, "FrmEntregas", "Transferencia das entregas " + LstEnt.Replace(",", ";") + " do Operador " + txtOpOrigem.Text + " para o Operador " + txtOpDestino.Text + ". Valor do Troco.:" + Valor.ToString("F").Replace(",", "."));
            }

            pnTransf.Tag = null;
            pnTransf.Visible = false;
            txtValorTrans.Text = "0";
            txtOpDestino.Text = "";
            Atualizar();
        }

        private void BtnAddNovo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only shows the new-delivery panel. The record is written by buttonX4_Click.
            grpNovaEntr.Visible = true;
        }

        private void BtnRecarregarInfo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Atualizar();
        }

        private void BtnTotalOperador_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            txtTotOperador.Focus();
            pnTotOp.Visible = true;
        }

        /// <summary>
        /// The grid is refreshed and pending messages are processed before the check boxes in
        /// column 10 are read. One receipt is printed per checked row.
        /// </summary>
        private void BtnImprimir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            dgEntregas.RefreshEdit();
            dgEntregas.Refresh();
            Application.DoEvents();

            for (int i = 0; i < dgEntregas.Rows.Count; i++)
            {
                // A row never clicked has a null check cell and is skipped before bool.Parse.
                if (dgEntregas.Rows[i].Cells[10].Value == null) continue;
                if (bool.Parse(dgEntregas.Rows[i].Cells[10].Value.ToString()))
                    MontaCupomEntregar(dgEntregas.Rows[i], dgEntregas.Rows[i].Cells[2].Value.ToString(), dgEntregas.Rows[i].Cells[9].Value.ToString());
            }
        }

        /// <summary>
        /// Reloads dgFormaPagto for the coupon and copies each row into a FormaPagtoEntrega of
        /// description and decimal value. The visible payment grid therefore changes to this
        /// coupon.
        /// </summary>
        private List<FormaPagtoEntrega> ConsultaFormasPagto(string numCupom, string numECF)
        {
            AtualizarFormasPagtoEntrega(numCupom, numECF);
            List<FormaPagtoEntrega> formasPagamento = new List<FormaPagtoEntrega>();
            for (int i = 0; i < dgFormaPagto.RowCount; i++)
            {
                formasPagamento.Add(new FormaPagtoEntrega
                    (dgFormaPagto.Rows[i].Cells[0].Value.ToString(),
                     Convert.ToDecimal(dgFormaPagto.Rows[i].Cells[1].Value))
                );
            }

            return formasPagamento;
        }

        /// <summary>
        /// Dispatch is allowed only with the AGUARDANDO ENVIO filter (index 1). It clears the
        /// courier and opens gbExtra, and btnConfirma_Click does the update.
        /// </summary>
        private void BtnDespachar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (cmbStatus.SelectedIndex == 1)
            {
                StatusExtra = 1;
                txtEntregador.Text = "";
                gbExtra.Visible = true;
            }
            else Mbox.Show("Selecione apenas um status.", MboxTamanho.Pequena);
        }

        /// <summary>
        /// Receipt is allowed only with the EM TRANSITO filter (index 2). Each checked delivery
        /// gets status 3 and the receipt time. With movements enabled, the user must first confirm
        /// that the payments are correct.
        /// </summary>
        private void BtnReceber_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (cmbStatus.SelectedIndex == 2)
            {
                if (PermiteGerarMovimentoEntrega)
                    if (Mbox.Show("É NECESSÁRIO QUE AS FORMAS DE PAGAMENTO ESTEJAM CERTAS PARA FAZER O RECEBIMENTO! DESEJA CONFIRMA ?", MboxBtn.YesNo, MboxTamanho.Pequena) == DialogResult.No) return;
                DbHelper db = new DbHelper();
                for (int i = 0; i < dgEntregas.Rows.Count; i++)
                {
                    if (!Convert.ToBoolean(dgEntregas.Rows[i].Cells[10].Value)) continue;
                    db.ExecuteNonQuery(("SET DATEFORMAT DMY;UPDATE CAIXA..Entregas Set Status_ent =3,DataRec_ent='" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "' where CodEmpresa_ent =" + Geral.NumeroLoja.ToString() + " AND Numero_ent =" + dgEntregas.Rows[i].Cells[0].Value?.ToString()).CriarComando(), eTipoReplicacao.Normal, null, true);
                    if (PermiteGerarMovimentoEntrega)
                    {
                        double ValorDesp = 0;
                        AtualizarFormasPagtoEntrega(dgEntregas.Rows[i].Cells[2].Value.ToString(), dgEntregas.Rows[i].Cells[9].Value.ToString());
                        if (dgFormaPagto.Rows.Count > 0)
                        {
                            // Same cash total as in dispatch: DINHEIRO and negative TROCO rows,
                            // plus the delivery's Troco when payments exist.
                            ValorDesp += dgFormaPagto.Rows.Cast<DataGridViewRow>().Where(formaPagto => formaPagto.Cells[0].Value.ToString().Contains("DINHEIRO") || formaPagto.Cells[0].Value.ToString().Contains("TROCO")).Sum(formaPagto => formaPagto.Cells[1].Value.ToDouble());

                            if (dgEntregas.Rows[i].Cells[17].Value != null)
                            {
                                ValorDesp += dgEntregas.Rows[i].Cells[17].Value.ToDouble();
                            }
                        }

                        // Looks up the dispatch movement (code 100) written for this coupon,
                        // operator and delivery date.
                        Movimentacao mov = Movimentacao.BuscarMovDespEntrega(Geral.NumeroLoja, dgEntregas.Rows[i].Cells[2].Value.ToString(), Extension.ToInt32(dgEntregas.Rows[i].Cells[1].Value), Extension.ToDateTime(dgEntregas.Rows[i].Cells[3].Value));
                        if (mov != null)
                        {
                            // When the stored value differs from the new total, the old movement
                            // is deleted and, if the total is still positive, written again with
                            // the original date and operator.
                            if (mov.Valor != ValorDesp)
                            {
                                Movimentacao.Excluir(Geral.NumeroLoja, mov);

                                if (ValorDesp > 0)
                                {
                                    var movX = new Movimentacao() { Codigo = 100, Data = mov.Data, Operador = mov.Operador, Descricao = "Desp pelo op: " + mov.Operador + " pelo entregador: " + dgEntregas.Rows[i].Cells[5].Value?.ToString() + "; " + dgEntregas.Rows[i].Cells[2].Value?.ToString(), Valor = ValorDesp, Completa = 1, Guid = Guid.NewGuid().ToString(), CentroCusto = 0 };
                                    Movimentacao.Gravar(ref movX);
                                }
                            }
                        }
                        else
                        {
                            // With no dispatch movement, one is created here, dated on the
                            // delivery date.
                            if (ValorDesp > 0)
                            {
                                var mov2 = new Movimentacao() { Codigo = 100, Data = Extension.ToDateTime(dgEntregas.Rows[i].Cells[3].Value), Operador = Extension.ToInt32(dgEntregas.Rows[i].Cells[1].Value), Descricao = "Desp pelo op: " + dgEntregas.Rows[i].Cells[1].Value?.ToString() + " pelo entregador: " + dgEntregas.Rows[i].Cells[5].Value?.ToString() + "; " + dgEntregas.Rows[i].Cells[2].Value?.ToString(), Valor = ValorDesp, Completa = 1, Guid = Guid.NewGuid().ToString(), CentroCusto = 0 };
                                Movimentacao.Gravar(ref mov2);
                            }
                        }

                        if (ValorDesp > 0)
                        {
                            // The receipt movement (code 101) goes to CodOperador in operator
                            // mode. In counter mode it goes to the dispatch movement's operator,
                            // or the sale operator from cell 1 if there is none, and the
                            // description says "Balcao".
                            var mov3 = new Movimentacao() { Codigo = 101, Data = DateTime.Now, Operador = CodOperador == 0 ? (mov != null ? mov.Operador : Extension.ToInt32(dgEntregas.Rows[i].Cells[1].Value)) : CodOperador, Descricao = "Receb pelo op: " + (CodOperador == 0 ? "Balcao" : CodOperador.ToString()) + " pelo entregador: " + dgEntregas.Rows[i].Cells[5].Value?.ToString() + "; " + dgEntregas.Rows[i].Cells[2].Value?.ToString(), Valor = ValorDesp, Completa = 1, Guid = Guid.NewGuid().ToString(), CentroCusto = 0 };
                            Movimentacao.Gravar(ref mov3);
                        }
                    }
                }

                Atualizar();
            }
            else { Mbox.Show("Selecione apenas um status", MboxTamanho.Pequena); }
        }

        /// <summary>
        /// After confirmation each checked delivery gets status 4, and its dispatch movement is
        /// deleted if one exists. BtnAcao_ItemClick enables this only for filters 1 and 2.
        /// </summary>
        private void BtnNegar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Mbox.Show("Deseja negar as entregas selecionadas?".ToUpper(), MboxBtn.YesNo, MboxTamanho.Pequena) != DialogResult.Yes) return;

            for (int i = 0; i < dgEntregas.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dgEntregas.Rows[i].Cells[10].Value))
                {
                    new DbHelper().ExecuteNonQuery(("SET DATEFORMAT DMY;UPDATE CAIXA..Entregas Set Status_ent =4 where CodEmpresa_ent =" + Geral.NumeroLoja.ToString() + " AND Numero_ent =" + dgEntregas.Rows[i].Cells[0].Value?.ToString()).CriarComando(), eTipoReplicacao.Comprime, new int[] { Geral.NumeroLoja }, true);
                    Movimentacao mov = Movimentacao.BuscarMovDespEntrega(Geral.NumeroLoja, dgEntregas.Rows[i].Cells[2].Value.ToString(), Extension.ToInt32(dgEntregas.Rows[i].Cells[1].Value), Extension.ToDateTime(dgEntregas.Rows[i].Cells[3].Value));
                    if (mov != null)
                    {
                        Movimentacao.Excluir(Geral.NumeroLoja, mov);
                    }
                }
            }
            Atualizar();
        }

        /// <summary>
        /// Needs ENTREGA/AGRUPAR. The group number is the store's highest plus one, and the "0"
        /// prefix makes an empty result give 1. All checked deliveries get that number.
        /// </summary>
        private void BtnAgrupar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!ConfigPermissao.Validar("ENTREGA", "AGRUPAR", out Usuario Usr)) return;
            int NumAgrup = Convert.ToInt32("0" + new DbHelper().ExecuteScalar(("SELECT MAX(Agrupador_ent) FROM CAIXA..Entregas where CodEmpresa_ent =" + Geral.NumeroLoja.ToString()).CriarComando(), false)?.ToString()) + 1;

            for (int i = 0; i < dgEntregas.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dgEntregas.Rows[i].Cells[10].Value))
                {
                    new DbHelper().ExecuteNonQuery(("SET DATEFORMAT DMY;UPDATE CAIXA..Entregas Set Agrupador_ent ='" + NumAgrup.ToString() + "' where CodEmpresa_ent =" + Geral.NumeroLoja.ToString() + " AND Numero_ent =" + dgEntregas.Rows[i].Cells[0].Value?.ToString()).CriarComando(), eTipoReplicacao.Comprime, new int[] { Geral.NumeroLoja }, true);
                }
            }

            // Then opens the courier panel through the dispatch handler. That happens only when
            // the filter is AGUARDANDO ENVIO, otherwise a message is shown.
            BtnDespachar_ItemClick(e, null);
        }

        /// <summary>
        /// Opens the operator transfer panel for checked deliveries when the filter is AGUARDANDO
        /// ENVIO or EM TRANSITO. The origin is always this form's CodOperador.
        /// </summary>
        private void BtnTransferir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (cmbStatus.SelectedIndex.IN(new int[] { 1, 2 }))
            {
                txtOpOrigem.Text = CodOperador.ToString();
                StringBuilder LstEnt = new StringBuilder();
                for (int i = 0; i < dgEntregas.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgEntregas.Rows[i].Cells[10].Value))
                    {
                        LstEnt.Append(dgEntregas.Rows[i].Cells[0].Value?.ToString() + ",");
                    }
                }
                if (LstEnt.Length <= 0) { Mbox.Show("Selecione uma entrega.", MboxTamanho.Pequena); return; }
                // Removes the trailing comma, so "12,15," becomes "12,15", ready for the SQL IN
                // lists in btnConfTransf_Click.
                LstEnt = LstEnt.Remove(LstEnt.Length - 1, 1);
                // Deliveries not yet dispatched carry no change, so the value starts at 0.00.
                if (cmbStatus.SelectedIndex == 1)
                {
                    pnTransf.Tag = LstEnt.ToString();
                    pnTransf.Visible = true;
                    txtValorTrans.Text = "0.00";
                }
                if (cmbStatus.SelectedIndex == 2)
                {//TRANSITO
                    double sum = 0;
                    try
                    {
                        // For deliveries in transit, adds the change (payment code -1) from coupon
                        // payments and decrypted log payments of the selected deliveries, both
                        // flipped from negative to positive. A query failure is caught and leaves
                        // the value at 0.
                        sum = Convert.ToDouble(new DbHelper().ExecuteScalar($"DECLARE @CodOperadorOrigem int = {txtOpOrigem.Text} DECLARE @CodEmpresa int = {Geral.NumeroLoja}  SELECT SUM(Valor) From (SELECT COALESCE(SUM(valor_cfp *-1),0) AS Valor FROM Caixa..Cupomformapagto WHERE nroecf_cfp +';' + CAST(nrocupom_cfp as varchar) IN(SELECT nroecf_ent +';' + CAST(numcupom_ent AS varchar) FROM Caixa..entregas WHERE codempresa_ent = @CodEmpresa AND numero_ent IN({LstEnt}) AND CodOperador_ent = @CodOperadorOrigem) AND codempresa_cfp = @CodEmpresa AND codfpagto_cfp =-1 UNION SELECT Coalesce(SUM(cast(cast(convert(varchar(20),DECRYPTBYPASSPHRASE('PASSPHRASE_PLACEHOLDER',Col2_Lcf)) as VARCHAR) as decimal(18,2)) *-1),0) AS Valor FROM Caixa..logcaixadet WHERE SUBSTRING(NroTerminal_Lcf, 6, len(NroTerminal_Lcf)) +';'+ CAST(Numero_Lcf AS VARCHAR) IN (SELECT cast(nroecf_ent AS varchar) +';'+ CAST(NumCupom_ent AS VARCHAR) FROM Caixa..entregas WHERE codempresa_ent = @CodEmpresa AND CodOperador_ent = @CodOperadorOrigem AND CAST(numero_ent AS varchar) IN({LstEnt})) AND cast(convert(varchar(20), DECRYPTBYPASSPHRASE('PASSPHRASE_PLACEHOLDER', Col1_Lcf)) AS int) = -1) AS result ".CriarComando(), false));
                    }
                    catch { }

                    pnTransf.Tag = LstEnt.ToString();
                    pnTransf.Visible = true;
                    txtValorTrans.Text = sum.ToString("F");
                }
            }
            else
            {
                Mbox.Show("Transferência de entregas é disponível somente para entregas que estejam com status: 'aguardando envio' ou 'em trânsito'", MboxImg.Informacao, MboxTamanho.Pequena);
            }
        }

        /// <summary>
        /// Sets which popup actions are enabled from the status filter. Filter 1 allows dispatch,
        /// deny, group and transfer. Filter 2 allows receive, deny, group, transfer and courier
        /// transfer. Filter 3 allows only group and courier transfer.
        /// </summary>
        private void BtnAcao_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!(cmbStatus.SelectedIndex > 0))
            {
                Mbox.Show("Selecione apenas um status.", MboxTamanho.Pequena);
                return;
            }

            int Pos = cmbStatus.SelectedIndex;
            for (int i = 0; i < 4; i++)
            {
                BtnDespachar.Enabled = false;
                BtnReceber.Enabled = false;
                BtnNegar.Enabled = false;
                BtnAgrupar.Enabled = false;
                BtnTransferir.Enabled = false;
                btnTransfEntregador.Enabled = false;
            }

            if (Pos == 1) BtnDespachar.Enabled = true;
            if (Pos == 2) BtnReceber.Enabled = true;
            if (Pos < 3) BtnNegar.Enabled = true;
            BtnAgrupar.Enabled = true;
            if (Pos == 1 || Pos == 2) BtnTransferir.Enabled = true;

            if (Pos > 1) btnTransfEntregador.Enabled = true;
        }

        /// <summary>
        /// The context menu items forward to the toolbar handlers, which ignore their sender and
        /// event arguments.
        /// </summary>
        private void tolDespache2_Click(object sender, EventArgs e)
        {
            BtnDespachar_ItemClick(e, null);
        }

        private void tolReceber2_Click(object sender, EventArgs e)
        {
            BtnReceber_ItemClick(e, null);
        }

        private void tolNegar2_Click(object sender, EventArgs e)
        {
            BtnNegar_ItemClick(e, null);
        }

        /// <summary>
        /// Totals are recalculated only for changes in the check-box column of data rows.
        /// </summary>
        private void dgEntregas_CellValueChanged_1(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != ChkSel.Index || e.RowIndex == -1) return;
            AtualizarTotais();
        }

        /// <summary>
        /// The check box is committed as soon as the mouse is released. Otherwise the grid would
        /// keep it in edit mode until the cell is left, and CellValueChanged would not update the
        /// totals yet.
        /// </summary>
        private void dgEntregas_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex != ChkSel.Index || e.RowIndex == -1) return;
            dgEntregas.EndEdit();
        }

        /// <summary>
        /// After confirmation, the ENTREGA/TRANSF_ENTREGADOR permission and a chosen courier, each
        /// checked delivery is given the new courier. The update also requires the stored courier
        /// to still equal the one shown in cell 5, so a delivery changed elsewhere since the last
        /// reload is left as it is.
        /// </summary>
        private void btnTransfEntregador_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Mbox.Show("Deseja transferir as entregas selecionadas?".ToUpper(), MboxBtn.YesNo, MboxTamanho.Pequena) != DialogResult.Yes) return;
            if (!ConfigPermissao.Validar("ENTREGA", "TRANSF_ENTREGADOR", out Usuario usr)) return;
            novoEntregador = retornaEntregador();
            if (string.IsNullOrEmpty(novoEntregador))
            {
                Mbox.Show("SELECIONE UM ENTREGADOR.", MboxImg.Informacao, MboxTamanho.Pequena);
                return;
            }

            for (int i = 0; i < dgEntregas.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dgEntregas.Rows[i].Cells[10].Value))
                {
                    new DbHelper().ExecuteNonQuery($"SET DATEFORMAT DMY;UPDATE CAIXA..Entregas Set Entregador_ent = '{novoEntregador.Replace("'", "''")}' where CodEmpresa_ent = {Geral.NumeroLoja}  AND Numero_ent = {dgEntregas.Rows[i].Cells[0].Value} and Entregador_ent = '{Convert.ToString(dgEntregas.Rows[i].Cells[5].Value).Replace("'", "''")}'".CriarComando(), eTipoReplicacao.Comprime, new int[] { Geral.NumeroLoja }, true);
                }
            }

            Atualizar();
        }

        /// <summary>
        /// Shows an input box with a lookup of all couriers sorted by login and returns the chosen
        /// login, which is also stored in novoEntregador. It returns an empty string when there are
        /// no couriers or the box gives no value.
        /// </summary>
        private string retornaEntregador()
        {
            object returnScalar;
            Usuario usr = new Usuario();
            List<Usuario> lstEntregadores = Usuario.BuscarEntregadores();
            if (lstEntregadores.Count <= 0) return "";
            DevExpress.XtraEditors.XtraInputBoxArgs args = new DevExpress.XtraEditors.XtraInputBoxArgs();

            args.Caption = "ENTREGADOR";
            args.Prompt = "SELECIONE O ENTREGADOR";
            args.DefaultButtonIndex = 0;

            DevExpress.XtraEditors.LookUpEdit Editor = new DevExpress.XtraEditors.LookUpEdit();

            Editor.Properties.DataSource = lstEntregadores.OrderBy(o => o.Login).ToList();
            Editor.Properties.DisplayMember = "Login";
            Editor.Properties.ValueMember = "Login";
            Editor.ItemIndex = 0;
            if (Editor.EditValue != null)
                Mbox.Show("Selecione algum entregador.", MboxImg.Informacao, MboxTamanho.Pequena);
            Editor.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo() { FieldName = "Login", Caption = "ENTREGADOR" });

            Editor.Properties.NullValuePrompt = "SELECIONE UM ENTREGADOR AQUI";
            Editor.Properties.NullText = "SELECIONE UM ENTREGADOR AQUI";
            args.Editor = Editor;
            args.Editor.Properties.NullText = "SELECIONE UM ENTREGADOR AQUI";
            returnScalar = DevExpress.XtraEditors.XtraInputBox.Show(args);
            if (returnScalar == null) return "";

            // The returned value is a login, since ValueMember is Login, and it is matched back to
            // the list to find the courier.
            Usuario usrX = ((List<Usuario>)Editor.Properties.DataSource).Find(o => o.Login == (string)returnScalar);
            usr.Login = usrX.Login;
            novoEntregador = usrX.Login;
            return novoEntregador;
        }
    }
}
