/*
 * Drives a fiscal printer (ECF) through the ACBr component held in the static UDataEcf.ACBrECF,
 * and finds the printer and the TEF payment module either by scanning or from the terminal's saved
 * settings. Buscar and BuscarT open a progress form and store it in FrmProgress, which BuscarEcf
 * and BuscarTef write to, so it must be set before they run. A sale opens a coupon, adds items,
 * subtotals, takes payments and closes. Closings, X and Z readings, management reports and linked
 * vouchers record the printer's counters in CAIXA..Doctos through GravaDocto. Status results are
 * usually 1 from Ok on success and 0 after the error goes to Erros.TrataException; when
 * _Terminal.Nfce is set, several steps skip the printer or send text to Print instead.
 */
using ACBrFramework;
using ACBrFramework.ECF;
using ACBrFramework.TEFD;
using Soldaren.Comp.Classes.Produtos;
using DalnoMex.Gerenciadores;
using DalnoMex.NFCeClasses;
using SelroVia._ClassesUtil;
using System;
using System.Collections.Generic;
using System.Data;

namespace DalnoMex
{
    public class Bemafi32
    {
        /// <summary>
        /// Progress form created by Buscar or BuscarT; BuscarEcf, BuscarPortas and BuscarTef write
        /// its Mensagem, so it stays null until one of those two has run.
        /// </summary>
        private FrmMensProg FrmProgress;

        #region ECF

        /// <summary>
        /// Tries COM1 to COM5 for the model already set in ACBrECF.Modelo and stops at the first
        /// port where Ativar raises no exception; false means no port answered. Mess is the
        /// progress text, e.g. "Buscando Daruma "; removing "Buscando " and trimming gives
        /// "Daruma", the same name RetornaModelo maps back. That name and the port are saved
        /// through _Terminal.AlteraImpressora when Ativo reports true.
        /// </summary>
        private bool BuscarPortas(string Mess)
        {
            int i = 1;
            for (; i < 6; i++)
            {
                FrmProgress.Mensagem = Mess + " COM" + i + " ...";
                UDataEcf.ACBrECF.Device.Porta = "COM" + i;
                try
                {
                    UDataEcf.ACBrECF.Ativar();
                    if (UDataEcf.ACBrECF.Ativo)
                    {
                        _Terminal.AlteraImpressora(Mess.Replace("Buscando ", "").Trim(), UDataEcf.ACBrECF.Device.Porta);
                    }
                    return true;
                }
                catch { }

            }
            return false;
        }
        #endregion

        #region Procedimentos Tef
        public TefTipo RetornaTipoTef(string Tipo)
        {
            // The setting is a numeric string parsed as a byte, e.g. "2" gives (TefTipo)2;
            // non-numeric text or a value above 255 throws, which BuscarTef catches and reports.
            return (TefTipo)Convert.ToByte(Tipo);

        }
        /// <summary>
        /// Tries the brands in a fixed order, Bematech, Daruma, Epson, Sweda and then ESCEcf,
        /// setting the model before each port scan and returning at the first success; the result
        /// of the last scan is not checked.
        /// </summary>
        public void BuscarEcf()
        {
            FrmProgress.Mensagem = "Buscando Bematech ";
            UDataEcf.ACBrECF.Modelo = ModeloECF.Bematech;
            if (BuscarPortas(FrmProgress.Mensagem)) return;
            FrmProgress.Mensagem = "Buscando Daruma ";
            UDataEcf.ACBrECF.Modelo = ModeloECF.Daruma;
            if (BuscarPortas(FrmProgress.Mensagem)) return;
            FrmProgress.Mensagem = "Buscando Epson ";
            UDataEcf.ACBrECF.Modelo = ModeloECF.Epson;
            if (BuscarPortas(FrmProgress.Mensagem)) return;
            FrmProgress.Mensagem = "Buscando Sweda ";
            UDataEcf.ACBrECF.Modelo = ModeloECF.Sweda;
            if (BuscarPortas(FrmProgress.Mensagem)) return;
            FrmProgress.Mensagem = "Buscando ESCEcf ";
            UDataEcf.ACBrECF.Modelo = ModeloECF.ESCEcf;
            BuscarPortas(FrmProgress.Mensagem);
        }

