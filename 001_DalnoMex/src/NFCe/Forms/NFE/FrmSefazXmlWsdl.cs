/*
 * Maintains a table of SefazXmlWsdl entries, each holding an Id, a class name, a method name and
 * WSDL text, through a toolbar, three text boxes and a read-only grid. Novo puts the form in
 * insert mode with an empty grid. Consultar loads every entry from SefazXmlWsdl.ListaServico.
 * Double-clicking a row copies it into the text boxes and switches to edit mode. Gravar inserts a
 * new entry under the next free Id, Alterar updates by Id, and Excluir deletes the grid's current
 * row. The handlers share the List<SefazXmlWsdl> bound to the grid, and the Enabled flags of
 * btnGravar and btnAlterar, which decide whether the editor inserts or updates.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using DevComponents.DotNetBar;
using Soldaren.Comp.Classes.Config;
using Soldaren.Comp.Classes.AcessoDados;
using NFCe.Classes.NFE.WebServices;
using DalnoMex.Properties;

namespace NFCe.Forms.NFE
{
    /// <summary>
    /// Borderless OfficeForm whose handlers keep the database and the in-memory list behind the
    /// grid in step. Each handler catches every exception and reports it in a message box, so no
    /// error reaches the Windows Forms message loop.
    /// </summary>
    public class FrmSefazXmlWsdl : DevComponents.DotNetBar.OfficeForm
    {
        DevComponents.DotNetBar.Controls.TextBoxX txtNomeClasse;
        Label label1;
        Label label2;
        DevComponents.DotNetBar.Controls.TextBoxX txtNomeMetodo;
        DevComponents.DotNetBar.Controls.TextBoxX txtWsdl;
        Label label3;
        Label label4;
        /// <summary>
        /// Holds the Id of the entry being edited, as text. It is "0" in insert mode and is filled
        /// from the grid by a double-click. The designer disables it, so only code sets it, and
        /// btnAlterar_Click parses it back to a long.
        /// </summary>
        DevComponents.DotNetBar.Controls.TextBoxX txtId;
        DevComponents.DotNetBar.Bar bar2;
        public DevComponents.DotNetBar.ButtonItem btnNovo;
        /// <summary>
        /// Labelled "Gravar" but wired to btnAdicionar_Click in InitializeComponent; it is enabled
        /// in insert mode and disabled while editing a loaded row.
        /// </summary>
        public DevComponents.DotNetBar.ButtonItem btnGravar;
        /// <summary>
        /// Enabled only after a row is double-clicked, and disabled again by Novo, so an update
        /// always starts from an entry read from the grid.
        /// </summary>
        public DevComponents.DotNetBar.ButtonItem btnAlterar;
        DevComponents.DotNetBar.ButtonItem btnExcluir;
        public DevComponents.DotNetBar.ButtonItem btnConsultar;
        DevComponents.DotNetBar.PanelEx panelEx1;
        /// <summary>
        /// Every assignment to its DataSource in this form binds a List&lt;SefazXmlWsdl&gt;, and
        /// the insert, update and delete handlers cast it back to that type to edit the list in
        /// place.
        /// </summary>
        GridEX gridXmlWsdl;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmSefazXmlWsdl ()
        {
            // Must run first, because it creates every control that the rest of the form,
            // including the Load handler, uses.
            InitializeComponent ();
            this.Icon = DalnoMex.Properties.Resources.Maximus_CAIXA_Cor_Forte;
        }

        /// <summary>
        /// Reuses the Novo handler so the form opens in insert mode with an empty bound list, then
        /// applies the grid's visual styles; no data is shown until Consultar is pressed.
        /// </summary>
        private void frmServicos_Load ( object sender, EventArgs e )
        {
            try
            {
                // Passing null for sender and args is harmless because btnNovo_Click reads
                // neither.
                btnNovo_Click ( null , null );
                gridXmlWsdl.ApplicationVisualStyles ();
            }
            catch ( Exception Ex )
            { MessageBox.Show ( "Erro " + Ex.Message + " " , "Atenção" , MessageBoxButtons.OK , MessageBoxIcon.Error ); }
        }

        /// <summary>
        /// Replaces the grid's list with a fresh list from the database. The editor fields and the
        /// insert/edit mode are left as they were.
        /// </summary>
        private void btnConsultar_Click ( object sender , EventArgs e )
        {
            try
            {
                List<SefazXmlWsdl> ss = SefazXmlWsdl.ListaServico ();
                gridXmlWsdl.DataSource = ss;
                // Rebuilds the grid columns from the bound list's item type, so the columns follow
                // the properties of SefazXmlWsdl.
                gridXmlWsdl.RetrieveStructure ();
            }
            catch ( Exception Ex )
            { MessageBox.Show ( "Erro " + Ex.Message + " " , "Atenção" , MessageBoxButtons.OK , MessageBoxIcon.Error ); }
        }


        /// <summary>
        /// Runs only in edit mode. It builds a new SefazXmlWsdl from the text boxes, persists it as
        /// an update with the Replicar option, and then swaps it into the bound list so the grid
        /// matches the database without a reload.
        /// </summary>
        private void btnAlterar_Click ( object sender , EventArgs e )
        {
            try
            {
                // The Id comes from txtId, which the double-click handler filled, so the update
                // targets the row that was loaded, not whichever row is current now.
                SefazXmlWsdl s = new SefazXmlWsdl
                {
                    Id = txtId.Text.ToInt64 (),
                    NomeClasse = txtNomeClasse.Text,
                    NomeMetodo = txtNomeMetodo.Text,
                    Wsdl = txtWsdl.Text
                };
                ( new MaximusHelper.Db.DbHelper () ).ExecuteNonQueryObjeto<SefazXmlWsdl> ( s , MaximusHelper.Db.eTipoPersistencia.Alteracao , MaximusHelper.Db.eTipoReplicacao.Replicar , null , true );
                // Direct cast: the bound list is the one Novo or Consultar created, and the new
                // object replaces the old one in it.
                List<SefazXmlWsdl> ss = (List<SefazXmlWsdl>) gridXmlWsdl.DataSource;
                // The entry is located in the bound list by its Id, so the grid's current row,
                // sorting or grouping do not affect which entry is replaced.
                int i = ss.FindIndex ( x => x.Id == s.Id );
                // FindIndex returns -1 when the list no longer holds that Id, for example after
                // another Consultar left the entry out; the list is then left unchanged, though
                // the database row has already been updated above.
                if ( i >= 0 )
                    ss [ i ] = s;
                // The list was changed in place, so a redraw is enough for the grid to show the
                // new values without rebinding.
                gridXmlWsdl.Refresh ();
                MessageBox.Show ( "Registro alterado com Sucesso!!! " , "Atenção" , MessageBoxButtons.OK , MessageBoxIcon.Information );
            }
            catch ( Exception Ex )
            { MessageBox.Show ( "Erro " + Ex.Message + " " , "Atenção" , MessageBoxButtons.OK , MessageBoxIcon.Error ); }
        }

        /// <summary>
        /// Switches to insert mode. Alterar is disabled, Gravar is enabled, the Id is reset to "0",
        /// the text fields are cleared, and the grid is bound to a new empty list. Rows shown
        /// before only drop out of view; nothing is deleted from the database.
        /// </summary>
        private void btnNovo_Click ( object sender , EventArgs e )
        {
            try
            {
                btnAlterar.Enabled = false;
                btnGravar.Enabled = true;
                txtId.Text = "0";
                txtNomeClasse.Text = string.Empty;
                txtNomeMetodo.Text = string.Empty;
                txtWsdl.Text = string.Empty;
                // The empty list gives btnAdicionar_Click a List<SefazXmlWsdl> to append to even
                // before any Consultar.
                gridXmlWsdl.DataSource = new List<SefazXmlWsdl> ();
            }
            catch ( Exception Ex )
            { MessageBox.Show ( "Erro " + Ex.Message + " " , "Atenção" , MessageBoxButtons.OK , MessageBoxIcon.Error ); }
        }

        /// <summary>
        /// Gravar handler. It reads the highest stored Id, adds one, inserts the text-box values
        /// under that Id with the Replicar option, and then appends the same object to the bound
        /// list.
        /// </summary>
        private void btnAdicionar_Click ( object sender , EventArgs e )
        {
            try
            {
                SefazXmlWsdl s = new SefazXmlWsdl
                {
                    Id = ( long ) ( new SefazXmlWsdl () ).MaxValue<SefazXmlWsdl> ( "Id" ) + 1 ,
                    NomeClasse = txtNomeClasse.Text,
                    NomeMetodo = txtNomeMetodo.Text,
                    Wsdl = txtWsdl.Text
                };
                ( new MaximusHelper.Db.DbHelper () ).ExecuteNonQueryObjeto<SefazXmlWsdl> ( s , MaximusHelper.Db.eTipoPersistencia.Insercao , MaximusHelper.Db.eTipoReplicacao.Replicar , null , true );
                // The list bound by Novo or Consultar; the inserted object is appended so the grid
                // shows it without another database read.
                List<SefazXmlWsdl> ss = gridXmlWsdl.DataSource as List<SefazXmlWsdl>;
                ss.Add ( s );
                // Binding a different list first means the next line hands the grid a new
                // DataSource, so it reloads the rows from ss, including the one just added.
                gridXmlWsdl.DataSource = new List<SefazXmlWsdl> ();
                gridXmlWsdl.DataSource = ss;
                // The editor keeps its values and stays in insert mode, so pressing Gravar again
                // stores another entry under the next Id.
                MessageBox.Show ( "Registro incluído com Sucesso!!! " , "Atenção" , MessageBoxButtons.OK , MessageBoxIcon.Information );
            }
            catch ( Exception Ex )
            { MessageBox.Show ( "Erro " + Ex.Message + " " , "Atenção" , MessageBoxButtons.OK , MessageBoxIcon.Error ); }
        }


        /// <summary>
        /// Deletes the grid's current row. The database row is removed first by its Id, and then
        /// the same object is removed from the bound list, which is rebound so the grid drops the
        /// row.
        /// </summary>
        private void btnExcluir_Click ( object sender , EventArgs e )
        {
            try
            {
                // With no records there is no current row to delete, so the handler does nothing.
                if ( gridXmlWsdl.RecordCount > 0 )
                {
                    List<SefazXmlWsdl> ss = gridXmlWsdl.DataSource as List<SefazXmlWsdl>;
                    // DataRow is the SefazXmlWsdl object behind the row, so its Id addresses the
                    // database row, and the same object is removed from the list.
                    SefazXmlWsdl s = gridXmlWsdl.CurrentRow.DataRow as SefazXmlWsdl;
                    SefazXmlWsdl.Delete ( s.Id );
                    ss.Remove ( s );

                    // Same rebind as in the insert handler: binding an empty list and then ss
                    // again makes the grid reload the shortened list.
                    gridXmlWsdl.DataSource = new List<SefazXmlWsdl> ();
                    gridXmlWsdl.DataSource = ss;
                }
            }
            catch ( Exception Ex )
            { MessageBox.Show ( "Erro " + Ex.Message + " " , "Atenção" , MessageBoxButtons.OK , MessageBoxIcon.Error ); }
        }

        /// <summary>
        /// Loads the current row into the editor and switches to edit mode, which is the only path
        /// that enables Alterar.
        /// </summary>
        private void gridXmlWsdl_RowDoubleClick ( object sender , RowActionEventArgs e )
        {
            try
            {
                // Guards against a double-click on an empty grid, where there is no current row to
                // read.
                if ( gridXmlWsdl.RecordCount > 0 )
                {
                    // Reads the grid's current row rather than the row in the event arguments.
                    SefazXmlWsdl s = ( SefazXmlWsdl ) gridXmlWsdl.CurrentRow.DataRow;
                    txtId.Text = s.Id.ToString ();
                    txtNomeClasse.Text = s.NomeClasse;
                    txtNomeMetodo.Text = s.NomeMetodo;
                    txtWsdl.Text = s.Wsdl;
                    // Edit mode: Alterar updates the loaded Id, and Gravar is disabled so the
                    // loaded values are not inserted again as a new entry.
                    btnAlterar.Enabled = true;
                    btnGravar.Enabled = false;
                }
            }
            catch ( Exception Ex )
            { MessageBox.Show ( "Erro " + Ex.Message + " " , "Atenção" , MessageBoxButtons.OK , MessageBoxIcon.Error ); }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose ( bool disposing )
        {
            // The components container is disposed only on an explicit Dispose, not during
            // finalization; base.Dispose then disposes the child controls.
            if ( disposing && ( components != null ) )
            {
                components.Dispose ();
            }
            base.Dispose ( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent ()
        {
            // The grid's saved layout is rebuilt from the form's resource file, including the two
            // background images it references for selected rows.
            Janus.Windows.GridEX.GridEXLayout gridXmlWsdl_Layout_0 = new Janus.Windows.GridEX.GridEXLayout ();
            Janus.Windows.Common.Layouts.JanusLayoutReference gridXmlWsdl_Layout_0_Reference_0 = new Janus.Windows.Common.Layouts.JanusLayoutReference ("GridEXLayoutData.SelectedFormatStyle.BackgroundImage");
            // The resource manager is keyed by this form's type, so it reads the .resx file that
            // belongs with this class.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof ( FrmSefazXmlWsdl ));
            Janus.Windows.Common.Layouts.JanusLayoutReference gridXmlWsdl_Layout_0_Reference_1 = new Janus.Windows.Common.Layouts.JanusLayoutReference ("GridEXLayoutData.SelectedInactiveFormatStyle.BackgroundImage");
            this.txtNomeClasse = new DevComponents.DotNetBar.Controls.TextBoxX ();
            this.label1 = new System.Windows.Forms.Label ();
            this.label2 = new System.Windows.Forms.Label ();
            this.txtNomeMetodo = new DevComponents.DotNetBar.Controls.TextBoxX ();
            this.txtWsdl = new DevComponents.DotNetBar.Controls.TextBoxX ();
            this.label3 = new System.Windows.Forms.Label ();
            this.label4 = new System.Windows.Forms.Label ();
            this.txtId = new DevComponents.DotNetBar.Controls.TextBoxX ();
            this.bar2 = new DevComponents.DotNetBar.Bar ();
            this.btnNovo = new DevComponents.DotNetBar.ButtonItem ();
            this.btnGravar = new DevComponents.DotNetBar.ButtonItem ();
            this.btnAlterar = new DevComponents.DotNetBar.ButtonItem ();
            this.btnExcluir = new DevComponents.DotNetBar.ButtonItem ();
            this.btnConsultar = new DevComponents.DotNetBar.ButtonItem ();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx ();
            this.gridXmlWsdl = new Janus.Windows.GridEX.GridEX ();
            ( (System.ComponentModel.ISupportInitialize) ( this.bar2 ) ).BeginInit ();
            this.panelEx1.SuspendLayout ();
            ( (System.ComponentModel.ISupportInitialize) ( this.gridXmlWsdl ) ).BeginInit ();
            this.SuspendLayout ();
            // 
            // txtNomeClasse
            // 
            // 
            // 
            // 
            this.txtNomeClasse.Border.Class = "TextBoxBorder";
            this.txtNomeClasse.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtNomeClasse.Font = new System.Drawing.Font ("Microsoft Sans Serif" , 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ));
            this.txtNomeClasse.Location = new System.Drawing.Point (12 , 27);
            this.txtNomeClasse.Name = "txtNomeClasse";
            this.txtNomeClasse.Size = new System.Drawing.Size (315 , 22);
            this.txtNomeClasse.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb ( ( (int) ( ( (byte) ( 0 ) ) ) ) , ( (int) ( ( (byte) ( 0 ) ) ) ) , ( (int) ( ( (byte) ( 64 ) ) ) ) );
            this.label1.Location = new System.Drawing.Point (14 , 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size (69 , 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Nome Classe";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb ( ( (int) ( ( (byte) ( 0 ) ) ) ) , ( (int) ( ( (byte) ( 0 ) ) ) ) , ( (int) ( ( (byte) ( 64 ) ) ) ) );
            this.label2.Location = new System.Drawing.Point (338 , 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size (74 , 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Nome Método";
            // 
            // txtNomeMetodo
            // 
            // 
            // 
            // 
            this.txtNomeMetodo.Border.Class = "TextBoxBorder";
            this.txtNomeMetodo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtNomeMetodo.Font = new System.Drawing.Font ("Microsoft Sans Serif" , 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ));
            this.txtNomeMetodo.Location = new System.Drawing.Point (337 , 27);
            this.txtNomeMetodo.Name = "txtNomeMetodo";
            this.txtNomeMetodo.Size = new System.Drawing.Size (310 , 22);
            this.txtNomeMetodo.TabIndex = 1;
            // 
            // txtWsdl
            // 
            this.txtWsdl.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtWsdl.Border.Class = "TextBoxBorder";
            this.txtWsdl.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtWsdl.Font = new System.Drawing.Font ("Microsoft Sans Serif" , 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ));
            this.txtWsdl.Location = new System.Drawing.Point (12 , 70);
            this.txtWsdl.Multiline = true;
            this.txtWsdl.Name = "txtWsdl";
            this.txtWsdl.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtWsdl.Size = new System.Drawing.Size (769 , 96);
            this.txtWsdl.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb ( ( (int) ( ( (byte) ( 0 ) ) ) ) , ( (int) ( ( (byte) ( 0 ) ) ) ) , ( (int) ( ( (byte) ( 64 ) ) ) ) );
            this.label3.Location = new System.Drawing.Point (13 , 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size (31 , 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Wsdl";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb ( ( (int) ( ( (byte) ( 0 ) ) ) ) , ( (int) ( ( (byte) ( 0 ) ) ) ) , ( (int) ( ( (byte) ( 64 ) ) ) ) );
            this.label4.Location = new System.Drawing.Point (657 , 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size (16 , 13);
            this.label4.TabIndex = 20;
            this.label4.Text = "Id";
            // 
            // txtId
            // 
            // 
            // 
            // 
            this.txtId.Border.Class = "TextBoxBorder";
            this.txtId.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // Disabled so users cannot type an Id; the handlers set it in code.
            this.txtId.Enabled = false;
            this.txtId.Font = new System.Drawing.Font ("Microsoft Sans Serif" , 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ));
            this.txtId.Location = new System.Drawing.Point (657 , 27);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size (124 , 22);
            this.txtId.TabIndex = 2;
            // Matches the reset done by btnNovo_Click, so a fresh form and a form after Novo look
            // the same.
            this.txtId.Text = "0";
            // 
            // bar2
            // 
            this.bar2.AccessibleDescription = "Navigation (bar3)";
            this.bar2.AccessibleName = "Navigation";
            this.bar2.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar2.DockLine = 1;
            this.bar2.Font = new System.Drawing.Font ("Tahoma" , 8.25F);
            // The toolbar order is Novo, Gravar, Alterar, Excluir, Consultar; BeginGroup on
            // Gravar, Alterar and Excluir draws separators before them.
            this.bar2.Items.AddRange ( new DevComponents.DotNetBar.BaseItem [] {
            this.btnNovo,
            this.btnGravar,
            this.btnAlterar,
            this.btnExcluir,
            this.btnConsultar} );
            this.bar2.Location = new System.Drawing.Point (0 , 0);
            this.bar2.Name = "bar2";
            this.bar2.Size = new System.Drawing.Size (790 , 71);
            this.bar2.Stretch = true;
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar2.TabIndex = 300;
            this.bar2.TabStop = false;
            this.bar2.Text = "Navigation";
            // 
            // btnNovo
            // 
            this.btnNovo.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnNovo.GlobalName = "bBack";
            this.btnNovo.Image = DalnoMex.Properties.Resources.New48x48;
            this.btnNovo.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnNovo.Name = "btnNovo";
            this.btnNovo.Text = "Novo\r\n";
            // Novo has no keyboard shortcut; it is reached by click and by the Load handler.
            this.btnNovo.Click += new System.EventHandler (this.btnNovo_Click);
            // 
            // btnGravar
            // 
            this.btnGravar.BeginGroup = true;
            this.btnGravar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnGravar.GlobalName = "bForward";
            this.btnGravar.Image = DalnoMex.Properties.Resources.Save48x48;
            this.btnGravar.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnGravar.Name = "btnGravar";
            // F6 triggers Gravar, which is the insert handler.
            this.btnGravar.Shortcuts.Add ( DevComponents.DotNetBar.eShortcut.F6 );
            this.btnGravar.Text = "Gravar\r\n";
            // Wired to btnAdicionar_Click, not to a handler named after the button.
            this.btnGravar.Click += new System.EventHandler (this.btnAdicionar_Click);
            // 
            // btnAlterar
            // 
            this.btnAlterar.BeginGroup = true;
            this.btnAlterar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            // Starts disabled to match insert mode; only a row double-click enables it.
            this.btnAlterar.Enabled = false;
            this.btnAlterar.Image = DalnoMex.Properties.Resources.Edit48x48;
            this.btnAlterar.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnAlterar.Name = "btnAlterar";
            // F7 triggers Alterar, but only while the button is enabled.
            this.btnAlterar.Shortcuts.Add ( DevComponents.DotNetBar.eShortcut.F7 );
            this.btnAlterar.Text = "Alterar\r\n";
            this.btnAlterar.Click += new System.EventHandler (this.btnAlterar_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnExcluir.BeginGroup = true;
            this.btnExcluir.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnExcluir.Image = DalnoMex.Properties.Resources.Delete_32x32;
            this.btnExcluir.ImageFixedSize = new System.Drawing.Size (48 , 48);
            this.btnExcluir.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Text = "Excluir";
            // Excluir has no shortcut and is never disabled, so its handler relies on the
            // RecordCount check.
            this.btnExcluir.Click += new System.EventHandler (this.btnExcluir_Click);
            // 
            // btnConsultar
            // 
            this.btnConsultar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnConsultar.GlobalName = "bStop";
            this.btnConsultar.Image = DalnoMex.Properties.Resources.Search48x48;
            this.btnConsultar.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnConsultar.Name = "btnConsultar";
            // F8 triggers Consultar.
            this.btnConsultar.Shortcuts.Add ( DevComponents.DotNetBar.eShortcut.F8 );
            this.btnConsultar.Text = "Consultar";
            this.btnConsultar.Click += new System.EventHandler (this.btnConsultar_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add ( this.txtWsdl );
            this.panelEx1.Controls.Add ( this.txtNomeClasse );
            this.panelEx1.Controls.Add ( this.label4 );
            this.panelEx1.Controls.Add ( this.txtId );
            this.panelEx1.Controls.Add ( this.txtNomeMetodo );
            this.panelEx1.Controls.Add ( this.label2 );
            this.panelEx1.Controls.Add ( this.label1 );
            this.panelEx1.Controls.Add ( this.label3 );
            // Docked below the 71-pixel toolbar. Its Location y of 71 and height of 176 put the
            // grid's top edge at 71 + 176 = 247.
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point (0 , 71);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size (790 , 176);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 301;
            // 
            // gridXmlWsdl
            // 
            this.gridXmlWsdl.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridXmlWsdl.AlternatingColors = true;
            this.gridXmlWsdl.BackColor = System.Drawing.Color.White;
            this.gridXmlWsdl.CardViewGridlines = Janus.Windows.GridEX.CardViewGridlines.FieldsWithLines;
            this.gridXmlWsdl.CardWidth = 200;
            this.gridXmlWsdl.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWidth;
            this.gridXmlWsdl.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridXmlWsdl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridXmlWsdl.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.MoveToNextCell;
            this.gridXmlWsdl.ExpandableCards = false;
            this.gridXmlWsdl.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
            this.gridXmlWsdl.Font = new System.Drawing.Font ("Microsoft Sans Serif" , 8.25F);
            this.gridXmlWsdl.GridLines = Janus.Windows.GridEX.GridLines.None;
            this.gridXmlWsdl.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
            this.gridXmlWsdl.GroupByBoxVisible = false;
            this.gridXmlWsdl.GroupExpandBoxStyle = Janus.Windows.GridEX.ExpandBoxStyle.Flat;
            this.gridXmlWsdl.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Office2007;
            // Layout "Grid1" is the current layout, and its column settings come from the
            // LayoutString resource below.
            gridXmlWsdl_Layout_0.Description = "tes";
            gridXmlWsdl_Layout_0.IsCurrentLayout = true;
            gridXmlWsdl_Layout_0.Key = "Grid1";
            gridXmlWsdl_Layout_0_Reference_0.Instance = ( (object) ( resources.GetObject ( "gridXmlWsdl_Layout_0_Reference_0.Instance" ) ) );
            gridXmlWsdl_Layout_0_Reference_1.Instance = ( (object) ( resources.GetObject ( "gridXmlWsdl_Layout_0_Reference_1.Instance" ) ) );
            gridXmlWsdl_Layout_0.LayoutReferences.AddRange ( new Janus.Windows.Common.Layouts.JanusLayoutReference [] {
            gridXmlWsdl_Layout_0_Reference_0,
            gridXmlWsdl_Layout_0_Reference_1} );
            // Holds the serialized column layout. Consultar later calls RetrieveStructure, which
            // rebuilds the columns from the bound type.
            gridXmlWsdl_Layout_0.LayoutString = resources.GetString ( "gridXmlWsdl_Layout_0.LayoutString" );
            this.gridXmlWsdl.Layouts.AddRange ( new Janus.Windows.GridEX.GridEXLayout [] {
            gridXmlWsdl_Layout_0} );
            this.gridXmlWsdl.Location = new System.Drawing.Point (0 , 247);
            this.gridXmlWsdl.Name = "gridXmlWsdl";
            this.gridXmlWsdl.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
            this.gridXmlWsdl.SelectedFormatStyle.BackgroundImage = ( (System.Drawing.Image) ( resources.GetObject ( "gridXmlWsdl.SelectedFormatStyle.BackgroundImage" ) ) );
            this.gridXmlWsdl.SelectedFormatStyle.BackgroundImageDrawMode = Janus.Windows.GridEX.BackgroundImageDrawMode.UniformFill;
            this.gridXmlWsdl.SelectedInactiveFormatStyle.BackgroundImage = ( (System.Drawing.Image) ( resources.GetObject ( "gridXmlWsdl.SelectedInactiveFormatStyle.BackgroundImage" ) ) );
            this.gridXmlWsdl.SelectedInactiveFormatStyle.BackgroundImageDrawMode = Janus.Windows.GridEX.BackgroundImageDrawMode.UniformFill;
            // Single selection keeps CurrentRow to one row, which the delete and double-click
            // handlers depend on.
            this.gridXmlWsdl.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
            this.gridXmlWsdl.Size = new System.Drawing.Size (790 , 253);
            this.gridXmlWsdl.TabIndex = 303;
            this.gridXmlWsdl.TotalRowPosition = Janus.Windows.GridEX.TotalRowPosition.BottomFixed;
            this.gridXmlWsdl.UseGroupRowSelector = true;
            this.gridXmlWsdl.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // The only event that fills the editor from the grid and enables Alterar.
            this.gridXmlWsdl.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler (this.gridXmlWsdl_RowDoubleClick);
            // 
            // FrmSefazXmlWsdl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F , 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // The client height of 500 is the toolbar (71), the panel (176) and the grid (253).
            this.ClientSize = new System.Drawing.Size (790 , 500);
            // The grid fills the space left by the two top-docked controls, the panel and the
            // toolbar.
            this.Controls.Add ( this.gridXmlWsdl );
            this.Controls.Add ( this.panelEx1 );
            this.Controls.Add ( this.bar2 );
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            // No border or title bar is drawn, so the form cannot be moved or closed through a
            // caption.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSefazXmlWsdl";
            this.Text = "Xml Wsdl";
            // Load runs the Novo reset once, after the controls exist.
            this.Load += new System.EventHandler (this.frmServicos_Load);
            ( (System.ComponentModel.ISupportInitialize) ( this.bar2 ) ).EndInit ();
            this.panelEx1.ResumeLayout ( false );
            this.panelEx1.PerformLayout ();
            ( (System.ComponentModel.ISupportInitialize) ( this.gridXmlWsdl ) ).EndInit ();
            // Layout is resumed without an immediate pass; the first real layout happens when the
            // form is shown.
            this.ResumeLayout ( false );

		}
		#endregion
	}
}
