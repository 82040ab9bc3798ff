namespace DalnoMex.Report
{
    using System;
    
    public class RptBoleto : DevExpress.XtraReports.UI.XtraReport
    {
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraReports.UI.XRBarCode lblCodBar;
        private DevExpress.XtraReports.UI.XRLabel lblLinhaDig;
        private DevExpress.XtraReports.UI.XRLabel lblBanco;
        private DevExpress.XtraReports.UI.XRLabel lbli1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel lblValor;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel lblAgCart;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel lblVencimento;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel lblCodBan;
        private DevExpress.XtraReports.UI.XRLabel lblNossoNumero;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.XRLabel lblValor2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.XRLabel lblNossoNumero2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        private DevExpress.XtraReports.UI.XRLabel lblVencimento2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel lblAgencia2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRLabel lbli2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel13;
        private DevExpress.XtraReports.UI.XRLabel xrLabel11;
        private DevExpress.XtraReports.UI.XRLabel lblDesconto;
        private DevExpress.XtraReports.UI.XRLabel xrLabel9;
		private System.ComponentModel.IContainer components = null;

		public RptBoleto()
		{
			InitializeComponent();
		}

        // NOTE: This event will be raised when the PrintingSystem has started
        // printing. 
        private void RptDanfe_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        public void CarregarDados(Soldaren.Comp.Classes.Recarga.cellcardBol Boleto)
        {
            lblVencimento.Text = Boleto.vencimento;
            lblBanco.Text = Boleto.nomeBanco;
            lblNossoNumero.Text = Boleto.nosso_numero;
            lblLinhaDig.Text = Boleto.linha_digitavel;
            lblCodBar.Text = Boleto.codigo_barras;
            lblAgCart.Text = Boleto.agencia_cc + "/" + Boleto.carteira;
            lblCodBan.Text = Boleto.codBanco;
            lbli1.Text = Boleto.instrucoes1;
            lbli2.Text = Boleto.instrucoes2;
            lblValor.Text = Boleto.valor.Replace(",", "").Replace(".", ",");


            lblValor2.Text = lblValor.Text;
            lblNossoNumero2.Text = lblNossoNumero.Text;
            lblAgencia2.Text = lblAgCart.Text;
            lblVencimento2.Text = lblVencimento.Text;
        }

        private void xrTableCell1_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            string sValor = ((DevExpress.XtraReports.UI.XRLabel)((DevExpress.XtraReports.UI.XRTableCell)sender)).Lines[0];
            System.Drawing.Font Fonte = ((DevExpress.XtraReports.UI.XRTableCell)sender).Font;
            ((DevExpress.XtraReports.UI.XRTableCell)sender).Font = new System.Drawing.Font(Fonte.FontFamily, Fonte.Size, System.Drawing.FontStyle.Regular) ;
            ((DevExpress.XtraReports.UI.XRTableCell)sender).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            if (sValor.Contains("<n>") ||sValor.Contains("<ce>") || sValor.Contains("</ce>"))
            {

                if (sValor.Contains("<n>"))
                {
                    ((DevExpress.XtraReports.UI.XRTableCell)sender).Font = new System.Drawing.Font(Fonte.FontFamily, Fonte.Size, System.Drawing.FontStyle.Bold);
                }
                if (sValor.Contains("<ce>"))
                {
                    ((DevExpress.XtraReports.UI.XRTableCell)sender).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
                }
                sValor = sValor.Replace("<n>", "").Replace("<ce>", "  ").Replace("</n>", "").Replace("</ce>","  ");
                ((DevExpress.XtraReports.UI.XRLabel)((DevExpress.XtraReports.UI.XRTableCell)sender)).Lines = new string[]{sValor};
            }

           
        }

        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraPrinting.BarCode.Interleaved2of5Generator interleaved2of5Generator1 = new DevExpress.XtraPrinting.BarCode.Interleaved2of5Generator();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptBoleto));
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.lbli1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblValor = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAgCart = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblVencimento = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCodBan = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCodBar = new DevExpress.XtraReports.UI.XRBarCode();
            this.lblLinhaDig = new DevExpress.XtraReports.UI.XRLabel();
            this.lblBanco = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNossoNumero = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblVencimento2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAgencia2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblValor2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNossoNumero2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.lbli2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDesconto = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // ReportHeader
            // 
            this.ReportHeader.Dpi = 254F;
            this.ReportHeader.Font = new System.Drawing.Font("Arial Narrow", 8F);
            this.ReportHeader.HeightF = 0F;
            this.ReportHeader.KeepTogether = true;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.StylePriority.UseFont = false;
            this.ReportHeader.Visible = false;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel13,
            this.xrLabel11,
            this.lblDesconto,
            this.xrLabel9,
            this.xrLabel6,
            this.lbli2,
            this.xrLine1,
            this.lblValor2,
            this.xrLabel10,
            this.lblNossoNumero2,
            this.xrLabel12,
            this.lblVencimento2,
            this.xrLabel1,
            this.lblAgencia2,
            this.xrLabel8,
            this.lblNossoNumero,
            this.xrLabel7,
            this.lbli1,
            this.xrLabel5,
            this.lblValor,
            this.xrLabel4,
            this.lblAgCart,
            this.xrLabel3,
            this.lblVencimento,
            this.xrLabel2,
            this.lblCodBan,
            this.lblCodBar,
            this.lblLinhaDig,
            this.lblBanco});
            this.Detail.Dpi = 254F;
            this.Detail.Font = new System.Drawing.Font("Arial Narrow", 8.25F);
            this.Detail.HeightF = 1471.096F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.Detail.Scripts.OnBeforePrint = "Detail_BeforePrint";
            this.Detail.StylePriority.UseFont = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lbli1
            // 
            this.lbli1.Angle = 90F;
            this.lbli1.Dpi = 254F;
            this.lbli1.LocationFloat = new DevExpress.Utils.PointFloat(152.0001F, 289.67F);
            this.lbli1.Name = "lbli1";
            this.lbli1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbli1.SizeF = new System.Drawing.SizeF(256.042F, 881.3524F);
            this.lbli1.StylePriority.UseTextAlignment = false;
            this.lbli1.Text = "TESTE";
            this.lbli1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xrLabel5
            // 
            this.xrLabel5.Angle = 90F;
            this.xrLabel5.Dpi = 254F;
            this.xrLabel5.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(99.12501F, 1014.706F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(42.33337F, 156.3159F);
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.Text = "Instruções";
            // 
            // lblValor
            // 
            this.lblValor.Angle = 90F;
            this.lblValor.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblValor.Dpi = 254F;
            this.lblValor.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblValor.LocationFloat = new DevExpress.Utils.PointFloat(386.7293F, 9.000056F);
            this.lblValor.Name = "lblValor";
            this.lblValor.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblValor.SizeF = new System.Drawing.SizeF(50.27087F, 280.67F);
            this.lblValor.StylePriority.UseBorders = false;
            this.lblValor.StylePriority.UseFont = false;
            this.lblValor.Text = "Vencimento";
            // 
            // xrLabel4
            // 
            this.xrLabel4.Angle = 90F;
            this.xrLabel4.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrLabel4.Dpi = 254F;
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(346.6877F, 9.000056F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(40.04166F, 280.67F);
            this.xrLabel4.StylePriority.UseBorders = false;
            this.xrLabel4.Text = "Valor do Documeto";
            // 
            // lblAgCart
            // 
            this.lblAgCart.Angle = 90F;
            this.lblAgCart.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblAgCart.Dpi = 254F;
            this.lblAgCart.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblAgCart.LocationFloat = new DevExpress.Utils.PointFloat(208.1252F, 8.999935F);
            this.lblAgCart.Name = "lblAgCart";
            this.lblAgCart.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblAgCart.SizeF = new System.Drawing.SizeF(51.72913F, 280.67F);
            this.lblAgCart.StylePriority.UseBorders = false;
            this.lblAgCart.StylePriority.UseFont = false;
            this.lblAgCart.Text = "Vencimento";
            // 
            // xrLabel3
            // 
            this.xrLabel3.Angle = 90F;
            this.xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrLabel3.Dpi = 254F;
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(171.0834F, 7.999996F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(37.04171F, 280.67F);
            this.xrLabel3.StylePriority.UseBorders = false;
            this.xrLabel3.Text = "Agencia / Carteira";
            // 
            // lblVencimento
            // 
            this.lblVencimento.Angle = 90F;
            this.lblVencimento.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblVencimento.Dpi = 254F;
            this.lblVencimento.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblVencimento.LocationFloat = new DevExpress.Utils.PointFloat(117.6043F, 7.999996F);
            this.lblVencimento.Name = "lblVencimento";
            this.lblVencimento.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblVencimento.SizeF = new System.Drawing.SizeF(52.9167F, 280.67F);
            this.lblVencimento.StylePriority.UseBorders = false;
            this.lblVencimento.StylePriority.UseFont = false;
            this.lblVencimento.Text = "Vencimento";
            // 
            // xrLabel2
            // 
            this.xrLabel2.Angle = 90F;
            this.xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrLabel2.Dpi = 254F;
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(80.56251F, 7.999996F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(37.04171F, 280.67F);
            this.xrLabel2.StylePriority.UseBorders = false;
            this.xrLabel2.Text = "Vencimento";
            // 
            // lblCodBan
            // 
            this.lblCodBan.Angle = 90F;
            this.lblCodBan.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblCodBan.Dpi = 254F;
            this.lblCodBan.LocationFloat = new DevExpress.Utils.PointFloat(25.00001F, 720.8075F);
            this.lblCodBan.Name = "lblCodBan";
            this.lblCodBan.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblCodBan.SizeF = new System.Drawing.SizeF(55.56247F, 169.545F);
            this.lblCodBan.StylePriority.UseBorders = false;
            this.lblCodBan.Text = "lblBanco";
            // 
            // lblCodBar
            // 
            this.lblCodBar.AutoModule = true;
            this.lblCodBar.BarCodeOrientation = DevExpress.XtraPrinting.BarCode.BarCodeOrientation.RotateLeft;
            this.lblCodBar.Dpi = 254F;
            this.lblCodBar.LocationFloat = new DevExpress.Utils.PointFloat(579.5002F, 0F);
            this.lblCodBar.Module = 5.08F;
            this.lblCodBar.Name = "lblCodBar";
            this.lblCodBar.Padding = new DevExpress.XtraPrinting.PaddingInfo(25, 25, 0, 0, 254F);
            this.lblCodBar.ShowText = false;
            this.lblCodBar.SizeF = new System.Drawing.SizeF(179.4998F, 1171.022F);
            this.lblCodBar.StylePriority.UseTextAlignment = false;
            interleaved2of5Generator1.WideNarrowRatio = 3F;
            this.lblCodBar.Symbology = interleaved2of5Generator1;
            this.lblCodBar.Text = "3213213213123213213213213131313131321321";
            this.lblCodBar.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomJustify;
            // 
            // lblLinhaDig
            // 
            this.lblLinhaDig.Angle = 90F;
            this.lblLinhaDig.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblLinhaDig.Dpi = 254F;
            this.lblLinhaDig.LocationFloat = new DevExpress.Utils.PointFloat(24.99993F, 8.999935F);
            this.lblLinhaDig.Name = "lblLinhaDig";
            this.lblLinhaDig.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblLinhaDig.SizeF = new System.Drawing.SizeF(55.56258F, 711.647F);
            this.lblLinhaDig.StylePriority.UseBorders = false;
            this.lblLinhaDig.StylePriority.UseTextAlignment = false;
            this.lblLinhaDig.Text = "13132132121321321321321321321321321321";
            this.lblLinhaDig.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // lblBanco
            // 
            this.lblBanco.Angle = 90F;
            this.lblBanco.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblBanco.Dpi = 254F;
            this.lblBanco.LocationFloat = new DevExpress.Utils.PointFloat(24.99993F, 890.3525F);
            this.lblBanco.Name = "lblBanco";
            this.lblBanco.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblBanco.SizeF = new System.Drawing.SizeF(55.56253F, 280.67F);
            this.lblBanco.StylePriority.UseBorders = false;
            this.lblBanco.Text = "lblBanco";
            // 
            // TopMargin
            // 
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ReportFooter
            // 
            this.ReportFooter.Dpi = 254F;
            this.ReportFooter.Font = new System.Drawing.Font("Arial Narrow", 6.75F);
            this.ReportFooter.HeightF = 0F;
            this.ReportFooter.Name = "ReportFooter";
            this.ReportFooter.StylePriority.UseFont = false;
            this.ReportFooter.Visible = false;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Struturas.LinhasRel);
            // 
            // xrLabel7
            // 
            this.xrLabel7.Angle = 90F;
            this.xrLabel7.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrLabel7.Dpi = 254F;
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(259.8544F, 9.000016F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(39.04184F, 280.67F);
            this.xrLabel7.StylePriority.UseBorders = false;
            this.xrLabel7.Text = "Nosso Numero";
            // 
            // lblNossoNumero
            // 
            this.lblNossoNumero.Angle = 90F;
            this.lblNossoNumero.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblNossoNumero.Dpi = 254F;
            this.lblNossoNumero.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblNossoNumero.LocationFloat = new DevExpress.Utils.PointFloat(298.8961F, 9.000016F);
            this.lblNossoNumero.Name = "lblNossoNumero";
            this.lblNossoNumero.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblNossoNumero.SizeF = new System.Drawing.SizeF(47.79166F, 280.67F);
            this.lblNossoNumero.StylePriority.UseBorders = false;
            this.lblNossoNumero.StylePriority.UseFont = false;
            this.lblNossoNumero.Text = "Vencimento";
            // 
            // xrLabel1
            // 
            this.xrLabel1.Angle = 90F;
            this.xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrLabel1.Dpi = 254F;
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(82.56263F, 1189.425F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(37.04171F, 280.67F);
            this.xrLabel1.StylePriority.UseBorders = false;
            this.xrLabel1.Text = "Vencimento";
            // 
            // lblVencimento2
            // 
            this.lblVencimento2.Angle = 90F;
            this.lblVencimento2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblVencimento2.Dpi = 254F;
            this.lblVencimento2.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblVencimento2.LocationFloat = new DevExpress.Utils.PointFloat(119.6044F, 1189.425F);
            this.lblVencimento2.Name = "lblVencimento2";
            this.lblVencimento2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblVencimento2.SizeF = new System.Drawing.SizeF(50.91666F, 280.67F);
            this.lblVencimento2.StylePriority.UseBorders = false;
            this.lblVencimento2.StylePriority.UseFont = false;
            this.lblVencimento2.Text = "Vencimento";
            // 
            // xrLabel8
            // 
            this.xrLabel8.Angle = 90F;
            this.xrLabel8.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrLabel8.Dpi = 254F;
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(171.0834F, 1189.425F);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel8.SizeF = new System.Drawing.SizeF(37.04171F, 280.67F);
            this.xrLabel8.StylePriority.UseBorders = false;
            this.xrLabel8.Text = "Agencia / Carteira";
            // 
            // lblAgencia2
            // 
            this.lblAgencia2.Angle = 90F;
            this.lblAgencia2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblAgencia2.Dpi = 254F;
            this.lblAgencia2.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblAgencia2.LocationFloat = new DevExpress.Utils.PointFloat(208.1251F, 1189.425F);
            this.lblAgencia2.Name = "lblAgencia2";
            this.lblAgencia2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblAgencia2.SizeF = new System.Drawing.SizeF(50.9167F, 280.6699F);
            this.lblAgencia2.StylePriority.UseBorders = false;
            this.lblAgencia2.StylePriority.UseFont = false;
            this.lblAgencia2.Text = "Vencimento";
            // 
            // xrLabel10
            // 
            this.xrLabel10.Angle = 90F;
            this.xrLabel10.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrLabel10.Dpi = 254F;
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(347.6875F, 1189.425F);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel10.SizeF = new System.Drawing.SizeF(39.04184F, 280.67F);
            this.xrLabel10.StylePriority.UseBorders = false;
            this.xrLabel10.Text = "Valor do Documeto";
            // 
            // lblValor2
            // 
            this.lblValor2.Angle = 90F;
            this.lblValor2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblValor2.Dpi = 254F;
            this.lblValor2.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblValor2.LocationFloat = new DevExpress.Utils.PointFloat(386.7293F, 1189.425F);
            this.lblValor2.Name = "lblValor2";
            this.lblValor2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblValor2.SizeF = new System.Drawing.SizeF(50.2709F, 280.67F);
            this.lblValor2.StylePriority.UseBorders = false;
            this.lblValor2.StylePriority.UseFont = false;
            this.lblValor2.Text = "Vencimento";
            // 
            // xrLabel12
            // 
            this.xrLabel12.Angle = 90F;
            this.xrLabel12.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrLabel12.Dpi = 254F;
            this.xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(259.0417F, 1189.425F);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel12.SizeF = new System.Drawing.SizeF(39.04184F, 280.67F);
            this.xrLabel12.StylePriority.UseBorders = false;
            this.xrLabel12.Text = "Nosso Numero";
            // 
            // lblNossoNumero2
            // 
            this.lblNossoNumero2.Angle = 90F;
            this.lblNossoNumero2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblNossoNumero2.Dpi = 254F;
            this.lblNossoNumero2.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblNossoNumero2.LocationFloat = new DevExpress.Utils.PointFloat(298.8961F, 1189.425F);
            this.lblNossoNumero2.Name = "lblNossoNumero2";
            this.lblNossoNumero2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblNossoNumero2.SizeF = new System.Drawing.SizeF(47.79166F, 280.67F);
            this.lblNossoNumero2.StylePriority.UseBorders = false;
            this.lblNossoNumero2.StylePriority.UseFont = false;
            this.lblNossoNumero2.Text = "Vencimento";
            // 
            // xrLine1
            // 
            this.xrLine1.Dpi = 254F;
            this.xrLine1.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.xrLine1.LineWidth = 3;
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(11.16695F, 1171.022F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new System.Drawing.SizeF(726.8331F, 18.40271F);
            // 
            // lbli2
            // 
            this.lbli2.Angle = 90F;
            this.lbli2.Dpi = 254F;
            this.lbli2.LocationFloat = new DevExpress.Utils.PointFloat(408.6878F, 289.67F);
            this.lbli2.Name = "lbli2";
            this.lbli2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbli2.SizeF = new System.Drawing.SizeF(170.8125F, 881.3525F);
            this.lbli2.StylePriority.UseTextAlignment = false;
            this.lbli2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xrLabel6
            // 
            this.xrLabel6.Angle = 90F;
            this.xrLabel6.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel6.Dpi = 254F;
            this.xrLabel6.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(25.00001F, 1189.425F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(55.56249F, 280.67F);
            this.xrLabel6.StylePriority.UseBorders = false;
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.Text = "RECIBO DO SACADO";
            this.xrLabel6.TextAlignment = ((DevExpress.XtraPrinting.TextAlignment)(8096));
            // 
            // xrLabel9
            // 
            this.xrLabel9.Angle = 90F;
            this.xrLabel9.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrLabel9.Dpi = 254F;
            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(437.0002F, 9.000056F);
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel9.SizeF = new System.Drawing.SizeF(40.04166F, 280.67F);
            this.xrLabel9.StylePriority.UseBorders = false;
            this.xrLabel9.Text = "Desconto/Abatimento";
            // 
            // lblDesconto
            // 
            this.lblDesconto.Angle = 90F;
            this.lblDesconto.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblDesconto.Dpi = 254F;
            this.lblDesconto.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblDesconto.LocationFloat = new DevExpress.Utils.PointFloat(477.0418F, 9.000056F);
            this.lblDesconto.Name = "lblDesconto";
            this.lblDesconto.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblDesconto.SizeF = new System.Drawing.SizeF(50.27087F, 280.67F);
            this.lblDesconto.StylePriority.UseBorders = false;
            this.lblDesconto.StylePriority.UseFont = false;
            this.lblDesconto.Text = "0.00";
            // 
            // xrLabel11
            // 
            this.xrLabel11.Angle = 90F;
            this.xrLabel11.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrLabel11.Dpi = 254F;
            this.xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(437.0002F, 1189.425F);
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel11.SizeF = new System.Drawing.SizeF(40.04166F, 280.67F);
            this.xrLabel11.StylePriority.UseBorders = false;
            this.xrLabel11.Text = "Desconto/Abatimento";
            // 
            // xrLabel13
            // 
            this.xrLabel13.Angle = 90F;
            this.xrLabel13.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrLabel13.Dpi = 254F;
            this.xrLabel13.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrLabel13.LocationFloat = new DevExpress.Utils.PointFloat(477.0419F, 1189.425F);
            this.xrLabel13.Name = "xrLabel13";
            this.xrLabel13.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel13.SizeF = new System.Drawing.SizeF(50.27087F, 280.67F);
            this.xrLabel13.StylePriority.UseBorders = false;
            this.xrLabel13.StylePriority.UseFont = false;
            this.xrLabel13.Text = "0.00";
            // 
            // RptBoleto
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.ReportFooter});
            this.DataSource = this.bindingSource1;
            this.Dpi = 254F;
            this.DrawGrid = false;
            this.Margins = new System.Drawing.Printing.Margins(0, 11, 0, 0);
            this.PageHeight = 12000;
            this.PageWidth = 770;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.ScriptsSource = resources.GetString("$this.ScriptsSource");
            this.ShowPrintMarginsWarning = false;
            this.SnapGridSize = 5F;
            this.SnapToGrid = false;
            this.Version = "13.1";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.RptDanfe_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion
	}
}