        public void BuscarTef()
        {
            // TefAtivo stays true only on the early returns that found a module; every other path,
            // including an exception, a terminal without TEF or a manager other than EasyTef, ends
            // by setting it back to false.
            Geral.TefAtivo = true;
            try
            {
                if (_Terminal.UsarTEF)
                {
                    if (Geral.GerenciadorTef == GerenciadorTef.EasyTef)
                    {
                        // The saved type is tried first; when it fails, the fallbacks below skip
                        // that same type so it is not tried twice.
                        TefTipo Tipo = 0;
                        if (!string.IsNullOrEmpty(_Terminal.TipoTef))
                        {
                            Tipo = RetornaTipoTef(_Terminal.TipoTef);
                            if (UDataTef.Ativar(Tipo))
                            {
                                return;
                            }
                        }
                        FrmProgress.Mensagem = "Buscando GP ";
                        // Fallbacks run in order TefDial, TefAuttar, TefDisc; the first one that
                        // activates is saved through AlteraTef as its byte value.
                        if (Tipo != TefTipo.TefDial)
                        {
                            if (UDataTef.Ativar(TefTipo.TefDial))
                            {
                                _Terminal.AlteraTef(Convert.ToByte(TefTipo.TefDial));
                                return;
                            }
                        }
                        if (Tipo != TefTipo.TefAuttar)
                        {
                            FrmProgress.Mensagem = "Buscando AUTTAR ";
                            if (UDataTef.Ativar(TefTipo.TefAuttar))
                            {
                                _Terminal.AlteraTef(Convert.ToByte(TefTipo.TefAuttar));
                                return;
                            }
                        }
                        if (Tipo != TefTipo.TefDisc)
                        {
                            FrmProgress.Mensagem = "Buscando TEFDisc ";
                            if (UDataTef.Ativar(TefTipo.TefDisc))
                            {
                                _Terminal.AlteraTef(Convert.ToByte(TefTipo.TefDisc));
                                return;
                            }
                        }
                        // Reached only when no type activated.
                        Mbox.Show("Nenhum Tef encontrado!");
                    }
                }
            }
            catch
            {
                Mbox.Show("Problema ao se comunicar com o tef!");
            }
            Geral.TefAtivo = false;
        }

        #endregion

        public void BuscarT()
        {
            // The form gets this instance and the name "BuscarTef"; the field is assigned before
            // the modal ShowDialog, and BuscarTef depends on it being set because it writes
            // FrmProgress.Mensagem.
            FrmProgress = new FrmMensProg(this, "BuscarTef")
            {
                Mensagem = "Buscando Tef ..."
            };
            FrmProgress.ShowDialog();
        }

        public Bemafi32()
        {
            // The UDataEcf instance is not kept; every printer call in this class goes through the
            // static UDataEcf.ACBrECF.
            UDataEcf mUdata = new UDataEcf();
        }

        /// <summary>
        /// Connects with the brand and port stored for the terminal, without scanning; an empty
        /// brand does nothing, and any exception is swallowed, so only ACBrECF.Ativo tells whether
        /// the printer is active.
        /// </summary>
        public void BuscarImpBanco()
        {
            try
            {
                if (!string.IsNullOrEmpty(_Terminal.Dados.MarcaImp))
                {
                    UDataEcf.ACBrECF.Device.ProcessMessages = false;
                    UDataEcf.ACBrECF.Modelo = RetornaModelo(_Terminal.Dados.MarcaImp);
                    UDataEcf.ACBrECF.Device.Porta = _Terminal.Dados.PortaImp;
                    UDataEcf.ACBrECF.Ativar();
                }
            }
            catch { }
        }

        private ModeloECF RetornaModelo(string Marca)
        {
            // Names must match exactly, case included; any other text falls back to Bematech.
            switch (Marca)
            {
                case "Epson":
                    return ModeloECF.Epson;
                case "Bematech":
                    return ModeloECF.Bematech;
                case "Daruma":
                    return ModeloECF.Daruma;
                case "Sweda":
                    return ModeloECF.Sweda;
                case "ESCEcf":
                    return ModeloECF.ESCEcf;
            }
            return ModeloECF.Bematech;
        }

        public void Buscar()
        {
            // Same pattern as BuscarT, with the name "BuscarEcf" and the ECF search.
            FrmProgress = new FrmMensProg(this, "BuscarEcf")
            {
                Mensagem = "Buscando Impressora ..."
            };
            FrmProgress.ShowDialog();
        }

