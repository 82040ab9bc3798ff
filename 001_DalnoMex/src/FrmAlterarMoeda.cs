/*
 * Loads one sale's payment lines so the operator can change a line's payment code at once. After a
 * permission check, the operator can also remove lines and insert new ones, which are settled
 * together on confirm. A sale is found by its number, by its pre-sale number, through a search
 * dialog, or from a list of today's code 2 payments. Every route ends in the cupom Enter handler,
 * which fills the payment grid and the sale total label and keeps the terminal and date of the
 * first line. Additions are written through Pdv.IncluirFPagamento when they are made, while
 * removals only leave the grid, and both are recorded as text entries in Mudancas. Confirm deletes
 * the removed lines when the grid sum equals the sale total; a close without a successful confirm
 * deletes the added lines again.
 */
using DalnoMex.Gerenciadores;
using DalnoMex.Properties;
using Soldaren.Comp.Classes.Caixa;
using Soldaren.Comp.Classes.Config;
using Soldaren.Comp.Classes.Geral;
using Soldaren.Comp.Forms;
using SoldarenControls.Controls.Menu;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using MaximusHelper.Db;
using MaximusHelper.Util;
using SelroVia._ClassesUtil;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static System.Convert;

namespace DalnoMex
{
    /// <summary>
    /// The handlers share state through the fields below: the clicked row's code and value, the
    /// first loaded line's terminal and date, the operator from the permission check, and the
    /// pending change list.
    /// </summary>
    public class FrmAlterarMoeda : XtraForm
    {
        /// <summary>
        /// Grid columns by index are 0 selection checkbox, 1 payment code, 2 description, 3 value,
        /// 4 NSU, 5 ECF or terminal, 6 date and 7 added-in-this-session flag. The bound DataTable
        /// has no checkbox column, so its indexes sit one lower than the grid's, and row2[4] fills
        /// grid cell 5.
        /// </summary>
        DataGridView dgFormaPagto;
        Label label1;
        TextBox txtCupom;
        Label label2;
        ComboBox cmbFormaPagt;
        Button btnCancela;
        Button btnConfirma;
        TextBox txtParc;
        Label label6;
        TextBox txtNSU;
        Label label5;
        Label label4;
        Button btnPesquisa;
        TextBox txtPrevenda;
        Label label8;
        DataGridView dgCartoesPOS;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        Label label3;
        TextBox txtNroTerminal;
        LabelControl lblAlterarFp;
        LabelControl labelControl1;
        LabelControl labelControl2;
        Label label7;
        Label lblValorTotSelec;
        private SoldarenContextMenuStrip soldarenContextMenuStrip1;
        private ToolStripMenuItem menuSep;
        /// <summary>
        /// Operator returned by the permission check in menuSep_Click; while it is empty, removals
        /// and additions are not written to the system log.
        /// </summary>
        public string Usr { get; set; } = "";
        /// <summary>
        /// Code, description and value of the row last clicked or removed. The combo handler passes
        /// the code and value as the old payment to replace, and btnRemover_Click overwrites them
        /// for each row it removes.
        /// </summary>
        private string FormaPagtAtual { get; set; }
        private int CodFpAtual { get; set; }
        private double ValorFptAtual { get; set; }
        /// <summary>
        /// Date and terminal of the first loaded payment line, set by txtCupom_KeyPress. Inserted
        /// lines and every deletion use these values, so they keep whatever the last lookup with
        /// rows left in them.
        /// </summary>
        private DateTime DataHora { get; set; }
        private string NroTerminal { get; set; }

        /// <summary>
        /// Pending changes stored as "type;company;cupom;code;value", with the value in two-decimal
        /// F form; type 1 is a removal not yet written and type 2 is an inserted line. For example,
        /// removing code 3 worth 12.5 from cupom 845 of company 1 stores 1;1;845;3;12.50. A
        /// non-empty list blocks loading another sale, and null marks a completed confirm.
        /// </summary>
        public List<string> Mudancas = new List<string>();
        private SimpleButton btnRemover;
        private SimpleButton btnAdd;
        private SpinEdit txtValor;
        private DataGridViewCheckBoxColumn cbSelect;
        private DataGridViewTextBoxColumn Cod;
        private DataGridViewTextBoxColumn DescFp;
        private DataGridViewTextBoxColumn ValorFp;
        private DataGridViewTextBoxColumn Nsu;
        private DataGridViewTextBoxColumn NroEcf;
        private DataGridViewTextBoxColumn DataHoraCfp;
        private DataGridViewCheckBoxColumn add;
        private IContainer components = null;

        public FrmAlterarMoeda()
        {
            InitializeComponent();
            Icon = Resources.Maximus_CAIXA_Cor_Forte;
        }

        private void btnCancela_Click(object sender, EventArgs e)
        {
            // Close runs FrmAlterarMoeda_FormClosing, which deletes the lines added in this
            // session.
            Close();
        }

        private void FrmAlterarMoeda_Load(object sender, EventArgs e)
        {
            // The combo value is the payment code and its text is the description; later handlers
            // copy SelectedValue and Text into grid cells 1 and 2.
            cmbFormaPagt.ValueMember = "Codigo";
            cmbFormaPagt.DisplayMember = "Descricao";
            cmbFormaPagt.DataSource = _FormaPagto.FormasPgto;
            AtualizarCartoesPOS();
            dgCartoesPOS.AutoGenerateColumns = false;
            dgFormaPagto.MultiSelect = false;
        }

