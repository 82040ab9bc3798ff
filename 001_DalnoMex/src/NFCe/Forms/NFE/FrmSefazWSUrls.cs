/*
 * A Windows Forms screen for keeping SefazWSUrls records: service name, model, environment type,
 * data version, authorizer, class and method names, URL, SOAP result tag and SOAP action.
 * Consultar fills the Janus grid with a filtered list. Double-clicking a row copies it into the
 * edit boxes and enables Alterar. Novo clears the boxes and re-enables Gravar. Gravar inserts,
 * Alterar updates and Excluir deletes, and each then patches the List<SefazWSUrls> bound to the
 * grid rather than querying again. That bound list is the shared state, so Load runs Novo first to
 * give the grid an empty list that later handlers can cast and change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using NFCe.Classes.NFE.WebServices;
using MaximusHelper.Db;
using Soldaren.Comp.Classes.Config;
using Soldaren.Comp.Classes.AcessoDados;

namespace NFCe.Forms.NFE
{
	public class FrmSefazWSUrls : OfficeForm
	{
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Disabled in the designer, so its value comes only from Novo ("0") or from a
		/// double-clicked row, never from typing.
		/// </summary>
		private TextBoxX txtId;
		private System.Windows.Forms.Label label2;
		private TextBoxX txtVersao;
		private System.Windows.Forms.Label label1;
		private TextBoxX txtServico;
		private System.Windows.Forms.Label label3;
		private TextBoxX txtUrl;
		private System.Windows.Forms.Label label5;
		private TextBoxX txtSefazAut;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Limited to one character by the designer, as txtModNF is to two.
		/// </summary>
		private TextBoxX txtTpAmb;
		private System.Windows.Forms.Label label7;
		private TextBoxX txtModNF;
		private System.Windows.Forms.Label label8;
		private TextBoxX txtNomeMetodo;
		private System.Windows.Forms.Label label9;
		private TextBoxX txtTagResultSoap;
		private System.Windows.Forms.Label label10;
		private TextBoxX txtSoapAction;
		private System.Windows.Forms.Label label13;
		private TextBoxX txtNomeClasse;
		private Bar bar2;
		private System.Windows.Forms.Label label12;
		private TextBoxX txtPesqNomeServico;
		private System.Windows.Forms.Label label11;
		private TextBoxX txtPesqSefazAut;
		public ButtonItem btnNovo;
		public ButtonItem btnGravar;
		public ButtonItem btnAlterar;
		private ButtonItem btnExcluir;
		public ButtonItem btnConsultar;
		private PanelEx panelEx1;
        private Janus.Windows.GridEX.GridEX gridUrls;
        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmSefazWSUrls()
        {
            InitializeComponent();

            // Set after InitializeComponent so the resource icon replaces whatever the designer
            // assigned.
            this.Icon = DalnoMex.Properties.Resources.Beltavik_CAIXA_Cor_Forte;
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            try
            {
                // Both filters become prefix patterns ending in "%", so "SP" becomes "SP%" and an
                // empty box becomes a lone "%".
                string pesqSefaz = this.txtPesqSefazAut.Text == string.Empty ? "%" : this.txtPesqSefazAut.Text + "%";
                string pesqNomeServico = this.txtPesqNomeServico.Text == string.Empty ? "%" : this.txtPesqNomeServico.Text + "%";

                List<NFCe.Classes.NFE.WebServices.SefazWSUrls> listaWSUrls = Classes.NFE.WebServices.SefazWSUrls.ListaWSUrls(pesqSefaz, pesqNomeServico);

                this.gridUrls.DataSource = listaWSUrls;
                // Rebuilds the grid columns from the newly bound list's item type.
                this.gridUrls.RetrieveStructure();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro " + ex.Message + " ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAlterar_Click(object sender, EventArgs e)
        {
            try
            {
                // Every field is rebuilt from the text boxes, so a box left blank is written as
                // blank, not kept from the stored record.
                SefazWSUrls url = new SefazWSUrls();
               
                url.Id = txtId.Text.ToInt64();
                url.Servico = this.txtServico.Text;
                url.ModNF =  this.txtModNF.Text;
                url.TpAmb = this.txtTpAmb.Text;
                url.Versao = this.txtVersao.Text;
                url.SefazAut = this.txtSefazAut.Text;
                url.NomeMetodo = this.txtNomeMetodo.Text;
                url.NomeClasse = this.txtNomeClasse.Text;
                url.Url = this.txtUrl.Text;
                url.TagResultSoap = this.txtTagResultSoap.Text;
                url.SoapAction = this.txtSoapAction.Text;

                DbHelper db = new DbHelper();
                // Persists as an update keyed by the Id loaded from the double-clicked row.
                db.ExecuteNonQueryObjeto<SefazWSUrls>(url, eTipoPersistencia.ptUpdate, eTipoReplicacao.ptSTL);

                var lista = this.gridUrls.DataSource as List<SefazWSUrls>;
                // The edited object replaces the grid entry with the same Id. If no entry matches
                // (i = -1), the list is left as it is and only the database changes.
                int i = lista.FindIndex(x => x.Id == url.Id);
                if (i >= 0)
                    lista[i] = url;
                this.gridUrls.Refresh();

                MessageBox.Show("Registro alterado com Sucesso!!! ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro " + ex.Message + " ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Puts the form in insert mode. Load also calls it, with null arguments, which it never
        /// reads.
        /// </summary>
        private void btnNovo_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnAlterar.Enabled = false;
                this.btnGravar.Enabled = true;
                this.txtId.Text = "0";
                this.txtServico.Text = string.Empty;
                this.txtModNF.Text = string.Empty;
                this.txtTpAmb.Text = string.Empty;
                this.txtVersao.Text = string.Empty;
                this.txtSefazAut.Text = string.Empty;
                this.txtNomeClasse.Text = string.Empty;
                this.txtNomeMetodo.Text = string.Empty;
                this.txtUrl.Text = string.Empty;
                this.txtTagResultSoap.Text = string.Empty;
                this.txtSoapAction.Text = string.Empty;
                // A fresh empty list lets Gravar and Excluir cast DataSource to List<SefazWSUrls>
                // and add or remove items, even before any search.
                this.gridUrls.DataSource = new List<SefazWSUrls>();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro " + ex.Message + " ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handler for the Gravar button. It stays enabled afterwards, so clicking it again inserts
        /// another record with the next Id.
        /// </summary>
        private void btnAdicionar_Click(object sender, EventArgs e)
        {
            try
            {                
                SefazWSUrls url = new SefazWSUrls();

                // The new Id is the current maximum Id plus one. If the maximum is 41, the record
                // gets 42. The txtId box is ignored here.
                url.Id = Convert.ToInt64(Gerenciador.MaxValue(new SefazWSUrls(), "Id")) + 1;
                url.Servico = this.txtServico.Text;
                url.ModNF = this.txtModNF.Text;
                url.TpAmb = this.txtTpAmb.Text;
                url.Versao = this.txtVersao.Text;
                url.SefazAut = this.txtSefazAut.Text;
                url.NomeClasse = this.txtNomeClasse.Text;
                url.NomeMetodo = this.txtNomeMetodo.Text;
                url.Url = this.txtUrl.Text;
                url.TagResultSoap = this.txtTagResultSoap.Text;
                url.SoapAction = this.txtSoapAction.Text;

                DbHelper db = new DbHelper();
                db.ExecuteNonQueryObjeto<SefazWSUrls>(url, eTipoPersistencia.ptInsert, eTipoReplicacao.ptSTL);

                // The saved object is appended to the bound list, so the grid shows it without a
                // new query.
                List<SefazWSUrls> lt = this.gridUrls.DataSource as List<SefazWSUrls>;
                lt.Add(url);

                // Binding an empty list and then the same list again makes the grid pick up the
                // changed contents of an instance it already holds.
                this.gridUrls.DataSource = new List<SefazWSUrls>();
                this.gridUrls.DataSource = lt;
                
                MessageBox.Show("Registro incluído com Sucesso!!! ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);        
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro " + ex.Message + " ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            try
            {
                // With no rows there is no current row to read, so nothing is deleted.
                if (this.gridUrls.RecordCount > 0)
                {
                    List<SefazWSUrls> lt = this.gridUrls.DataSource as List<SefazWSUrls>;
                    SefazWSUrls url = this.gridUrls.CurrentRow.DataRow as SefazWSUrls;
                    // The database delete runs before the list removal, so if it throws, the grid
                    // keeps the row. There is no confirmation prompt, and the edit boxes keep the
                    // deleted record's values.
                    SefazWSUrls.Delete(url.Id);
                    lt.Remove(url);

                    this.gridUrls.DataSource = new List<SefazWSUrls>();
                    this.gridUrls.DataSource = lt;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro " + ex.Message + " ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void frmWSUrls_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs Novo before any user action so the grid is bound to a list from the start.
                this.btnNovo_Click(null, null);
                this.gridUrls.ApplicationVisualStyles();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro " + ex.Message + " ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the grid's current row, not the row in the event arguments, and switches to edit
        /// mode by enabling Alterar and disabling Gravar.
        /// </summary>
        private void gridUrls_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            try
            {
                
                   if (this.gridUrls.RecordCount > 0)
                   {
                       SefazWSUrls url = this.gridUrls.CurrentRow.DataRow as SefazWSUrls;
                       this.txtServico.Text = url.Servico;
                       this.txtModNF.Text = url.ModNF;
                       this.txtTpAmb.Text = url.TpAmb;
                       this.txtVersao.Text = url.Versao;
                       this.txtSefazAut.Text = url.SefazAut;
                       // Setting Id here is what lets Alterar target this record, since the Id box
                       // cannot be edited.
                       this.txtId.Text = url.Id.ToString();
                       this.txtNomeClasse.Text = url.NomeClasse;
                       this.txtNomeMetodo.Text = url.NomeMetodo;
                       this.txtUrl.Text = url.Url;
                       this.txtTagResultSoap.Text = url.TagResultSoap;
                       this.txtSoapAction.Text = url.SoapAction;
                       this.btnAlterar.Enabled = true;
                       this.btnGravar.Enabled = false;
                   }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro " + ex.Message + " ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the toolbar docked at the top, the edit panel docked below it and the grid
		/// filling the rest. It wires Gravar to btnAdicionar_Click with F6, Alterar with F7 and
		/// Consultar with F8, and hooks the form's Load event. It loads the grid layout and the
		/// selection background images from the form's resources.
		/// </summary>
		private void InitializeComponent()
		{
            Janus.Windows.GridEX.GridEXLayout gridUrls_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.Common.Layouts.JanusLayoutReference gridUrls_Layout_0_Reference_0 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.SelectedFormatStyle.BackgroundImage");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSefazWSUrls));
            Janus.Windows.Common.Layouts.JanusLayoutReference gridUrls_Layout_0_Reference_1 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.SelectedInactiveFormatStyle.BackgroundImage");
            this.label4 = new System.Windows.Forms.Label();
            this.txtId = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label2 = new System.Windows.Forms.Label();
            this.txtVersao = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label1 = new System.Windows.Forms.Label();
            this.txtServico = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUrl = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSefazAut = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label6 = new System.Windows.Forms.Label();
            this.txtTpAmb = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label7 = new System.Windows.Forms.Label();
            this.txtModNF = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label8 = new System.Windows.Forms.Label();
            this.txtNomeMetodo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label9 = new System.Windows.Forms.Label();
            this.txtTagResultSoap = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSoapAction = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label13 = new System.Windows.Forms.Label();
            this.txtNomeClasse = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.txtPesqNomeServico = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPesqSefazAut = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnNovo = new DevComponents.DotNetBar.ButtonItem();
            this.btnGravar = new DevComponents.DotNetBar.ButtonItem();
            this.btnAlterar = new DevComponents.DotNetBar.ButtonItem();
            this.btnExcluir = new DevComponents.DotNetBar.ButtonItem();
            this.btnConsultar = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.gridUrls = new Janus.Windows.GridEX.GridEX();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            this.bar2.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUrls)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label4.Location = new System.Drawing.Point(477, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 13);
            this.label4.TabIndex = 27;
            this.label4.Text = "Id";
            // 
            // txtId
            // 
            this.txtId.Border.Class = "TextBoxBorder";
            this.txtId.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtId.Enabled = false;
            this.txtId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtId.Location = new System.Drawing.Point(477, 26);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(60, 22);
            this.txtId.TabIndex = 5;
            this.txtId.Text = "0";
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label2.Location = new System.Drawing.Point(297, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 26;
            this.label2.Text = "Versão Dados";
            // 
            // txtVersao
            // 
            this.txtVersao.Border.Class = "TextBoxBorder";
            this.txtVersao.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtVersao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtVersao.Location = new System.Drawing.Point(296, 26);
            this.txtVersao.Name = "txtVersao";
            this.txtVersao.Size = new System.Drawing.Size(75, 22);
            this.txtVersao.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label1.Location = new System.Drawing.Point(13, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Nome Serviço";
            // 
            // txtServico
            // 
            this.txtServico.Border.Class = "TextBoxBorder";
            this.txtServico.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtServico.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtServico.Location = new System.Drawing.Point(12, 26);
            this.txtServico.Name = "txtServico";
            this.txtServico.Size = new System.Drawing.Size(173, 22);
            this.txtServico.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label3.Location = new System.Drawing.Point(194, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 29;
            this.label3.Text = "Url";
            // 
            // txtUrl
            // 
            this.txtUrl.Border.Class = "TextBoxBorder";
            this.txtUrl.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtUrl.Location = new System.Drawing.Point(193, 70);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(555, 22);
            this.txtUrl.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label5.Location = new System.Drawing.Point(378, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 13);
            this.label5.TabIndex = 31;
            this.label5.Text = "Sefaz.Autorizador";
            // 
            // txtSefazAut
            // 
            this.txtSefazAut.Border.Class = "TextBoxBorder";
            this.txtSefazAut.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSefazAut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtSefazAut.Location = new System.Drawing.Point(377, 26);
            this.txtSefazAut.Name = "txtSefazAut";
            this.txtSefazAut.Size = new System.Drawing.Size(94, 22);
            this.txtSefazAut.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label6.Location = new System.Drawing.Point(246, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 13);
            this.label6.TabIndex = 33;
            this.label6.Text = "Tp.Amb";
            // 
            // txtTpAmb
            // 
            this.txtTpAmb.Border.Class = "TextBoxBorder";
            this.txtTpAmb.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTpAmb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtTpAmb.Location = new System.Drawing.Point(245, 26);
            this.txtTpAmb.MaxLength = 1;
            this.txtTpAmb.Name = "txtTpAmb";
            this.txtTpAmb.Size = new System.Drawing.Size(45, 22);
            this.txtTpAmb.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label7.Location = new System.Drawing.Point(194, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 13);
            this.label7.TabIndex = 35;
            this.label7.Text = "Mod.NF";
            // 
            // txtModNF
            // 
            this.txtModNF.Border.Class = "TextBoxBorder";
            this.txtModNF.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtModNF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtModNF.Location = new System.Drawing.Point(193, 26);
            this.txtModNF.MaxLength = 2;
            this.txtModNF.Name = "txtModNF";
            this.txtModNF.Size = new System.Drawing.Size(46, 22);
            this.txtModNF.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label8.Location = new System.Drawing.Point(13, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(97, 13);
            this.label8.TabIndex = 37;
            this.label8.Text = "Nome Método";
            // 
            // txtNomeMetodo
            // 
            this.txtNomeMetodo.Border.Class = "TextBoxBorder";
            this.txtNomeMetodo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtNomeMetodo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtNomeMetodo.Location = new System.Drawing.Point(12, 70);
            this.txtNomeMetodo.Name = "txtNomeMetodo";
            this.txtNomeMetodo.Size = new System.Drawing.Size(173, 22);
            this.txtNomeMetodo.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label9.Location = new System.Drawing.Point(13, 98);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(109, 12);
            this.label9.TabIndex = 39;
            this.label9.Text = "Tag Result Soap";
            // 
            // txtTagResultSoap
            // 
            this.txtTagResultSoap.Border.Class = "TextBoxBorder";
            this.txtTagResultSoap.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTagResultSoap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtTagResultSoap.Location = new System.Drawing.Point(13, 114);
            this.txtTagResultSoap.Name = "txtTagResultSoap";
            this.txtTagResultSoap.Size = new System.Drawing.Size(172, 22);
            this.txtTagResultSoap.TabIndex = 9;
            // 
            // label10
            // 
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label10.Location = new System.Drawing.Point(194, 98);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(96, 13);
            this.label10.TabIndex = 41;
            this.label10.Text = "Soap Action";
            // 
            // txtSoapAction
            // 
            this.txtSoapAction.Border.Class = "TextBoxBorder";
            this.txtSoapAction.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSoapAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtSoapAction.Location = new System.Drawing.Point(193, 114);
            this.txtSoapAction.Name = "txtSoapAction";
            this.txtSoapAction.Size = new System.Drawing.Size(555, 22);
            this.txtSoapAction.TabIndex = 10;
            // 
            // label13
            // 
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label13.Location = new System.Drawing.Point(544, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(69, 13);
            this.label13.TabIndex = 47;
            this.label13.Text = "Nome Classe";
            // 
            // txtNomeClasse
            // 
            this.txtNomeClasse.Border.Class = "TextBoxBorder";
            this.txtNomeClasse.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtNomeClasse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtNomeClasse.Location = new System.Drawing.Point(543, 26);
            this.txtNomeClasse.Name = "txtNomeClasse";
            this.txtNomeClasse.Size = new System.Drawing.Size(205, 22);
            this.txtNomeClasse.TabIndex = 6;
            // 
            // bar2
            // 
            this.bar2.AccessibleDescription = "Navigation (bar3)";
            this.bar2.AccessibleName = "Navigation";
            this.bar2.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar2.Controls.Add(this.txtPesqNomeServico);
            this.bar2.Controls.Add(this.txtPesqSefazAut);
            this.bar2.Controls.Add(this.label11);
            this.bar2.Controls.Add(this.label12);
            this.bar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar2.DockLine = 1;
            this.bar2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.bar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNovo,
            this.btnGravar,
            this.btnAlterar,
            this.btnExcluir,
            this.btnConsultar});
            this.bar2.Location = new System.Drawing.Point(0, 0);
            this.bar2.Name = "bar2";
            this.bar2.Size = new System.Drawing.Size(790, 71);
            this.bar2.Stretch = true;
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar2.TabIndex = 300;
            this.bar2.TabStop = false;
            this.bar2.Text = "Navigation";
            // 
            // txtPesqNomeServico
            // 
            this.txtPesqNomeServico.Border.Class = "TextBoxBorder";
            this.txtPesqNomeServico.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPesqNomeServico.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtPesqNomeServico.Location = new System.Drawing.Point(412, 44);
            this.txtPesqNomeServico.Name = "txtPesqNomeServico";
            this.txtPesqNomeServico.Size = new System.Drawing.Size(159, 22);
            this.txtPesqNomeServico.TabIndex = 52;
            this.txtPesqNomeServico.Tag = "NaoValidar";
            // 
            // txtPesqSefazAut
            // 
            this.txtPesqSefazAut.Border.Class = "TextBoxBorder";
            this.txtPesqSefazAut.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPesqSefazAut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtPesqSefazAut.Location = new System.Drawing.Point(294, 44);
            this.txtPesqSefazAut.Name = "txtPesqSefazAut";
            this.txtPesqSefazAut.Size = new System.Drawing.Size(112, 22);
            this.txtPesqSefazAut.TabIndex = 50;
            this.txtPesqSefazAut.Tag = "NaoValidar";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(291, 28);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(93, 13);
            this.label11.TabIndex = 51;
            this.label11.Text = "Sefaz Autorizador";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(409, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 13);
            this.label12.TabIndex = 53;
            this.label12.Text = "Nome Serviço";
            // 
            // btnNovo
            // 
            this.btnNovo.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnNovo.GlobalName = "bBack";
            this.btnNovo.Image = global::DalnoMex.Properties.Resources.New48x48;
            this.btnNovo.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnNovo.Name = "btnNovo";
            this.btnNovo.Text = "Novo\r\n";
            this.btnNovo.Click += new System.EventHandler(this.btnNovo_Click);
            // 
            // btnGravar
            // 
            this.btnGravar.BeginGroup = true;
            this.btnGravar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnGravar.GlobalName = "bForward";
            this.btnGravar.Image = global::DalnoMex.Properties.Resources.Save48x48;
            this.btnGravar.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F6);
            this.btnGravar.Text = "Gravar\r\n";
            this.btnGravar.Click += new System.EventHandler(this.btnAdicionar_Click);
            // 
            // btnAlterar
            // 
            this.btnAlterar.BeginGroup = true;
            this.btnAlterar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAlterar.Enabled = false;
            this.btnAlterar.Image = global::DalnoMex.Properties.Resources.Edit48x48;
            this.btnAlterar.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnAlterar.Name = "btnAlterar";
            this.btnAlterar.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F7);
            this.btnAlterar.Text = "Alterar\r\n";
            this.btnAlterar.Click += new System.EventHandler(this.btnAlterar_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnExcluir.BeginGroup = true;
            this.btnExcluir.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnExcluir.Image = global::DalnoMex.Properties.Resources.Delete_32x32;
            this.btnExcluir.ImageFixedSize = new System.Drawing.Size(48, 48);
            this.btnExcluir.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Text = "Excluir";
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // btnConsultar
            // 
            this.btnConsultar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnConsultar.GlobalName = "bStop";
            this.btnConsultar.Image = global::DalnoMex.Properties.Resources.Search48x48;
            this.btnConsultar.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F8);
            this.btnConsultar.Text = "Consultar";
            this.btnConsultar.Click += new System.EventHandler(this.btnConsultar_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.panelEx1.Controls.Add(this.label9);
            this.panelEx1.Controls.Add(this.label5);
            this.panelEx1.Controls.Add(this.label13);
            this.panelEx1.Controls.Add(this.txtServico);
            this.panelEx1.Controls.Add(this.txtVersao);
            this.panelEx1.Controls.Add(this.txtNomeClasse);
            this.panelEx1.Controls.Add(this.label10);
            this.panelEx1.Controls.Add(this.txtId);
            this.panelEx1.Controls.Add(this.txtSoapAction);
            this.panelEx1.Controls.Add(this.txtUrl);
            this.panelEx1.Controls.Add(this.txtTagResultSoap);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.txtSefazAut);
            this.panelEx1.Controls.Add(this.txtNomeMetodo);
            this.panelEx1.Controls.Add(this.txtTpAmb);
            this.panelEx1.Controls.Add(this.txtModNF);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.label7);
            this.panelEx1.Controls.Add(this.label6);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.Controls.Add(this.label8);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 71);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(790, 146);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 301;
            // 
            // gridUrls
            // 
            this.gridUrls.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridUrls.AlternatingColors = true;
            this.gridUrls.BackColor = System.Drawing.Color.White;
            this.gridUrls.CardViewGridlines = Janus.Windows.GridEX.CardViewGridlines.Both;
            this.gridUrls.CardWidth = 200;
            this.gridUrls.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.gridUrls.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridUrls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridUrls.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextCell;
            this.gridUrls.ExpandableCards = false;
            this.gridUrls.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
            this.gridUrls.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gridUrls.GridLines = Janus.Windows.GridEX.GridLines.None;
            this.gridUrls.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
            this.gridUrls.GroupByBoxVisible = false;
            this.gridUrls.GroupExpandBoxStyle = Janus.Windows.GridEX.ExpandBoxStyle.Plus;
            this.gridUrls.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Office2007;

            gridUrls_Layout_0.Description = "tes";
            gridUrls_Layout_0.IsCurrentLayout = true;
            gridUrls_Layout_0.Key = "Grid1";
            gridUrls_Layout_0_Reference_0.Instance = ((object)(resources.GetObject("gridUrls_Layout_0_Reference_0.Instance")));
            gridUrls_Layout_0_Reference_1.Instance = ((object)(resources.GetObject("gridUrls_Layout_0_Reference_1.Instance")));
            gridUrls_Layout_0.LayoutReferences.AddRange(new Janus.Windows.Common.Layouts.JanusLayoutReference[] {
            gridUrls_Layout_0_Reference_0,
            gridUrls_Layout_0_Reference_1});
            gridUrls_Layout_0.LayoutString = resources.GetString("gridUrls_Layout_0.LayoutString");
            this.gridUrls.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            gridUrls_Layout_0});
            this.gridUrls.Location = new System.Drawing.Point(0, 217);
            this.gridUrls.Name = "gridUrls";
            this.gridUrls.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
            this.gridUrls.SelectedFormatStyle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridUrls.SelectedFormatStyle.BackgroundImage")));
            this.gridUrls.SelectedFormatStyle.BackgroundImageDrawMode = Janus.Windows.GridEX.BackgroundImageDrawMode.TileFlipXY;
            this.gridUrls.SelectedInactiveFormatStyle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridUrls.SelectedInactiveFormatStyle.BackgroundImage")));
            this.gridUrls.SelectedInactiveFormatStyle.BackgroundImageDrawMode = Janus.Windows.GridEX.BackgroundImageDrawMode.TileFlipXY;
            this.gridUrls.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.gridUrls.Size = new System.Drawing.Size(790, 323);
            this.gridUrls.TabIndex = 303;
            this.gridUrls.TotalRowPosition = Janus.Windows.GridEX.TotalRowPosition.BottomFixed;
            this.gridUrls.UseGroupRowSelector = true;
            this.gridUrls.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridUrls.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gridUrls_RowDoubleClick);
            // 
            // FrmSefazWSUrls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 540);
            this.Controls.Add(this.gridUrls);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.bar2);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSefazWSUrls";
            this.Text = "Webservice";
            this.Load += new System.EventHandler(this.frmWSUrls_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            this.bar2.ResumeLayout(false);
            this.bar2.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridUrls)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