        public int AbriCupom()
        {
            /// WDET_Imp_Abrir_Cupom_Fiscal
            object retorno;
            try
            {
                try
                {
                    // With NFC-e no fiscal coupon is opened and 1 is returned at once, leaving
                    // Geral.NroCupom as it was.
                    if (_Terminal.Nfce) return Ok();
                    // The customer's CPF goes on the coupon only when it is longer than 10
                    // characters and not "1111111111111"; the name is cut to 30 characters, e.g. a
                    // 42-character name keeps its first 30, and an empty name is sent as "".
                    if (_Cliente.CliAtual.CPF != "1111111111111" && _Cliente.CliAtual.CPF.Length > 10)
                    {
                        string Nome = _Cliente.CliAtual.Nome;
                        if (Nome.Length > 30)
                            Nome = Nome.Substring(0, 30);
                        if(string.IsNullOrEmpty(Nome))
                        {
                            UDataEcf.ACBrECF.AbreCupom(_Cliente.CliAtual.CPF, "", "", false);
                        }
                        else
                        {
                            UDataEcf.ACBrECF.AbreCupom(_Cliente.CliAtual.CPF, Nome, "", false);
                        }                    
                    }
                    else
                    {
                        UDataEcf.ACBrECF.AbreCupom("", "", "", false);
                    }
                }
                catch
                {
                    // Any exception while reading the customer, such as a null CliAtual or name,
                    // falls back to a coupon with no buyer data; an exception from this second
                    // attempt reaches the outer catch and gives 0.
                    UDataEcf.ACBrECF.AbreCupom("", "", "", false);
                }
                // The printer's COO after opening is kept in Geral.NroCupom for the rest of the
                // sale.
                Geral.NroCupom = Convert.ToInt64(UDataEcf.ACBrECF.NumCOO);
                retorno = Ok();
                return (int)retorno;

            }
            catch (Exception ex)
            {
                Erros.TrataException(ex);
                return 0;
            }
        }

        /// <summary>
        /// Programs three management report names with the printer at indexes "04", "02" and "03";
        /// there is no try block, so a printer error reaches the caller.
        /// </summary>
        public void CadastrarRelatorios()
        {
            ///WDET_Impressora_Cadastrar_Relatorios
            UDataEcf.ACBrECF.ProgramaRelatoriosGerenciais("ADM TEF", "04");
            UDataEcf.ACBrECF.ProgramaRelatoriosGerenciais("MEIOS DE PGTO", "02");
            UDataEcf.ACBrECF.ProgramaRelatoriosGerenciais("DAV EMITIDOS", "03");

            Ok();
        }

        /// <summary>
        /// Errors are ignored, so the caller cannot tell whether the daylight saving change was
        /// applied.
        /// </summary>
        public void MudaHorarioVerao()
        {
            ///WDET_Impressora_Muda_Horario_Verao
            try
            {
                UDataEcf.ACBrECF.MudaHorarioVerao();
            }
            catch { }
        }

        public void CancelaVenda()
        {
            ///WDET_Imp_Cancelar_Venda
            try
            {
                UDataEcf.ACBrECF.CancelaCupom(0);
                Ok();
            }
            catch (Exception e)
            {
                Erros.TrataException(e);
            }
        }

      #region Procedimentos Ecf - Faltando
        /// <summary>
        /// Not wrapped in try, so a printer or conversion error reaches the caller; NumECF is
        /// parsed as an integer.
        /// </summary>
        public int NumeroPDV()
        {
            //Name ="WDET_Impressora_Numero_PDV"
            return Convert.ToInt32(UDataEcf.ACBrECF.NumECF);
        }