        /// <summary>
        /// Fills the card-terminal list with today's code 2 payments for the current operator. It
        /// reads both issued sales (cupomformapagto) and sales still in LogCaixaSoldaren, whose
        /// value and payment code columns are stored encrypted and decrypted in SQL. The
        /// placeholder is replaced textually before running, so the query carries no bound
        /// parameter.
        /// </summary>
        private void AtualizarCartoesPOS()
        {
            var db = new DataBaseHelper();
            db.LimparParametros();
            dgCartoesPOS.DataSource = null;
            // The first branch takes code 2 lines for this company and ECF dated today whose cupom
            // the current operator opened today. The second takes today's code 2 log entries of
            // this terminal that belong to the same operator. The terminal key is DETFI, then the
            // company code, then the terminal number padded to nine digits, so company 1 and
            // terminal 12 give DETFI1000000012. Both branches alias their columns to NroCupom,
            // Data and Valor to match the grid's DataPropertyName values.
            dgCartoesPOS.DataSource = db.GetDataTable(("select NroCupom_cfp as NroCupom,DataHora_cfp as Data,Valor_cfp as Valor from CAIXA..cupomformapagto " +
                                                                        $" WHERE CodEmpresa_cfp ={_Terminal.Dados.CodEmpresa}" +
                                                                        " AND codFPagto_cfp = 2" +
                                                                        $" AND DataHora_Cfp BETWEEN '{DateTime.Now:dd/MM/yyyy 00:00:00}' AND '{DateTime.Now:dd/MM/yyyy 23:59:59}' " +
                                                                        $" AND NroECF_cfp ='{Geral.NumSerieECF}' " +
                                                                        $" AND NroCupom_cfp IN(Select NroCupom_cf FROM Caixa..CupomFiscal Where NroOperador_cf ={Geral.operador} AND DataHora_Cf BETWEEN '{DateTime.Now:dd/MM/yyyy 00:00:00}' AND '{DateTime.Now:dd/MM/yyyy 23:59:59}')" +
                                                                        " " +
                                                                        " UNION ALL" +
                                                                        " select Numero_lcf as NroCupom,DataHora_Lcf as Data,cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col2_LcF)) as numeric(18,2)) as Valor from CAIXA..LogCaixaSoldaren " +
                                                                        $" WHERE CodEmpresa_lcf ={_Terminal.Dados.CodEmpresa}" +
                                                                        " AND cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col1_LcF)) as int) = 2" +
                                                                        $" AND DataHora_Lcf BETWEEN '{DateTime.Now:dd/MM/yyyy 00:00:00}' AND '{DateTime.Now:dd/MM/yyyy 23:59:59}' " +
                                                                        $" AND NroTerminal_lcf ='DETFI{_Terminal.Dados.CodEmpresa}{_Terminal.NumTerminal.ToString().PadLeft(9, '0')}'" +
                                                                        $" AND Numero_lcf IN(Select Numero_lc FROM Caixa..LogCaixa Where NroOperador_Lc ={Geral.operador} AND DataHora_Lc BETWEEN '{DateTime.Now:dd/MM/yyyy 00:00:00}' AND '{DateTime.Now:dd/MM/yyyy 23:59:59}' ) "
                ).Replace("@senhaSoldaren", Soldaren.Comp.Classes.Geral.Geral.GetSenha("PASSPHRASE_PLACEHOLDER")), false, CommandType.Text);
        }

