/*
 * Runs fiscal printer readings and file exports from one form. The radio buttons set TipoInter to
 * 0 (dates), 1 (CRZ) or 2 (COO), which decides whether a handler reads the dtDe/dtate pickers or
 * parses txtde/txtate as integers. The reading buttons first open FrmTipoSaidaMF modally through
 * ExibeEscolhaSaida, which stores the choice in the shared TipoSaida field. A value of -1 stops
 * the handler, 0 calls the UDataEcf.ACBrECF command that writes no file, and other values call a
 * variant that writes a file under Application.StartupPath. The MFD mirror and MFD file buttons
 * skip the dialog and always write a file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoMex
{
    public class FrmMenuFiscal : DevExpress.XtraEditors.XtraForm
    {
        private int IRetorno = 0;
        /// <summary>
        /// Interval kind read by each range handler: 0 for dates, 1 for CRZ, 2 for COO. It starts
        /// at 0 to match RdbData, which the designer code checks by default.
        /// </summary>
        private byte TipoInter = 0;

        Boolean TipoS = false;
        int TipoSaida = 0;

        public FrmMenuFiscal()
        {
            InitializeComponent();

            // The window icon comes from the project resources, not from the designer code.
            this.Icon = global::DalnoMex.Properties.Resources.Maximus_CAIXA_Cor_Forte;
        }

        /// <summary>
        /// Leitura X takes no range, so TipoInter is ignored here. Choice 0 calls LeituraX, and any
        /// other value except -1 writes LeituraX.txt in the startup folder.
        /// </summary>
        private void btLeiturax_Click(object sender, EventArgs e)
        {
            ExibeEscolhaSaida();

            if (TipoSaida == -1)
                return;

            if (TipoSaida == 0)
            {
                UDataEcf.ACBrECF.LeituraX();
            }
            else
            {
                UDataEcf.ACBrECF.LeituraXSerial(Application.StartupPath + "\\LeituraX.txt");
            }
        }

        private void btLMFC_Click(object sender, EventArgs e)
        {
            string StrFile = Application.StartupPath + "\\LMFC_Completa.txt";
            // This overload passes the dialog an extra text. Any TipoSaida other than -1, 0 and 1
            // falls to the final branch, which writes CAT52 or MFD output.
            ExibeEscolhaSaida("Gravação de arquivo eletrônico no formato Ato COTEPE/ICMS 17/04");

            if (TipoSaida == -1)
                return;

            if (TipoSaida == 0)
            {
                switch (this.TipoInter)
                {
                    case 0:
                        // The final false argument is the only difference from btLMFS, which makes
                        // the same calls with true.
                        UDataEcf.ACBrECF.LeituraMemoriaFiscal(this.dtDe.Value, this.dtate.Value, false);
                        break;
                    case 1:
                        // Convert.ToInt32 throws FormatException on empty or non-numeric text and
                        // OverflowException beyond int range, and this handler catches neither.
                        UDataEcf.ACBrECF.LeituraMemoriaFiscal(Convert.ToInt32(this.txtde.Text), Convert.ToInt32(this.txtate.Text), false);
                        break;
                }
            }
            else if (TipoSaida == 1)
            {
                switch (this.TipoInter)
                {
                    case 0:
                        UDataEcf.ACBrECF.LeituraMemoriaFiscalSerial(this.dtDe.Value, this.dtate.Value, StrFile, false);
                        break;
                    case 1:
                        UDataEcf.ACBrECF.LeituraMemoriaFiscalSerial(Convert.ToInt32(this.txtde.Text), Convert.ToInt32(this.txtate.Text), StrFile, false);
                        break;
                }
            }
            else
            {
                switch (this.TipoInter)
                {
                    case 0:
                        if (!System.IO.Directory.Exists(Application.StartupPath + "\\CAT52"))
                        {
                            System.IO.Directory.CreateDirectory(Application.StartupPath + "\\CAT52");
                        }

                        // The folder name comes only from the start date's month, with no padding,
                        // so a range from 15 March to 10 April lands in CAT52\MES3.
                        if (!System.IO.Directory.Exists(Application.StartupPath + "\\CAT52\\MES" + this.dtDe.Value.Month.ToString()))
                        {
                            System.IO.Directory.CreateDirectory(Application.StartupPath + "\\CAT52\\MES" + this.dtDe.Value.Month.ToString());
                        }

                        UDataEcf.ACBrECF.PafMF_GerarCAT52(this.dtDe.Value, this.dtate.Value, Application.StartupPath + "\\CAT52\\MES" + this.dtDe.Value.Month.ToString());
                        break;
                    case 1:
                        // In counter mode the range is treated as CRZ numbers (coCRZ) and the
                        // result goes to LMFC_Completa.txt, the same file as the serial read.
                        UDataEcf.ACBrECF.ArquivoMFD_DLL(Convert.ToInt32(this.txtde.Text), Convert.ToInt32(this.txtate.Text), StrFile, ACBrFramework.ECF.FinalizaArqMFD.finMFD, ACBrFramework.ECF.TipoContador.coCRZ, Array.Empty<ACBrFramework.ECF.TipoDocumento>());
                        break;
                }
            }
        }

        private void btLMFS_Click(object sender, EventArgs e)
        {
            string StrFile = Application.StartupPath + "\\LMFS_Completa.txt";
            ExibeEscolhaSaida();

            if (TipoSaida == -1)
                return;

            // Unlike btLMFC, every choice other than -1 and 0 takes the serial branch and writes
            // LMFS_Completa.txt.
            if (TipoSaida == 0)
            {
                switch (this.TipoInter)
                {
                    case 0:
                        UDataEcf.ACBrECF.LeituraMemoriaFiscal(this.dtDe.Value, this.dtate.Value, true);
                        break;
                    case 1:
                        UDataEcf.ACBrECF.LeituraMemoriaFiscal(Convert.ToInt32(this.txtde.Text), Convert.ToInt32(this.txtate.Text), true);
                        break;
                }
            }
            else
            {
                switch (this.TipoInter)
                {
                    case 0:
                        UDataEcf.ACBrECF.LeituraMemoriaFiscalSerial(this.dtDe.Value, this.dtate.Value, StrFile, true);
                        break;
                    case 1:
                        UDataEcf.ACBrECF.LeituraMemoriaFiscalSerial(Convert.ToInt32(this.txtde.Text), Convert.ToInt32(this.txtate.Text), StrFile, true);
                        break;
                }
            }
        }

        private void BtEspMfd_Click(object sender, EventArgs e)
        {
            string StrFile = Application.StartupPath + "\\EspelhoMFD.txt";

            // No output dialog is shown, so the mirror always goes to EspelhoMFD.txt. CRZ and COO
            // share the numeric overload, which gets no counter type, so both kinds of range are
            // passed the same way.
            switch (this.TipoInter)
            {
                case 0:
                    UDataEcf.ACBrECF.PafMF_MFD_Espelho(dtDe.Value, dtate.Value, StrFile);
                    break;
                case 1:
                case 2:
                    UDataEcf.ACBrECF.PafMF_MFD_Espelho(Convert.ToInt32(txtde.Text), Convert.ToInt32(txtate.Text), StrFile);
                    break;
            }
        }

        private void btArqMFd_Click(object sender, EventArgs e)
        {
            string StrFile = Application.StartupPath + "\\ArquivoMFD.txt";

            switch (this.TipoInter)
            {
                case 0:
                    // The date overload takes no counter type. The counter cases below pass coCRZ
                    // or coCOO.
                    UDataEcf.ACBrECF.ArquivoMFD_DLL(dtDe.Value, dtate.Value, StrFile, ACBrFramework.ECF.FinalizaArqMFD.finMFD, Array.Empty<ACBrFramework.ECF.TipoDocumento>());
                    break;
                case 1:
                case 2:
                    // The counter type follows TipoInter: 1 gives coCRZ and 2 gives coCOO.
                    UDataEcf.ACBrECF.ArquivoMFD_DLL(Convert.ToInt32(txtde.Text), Convert.ToInt32(txtate.Text), StrFile, ACBrFramework.ECF.FinalizaArqMFD.finMFD, TipoInter == 1 ? ACBrFramework.ECF.TipoContador.coCRZ : ACBrFramework.ECF.TipoContador.coCOO, Array.Empty<ACBrFramework.ECF.TipoDocumento>());
                    break;
            }
        }

        private void btMeiosPagto_Click(object sender, EventArgs e)
        {
        }

        private void btDAVEmit_Click(object sender, EventArgs e)
        {
            ExibeEscolhaSaida();

            if (TipoSaida == -1)
            {
                return;
            }
        }

        private void RdbCrz_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button being checked and for the one being
            // cleared. Only the checked side writes TipoInter, so the last selection wins. The
            // same holds for the two handlers below.
            if (RdbCrz.Checked)
                TipoInter = 1;
        }

        private void RdbCoo_CheckedChanged(object sender, EventArgs e)
        {
            if (RdbCoo.Checked)
                TipoInter = 2;
        }

        private void RdbData_CheckedChanged(object sender, EventArgs e)
        {
            if (RdbData.Checked)
                TipoInter = 0;
        }

        private void btTadProd_Click(object sender, EventArgs e)
        {
            Gerenciadores._PAF.GeraTabelaProdutos();
        }

        private void BtEstoque_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes, so TipoSaida already holds the new choice
        /// when the caller tests it. This must run before any handler reads TipoSaida.
        /// </summary>
        private void ExibeEscolhaSaida()
        {
            FrmTipoSaidaMF frm = new FrmTipoSaidaMF();
            frm.ShowDialog();
            TipoSaida = frm.Retorno;

        }

        /// <summary>
        /// Same as the overload above, except Tipo2 is passed to the dialog's constructor.
        /// </summary>
        private void ExibeEscolhaSaida(string Tipo2)
        {
            FrmTipoSaidaMF frm = new FrmTipoSaidaMF(Tipo2);
            frm.ShowDialog();
            TipoSaida = frm.Retorno;

        }

        private void btMoviECF_Click(object sender, EventArgs e)
        {
        }

        private void FrmMenuFiscal_Load(System.Object sender, System.EventArgs e)
        {
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container only when disposing is true, then lets the base form
        /// release its own resources.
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
        /// Builds and places the controls and wires each radio button and button to its handler.
        /// RdbData starts checked, which matches the initial TipoInter of 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RdbCoo = new System.Windows.Forms.RadioButton();
            this.RdbCrz = new System.Windows.Forms.RadioButton();
            this.RdbData = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dtate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtDe = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtate = new System.Windows.Forms.TextBox();
            this.txtde = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtArquivoGer = new System.Windows.Forms.TextBox();
            this.btLeiturax = new System.Windows.Forms.Button();
            this.btLMFC = new System.Windows.Forms.Button();
            this.btLMFS = new System.Windows.Forms.Button();
            this.BtEspMfd = new System.Windows.Forms.Button();
            this.btArqMFd = new System.Windows.Forms.Button();
            this.btDAVEmit = new System.Windows.Forms.Button();
            this.btMeiosPagto = new System.Windows.Forms.Button();
            this.btMoviECF = new System.Windows.Forms.Button();
            this.BtEstoque = new System.Windows.Forms.Button();
            this.btTadProd = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Blue;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(2, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(563, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "Menu Fiscal";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RdbCoo);
            this.groupBox1.Controls.Add(this.RdbCrz);
            this.groupBox1.Controls.Add(this.RdbData);
            this.groupBox1.Location = new System.Drawing.Point(6, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(151, 100);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tipo de Intervalo";
            // 
            // RdbCoo
            // 
            this.RdbCoo.AutoSize = true;
            this.RdbCoo.Location = new System.Drawing.Point(6, 65);
            this.RdbCoo.Name = "RdbCoo";
            this.RdbCoo.Size = new System.Drawing.Size(48, 17);
            this.RdbCoo.TabIndex = 3;
            this.RdbCoo.TabStop = true;
            this.RdbCoo.Text = "COO";
            this.RdbCoo.UseVisualStyleBackColor = true;
            this.RdbCoo.CheckedChanged += new System.EventHandler(this.RdbCoo_CheckedChanged);
            // 
            // RdbCrz
            // 
            this.RdbCrz.AutoSize = true;
            this.RdbCrz.Location = new System.Drawing.Point(6, 42);
            this.RdbCrz.Name = "RdbCrz";
            this.RdbCrz.Size = new System.Drawing.Size(47, 17);
            this.RdbCrz.TabIndex = 2;
            this.RdbCrz.TabStop = true;
            this.RdbCrz.Text = "CRZ";
            this.RdbCrz.UseVisualStyleBackColor = true;
            this.RdbCrz.CheckedChanged += new System.EventHandler(this.RdbCrz_CheckedChanged);
            // 
            // RdbData
            // 
            this.RdbData.AutoSize = true;
            this.RdbData.Checked = true;
            this.RdbData.Location = new System.Drawing.Point(6, 19);
            this.RdbData.Name = "RdbData";
            this.RdbData.Size = new System.Drawing.Size(48, 17);
            this.RdbData.TabIndex = 1;
            this.RdbData.TabStop = true;
            this.RdbData.Text = "Data";
            this.RdbData.UseVisualStyleBackColor = true;
            this.RdbData.CheckedChanged += new System.EventHandler(this.RdbData_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dtate);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.dtDe);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(6, 141);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(151, 79);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Periodo";
            // 
            // dtate
            // 
            this.dtate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtate.Location = new System.Drawing.Point(26, 45);
            this.dtate.Name = "dtate";
            this.dtate.Size = new System.Drawing.Size(119, 20);
            this.dtate.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "á";
            // 
            // dtDe
            // 
            this.dtDe.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDe.Location = new System.Drawing.Point(26, 19);
            this.dtDe.Name = "dtDe";
            this.dtDe.Size = new System.Drawing.Size(119, 20);
            this.dtDe.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "De";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtate);
            this.groupBox3.Controls.Add(this.txtde);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Location = new System.Drawing.Point(6, 226);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(151, 79);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Intervalo";
            // 
            // txtate
            // 
            this.txtate.Location = new System.Drawing.Point(33, 44);
            this.txtate.Name = "txtate";
            this.txtate.Size = new System.Drawing.Size(100, 20);
            this.txtate.TabIndex = 4;
            // 
            // txtde
            // 
            this.txtde.Location = new System.Drawing.Point(33, 19);
            this.txtde.Name = "txtde";
            this.txtde.Size = new System.Drawing.Size(100, 20);
            this.txtde.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "á";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(21, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "De";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtArquivoGer);
            this.groupBox5.Location = new System.Drawing.Point(173, 311);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(392, 70);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Arquivo Gerado";
            // 
            // txtArquivoGer
            // 
            this.txtArquivoGer.Location = new System.Drawing.Point(6, 19);
            this.txtArquivoGer.Name = "txtArquivoGer";
            this.txtArquivoGer.Size = new System.Drawing.Size(380, 20);
            this.txtArquivoGer.TabIndex = 3;
            // 
            // btLeiturax
            // 
            this.btLeiturax.Location = new System.Drawing.Point(173, 48);
            this.btLeiturax.Name = "btLeiturax";
            this.btLeiturax.Size = new System.Drawing.Size(132, 32);
            this.btLeiturax.TabIndex = 6;
            this.btLeiturax.Text = "Leitura X";
            this.btLeiturax.UseVisualStyleBackColor = true;
            this.btLeiturax.Click += new System.EventHandler(this.btLeiturax_Click);
            // 
            // btLMFC
            // 
            this.btLMFC.Location = new System.Drawing.Point(173, 85);
            this.btLMFC.Name = "btLMFC";
            this.btLMFC.Size = new System.Drawing.Size(132, 32);
            this.btLMFC.TabIndex = 7;
            this.btLMFC.Text = "LMFC/CAT52";
            this.btLMFC.UseVisualStyleBackColor = true;
            this.btLMFC.Click += new System.EventHandler(this.btLMFC_Click);
            // 
            // btLMFS
            // 
            this.btLMFS.Location = new System.Drawing.Point(173, 123);
            this.btLMFS.Name = "btLMFS";
            this.btLMFS.Size = new System.Drawing.Size(132, 32);
            this.btLMFS.TabIndex = 8;
            this.btLMFS.Text = "LMFS";
            this.btLMFS.UseVisualStyleBackColor = true;
            this.btLMFS.Click += new System.EventHandler(this.btLMFS_Click);
            // 
            // BtEspMfd
            // 
            this.BtEspMfd.Location = new System.Drawing.Point(173, 161);
            this.BtEspMfd.Name = "BtEspMfd";
            this.BtEspMfd.Size = new System.Drawing.Size(132, 32);
            this.BtEspMfd.TabIndex = 9;
            this.BtEspMfd.Text = "Espelho MFD";
            this.BtEspMfd.UseVisualStyleBackColor = true;
            this.BtEspMfd.Click += new System.EventHandler(this.BtEspMfd_Click);
            // 
            // btArqMFd
            // 
            this.btArqMFd.Location = new System.Drawing.Point(173, 199);
            this.btArqMFd.Name = "btArqMFd";
            this.btArqMFd.Size = new System.Drawing.Size(132, 32);
            this.btArqMFd.TabIndex = 10;
            this.btArqMFd.Text = "Arquivo MFD";
            this.btArqMFd.UseVisualStyleBackColor = true;
            this.btArqMFd.Click += new System.EventHandler(this.btArqMFd_Click);
            // 
            // btDAVEmit
            // 
            this.btDAVEmit.Location = new System.Drawing.Point(332, 199);
            this.btDAVEmit.Name = "btDAVEmit";
            this.btDAVEmit.Size = new System.Drawing.Size(132, 32);
            this.btDAVEmit.TabIndex = 15;
            this.btDAVEmit.Text = "DAV Emitidos";
            this.btDAVEmit.UseVisualStyleBackColor = true;
            this.btDAVEmit.Click += new System.EventHandler(this.btDAVEmit_Click);
            // 
            // btMeiosPagto
            // 
            this.btMeiosPagto.Location = new System.Drawing.Point(332, 161);
            this.btMeiosPagto.Name = "btMeiosPagto";
            this.btMeiosPagto.Size = new System.Drawing.Size(132, 32);
            this.btMeiosPagto.TabIndex = 14;
            this.btMeiosPagto.Text = "Meios de Pagto.";
            this.btMeiosPagto.UseVisualStyleBackColor = true;
            this.btMeiosPagto.Click += new System.EventHandler(this.btMeiosPagto_Click);
            // 
            // btMoviECF
            // 
            this.btMoviECF.Location = new System.Drawing.Point(332, 123);
            this.btMoviECF.Name = "btMoviECF";
            this.btMoviECF.Size = new System.Drawing.Size(132, 32);
            this.btMoviECF.TabIndex = 13;
            this.btMoviECF.Text = "Movimento po ECF";
            this.btMoviECF.UseVisualStyleBackColor = true;
            this.btMoviECF.Click += new System.EventHandler(this.btMoviECF_Click);
            // 
            // BtEstoque
            // 
            this.BtEstoque.Location = new System.Drawing.Point(332, 85);
            this.BtEstoque.Name = "BtEstoque";
            this.BtEstoque.Size = new System.Drawing.Size(132, 32);
            this.BtEstoque.TabIndex = 12;
            this.BtEstoque.Text = "Estoque";
            this.BtEstoque.UseVisualStyleBackColor = true;
            this.BtEstoque.Click += new System.EventHandler(this.BtEstoque_Click);
            // 
            // btTadProd
            // 
            this.btTadProd.Location = new System.Drawing.Point(332, 48);
            this.btTadProd.Name = "btTadProd";
            this.btTadProd.Size = new System.Drawing.Size(132, 32);
            this.btTadProd.TabIndex = 11;
            this.btTadProd.Text = "Tab. Prod.";
            this.btTadProd.UseVisualStyleBackColor = true;
            this.btTadProd.Click += new System.EventHandler(this.btTadProd_Click);
            // 
            // FrmMenuFiscal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(566, 393);
            this.Controls.Add(this.btDAVEmit);
            this.Controls.Add(this.btMeiosPagto);
            this.Controls.Add(this.btMoviECF);
            this.Controls.Add(this.BtEstoque);
            this.Controls.Add(this.btTadProd);
            this.Controls.Add(this.btArqMFd);
            this.Controls.Add(this.BtEspMfd);
            this.Controls.Add(this.btLMFS);
            this.Controls.Add(this.btLMFC);
            this.Controls.Add(this.btLeiturax);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Name = "FrmMenuFiscal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmMenuFiscal";
            this.Load += new System.EventHandler(this.FrmMenuFiscal_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton RdbCoo;
        private System.Windows.Forms.RadioButton RdbCrz;
        private System.Windows.Forms.RadioButton RdbData;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DateTimePicker dtate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtDe;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtate;
        private System.Windows.Forms.TextBox txtde;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txtArquivoGer;
        private System.Windows.Forms.Button btLeiturax;
        private System.Windows.Forms.Button btLMFC;
        private System.Windows.Forms.Button btLMFS;
        private System.Windows.Forms.Button BtEspMfd;
        private System.Windows.Forms.Button btArqMFd;
        private System.Windows.Forms.Button btDAVEmit;
        private System.Windows.Forms.Button btMeiosPagto;
        private System.Windows.Forms.Button btMoviECF;
        private System.Windows.Forms.Button BtEstoque;
        private System.Windows.Forms.Button btTadProd;
    }
}