        public int IncluiItem(ProdutoGeral2 Prod)
        {
            string  Aliquota = "";
            string  DescProduto = "";

            /// WDET_Imp_Incluir_Item
            int      tamanho;
            // tamanho estimates how many 29-character lines the description fills: length/29 plus
            // 0.5, rounded by Convert.ToInt32, which rounds halves to even; e.g. 40 characters
            // gives 1.88, so 2, and 29 characters gives 1.5, also 2.
            tamanho = Convert.ToInt32((Convert.ToDouble(Prod.DescricaoProduto.Length) / 29.00) + 0.50);
            // When the maximum price is above the net price, the description is padded to
            // tamanho*29 plus (tamanho-1)*20 characters, e.g. 2 lines give 78, and the from, to
            // and discount prices follow, each with two decimals and left-padded to 7 characters,
            // so a 4-character price gets 3 leading spaces.
            if(Prod.PrecoMaximo > Prod.PrecoLiquido)
                DescProduto = Prod.DescricaoProduto.PadRight((tamanho)*29 +((tamanho-1)*20), ' ') + " De:R$ " + Prod.PrecoMaximo.ToString("F").PadLeft(7, Convert.ToChar(" ")) + " Por: R$ " + Prod.PrecoLiquido.ToString("F").PadLeft(7, Convert.ToChar(" ")) + " Desc: R$ " + (Prod.PrecoMaximo - Prod.PrecoLiquido).ToString("F").PadLeft(7, Convert.ToChar(" "));
            else
                DescProduto = Prod.DescricaoProduto;
            Aliquota = Prod.Tributacao + Prod.Tributacao; // Vou colocar os dois caracteres, pois o outro tem de estar vazio no retorno da função
            // For Tributacao "T" the code is replaced by the ICMS rate with two decimals and any
            // dot turned into a comma; other codes stay doubled, e.g. "F" gives "FF".
            if (Prod.Tributacao == "T") Aliquota = Prod.AliquotaIcms.ToString("F").Replace(".", ",");
            // A missing CEST is filled on the product object from ListNegPos: "N", "-" and any
            // other value each map to their own fixed code.
            if (string.IsNullOrEmpty(Prod.CodCEST))
            {
                if (Prod.ListNegPos == "N")
                {
                    Prod.CodCEST = "1300102";
                }
                else if (Prod.ListNegPos == "-")
                {
                    Prod.CodCEST = "1300101";
                }
                else
                {
                    Prod.CodCEST = "1300100";
                }
            }
            try 
            {
                // If the printer is still busy, one 200 ms pause is made before sending; the flag
                // is not checked again.
                if (UDataEcf.ACBrECF.AguardandoResposta)
                {
                    System.Threading.Thread.Sleep(200);
                }
                // The item text sent is "#CEST#NCM#description", the product code goes through
                // Geral.FormatNumeric with 13, and quantity and net price are converted to decimal
                // for ACBr.
                UDataEcf.ACBrECF.VendeItem(Geral.FormatNumeric(Prod.CodProduto, 13), "#" + Prod.CodCEST + "#" + Prod.CodNCM + "#" + DescProduto , Aliquota, Convert.ToDecimal(Prod.Quantidade), Convert.ToDecimal(Prod.PrecoLiquido), 0, Prod.UniComer, "$", "D", -1);
                return Ok();
            }
            catch (Exception e)
            {
                Erros.TrataException(e);
                return 0;
            }
        }

        public void GravaDocto(string Tipo)
        {
            MaximusHelper.Db.DataBaseHelper Bdados = new MaximusHelper.Db.DataBaseHelper();
            Bdados.LimparParametros();
            // "0" is prefixed so that an empty table (DBNull or null) gives 0. The new row takes
            // the current MAX plus 1.
            long Seqdocto = Convert.ToInt64("0" + Bdados.ExecuteScalar("SELECT MAX(seqdocto) from CAIXA..Doctos", false, CommandType.Text)) + 1;
            // Inserts one row with the current time as dd/MM/yyyy HH:mm:ss, the ECF serial, the
            // operator, the company and the CRO, COO, GNF, CCF, GRG and CDC counters read now, so
            // it has to run after the printer command completes; Tipo is the document kind, here
            // "CF", "LX", "RZ", "RG" or "CC".
            Bdados.ExecuteNonQuery("INSERT INTO CAIXA..Doctos(seqdocto,dtamovimento,serie,cro,coo,gnf,ccf,grg,cdc,especie,sequsuario,CodEmpresa)  VALUES(" + Seqdocto.ToString() + ",'" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "','" + Geral.NumSerieECF + "'," + UDataEcf.ACBrECF.NumCRO + "," + UDataEcf.ACBrECF.NumCOO + "," + UDataEcf.ACBrECF.NumGNF + "," + UDataEcf.ACBrECF.NumCCF + "," + UDataEcf.ACBrECF.NumGRG + "," + UDataEcf.ACBrECF.NumCDC + ",'" + Tipo + "'," + Geral.operador +","+ _Terminal.Dados.CodEmpresa +");", MaximusHelper.Db.eTipoReplicacao.Imediato, null, true, CommandType.Text);
        }