        private void txtCupom_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) starts the lookup; other handlers fill txtCupom and call this
            // method with a synthetic Enter.
            if (ToInt32(e.KeyChar) == 13)
            {
                if (Mudancas.Count > 0) //verifica se tem mudança pendente(ainda não confirmada) 
                {
                    Mbox.Show("NÃO É POSSIVEL CONSULTAR OUTRO CUPOM ENQUANTO ESTA FAZENDO ALTERAÇÕES NO CUPOM ");
                    return;
                }

                if (string.IsNullOrEmpty(txtCupom.Text))
                    return;
                // The parsed long, not the raw text, is what goes into the SQL below.
                if (!long.TryParse(txtCupom.Text, out var cupom))
                    return;
                DataBaseHelper db = new DataBaseHelper();
                db.LimparParametros();
                // Issued-sale lines for this ECF are joined to their description. The pending
                // branch decrypts the code and value from the log table and returns an empty NSU,
                // with the terminal key in the ECF column. Column names come from the first
                // branch, which are the names the grid columns bind to.
                var dt = db.GetDataTable(("select codFPagto_cfp,descricao_fp,Valor_cfp,Nsu_cfp,NroEcf_cfp, DataHora_cfp from CAIXA..cupomformapagto " +
                                            " left join CAIXA..formapagto " +
                                            " on codigo_fp = codFPagto_cfp " +
                                            $" WHERE CodEmpresa_cfp ={_Terminal.Dados.CodEmpresa}" +
                                            $" AND NroCupom_cfp ={cupom}" +
                                            $" AND NroECF_cfp ='{Geral.NumSerieECF}' " +
                                            " " +
                                            " UNION ALL" +
                                            "  Select fp.Codigo_fp as Codigo,fp.descricao_fp as FormaPagto,  cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col2_LcF)) as numeric(18,2)) as Total,'' as Nsu,NroTerminal_Lcf, DataHora_lcf" +
                                            $" FROM CAIXA..LogCaixaSoldaren " +
                                            " as cfp  " +
                                            " LEFT JOIN CAiXA..FormaPagto as Fp on fp.codigo_fp=cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col1_LcF)) as int) " +
                                            $" Where cfp.CodEmpresa_Lcf = {_Terminal.Dados.CodEmpresa} And Numero_lcf = {cupom} AND NroTerminal_Lcf ='DETFI{_Terminal.Dados.CodEmpresa}{_Terminal.NumTerminal.ToString().PadLeft(9, '0')}'").Replace("@senhaSoldaren", Soldaren.Comp.Classes.Geral.Geral.GetSenha("PASSPHRASE_PLACEHOLDER")), false, CommandType.Text);
                // Extra bool column bound to grid column 7; loaded rows leave it null, and
                // btnAdd_Click sets it true on the rows it inserts.
                dt.Columns.Add("add", typeof(bool));
                dgFormaPagto.DataSource = null;
                dgFormaPagto.DataSource = dt;
                // Hides grid column 6, the date.
                dgFormaPagto.Columns[6].Visible = false;
                // Only the first row supplies DataHora and NroTerminal; when no rows come back,
                // both keep the values from an earlier lookup.
                if (dgFormaPagto.Rows.Count != 0)
                {
                    DataHora = Extension.ToDateTime(dgFormaPagto.Rows[0].Cells[6].Value);
                    NroTerminal = dgFormaPagto.Rows[0].Cells[5].Value.ToString();
                }

                // The first branch yields the issued-sale total only when it is above zero;
                // otherwise the HAVING drops it and the LogCaixa sum is used. When neither is
                // above zero the result is empty, and later decimal.Parse of this label throws.
                lblValorTotSelec.Text = Convert.ToString(db.ExecuteScalar(("SELECT COALESCE( SUM(PrecoTotal_cf),-1) from CAIXA..CupomFiscal where CodEmpresa_cf = " + _Terminal.Dados.CodEmpresa + " and NroCupom_cf = " + cupom +
                                                                                 $" and NroEcf_cf='{Geral.NumSerieECF}'" +
                " having COALESCE( SUM(PrecoTotal_cf),0) > 0" +
                " union all SELECT COALESCE( SUM(cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col4_Lc)) as numeric(18,2))),0) from CAIXA..LogCaixa where CodEmpresa_Lc =" + _Terminal.Dados.CodEmpresa + " and Numero_Lc =" + cupom + "" +
                $"  and NroTerminal_Lc= 'DETFI{_Terminal.Dados.CodEmpresa}{_Terminal.NumTerminal.ToString().PadLeft(9, '0')}' having COALESCE( SUM(cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col4_Lc)) as numeric(18,2))),0) > 0 ").Replace("@senhaSoldaren", Soldaren.Comp.Classes.Geral.Geral.GetSenha("PASSPHRASE_PLACEHOLDER")), false, CommandType.Text));

                // Clears the selection the grid makes on binding.
                dgFormaPagto.ClearSelection();
            }
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            // With no pending change the form just closes; otherwise the grid sum must equal the
            // sale total.
            if (Mudancas.Count > 0)
            {
                // The comparison is an exact decimal equality, so for example 10.10 + 5.05 must
                // match the parsed label value.
                decimal total = 0;
                // Sums column 3 over the rows still shown, so removed lines are already left out
                // and added lines included. For example, a 100.00 sale with its 60.00 line removed
                // and 40.00 and 60.00 added sums to 100.00.
                foreach (DataGridViewRow row in dgFormaPagto.Rows)
                {
                    total += decimal.Parse(row.Cells[3].Value.ToString());
                }

                if (total == decimal.Parse(lblValorTotSelec.Text))
                {
                    foreach (string mudanca in Mudancas)
                    {
                        // Only removals are applied here, because added lines were written when
                        // they were added.
                        if (mudanca.Substring(0, 1) != "1")
                            continue;
                        var vector = mudanca.Split(';');
                        // vector[2] is the cupom, vector[3] the code and vector[4] the value,
                        // deleted on the terminal of the loaded sale.
                        Pdv.DeletaFPagamento(_Terminal.Dados.CodEmpresa, ToInt64(vector[2]), ToInt32(vector[3]), ToDouble(vector[4]), NroTerminal);

                    }
                }
                else
                {
                    // A mismatch in either direction returns, leaving the form open and every
                    // change still pending.
                    if (total > decimal.Parse(lblValorTotSelec.Text))
                    {
                        Mbox.Show("NÃO É POSSÍVEL CONFIRMAR FORMA DE PAGAMENTO COM VALOR MAIOR DO QUE A VENDA");
                        return;
                    }
                    else
                    {
                        Mbox.Show("NÃO É POSSÍVEL CONFIRMAR FORMA DE PAGAMENTO COM VALOR MENOR DO QUE A VENDA");
                        return;
                    }
                }
                // Null tells FrmAlterarMoeda_FormClosing not to delete the added lines, which are
                // now kept.
                Mudancas = null;
                Mbox.Show("Alterado com sucesso", MboxBtn.OK, MboxImg.Success);
            }
            // Reached when no change is pending or after a successful confirm.
            Close();
        }

        private void btnPesquisa_Click(object sender, EventArgs e)
        {
            if (Mudancas.Count > 0)
            {
                Mbox.Show("NÃO É POSSIVEL CONSULTAR OUTRA PREVENDA ENQUANTO ESTA FAZENDO ALTERAÇÕES NO CUPOM ");
            }
            else
            {
                var db = new DataBaseHelper();
                db.LimparParametros();
                var dt = new DataTable();
                // Lists distinct cupom and pre-sale pairs dated today with status F or N, both
                // cast to text for the search dialog.
                dt.Load(db.GetDataReader("SELECT DISTINCT CAST(NroCupom_cf as varchar(50)) as NroCupom_cf,CAST(Prevenda_cf as varchar(50)) as Prevenda_cf " +
                                            "FROM CAIXA..CupomFiscal Where Status_cf in('F','N') " +
                                            $"AND DataHora_cf BETWEEN '{DateTime.Now:dd/MM/yyyy 00:00:00}' AND '{DateTime.Now:dd/MM/yyyy 23:59:59}'", false, CommandType.Text));
                var consulta = new FrmConsultaSql
                {
                    _DataSource = dt,
                    SourceMember = "Prevenda_cf"
                };
                consulta.ShowDialog();
                // The dialog is modal; when Retorno is null, txtCupom and the grid stay as they
                // are.
                if (consulta.Retorno != null)
                {
                    txtCupom.Text = Convert.ToString(consulta.Retorno);
                    // The chosen value becomes the cupom text and runs through the same lookup as
                    // a typed Enter.
                    txtCupom_KeyPress(txtCupom, new KeyPressEventArgs(Convert.ToChar(13)));
                }
            }
        }

        private void txtPrevenda_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The pending-change check runs on every key press in this box, before the Enter test.
            if (Mudancas.Count > 0)
            {
                Mbox.Show("NÃO É POSSIVEL CONSULTAR OUTRA PREVENDA ENQUANTO ESTA FAZENDO ALTERAÇÕES NO CUPOM ");
            }
            else
            {
                if (ToInt32(e.KeyChar) == 13)
                {
                    if (!long.TryParse(txtPrevenda.Text, out var prevenda))
                        return;
                    DataBaseHelper db = new DataBaseHelper();
                    // The grid is cleared first, so a pre-sale that matches nothing leaves it
                    // empty.
                    dgFormaPagto.DataSource = null;
                    // Takes the highest cupom number with status F or N for this pre-sale and
                    // company.
                    txtCupom.Text = Convert.ToString(db.ExecuteScalar("select max(nrocupom_cf) from CAIXA..cupomfiscal " +
                                                                        $" WHERE Prevenda_cf ={prevenda}" +
                                                                        $" and Status_cf In('F','N') and CodEmpresa_cf ={_Terminal.Dados.CodEmpresa}", false, CommandType.Text));
                    //caso não ache na cupomfiscal,  verifica na logcaixa (venda em STANDBY)
                    if (string.IsNullOrEmpty(txtCupom.Text))
                    {
                        // The fallback compares the decrypted seventh log column with the pre-sale
                        // number and takes the highest log number.
                        txtCupom.Text = Convert.ToString(db.ExecuteScalar(("select max(numero_lc) from CAIXA..LogCaixa " +
                                    " WHERE cast( convert(varchar(20),DECRYPTBYPASSPHRASE(@senhaSoldaren,Col7_Lc)) as int) =" + prevenda +
                                    $" and CodEmpresa_LC ={_Terminal.Dados.CodEmpresa} ").Replace("@senhaSoldaren", Soldaren.Comp.Classes.Geral.Geral.GetSenha("PASSPHRASE_PLACEHOLDER")), false, CommandType.Text));
                    }
                    // If both lookups return nothing, txtCupom is empty and the lookup returns
                    // early.
                    txtCupom_KeyPress(txtCupom, new KeyPressEventArgs(Convert.ToChar(13)));
                }
            }
        }

        /// <summary>
        /// Enter on the payment grid reuses the click handler as a left click on the current row.
        /// </summary>
        private void dgFormaPagto_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (ToInt32(e.KeyChar) == 13)
            {
                // Row and column are passed as -1 because the click handler reads CurrentRow, not
                // the event position.
                dgFormaPagto_CellMouseClick(dgFormaPagto, new DataGridViewCellMouseEventArgs(-1, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            }
        }

        private void dgCartoesPOS_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Column 0 of the card list is the cupom number; errors such as a missing current
                // row are ignored.
                txtCupom.Text = Convert.ToString(dgCartoesPOS.CurrentRow.Cells[0].Value);
                txtCupom_KeyPress(txtCupom, new KeyPressEventArgs(Convert.ToChar(13)));
            }
            catch
            {


            }
        }

        private void dgFormaPagto_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Copies the current row into the editors and keeps its code and value as the line to
            // replace. A failure reading a cell leaves the editors partly filled and is ignored.
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    cmbFormaPagt.SelectedValue = ToInt32(dgFormaPagto.CurrentRow.Cells[1].Value);
                    CodFpAtual = ToInt32(dgFormaPagto.CurrentRow.Cells[1].Value);
                    FormaPagtAtual = Convert.ToString(dgFormaPagto.CurrentRow.Cells[2].Value);
                    ValorFptAtual = ToDouble(dgFormaPagto.CurrentRow.Cells[3].Value);
                    txtNroTerminal.Text = Convert.ToString(dgFormaPagto.CurrentRow.Cells[5].Value);
                    txtNSU.Text = Convert.ToString(dgFormaPagto.CurrentRow.Cells[4].Value);
                    // F gives two decimals, so 12.5 shows as 12.50.
                    txtValor.Text = ValorFptAtual.ToString("F");
                }
                catch
                {
                }
            }
        }

        private void cmbFormaPagt_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (dgFormaPagto.CurrentCell == null)
                return;
            DataGridViewRow row = dgFormaPagto.CurrentCell.OwningRow;
            if (dgFormaPagto.CurrentCell.State == DataGridViewElementStates.None)
                return;
            // Selecting the owning row makes SelectedRows non-empty for the check below.
            row.Selected = true;
            if (dgFormaPagto.SelectedRows.Count < 1)
            {
                dgFormaPagto.ClearSelection();
                return;
            }
            // Picking the row's own code changes nothing.
            if (Extension.ToInt32(cmbFormaPagt.SelectedValue) == CodFpAtual)
                return;
            // Codes 4 to 8 can neither be changed nor be chosen as the new code.
            if (CodFpAtual.IN(4, 5, 6, 7, 8))
            {
                Mbox.Show("Não e possivel alterar uma forma de pagamento vinculado a um PBM ou CONVENIO!", icon: MboxImg.Info);
                return;
            }
            else if (ToInt32(cmbFormaPagt.SelectedValue).IN(4, 5, 6, 7, 8))
            {
                Mbox.Show("Não e possivel alterar uma forma de pagamento para uma forma vinculada a um PBM ou CONVENIO!", icon: MboxImg.Info);
                return;
            }
            //verifica se a forma de pagamento foi alterada anteriormente, caso tenha alterado substitui pelo novo valor
            if (Extension.ToBool(row.Cells[7].Value))
            {
                // Only rows added in this session (column 7 true) have a type 2 entry. The
                // matching entry is replaced by one with the new code, so a close without confirm
                // deletes the line under that code; for example, 2;1;845;3;20.00 becomes
                // 2;1;845;1;20.00.
                for (int i = 0; i < Mudancas.Count; i++)
                {
                    var vector = Mudancas[i].Split(';');
                    if (vector[0].Equals("2")
                        && vector[2].Equals(txtCupom.Text)
                        && vector[3].Equals(CodFpAtual.ToString())
                        && vector[4].Equals(ValorFptAtual.ToString("F")))
                    {
                        Mudancas.Remove(Mudancas[i]);
                        Mudancas.Add("2;" + _Terminal.Dados.CodEmpresa.ToString() + ";" + txtCupom.Text + ";" + ToInt32(cmbFormaPagt.SelectedValue).ToString() + ";" + ValorFptAtual.ToString("F"));
                    }
                }
            }
            // The cells are unlocked only while the new code and description are written, and are
            // locked again below.
            row.Cells[1].ReadOnly = false;
            row.Cells[2].ReadOnly = false;
            //atualiza
            int index = cmbFormaPagt.SelectedIndex;
            // Setting the index to -1 and back refreshes cmbFormaPagt.Text to the chosen item
            // before it is copied into the row.
            cmbFormaPagt.SelectedIndex = -1;
            cmbFormaPagt.SelectedIndex = index;
            row.Cells[1].Value = Extension.ToInt32(cmbFormaPagt.SelectedValue);
            row.Cells[2].Value = cmbFormaPagt.Text;

            // Writes the change at once, passing the old code and value to identify the line, plus
            // the new code with NSU, parcel count and terminal from the editors. "0" plus the text
            // turns an empty parcel box into 0 and "3" into 3. For loaded rows nothing goes into
            // Mudancas, so closing does not undo this.
            _Pdv.AlterarFPagamento(ToInt64(txtCupom.Text), CodFpAtual, ValorFptAtual, ToInt32(cmbFormaPagt.SelectedValue), txtNSU.Text, ToInt32("0" + txtParc.Text), txtNroTerminal.Text);
            Mbox.Show("Alterado com sucesso", MboxBtn.OK, MboxImg.Success);

            // The card list is refreshed because a change to or from code 2 alters its rows.
            AtualizarCartoesPOS();

            row.Cells[1].ReadOnly = true;
            row.Cells[2].ReadOnly = true;

            dgFormaPagto.ClearSelection();
        }

        private void menuSep_Click(object sender, EventArgs e)
        {
            // Add and remove are offered only to an operator granted this permission; the returned
            // user name is kept for log entries.
            if (!_Persistencia.ValidarPermissao("CAIXA", "PERMITE_AUT_FP_FECHAMENTO_CAIXA", out var usr))
                return;

            Usr = usr;


            if (dgFormaPagto.Rows.Count == -1)
                return;

            // A loaded sale with at least one line is required.
            if (dgFormaPagto.RowCount <= 0)
            {
                Mbox.Show($"NÃO É POSSÍVEL SEPARAR FORMA DE PAGAMENTO SEM O CUPOM! ");
                return;
            }
            // The value editor and both buttons start disabled or hidden and are opened only here.
            txtValor.Enabled = true;
            btnAdd.Visible = true;
            btnRemover.Visible = true;
        }

        private void btnRemover_Click(object sender, EventArgs e)
        {
            // Any exception ends the pass silently, and rows already removed stay removed and
            // recorded.
            try
            {
                // Walks from the last row down, so RemoveAt(i) does not shift rows still to be
                // visited.
                for (int i = dgFormaPagto.Rows.Count - 1; i >= 0; i--)
                {
                    // cbSelect is the unbound checkbox column; rows whose cell is null or false
                    // are kept.
                    var vpn = dgFormaPagto.Rows[i].Cells["cbSelect"].Value;
                    if (vpn != null)
                    {
                        var cbSelecionado = Extension.ToBool(vpn);
                        if (cbSelecionado)
                        {
                            if (dgFormaPagto.CurrentRow.Index == -1)
                                return;
                            CodFpAtual = Extension.ToInt32(dgFormaPagto.Rows[i].Cells[1].Value);
                            FormaPagtAtual = dgFormaPagto.Rows[i].Cells[2].Value.ToString();
                            // The row's value passes through txtValor and is read back from its
                            // EditValue for the entry below.
                            txtValor.Text = dgFormaPagto.Rows[i].Cells[3].Value.ToString();

                            // Lines with codes 4 to 8, descriptions containing CARTAO, and
                            // CONVENIO lines when the terminal blocks them are kept; the loop
                            // moves on to the next checked row.
                            if (CodFpAtual.IN(4, 5, 6, 7, 8))
                            {
                                Mbox.Show("Não e possivel excluir uma forma de pagamento para uma forma vinculada a um PBM ou CONVENIO!", icon: MboxImg.Info);
                                continue;
                            }

                            if (FormaPagtAtual.Contains("CARTAO"))
                            {
                                Mbox.Show("Não e possivel excluir uma forma de pagamento autorizada pelo TEF");
                                continue;
                            }

                            if (FormaPagtAtual.Contains("CONVENIO"))
                            {
                                if (_Terminal.BloqAlterarFPConv)
                                {
                                    Mbox.Show("Não e possivel excluir uma forma de pagamento autorizada pelo Convenio");
                                    continue;
                                }
                            }

                            // Removal only affects the grid; btnConfirma_Click deletes the
                            // database line.
                            dgFormaPagto.Rows.RemoveAt(i);

                            if (!Usr.Equals(""))
                                Soldaren.Comp.LogSistema.GravaLog("EXCFORMAPAGTO", Usr, "FrmAlterarMoeda", "Excluiu Forma de Pagamento de " + CodFpAtual, ToSingle(txtCupom.Text));

                            // Code 0 is recorded as -1.
                            var paymentCode = CodFpAtual == 0 ? "-1" : CodFpAtual.ToString();
                            Mudancas.Add("1;" + _Terminal.Dados.CodEmpresa + ";" + txtCupom.Text + ";" + paymentCode + ";" + ToDouble(Extension.ToFloat(txtValor.EditValue)).ToString("F"));
                            txtValor.Text = "";

                            dgFormaPagto.ClearSelection();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (cmbFormaPagt.SelectedValue == null)
                return;
            if (ToInt32(cmbFormaPagt.SelectedValue).IN(4, 5, 6, 7, 8))
            {
                Mbox.Show("Não e possivel alterar uma forma de pagamento para uma forma vinculada a um PBM ou CONVENIO!", icon: MboxImg.Info);
                return;
            }
            decimal total = 0;
            // Sums the current values and rejects a second line with the same code on the loaded
            // terminal.
            foreach (DataGridViewRow row in dgFormaPagto.Rows)
            {
                total += decimal.Parse(row.Cells[3].Value.ToString());
                if (Extension.ToInt32(row.Cells[1].Value) == Extension.ToInt32(cmbFormaPagt.SelectedValue) && row.Cells[5].Value.ToString() == NroTerminal)
                {
                    Mbox.Show("FORMA DE PAGAMENTO JÁ LANÇADA");
                    return;
                }
            }
            // Zero and negative amounts are refused before anything is written.
            if (Extension.ToFloat(txtValor.EditValue) == 0)
            {
                Mbox.Show("NÃO É POSSÍVEL INSERIR FORMA DE PAGAMENTO COM VALOR ZERADO ");
                return;
            }
            if (Extension.ToFloat(txtValor.EditValue) < 0)
            {
                Mbox.Show("NÃO É POSSÍVEL INSERIR FORMA DE PAGAMENTO COM VALOR NEGATIVO ");
                return;
            }
            // New rows go into the bound DataTable. row2[6] is the add flag in grid column 7, and
            // the date at table index 5 stays empty.
            var dt = (DataTable)dgFormaPagto.DataSource;
            var row2 = dt.NewRow();
            row2[0] = Extension.ToInt32(cmbFormaPagt.SelectedValue);
            row2[1] = cmbFormaPagt.Text;
            row2[2] = Extension.ToDecimal(txtValor.EditValue);
            row2[3] = txtNSU.Text;
            row2[4] = NroTerminal;
            row2[6] = true;
            dt.Rows.Add(row2);

            // The new line is written at once with the loaded terminal and date; its type 2 entry
            // lets a close without confirm delete it again.
            Pdv.IncluirFPagamento(_Terminal.Dados.CodEmpresa, NroTerminal, ToInt64(txtCupom.Text), ToInt32(cmbFormaPagt.SelectedValue), Extension.ToDouble(txtValor.EditValue), txtNSU.Text, ToInt32("0" + txtParc.Text), DataHora);

            if (!Usr.Equals(""))
                Soldaren.Comp.LogSistema.GravaLog("INCLFORMAPAGTO", Usr, "FrmDetalhaVenda", "Incluiu a Forma de Pagamento de " + ToInt32(cmbFormaPagt.SelectedValue), ToSingle(txtCupom.Text));
            Mudancas.Add("2;" + _Terminal.Dados.CodEmpresa + ";" + txtCupom.Text + ";" + ToInt32(cmbFormaPagt.SelectedValue).ToString() + ";" + Extension.ToDouble(txtValor.EditValue).ToString("F"));
            // Puts the amount still uncovered into txtValor: for a 100.00 sale with 60.00 already
            // listed and 30.00 added, it shows 10.00.
            txtValor.Text = (decimal.Parse(lblValorTotSelec.Text) - (total + Extension.ToDecimal(txtValor.EditValue))).ToString();

            dgFormaPagto.ClearSelection();
        }

        private void FrmAlterarMoeda_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Null after a successful confirm, so the added lines are kept.
            if (Mudancas == null)
                return;
            foreach (string mudanca in Mudancas)
            {
                // Only additions are undone; removals were never written, so they need nothing.
                if (mudanca.Substring(0, 1) != "2")
                    continue;
                var vector = mudanca.Split(';');
                Pdv.DeletaFPagamento(_Terminal.Dados.CodEmpresa, ToInt64(vector[2]), ToInt32(vector[3]), ToDouble(vector[4]), NroTerminal);

            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, which owns the context menu.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of dgFormaPagto's AddRange below sets the column indexes every handler relies
        /// on, and lblValorTotSelec starts with no text until a lookup fills it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.dgFormaPagto = new DataGridView();
            this.soldarenContextMenuStrip1 = new SoldarenContextMenuStrip(this.components);
            this.menuSep = new ToolStripMenuItem();
            this.label1 = new Label();
            this.txtCupom = new TextBox();
            this.label2 = new Label();
            this.cmbFormaPagt = new ComboBox();
            this.btnCancela = new Button();
            this.btnConfirma = new Button();
            this.txtParc = new TextBox();
            this.label6 = new Label();
            this.txtNSU = new TextBox();
            this.label5 = new Label();
            this.label4 = new Label();
            this.btnPesquisa = new Button();
            this.txtPrevenda = new TextBox();
            this.label8 = new Label();
            this.dgCartoesPOS = new DataGridView();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.label3 = new Label();
            this.txtNroTerminal = new TextBox();
            this.lblAlterarFp = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.label7 = new Label();
            this.lblValorTotSelec = new Label();
            this.btnRemover = new SimpleButton();
            this.btnAdd = new SimpleButton();
            this.txtValor = new SpinEdit();
            this.cbSelect = new DataGridViewCheckBoxColumn();
            this.Cod = new DataGridViewTextBoxColumn();
            this.DescFp = new DataGridViewTextBoxColumn();
            this.ValorFp = new DataGridViewTextBoxColumn();
            this.Nsu = new DataGridViewTextBoxColumn();
            this.NroEcf = new DataGridViewTextBoxColumn();
            this.DataHoraCfp = new DataGridViewTextBoxColumn();
            this.add = new DataGridViewCheckBoxColumn();
            ((ISupportInitialize)(this.dgFormaPagto)).BeginInit();
            this.soldarenContextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dgCartoesPOS)).BeginInit();
            ((ISupportInitialize)(this.txtValor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dgFormaPagto
            // 
            this.dgFormaPagto.AllowUserToAddRows = false;
            this.dgFormaPagto.BackgroundColor = Color.White;
            this.dgFormaPagto.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgFormaPagto.Columns.AddRange(new DataGridViewColumn[] {
            this.cbSelect,
            this.Cod,
            this.DescFp,
            this.ValorFp,
            this.Nsu,
            this.NroEcf,
            this.DataHoraCfp,
            this.add});
            this.dgFormaPagto.ContextMenuStrip = this.soldarenContextMenuStrip1;
            this.dgFormaPagto.Location = new Point(6, 147);
            this.dgFormaPagto.Name = "dgFormaPagto";
            this.dgFormaPagto.Size = new Size(617, 99);
            this.dgFormaPagto.TabIndex = 21;
            this.dgFormaPagto.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dgFormaPagto_CellMouseClick);
            this.dgFormaPagto.KeyPress += new KeyPressEventHandler(this.dgFormaPagto_KeyPress);
            // 
            // soldarenContextMenuStrip1
            // 
            this.soldarenContextMenuStrip1.AutoSize = false;
            this.soldarenContextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.menuSep});
            this.soldarenContextMenuStrip1.Name = "soldarenContextMenuStrip1";
            this.soldarenContextMenuStrip1.Size = new Size(170, 37);
            // 
            // menuSep
            // 
            this.menuSep.AutoSize = false;
            this.menuSep.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.menuSep.ForeColor = Color.Transparent;
            this.menuSep.Image = Resources.divisao;
            this.menuSep.ImageScaling = ToolStripItemImageScaling.None;
            this.menuSep.Name = "menuSep";
            this.menuSep.Size = new Size(240, 30);
            this.menuSep.Text = "Separar Forma Pagto";
            this.menuSep.TextDirection = ToolStripTextDirection.Horizontal;
            this.menuSep.TextImageRelation = TextImageRelation.Overlay;
            this.menuSep.Click += new EventHandler(this.menuSep_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(5, 42);
            this.label1.Name = "label1";
            this.label1.Size = new Size(40, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Cupom";
            // 
            // txtCupom
            // 
            this.txtCupom.Location = new Point(49, 39);
            this.txtCupom.Name = "txtCupom";
            this.txtCupom.Size = new Size(100, 21);
            this.txtCupom.TabIndex = 23;
            this.txtCupom.KeyPress += new KeyPressEventHandler(this.txtCupom_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 65);
            this.label2.Name = "label2";
            this.label2.Size = new Size(66, 13);
            this.label2.TabIndex = 24;
            this.label2.Text = "Forma Pagt.";
            // 
            // cmbFormaPagt
            // 
            this.cmbFormaPagt.FormattingEnabled = true;
            this.cmbFormaPagt.Location = new Point(78, 62);
            this.cmbFormaPagt.Name = "cmbFormaPagt";
            this.cmbFormaPagt.Size = new Size(320, 21);
            this.cmbFormaPagt.TabIndex = 25;
            this.cmbFormaPagt.SelectionChangeCommitted += new EventHandler(this.cmbFormaPagt_SelectionChangeCommitted);
            // 
            // btnCancela
            // 
            this.btnCancela.Image = Resources.Delete_32x32;
            this.btnCancela.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancela.Location = new Point(319, 431);
            this.btnCancela.Name = "btnCancela";
            this.btnCancela.Size = new Size(117, 63);
            this.btnCancela.TabIndex = 28;
            this.btnCancela.Text = "Cancela";
            this.btnCancela.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCancela.Click += new EventHandler(this.btnCancela_Click);
            // 
            // btnConfirma
            // 
            this.btnConfirma.Image = Resources.confirmar32_32;
            this.btnConfirma.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnConfirma.Location = new Point(196, 432);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new Size(117, 62);
            this.btnConfirma.TabIndex = 27;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnConfirma.Click += new EventHandler(this.btnConfirma_Click);
            // 
            // txtParc
            // 
            this.txtParc.Location = new Point(392, 89);
            this.txtParc.Name = "txtParc";
            this.txtParc.Size = new Size(41, 21);
            this.txtParc.TabIndex = 41;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(358, 92);
            this.label6.Name = "label6";
            this.label6.Size = new Size(28, 13);
            this.label6.TabIndex = 40;
            this.label6.Text = "Parc";
            // 
            // txtNSU
            // 
            this.txtNSU.Location = new Point(153, 89);
            this.txtNSU.Name = "txtNSU";
            this.txtNSU.Size = new Size(192, 21);
            this.txtNSU.TabIndex = 39;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(120, 92);
            this.label5.Name = "label5";
            this.label5.Size = new Size(27, 13);
            this.label5.TabIndex = 38;
            this.label5.Text = "NSU";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(6, 92);
            this.label4.Name = "label4";
            this.label4.Size = new Size(31, 13);
            this.label4.TabIndex = 36;
            this.label4.Text = "Valor";
            // 
            // btnPesquisa
            // 
            this.btnPesquisa.Location = new Point(155, 37);
            this.btnPesquisa.Name = "btnPesquisa";
            this.btnPesquisa.Size = new Size(30, 23);
            this.btnPesquisa.TabIndex = 42;
            this.btnPesquisa.Text = "...";
            this.btnPesquisa.UseVisualStyleBackColor = true;
            this.btnPesquisa.Click += new EventHandler(this.btnPesquisa_Click);
            // 
            // txtPrevenda
            // 
            this.txtPrevenda.Location = new Point(252, 39);
            this.txtPrevenda.Name = "txtPrevenda";
            this.txtPrevenda.Size = new Size(100, 21);
            this.txtPrevenda.TabIndex = 44;
            this.txtPrevenda.KeyPress += new KeyPressEventHandler(this.txtPrevenda_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(193, 42);
            this.label8.Name = "label8";
            this.label8.Size = new Size(53, 13);
            this.label8.TabIndex = 43;
            this.label8.Text = "Prevenda";
            // 
            // dgCartoesPOS
            // 
            this.dgCartoesPOS.AllowUserToAddRows = false;
            this.dgCartoesPOS.BackgroundColor = Color.White;
            this.dgCartoesPOS.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgCartoesPOS.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn3});
            this.dgCartoesPOS.Location = new Point(6, 311);
            this.dgCartoesPOS.Name = "dgCartoesPOS";
            this.dgCartoesPOS.Size = new Size(617, 114);
            this.dgCartoesPOS.TabIndex = 52;
            this.dgCartoesPOS.CellClick += new DataGridViewCellEventHandler(this.dgCartoesPOS_CellClick);
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "NroCupom";
            this.dataGridViewTextBoxColumn2.HeaderText = "Cupom";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 150;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Data";
            this.dataGridViewTextBoxColumn4.HeaderText = "Data";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Valor";
            this.dataGridViewTextBoxColumn3.HeaderText = "Valor";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(358, 42);
            this.label3.Name = "label3";
            this.label3.Size = new Size(64, 13);
            this.label3.TabIndex = 53;
            this.label3.Text = "NroTerminal";
            // 
            // txtNroTerminal
            // 
            this.txtNroTerminal.Location = new Point(428, 37);
            this.txtNroTerminal.Name = "txtNroTerminal";
            this.txtNroTerminal.Size = new Size(195, 21);
            this.txtNroTerminal.TabIndex = 54;
            // 
            // lblAlterarFp
            // 
            this.lblAlterarFp.Appearance.BackColor = Color.Red;
            this.lblAlterarFp.Appearance.BackColor2 = Color.Blue;
            this.lblAlterarFp.Appearance.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblAlterarFp.Appearance.ForeColor = Color.White;
            this.lblAlterarFp.Appearance.Options.UseBackColor = true;
            this.lblAlterarFp.Appearance.Options.UseFont = true;
            this.lblAlterarFp.Appearance.Options.UseForeColor = true;
            this.lblAlterarFp.Appearance.Options.UseTextOptions = true;
            this.lblAlterarFp.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.lblAlterarFp.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.lblAlterarFp.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblAlterarFp.Location = new Point(6, 9);
            this.lblAlterarFp.Name = "lblAlterarFp";
            this.lblAlterarFp.Size = new Size(617, 22);
            this.lblAlterarFp.TabIndex = 55;
            this.lblAlterarFp.Text = "ALTERAR FORMA PAGTO";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = Color.Red;
            this.labelControl1.Appearance.BackColor2 = Color.Blue;
            this.labelControl1.Appearance.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.ForeColor = Color.White;
            this.labelControl1.Appearance.Options.UseBackColor = true;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.labelControl1.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.labelControl1.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl1.Location = new Point(6, 119);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(617, 22);
            this.labelControl1.TabIndex = 56;
            this.labelControl1.Text = "FORMA PAGAMENTO";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = Color.Red;
            this.labelControl2.Appearance.BackColor2 = Color.Blue;
            this.labelControl2.Appearance.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.ForeColor = Color.White;
            this.labelControl2.Appearance.Options.UseBackColor = true;
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.labelControl2.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.labelControl2.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl2.Location = new Point(6, 283);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(617, 22);
            this.labelControl2.TabIndex = 57;
            this.labelControl2.Text = "CARTÃO POS";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(8, 257);
            this.label7.Name = "label7";
            this.label7.Size = new Size(61, 16);
            this.label7.TabIndex = 58;
            this.label7.Text = "TOTAL:";
            // 
            // lblValorTotSelec
            // 
            this.lblValorTotSelec.BackColor = Color.GhostWhite;
            this.lblValorTotSelec.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblValorTotSelec.Location = new Point(76, 257);
            this.lblValorTotSelec.Name = "lblValorTotSelec";
            this.lblValorTotSelec.Size = new Size(56, 16);
            this.lblValorTotSelec.TabIndex = 59;
            // 
            // btnRemover
            // 
            this.btnRemover.Appearance.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnRemover.Appearance.Options.UseFont = true;
            this.btnRemover.ImageOptions.Image = Resources.cancel_16x16;
            this.btnRemover.Location = new Point(536, 85);
            this.btnRemover.Name = "btnRemover";
            this.btnRemover.Size = new Size(87, 28);
            this.btnRemover.TabIndex = 61;
            this.btnRemover.Text = "Remover";
            this.btnRemover.Visible = false;
            this.btnRemover.Click += new EventHandler(this.btnRemover_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Appearance.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Appearance.Options.UseFont = true;
            this.btnAdd.ImageOptions.Image = Resources.add_16x16;
            this.btnAdd.Location = new Point(439, 85);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(91, 28);
            this.btnAdd.TabIndex = 62;
            this.btnAdd.Text = "Adicionar";
            this.btnAdd.Visible = false;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // txtValor
            // 
            this.txtValor.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtValor.Enabled = false;
            this.txtValor.Location = new Point(43, 90);
            this.txtValor.Name = "txtValor";
            this.txtValor.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.txtValor.Properties.DisplayFormat.FormatString = "C";
            this.txtValor.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.txtValor.Properties.EditFormat.FormatString = "C";
            this.txtValor.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.txtValor.Properties.Mask.EditMask = "C";
            this.txtValor.Properties.Mask.SaveLiteral = false;
            this.txtValor.Properties.Mask.ShowPlaceHolders = false;
            this.txtValor.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtValor.Size = new Size(71, 20);
            this.txtValor.TabIndex = 63;
            // 
            // cbSelect
            // 
            this.cbSelect.HeaderText = "";
            this.cbSelect.Name = "cbSelect";
            // 
            // Cod
            // 
            this.Cod.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Cod.DataPropertyName = "CodFPagto_cfp";
            this.Cod.HeaderText = "Cod";
            this.Cod.Name = "Cod";
            this.Cod.ReadOnly = true;
            // 
            // DescFp
            // 
            this.DescFp.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.DescFp.DataPropertyName = "Descricao_fp";
            this.DescFp.HeaderText = "Descricao";
            this.DescFp.Name = "DescFp";
            this.DescFp.ReadOnly = true;
            // 
            // ValorFp
            // 
            this.ValorFp.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ValorFp.DataPropertyName = "Valor_Cfp";
            this.ValorFp.HeaderText = "Valor";
            this.ValorFp.Name = "ValorFp";
            this.ValorFp.ReadOnly = true;
            // 
            // Nsu
            // 
            this.Nsu.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Nsu.DataPropertyName = "Nsu_cfp";
            this.Nsu.HeaderText = "Nsu";
            this.Nsu.Name = "Nsu";
            this.Nsu.ReadOnly = true;
            // 
            // NroEcf
            // 
            this.NroEcf.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.NroEcf.DataPropertyName = "NroEcf_cfp";
            this.NroEcf.HeaderText = "NroEcf";
            this.NroEcf.Name = "NroEcf";
            this.NroEcf.ReadOnly = true;
            // 
            // DataHoraCfp
            // 
            this.DataHoraCfp.DataPropertyName = "DataHora_cfp";
            this.DataHoraCfp.HeaderText = "DataHora";
            this.DataHoraCfp.Name = "DataHoraCfp";
            this.DataHoraCfp.ReadOnly = true;
            this.DataHoraCfp.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // add
            // 
            this.add.DataPropertyName = "add";
            this.add.HeaderText = "add";
            this.add.Name = "add";
            this.add.Resizable = DataGridViewTriState.True;
            this.add.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.add.Visible = false;
            // 
            // FrmAlterarMoeda
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(630, 500);
            this.Controls.Add(this.txtValor);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemover);
            this.Controls.Add(this.lblValorTotSelec);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lblAlterarFp);
            this.Controls.Add(this.txtNroTerminal);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dgCartoesPOS);
            this.Controls.Add(this.txtPrevenda);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btnPesquisa);
            this.Controls.Add(this.txtParc);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtNSU);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnCancela);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.cmbFormaPagt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCupom);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgFormaPagto);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAlterarMoeda";
            this.Opacity = 0.95D;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Alterar forma de pagamento";
            this.FormClosing += new FormClosingEventHandler(this.FrmAlterarMoeda_FormClosing);
            this.Load += new EventHandler(this.FrmAlterarMoeda_Load);
            ((ISupportInitialize)(this.dgFormaPagto)).EndInit();
            this.soldarenContextMenuStrip1.ResumeLayout(false);
            ((ISupportInitialize)(this.dgCartoesPOS)).EndInit();
            ((ISupportInitialize)(this.txtValor.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
