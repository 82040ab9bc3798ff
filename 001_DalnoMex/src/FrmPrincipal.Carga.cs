/*
 * Runs the startup sequence of the point-of-sale main form. It sets the fiscal menus for ECF or
 * NFCe mode and loads the terminal. It restores any unfinished receipt saved in a temporary XML
 * file and redraws it in the item list. It blocks the system if the validator has not been reached
 * within seven days of database time. In SiTef mode it settles pending TEF transactions. It
 * reports on the NFCe certificate, and finally hands off to the slave-PDV routine when the
 * terminal is configured as one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web.Services;
using System.Windows.Forms;
using Soldaren.Comp.Classes.Caixa;
using Soldaren.Comp.Classes.Config;
using Soldaren.Comp.Classes.Geral;
using MaximusHelper.Db;
using MaximusHelper.Util;
using SelroVia;
using SelroVia._ClassesUtil;
using NFCe.Classes.Config;
using NFCe.Classes.NFE;
using DevExpress.XtraEditors;
using Soldaren.Comp.Classes.Produtos;
using DalnoMex.Gerenciadores;
using EasyTEF;
using System.Net.NetworkInformation;
using Mbox = SelroVia._ClassesUtil.Mbox;
using MboxImg = SelroVia._ClassesUtil.MboxImg;
using MboxTamanho = SelroVia._ClassesUtil.MboxTamanho;
using BRINOFEN.Tef.SiTef;

namespace DalnoMex
{
    public partial class FrmPrincipal : DevExpress.XtraEditors.XtraForm, IEasyTEFDiscadoEvents
    {
        #region Events
        //EVENTO DE INICIALIZACAO DO FORM
        private void Form1_Load(object sender, EventArgs e)
        {
            // Rebuilds the build time from the assembly version: Build is taken as a day count and
            // Revision as two-second units, then 1999 years are added. For example, Build 1 and
            // Revision 1800 give 0001-01-01 plus 3600 seconds plus 1999 years, which is 2000-01-01
            // 01:00.
            DateTime dt =
                new DateTime((Assembly.GetExecutingAssembly().GetName().Version.Build - 1) * TimeSpan.TicksPerDay + Assembly.GetExecutingAssembly().GetName().Version.Revision * TimeSpan.TicksPerSecond * 2).AddYears(1999);
            Text += " Versão.: " + Assembly.GetExecutingAssembly().GetName().Version +
                    " Data da compilação.: " + dt;

            // ECF and NFCe menus are mutually exclusive: the fiscal printer menus show only when
            // the terminal is not NFCe.
            MenuECF.Visible = !_Terminal.Nfce;
            menuFiscal.Visible = !_Terminal.Nfce;
            nFCEToolStripMenuItem.Visible = _Terminal.Nfce;
            if (_Terminal.Nfce)
            {
                // Z reduction and X reading are printer operations, so they are disabled in NFCe
                // mode.
                ECFReducaoZ.Enabled = false;
                ECFLeituraX.Enabled = false;
            }

            _Terminal.Carregar();

            _Pdv.CupomEmAberto(true);

            // Empties the in-memory receipt before reloading it from disk, so restored items are
            // not added twice.
            Geral.obj.LimparProdutosCupom();

            #region ADICIONANDO CUPOM EM ABERTO
            try
            {
                // The temp file holds the items of the last receipt. If reading or deserializing
                // fails, the error is logged and startup continues with an empty receipt.
                if (File.Exists(Application.StartupPath + "\\TempNFCeItens.xml"))
                {
                    StreamReader arquivo = new StreamReader(Application.StartupPath + "\\TempNFCeItens.xml");

                    string xml = arquivo.ReadToEnd();

                    arquivo.Close();

                    List<ProdutoGeral2> produtos = xml.DeserializeXml<List<ProdutoGeral2>>();
                    foreach (ProdutoGeral2 prod in produtos)
                    {
                        Geral.obj.AddProdutoCupom(prod);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.GerarLog(Name, "ADD PRODUTO LISTA OBJETO-PRODUTO");
            }
            #endregion

            // The logo is looked up in the current directory, while the temp receipt file uses the
            // startup path.
            string imagemLogo = Directory.GetCurrentDirectory() + "\\logoEmpresa.jpg";
            if (File.Exists(imagemLogo))
            {
                pbLogo.SizeMode = PictureBoxSizeMode.StretchImage;
                pbLogo.Visible = true;
                pbLogo.Image = Image.FromFile(imagemLogo);
            }

            Geral.obj.FrmPrinc = this;

            VerificarEstadoOperador();

            CarregarEasyTEF();

            // The timer handlers are called directly once, so the first version and contingency
            // checks run now instead of after the first interval.
            TmVersao_Tick(TmVersao, null);
            tmrContigencia.Enabled = true;
            tmrContigencia_Tick(tmrContigencia, null);

            if (Geral.TipoTefGeral == 1) Geral.bema.BuscarT();

            Geral.EmProcesso = false;

            Focus();

            TxtQuantidade.Focus();

            // The cash-limit monitor thread starts only when a positive limit is configured.
            if (_Terminal.LimiteDinheroCaixa > 0) _Threads.AtivarTrdVerificaDinheiro();

            #region RETOMAR INFO CUPOM
            if (Geral.obj.ProdutosCupom.Any())
            {
                //REMOVE O ITEM DE CONTROLE DA ULTIMA VENDA
                ProdutoGeral2 itemcontrole = Geral.obj.ProdutosCupom.FirstOrDefault(i => i.CodPrincipioAtivo > 0);

                if (itemcontrole != null)
                {
                    Geral.obj.RemoveProdutoCupom(itemcontrole);
                }
                // If the control item was the only entry, there is no sale to resume, so the temp
                // file is deleted.
                if (!Geral.obj.ProdutosCupom.Any())
                {
                    File.Delete(Application.StartupPath + "\\TempNFCeItens.xml");
                }
                else
                {
                    // The sale is reopened with person 1 and no CPF, since the original customer
                    // is not stored in the temp file.
                    NFCe.Classes.Config.Parametros.PessoaAtual = Pessoa.Buscar(1);
                    NFCe.Classes.Config.Parametros.CpfVendaAtual = string.Empty;
                    Geral.VendaAberta = true;
                    Geral.VendaDireta = true;

                    // Example: 2 units at 3.50 and 1 unit at 10.00 give itens = 3 and total =
                    // 17.00.
                    itens = Geral.obj.ProdutosCupom.Sum(i => i.Quantidade);
                    total = Geral.obj.ProdutosCupom.Sum(i => i.Quantidade * i.PrecoLiquido);

                    LblSubTotal.Text = total.ToString("C");

                    LblQtdeItens.Text = itens.ToString("F");

                    // Each product takes two lines under a 56-space blank line. The first line has
                    // the code zero-padded to 13 digits plus the description. The second has the
                    // quantity, the unit price and the line total right-aligned in 30 characters.
                    ListBox1.Items.Add("".PadLeft(56, ' '));

                    foreach (ProdutoGeral2 prod in Geral.obj.ProdutosCupom)
                    {
                        string produtoTemp = "   " + prod.CodProduto.ToString().PadLeft(13, '0') + "  " +
                                        prod.DescricaoProduto;

                        ListBox1.Items.Add(produtoTemp);

                        produtoTemp = "   " + Convert.ToString(prod.Quantidade).PadLeft(10, ' ') + " X " +
                                        prod.PrecoLiquido.ToString("C") + 
                                        (Convert.ToDouble(prod.Quantidade * prod.PrecoLiquido)).ToString("C").PadLeft(30, ' ');

                        ListBox1.Items.Add(produtoTemp);
                    }

                    // Overwrites both labels set above; the quantity is now shown with the "#"
                    // format instead of "F".
                    LblSubTotal.Text = Geral.obj.ProdutosCupom.Sum(i => i.Quantidade * i.PrecoLiquido).ToString("C");

                    LblQtdeItens.Text = Geral.obj.ProdutosCupom.Sum(i => i.Quantidade).ToString("#");
                }
            }
            #endregion

            // Database server time, not the local clock, is used for the validator check.
            DateTime dataBase = Convert.ToDateTime(new DbHelper().ExecuteScalar(DbHelper.CriarComando("SELECT GETDATE()", 120, CommandType.Text),false));
            string dataUltimoBatimento = ConfiguracaoGeral.D_DATAULTVALIDACAO;

            //deletando prevendas
            try
            {
                // Errors while deleting in-progress pre-sales are ignored so startup is not
                // interrupted.
                Pdv.DeletarPreVendasAndamento(_Terminal.NumLoja, _Terminal.NumTerminal);
            }
            catch{}

            //ATUALIZA / VERIFICA ULTIMA BATIMENTO COM VALIDADOR
            if (String.IsNullOrEmpty(dataUltimoBatimento))
            {
                // On first run, today's database date is stored encrypted as dd/MM/yyyy and
                // becomes the baseline.
                DataBaseExtensoes.GravarConfigGeral("D_DATAULTVALIDACAO", Criptografia.EncryptPassword(dataBase.ToString("dd/MM/yyyy")));
            }
            else
            {
                DateTime dataUltBatimento = Convert.ToDateTime(Criptografia.DecryptPassword(dataUltimoBatimento));

                // The stored date has no time part while dataBase does. Eight days later at 10:00
                // gives 8.4 days, which blocks the system. Seven days later at exactly midnight
                // gives 7.0 days, which does not.
                if ((dataBase - dataUltBatimento).TotalDays > 7)
                {
                    Mbox.Show("Você está há mais de 7 dias sem comunicar com o validador. Sistema está bloqueado. Entrar em contato para liberação.", MboxImg.Error);
                    Application.Exit();
                }
            }

            #region SITEF
            if (Geral.GerenciadorTef == GerenciadorTef.SiTef)
            {
                FormaPagamentoSitef novoObjeto = new FormaPagamentoSitef();
                // Returns whether data for the last sale was found, and fills novoObjeto through
                // ref.
                bool retorno = PersistenciaSiTef.RetornarInfoUltVenda(_Terminal.NumTerminal, _Terminal.NumLoja, ref novoObjeto);

                // Incomplete transactions are deleted only after the last sale's data has been
                // read.
                PersistenciaSiTef.DeletarTransacoesIncompletas(_Terminal.NumTerminal, _Terminal.NumLoja);

                configurarSitefToolStripMenuItem.Visible = true;
                imprimirUltimoComprovanteToolStripMenuItem.Visible = true;

                //API CONFIRMA A ULTIMO TRANSAÇÃO CASO TENHA CANCELAR ANTERIOR
                if (ValidarSitef.ExisteUltimaTransacao())
                {
                    ValidarSitef novaV = ValidarSitef.LerUltimaTransacao();

                    // The last transaction was approved but never confirmed, so the NSU is shown
                    // for reprinting and the transaction is then finalized.
                    if (!novaV.Confirmada && novaV.RetornoOk)
                    {
                        Mbox.Show($"Transação TEF efetuada. Favor reimprimir último cupom. Caso Cielo utilizar apenas 6 últimos dígitos. NSU: *{novaV.NSU}*");
                        PersistenciaSiTef.ConfirmaAvisoImpresso(novoObjeto.Id.ToString(), _Terminal.NumLoja);

                        ControladorSiTef controlador = new ControladorSiTef();
                        controlador.FinalizaTransacao(novaV);
                    }
                }

                if (retorno)
                {
                    //ROTINA CASO O TEF NÃO TENHA RETORNO A ESTRUTURA NÃO SERA MANDADA PRA IMPRESSÃO/VALIDAÇÃO E CASO HAJA NÃO VOLTE / SERÁ DELETADA
                    if (!(novoObjeto.PriViaComprovante_Tipo_121.ToString().Length > 0))
                    {
                        Mbox.Show("Não Foi possivel realizar a ultima transação no TEF a mesma sera cancelada.");
                        PersistenciaSiTef.DeletarUltimaEntradaNaoConfirmada(novoObjeto.Id.ToString(), _Terminal.NumLoja);
                    }

                    //ROTINA CASO A TRANSAÇÃO FOR EFETUADA COM SUCESSO E O CUPOM NÃO TENHA SIDO IMPRESSO
                    if (!novoObjeto.Impressa.ToBool())
                    {
                        Mbox.Show("A ultima transação do TEF foi realizar com sucesso mas o comprovante não foi impresso. Para imprimir o ultimo comprovante vá no menu TEF > Reimpressão > Ultimo comprovante.");

                        PersistenciaSiTef.ConfirmaAvisoImpresso(novoObjeto.Id.ToString(), _Terminal.NumLoja);
                    }
                }
            }
            #endregion

            // A series of zero or less only triggers a warning; startup carries on.
            if (NFCeConfig.NFCeSerie.ToInt32() <= 0)
            {
                Mbox.Show("Não existe uma Configuração de nfce para este terminal, Esta configuração deve ser criada.");
            }

            NFeConfig nfeConfig = NFeConfig.Config(_Terminal.NumLoja, _Terminal.NumTerminal);
            CarregarInfoCertificado(nfeConfig);

            #region VERIFICA VERSÃO DO SISTEMA
            SetupCurrentVersion(Assembly.GetExecutingAssembly().GetName().Version.ToString());
            #endregion
            // Normal terminals stop here. A slave PDV clears the screen and starts its own
            // routine.
            if (!_Terminal.PDVEscravo) return;
            Limpar();
            _PDVESC.Iniciar();
        }

        /// <summary>
        /// Reports the certificate state on a label and in message boxes. The not-yet-valid and
        /// expired checks are independent, so both can run. The valid branch runs only inside the
        /// NotBefore–NotAfter window, and its day count compares dates only. Example: expiry 10
        /// calendar days ahead shows "Vence em: 10 dia(s)".
        /// </summary>
        private void CarregarInfoCertificado(NFeConfig nfeConfig)
        {

            if (nfeConfig == null)
            {
                lblCertificadoDigital.Text = "Configuração da NFCE Não Encontrada.";
                Mbox.Show("Configuração da NFCE Não Encontrada.");
                return;
            }

            System.Security.Cryptography.X509Certificates.X509Certificate2 certificado;
            string msgErro;

            // Looks up the certificate from the configured file or serial, with its password and
            // A3 flag. msgErro is filled but not shown.
            certificado = NFeLib.NFE.Utils.CertificadoDigital.BuscaCertificado(out msgErro, nfeConfig.CertificadoDigital,
                nfeConfig.SenhaCertificadoDigital, nfeConfig.IsA3, nfeConfig.SerieCertificado);

            // A missing certificate updates only the label, with no message box.
            if (certificado == null)
            {
                lblCertificadoDigital.Text = "Certificado digital não configurado.";
                return;
            }

            if (certificado.NotBefore > DateTime.Now)
            {
                lblCertificadoDigital.Text = $"Certificado digital ainda não é válido. Válido a partir de {certificado.NotBefore: dd/MM/yyyy}";
            }

            if (certificado.NotAfter < DateTime.Now)
            {
                lblCertificadoDigital.Text = $"Certificado digital não é válido. Vencido desde de {certificado.NotAfter: dd/MM/yyyy}";
                Mbox.Show(string.Format("Certificado digital não é válido.{0}{1}Vencido desde de:  {2: dd/MM/yyyy}", Environment.NewLine, Environment.NewLine,
                    certificado.NotAfter));
            }

            if (certificado.NotAfter >= DateTime.Now && certificado.NotBefore <= DateTime.Now)
            {
                TimeSpan tp = ((certificado.NotAfter).Date - (DateTime.Now).Date);
                lblCertificadoDigital.Text = $"Certificado digital é válido. Deixa de ser válido em {certificado.NotAfter: dd/MM/yyyy}";

                Mbox.Show(string.Format("Certificado digital é válido.{0}{1}Deixa de ser válido em: {2: dd/MM/yyyy}", Environment.NewLine, Environment.NewLine, certificado.NotAfter)
                    + Environment.NewLine + Environment.NewLine + string.Format("Vence em: {0} dia(s).", tp.Days));
            }
        }

        /// <summary>
        /// Verifica Estado / Salva Operador
        /// </summary>
        private void VerificarEstadoOperador()
        {
            // Operador is passed by ref and may be updated by StatusOperador. The caixa counts as
            // open when the returned status is non-empty and is not "FECHADO" in any letter case.
            string mensagem = _Operador.StatusOperador(ref Geral.operador);

            //SETANDO STATUS CAIXA
            bool status = (!string.IsNullOrEmpty(mensagem) && mensagem.ToUpper() != "FECHADO");
            CaixaAberto(status);
        }
        #endregion
    }
}