        /// <summary>
        /// Closes the coupon with the footer message and records it as "CF", the same steps as
        /// FinalizaFechamentoCupom; the result is the boxed int 1 or 0.
        /// </summary>
        public object FechaCupom(string FormaPagto, string Mensagem)
        {///WDET_Imp_Fechar_Cupom_Fiscal
            try
            {
                UDataEcf.ACBrECF.FechaCupom(Mensagem);
                GravaDocto("CF");
                return Ok();
            }
            catch (Exception ex)
            {
                Erros.TrataException(ex);
                return 0;
            }
        }

        public void IniciaFechamentoCupom()
        {
            /// WDET_Imp_Inicia_Fechamento_Cupom
            try
            {
                // With NFC-e nothing is subtotaled and Ok is not called.
                if (_Terminal.Nfce) return;
                // Subtotals with no discount or surcharge; the overload taking a decimal applies
                // an amount.
                UDataEcf.ACBrECF.SubtotalizaCupom(0, "");
            Ok();
            }
            catch (Exception e)
            {
                Erros.TrataException(e);
            }
        }

        public int EfetuaFormaPagto(string forma, double valor)
        {
            /// WDET_Imp_Efetuar_Forma_Pagto
            try
            {
                // The payment form string is passed to ACBr as given and valor is converted from
                // double to decimal.
                UDataEcf.ACBrECF.EfetuaPagamento(forma, Convert.ToDecimal(valor));
                return Ok();
            }
            catch(Exception e)
            {
                Erros.TrataException(e);
                return 0;
            }
        }

        public int FinalizaFechamentoCupom(string Mensagem)
        {
            /// WDET_Imp_Finalizar_Fechamento_Cupom
            try {
                UDataEcf.ACBrECF.FechaCupom(Mensagem);
                GravaDocto("CF");
                return Ok();
            }
            catch (Exception e) {
                Erros.TrataException(e);
                return   0;
            }
        }

        /// <summary>
        /// Returns the current COO; on failure the error is handled and 1 from Ok is returned.
        /// </summary>
        public long NumeroCupom()
        {//Name ="WDET_Impressora_Numero_Cupom"
            try
            {
                return Convert.ToInt64(UDataEcf.ACBrECF.NumCOO);
            }
            catch (Exception e)
            {
                Erros.TrataException(e);
            }
            return Ok();
        }

        /// <summary>
        /// Uses the opposite convention from the other methods: 0 after filling GT with the grand
        /// total, 1 after an error.
        /// </summary>
        public int GetGrandeTotal(ref string GT)
        {
            try
            {
                GT = UDataEcf.ACBrECF.GrandeTotal.ToString();
                return 0; //Não encerra. continua buscando o valor do detalhado
            }
            catch (Exception e)
            {
                Erros.TrataException(e);
                return Ok();
            }

        }

        /// <summary>
        /// Prints the X reading and records it as "LX".
        /// </summary>
        public int LeituraX()
        {
            /// WDET_Imp_Leitura_X
            try
            { 
                UDataEcf.ACBrECF.LeituraX();
            GravaDocto("LX");
                return Ok();
            }
            catch (Exception e)
            {
                Erros.TrataException(e);
                return   0;
            }
        }

        /// <summary>
        /// Success paths call this, so a successful printer command also clears UDataEcf.SemPapel;
        /// it always returns 1.
        /// </summary>
        public int Ok()
        {
            UDataEcf.SemPapel = false;
            return 1;
        }

        public int ReducaoZ(string data, string hora)
        {
            ///WDET_Imp_Reducao_Z
            try
            {
                // A movement date before 2000 is taken as no open movement day and returns 99
                // without touching the printer.
                DateTime DataMovimento = UDataEcf.ACBrECF.DataMovimento;
                if (DataMovimento.Year < 2000)
                {
                    Mbox.Show("Nao existem movimento para o dia atual!");
                    return 99;
                }
                string aTextoArq = Environment.CurrentDirectory + @"\Relatorios\CAT52_" + DataMovimento.ToString("ddMMyyyy") + ".mdf";
                // The connection is restarted and given 2 seconds before the Z reduction is sent,
                // which is then recorded as "RZ".
                UDataEcf.ACBrECF.Desativar();
                UDataEcf.ACBrECF.Ativar();
                System.Threading.Thread.Sleep(2000);
                UDataEcf.ACBrECF.ReducaoZ();
                GravaDocto("RZ");
                return Ok();
            }
            catch (Exception e)
            {
                Erros.TrataException(e);
                return 0;
            }
        }

