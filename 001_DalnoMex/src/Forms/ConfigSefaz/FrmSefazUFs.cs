/*
 * Maintains SefazUFs records through a form: text boxes hold one record, toolbar buttons insert,
 * update, delete or list records, and the grid holds a List<SefazUFs> that each handler edits in
 * place after its database call. Loading runs the same reset as Novo, so the grid starts with an
 * empty list and only Consultar fills it from SefazUFs.ListaUFs. Double-clicking a row copies it
 * into the text boxes and switches from Gravar to Alterar; Novo switches back. txtId carries the
 * record key between these steps and is disabled, so only code sets it. Every handler catches any
 * exception and shows its message in a dialog.
 */
using Soldaren.Comp.Classes.AcessoDados;
using Soldaren.Comp.Classes.Config;
using MaximusHelper.Db;
using NFCe.Classes.NFE.WebServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoMex.Forms.ConfigSefaz
{
    public class FrmSefazUFs : DevComponents.DotNetBar.OfficeForm
    {
        private Label label7;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUF;
        private Label label6;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCodUF;
        private Label label5;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSefazAut;
        private Label label4;
        private DevComponents.DotNetBar.Controls.TextBoxX txtId;
        private Label label2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSefazCont;
        private Label label1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNome;
        private DevComponents.DotNetBar.Bar bar2;
        public DevComponents.DotNetBar.ButtonItem btnNovo;
        public DevComponents.DotNetBar.ButtonItem btnGravar;
        public DevComponents.DotNetBar.ButtonItem btnAlterar;
        public DevComponents.DotNetBar.ButtonItem btnConsultar;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private Janus.Windows.GridEX.GridEX gridUFs;
        private DevComponents.DotNetBar.ButtonItem btnExcluir;
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmSefazUFs()
        {
            InitializeComponent();
            Icon = Properties.Resources.Maximus_CAIXA_Cor_Forte;
        }

        private void frmUFs_Load(object sender, EventArgs e)
        {
            try
            {
                // Reuses the Novo reset so the grid's DataSource is a List<SefazUFs> rather than
                // null, which Gravar and Alterar need because they cast it to a list and modify
                // it.
                btnNovo_Click(null, null);
                gridUFs.ApplicationVisualStyles();
            }
            catch (Exception l)
            {
                MessageBox.Show("Erro " + l.Message + " ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            try
            {
                List<SefazUFs> listaUFs = SefazUFs.ListaUFs();
                gridUFs.DataSource = listaUFs;
                // Builds the grid columns from the properties of the newly bound SefazUFs list.
                gridUFs.RetrieveStructure();
            }
            catch (Exception l)
            {
                MessageBox.Show("Erro " + l.Message + " ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAlterar_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds a fresh object from the text boxes instead of editing the grid row, so
                // the key comes only from txtId, which a row double-click filled.
                SefazUFs lRegistro = new SefazUFs();
                lRegistro.Nome = txtNome.Text;
                lRegistro.UF = txtUF.Text;
                lRegistro.CodUF = txtCodUF.Text;
                lRegistro.SefazAut = txtSefazAut.Text;
                lRegistro.SefazCont = txtSefazCont.Text;
                lRegistro.Id = txtId.Text.ToInt64();

                DbHelper sql = new DbHelper();
                sql.ExecuteNonQueryObjeto(lRegistro, eTipoPersistencia.Alterar, eTipoReplicacao.Down, null, true);

                // Swaps the list entry with the same Id for the new object; if none matches,
                // FindIndex returns -1 and the list stays as it was even though the database row
                // was updated.
                var lista = gridUFs.DataSource as List<SefazUFs>;
                int i = lista.FindIndex(x => x.Id == lRegistro.Id);
                if (i >= 0)
                    lista[i] = lRegistro;
                gridUFs.Refresh();

                MessageBox.Show("Registro alterado com Sucesso!!! ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception l)
            {
                MessageBox.Show("Erro " + l.Message + " ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            try
            {
                // Enters insert mode: only Gravar is usable until a row is double-clicked.
                btnAlterar.Enabled = false;
                btnGravar.Enabled = true;
                txtNome.Text = string.Empty;
                txtUF.Text = string.Empty;
                txtCodUF.Text = string.Empty;
                txtSefazAut.Text = string.Empty;
                txtSefazCont.Text = string.Empty;
                // Placeholder only; Gravar computes its own Id and ignores this box.
                txtId.Text = "0";

                // Discards any listed records, so the grid shows nothing until Consultar runs.
                gridUFs.DataSource = new List<SefazUFs>();
            }
            catch (Exception l)
            {
                MessageBox.Show("Erro " + l.Message + " ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            try
            {
                SefazUFs Registro = new SefazUFs();
                // The new key is the current maximum Id plus one, read before the insert; for
                // example a largest Id of 26 gives 27.
                Registro.Id = (long)Gerenciador.MaxValue<SefazUFs>(new SefazUFs(), "Id") + 1;
                Registro.Nome = txtNome.Text;
                Registro.UF = txtUF.Text;
                Registro.CodUF = txtCodUF.Text;
                Registro.SefazAut = txtSefazAut.Text;
                Registro.SefazCont = txtSefazCont.Text;

                DbHelper sql = new DbHelper();
                sql.ExecuteNonQueryObjeto(Registro, eTipoPersistencia.Incluir, eTipoReplicacao.Down, null, true);

                List<SefazUFs> lLista = gridUFs.DataSource as List<SefazUFs>;
                lLista.Add(Registro);
                // Binding a different list first makes the grid bind to lLista again and show the
                // added record.
                gridUFs.DataSource = new List<SefazUFs>();
                gridUFs.DataSource = lLista;

                MessageBox.Show("Registro incluído com Sucesso!!! ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception l)
            {
                MessageBox.Show("Erro " + l.Message + " ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            try
            {
                // Without any rows CurrentRow has no record to delete, so nothing happens.
                if (gridUFs.RecordCount > 0)
                {
                    List<SefazUFs> lLista = gridUFs.DataSource as List<SefazUFs>;
                    SefazUFs registro = gridUFs.CurrentRow.DataRow as SefazUFs;

                    // The database delete runs first; if it throws, the catch leaves the list and
                    // grid unchanged.
                    SefazUFs.Delete(registro.Id);
                    // Removes by object reference, which works because the registro came from this
                    // same list.
                    lLista.Remove(registro);
                    gridUFs.DataSource = new List<SefazUFs>();
                    gridUFs.DataSource = lLista; 
                }
            }
            catch (Exception l)
            {
                MessageBox.Show("Erro " + l.Message + " ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gridUFs_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            try
            {
                if (gridUFs.RecordCount > 0)
                {
                    // Loads the current row into the editor, including its Id, so a later Alterar
                    // updates that record.
                    SefazUFs registro = (SefazUFs)gridUFs.CurrentRow.DataRow;
                    txtNome.Text = registro.Nome;
                    txtUF.Text = registro.UF;
                    txtCodUF.Text = registro.CodUF;
                    txtSefazAut.Text = registro.SefazAut;
                    txtSefazCont.Text = registro.SefazCont;
                    txtId.Text = registro.Id.ToString();

                    btnAlterar.Enabled = true;
                    btnGravar.Enabled = false;
                }
            }
            catch (Exception l)
            {
                MessageBox.Show("Erro " + l.Message + " ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: txtId starts disabled with "0", Alterar starts disabled, F6, F7 and F8
        /// trigger Gravar, Alterar and Consultar, and the grid layout and selection images are read
        /// from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout gridUFs_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.Common.Layouts.JanusLayoutReference gridUFs_Layout_0_Reference_0 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.SelectedFormatStyle.BackgroundImage");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSefazUFs));
            Janus.Windows.Common.Layouts.JanusLayoutReference gridUFs_Layout_0_Reference_1 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.SelectedInactiveFormatStyle.BackgroundImage");
            this.label7 = new System.Windows.Forms.Label();
            this.txtUF = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCodUF = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSefazAut = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label4 = new System.Windows.Forms.Label();
            this.txtId = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSefazCont = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNome = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.btnNovo = new DevComponents.DotNetBar.ButtonItem();
            this.btnGravar = new DevComponents.DotNetBar.ButtonItem();
            this.btnAlterar = new DevComponents.DotNetBar.ButtonItem();
            this.btnExcluir = new DevComponents.DotNetBar.ButtonItem();
            this.btnConsultar = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.gridUFs = new Janus.Windows.GridEX.GridEX();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUFs)).BeginInit();
            this.SuspendLayout();
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.label7.Location = new System.Drawing.Point(195, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(21, 13);
            this.label7.TabIndex = 59;
            this.label7.Text = "UF";
            // 
            // txtUF
            // 
            this.txtUF.Border.Class = "TextBoxBorder";
            this.txtUF.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUF.Location = new System.Drawing.Point(194, 26);
            this.txtUF.MaxLength = 3;
            this.txtUF.Name = "txtUF";
            this.txtUF.Size = new System.Drawing.Size(55, 22);
            this.txtUF.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.label6.Location = new System.Drawing.Point(257, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 13);
            this.label6.TabIndex = 58;
            this.label6.Text = "Cód.UF";
            // 
            // txtCodUF
            // 
            this.txtCodUF.Border.Class = "TextBoxBorder";
            this.txtCodUF.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCodUF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodUF.Location = new System.Drawing.Point(256, 26);
            this.txtCodUF.Name = "txtCodUF";
            this.txtCodUF.Size = new System.Drawing.Size(68, 22);
            this.txtCodUF.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.label5.Location = new System.Drawing.Point(333, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 13);
            this.label5.TabIndex = 57;
            this.label5.Text = "Sefaz.Autorizador";
            // 
            // txtSefazAut
            // 
            this.txtSefazAut.Border.Class = "TextBoxBorder";
            this.txtSefazAut.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSefazAut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSefazAut.Location = new System.Drawing.Point(332, 26);
            this.txtSefazAut.Name = "txtSefazAut";
            this.txtSefazAut.Size = new System.Drawing.Size(110, 22);
            this.txtSefazAut.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.label4.Location = new System.Drawing.Point(558, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 13);
            this.label4.TabIndex = 55;
            this.label4.Text = "Id";
            // 
            // txtId
            // 
            this.txtId.Border.Class = "TextBoxBorder";
            this.txtId.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtId.Enabled = false;
            this.txtId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtId.Location = new System.Drawing.Point(558, 26);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(99, 22);
            this.txtId.TabIndex = 5;
            this.txtId.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.label2.Location = new System.Drawing.Point(450, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 13);
            this.label2.TabIndex = 54;
            this.label2.Text = "Sefaz Contigência";
            // 
            // txtSefazCont
            // 
            this.txtSefazCont.Border.Class = "TextBoxBorder";
            this.txtSefazCont.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSefazCont.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSefazCont.Location = new System.Drawing.Point(449, 26);
            this.txtSefazCont.Name = "txtSefazCont";
            this.txtSefazCont.Size = new System.Drawing.Size(102, 22);
            this.txtSefazCont.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.label1.Location = new System.Drawing.Point(14, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 53;
            this.label1.Text = "Nome UF";
            // 
            // txtNome
            // 
            this.txtNome.Border.Class = "TextBoxBorder";
            this.txtNome.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtNome.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNome.Location = new System.Drawing.Point(13, 26);
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(173, 22);
            this.txtNome.TabIndex = 0;
            // 
            // bar2
            // 
            this.bar2.AccessibleDescription = "Navigation (bar3)";
            this.bar2.AccessibleName = "Navigation";
            this.bar2.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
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
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar2.TabIndex = 299;
            this.bar2.TabStop = false;
            this.bar2.Text = "Navigation";
            // 
            // btnNovo
            // 
            this.btnNovo.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnNovo.GlobalName = "bBack";
            this.btnNovo.Image = Properties.Resources.New48x48;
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
            this.btnGravar.Image = Properties.Resources.Save48x48;
            this.btnGravar.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F6);
            this.btnGravar.Text = "Gravar\r\n";
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnAlterar
            // 
            this.btnAlterar.BeginGroup = true;
            this.btnAlterar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAlterar.Enabled = false;
            this.btnAlterar.Image = Properties.Resources.Edit48x48;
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
            this.btnExcluir.Image = Properties.Resources.Delete_32x32;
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
            this.btnConsultar.Image = Properties.Resources.Search48x48;
            this.btnConsultar.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F8);
            this.btnConsultar.Text = "Consultar";
            this.btnConsultar.Click += new System.EventHandler(this.btnConsultar_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.txtNome);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.txtSefazCont);
            this.panelEx1.Controls.Add(this.txtUF);
            this.panelEx1.Controls.Add(this.txtId);
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.Controls.Add(this.txtCodUF);
            this.panelEx1.Controls.Add(this.txtSefazAut);
            this.panelEx1.Controls.Add(this.label7);
            this.panelEx1.Controls.Add(this.label6);
            this.panelEx1.Controls.Add(this.label5);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 71);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(790, 59);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 301;
            // 
            // gridUFs
            // 
            this.gridUFs.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridUFs.AlternatingColors = true;
            this.gridUFs.BackColor = System.Drawing.Color.White;
            this.gridUFs.CardViewGridlines = Janus.Windows.GridEX.CardViewGridlines.FieldsOnly;
            this.gridUFs.CardWidth = 200;
            this.gridUFs.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.gridUFs.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridUFs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridUFs.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextCell;
            this.gridUFs.ExpandableCards = false;
            this.gridUFs.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
            this.gridUFs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gridUFs.GridLines = Janus.Windows.GridEX.GridLines.None;
            this.gridUFs.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
            this.gridUFs.GroupByBoxVisible = false;
            this.gridUFs.GroupExpandBoxStyle = Janus.Windows.GridEX.ExpandBoxStyle.Glyph;
            this.gridUFs.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.UseRowStyle;
            gridUFs_Layout_0.Description = "tes";
            gridUFs_Layout_0.IsCurrentLayout = true;
            gridUFs_Layout_0.Key = "Grid1";
            gridUFs_Layout_0_Reference_0.Instance = resources.GetObject("gridUFs_Layout_0_Reference_0.Instance");
            gridUFs_Layout_0_Reference_1.Instance = resources.GetObject("gridUFs_Layout_0_Reference_1.Instance");
            gridUFs_Layout_0.LayoutReferences.AddRange(new Janus.Windows.Common.Layouts.JanusLayoutReference[] {
            gridUFs_Layout_0_Reference_0,
            gridUFs_Layout_0_Reference_1});
            gridUFs_Layout_0.LayoutString = resources.GetString("gridUFs_Layout_0.LayoutString");
            this.gridUFs.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            gridUFs_Layout_0});
            this.gridUFs.Location = new System.Drawing.Point(0, 130);
            this.gridUFs.Name = "gridUFs";
            this.gridUFs.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
            this.gridUFs.SelectedFormatStyle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridUFs.SelectedFormatStyle.BackgroundImage")));
            this.gridUFs.SelectedFormatStyle.BackgroundImageDrawMode = Janus.Windows.GridEX.BackgroundImageDrawMode.Stretch;
            this.gridUFs.SelectedInactiveFormatStyle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridUFs.SelectedInactiveFormatStyle.BackgroundImage")));
            this.gridUFs.SelectedInactiveFormatStyle.BackgroundImageDrawMode = Janus.Windows.GridEX.BackgroundImageDrawMode.Stretch;
            this.gridUFs.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.gridUFs.Size = new System.Drawing.Size(790, 410);
            this.gridUFs.TabIndex = 302;
            this.gridUFs.TotalRowPosition = Janus.Windows.GridEX.TotalRowPosition.BottomFixed;
            this.gridUFs.UseGroupRowSelector = true;
            this.gridUFs.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.gridUFs.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gridUFs_RowDoubleClick);
            // 
            // FrmSefazUFs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 540);
            this.Controls.Add(this.gridUFs);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.bar2);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSefazUFs";
            this.Text = "UFs";
            this.Load += new System.EventHandler(this.frmUFs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUFs)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