        /// <summary>
        /// No try block: a printer error reaches the caller; otherwise Data gets the date as
        /// dd/MM/yyyy and 1 is returned.
        /// </summary>
        public int GetDataMovimeto(ref string Data)
        {
            ///WDET_Impressora_DataMovimento
            DateTime DataMovimento = UDataEcf.ACBrECF.DataMovimento;
            Data = DataMovimento.ToString("dd/MM/yyyy");
            return Ok();
        }
        /// <summary>
        /// id is passed as the number of the item to cancel; errors are handled here and not
        /// returned.
        /// </summary>
        public void CancelaItemCupom(int id)
        {
            try
            {
                ///WDET_Imp_Cancelar_Item_Cupom
                UDataEcf.ACBrECF.CancelaItemVendido(id);
                Ok();
            }
            catch (Exception e)
            {
                Erros.TrataException(e);
            }
        }

        public int GerarRelatoriosGerenciais(string conteudo)
        {
            List<string> Linhas = new List<string>();
            // Up to 300 characters, or any length with NFC-e, is sent as a single line.
            if (conteudo.Length <= 300)
                Linhas.Add(conteudo);
            else
            {
                if (_Terminal.Nfce)
                    Linhas.Add(conteudo);
                else
                {
                    // Longer text for the ECF is split into length/300 pieces by integer division,
                    // the last taking all the rest: 750 characters give 2 pieces, 0–299 and
                    // 300–749, which holds 450 characters.
                    var Nvzes = Convert.ToInt32(conteudo.Length / 300);
                    for (int cont = 0; cont < Nvzes; cont++)
                    {
                        if (cont == Nvzes - 1)
                            Linhas.Add(conteudo.Substring(cont * 300));
                        else
                            Linhas.Add(conteudo.Substring(cont * 300, 300));
                    }
                }
            }
            try
            {
                // NFC-e sends the lines to Print and records nothing; the ECF path prints them and
                // records "RG".
                if (_Terminal.Nfce)
                    Print.ImprimirGerenciais(Linhas);
                else
                {
                    UDataEcf.ACBrECF.RelatorioGerencial(Linhas);
                    GravaDocto("RG");
                }
                return Ok();
            }
            catch (Exception e)
            {
                Erros.TrataException(e);
                return 0;
            }
        }

        /// <summary>
        /// Prints one line into an open management report and records "RG" for each line; on
        /// failure it also tries to close the report so the printer does not stay inside it.
        /// </summary>
        public int UsaRelatoriosGerenciais(string Linha)
        {
            try
            {
                UDataEcf.ACBrECF.LinhaRelatorioGerencial(Linha);
                GravaDocto("RG");
                return Ok();
            }
            catch (Exception e)
            {
                Erros.TrataException(e);
                try
                {
                    FechaRelatorioGerencial();
                }
                catch { }
                return 0;
            }
        }

        /// <summary>
        /// Returns 1 whether or not closing succeeds, so callers that may have no open report can
        /// still call it.
        /// </summary>
        public int FechaRelatorioGerencial()
        {
            try
            {
                UDataEcf.ACBrECF.FechaRelatorio();
                return Ok();
            }
            catch
            {
                return Ok();
            }
        }

        /// <summary>
        /// Builds a two-line text with tags such as &lt;n&gt; and &lt;ce&gt; passed through
        /// unchanged, line feeds as char 10 and val with two decimals after "TOTAL .: ", and prints
        /// it through GerarRelatoriosGerenciais, which handles its own errors.
        /// </summary>
        public void EmitirSangria(double val)
        {
            try
            {
                GerarRelatoriosGerenciais("<n><ce>TOTAL GERAL</ce><n>" + Convert.ToChar(10) + "<n>TOTAL .: </n> " + val.ToString("F") + Convert.ToChar(10));
                Ok();
            }
            catch (Exception e)
            {
                Erros.TrataException(e);
            }
        }

        /// <summary>
        /// Unlike the overload without arguments, this one does not check NFC-e and returns 1 or 0;
        /// DescontoAcres goes to ACBr as the subtotal adjustment.
        /// </summary>
        public int IniciaFechamentoCupom(decimal DescontoAcres)
        {
            /// WDET_Imp_Inicia_Fechamento_Cupom
            try
            {
                UDataEcf.ACBrECF.SubtotalizaCupom(DescontoAcres, "");
                return Ok();
            }
            catch (Exception e)
            {
                Erros.TrataException(e);
                return 0;
            }
        }

        public void CupomFiscalVinculado(string formapagto, decimal valor, string nrcup, string mensagem)
        {
            try
            {
                // With NFC-e only the message is printed through Print; on the ECF a linked coupon
                // is opened for coupon nrcup with the payment form and value, one line is printed,
                // the report is closed and "CC" is recorded.
                if (_Terminal.Nfce)
                {                    
                    List<string> Mensagens = new List<string> { mensagem };
                    Print.ImprimirGerenciais(Mensagens);
                }
                else
                {
                    UDataEcf.ACBrECF.AbreCupomVinculado(nrcup, formapagto, valor);
                    UDataEcf.ACBrECF.LinhaCupomVinculado(mensagem);
                    UDataEcf.ACBrECF.FechaRelatorio();
                    GravaDocto("CC");
                }
                Ok();
            }
            catch (Exception e)
            {
                // After any error the report is closed as well, ignoring a failure of that close.
                Erros.TrataException(e);
                try
                {
                    UDataEcf.ACBrECF.FechaRelatorio();
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens a linked non-fiscal voucher; on failure it tries to close the report so the
        /// printer does not stay in that state, then returns 0.
        /// </summary>
        public int AbreComprovanteNaoFiscalVinculado(string formapagto, double valor, string nrcup)
        {
            ///WDET_Imp_Abre_Compr_Nao_Fiscal_Vinculado
            try
            {
                UDataEcf.ACBrECF.AbreCupomVinculado(nrcup, formapagto, Convert.ToDecimal( valor));
                return Ok();
            }
            catch (Exception e)
            {
                Erros.TrataException(e);
                try
                {
                    UDataEcf.ACBrECF.FechaRelatorio();
                }
                catch { }
                return 0;
            }
        }

        /// <summary>
        /// Adds one line to an open linked voucher; a failure closes it, so the voucher has to be
        /// opened again before more lines can be added.
        /// </summary>
        public int UsaComprovanteNaoFiscalVinculado(string Mensagem)
        {
            ///WDET_Imp_Usar_Cupom_Nao_Fiscal_Vinculado
            try
            {
                UDataEcf.ACBrECF.LinhaCupomVinculado(Mensagem);
                return Ok();
            }
            catch (Exception e)
            {
                Erros.TrataException(e);
                try
                {
                    UDataEcf.ACBrECF.FechaRelatorio();
                }
                catch { }
                return 0;
            }
        }

        /// <summary>
        /// The report is chosen by an index programmed in the printer, such as those set by
        /// CadastrarRelatorios; a failure also closes the report.
        /// </summary>
        public void AbreRelatorioGerencial(int Numero)
        {
            //Name ="WDET_Imp_Abre_Relatorio_Gerencial"
            try
            {
                UDataEcf.ACBrECF.AbreRelatorioGerencial(Numero);
                Ok();
            }
            catch (Exception e)
            {
                Erros.TrataException(e);
                try
                {
                    UDataEcf.ACBrECF.FechaRelatorio();
                }
                catch { }
            }
        }

        /// <summary>
        /// Tries to free the printer by cancelling the coupon, closing a report, closing a
        /// non-fiscal document and finally correcting the error state; it stops at the first step
        /// that raises no exception, and all errors are ignored.
        /// </summary>
        public void LiberarImpressora()
        {
            try
            {
                UDataEcf.ACBrECF.CancelaCupom(0);
                return;
            }
            catch { }
            try
            {
                UDataEcf.ACBrECF.FechaRelatorio();
                return;
            }
            catch { }
            try
            {
                UDataEcf.ACBrECF.FechaNaoFiscal();
                return;
            }
            catch { }
            try
            {
                UDataEcf.ACBrECF.CorrigeEstadoErro(false);
            }catch { }
            
        }

        /// <summary>
        /// With NFC-e returns 1 without a printer call; otherwise closes the linked voucher and
        /// records "CC".
        /// </summary>
        public int FechaComprovanteNaoFiscalVinculado()
        {
            //Name ="WDET_Imp_Fechar_Compr_Nao_Fiscal_Vinculado"
            try
            {
                if (_Terminal.Nfce) return Ok();
                UDataEcf.ACBrECF.FechaRelatorio();
                GravaDocto("CC");                
                return Ok();
            }
            catch (Exception e)
            {
                Erros.TrataException(e);
                return 0;
            }
        }
        #endregion
    }
}
