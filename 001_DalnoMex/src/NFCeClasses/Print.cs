/*
 * Prints fiscal consumer receipts (NFC-e) and plain-text slips: sale, pre-sale (DAV), delivery and
 * loyalty-points slips. When _Terminal.ImpNFCEESC is above zero, output goes through DanfeEscPos
 * to a serial or Ethernet printer. Otherwise ImprimirNFCe uses DevExpress reports on the default
 * Windows printer, and ImprimirGerenciais falls back to Servicos. ImprimirNFCe temporarily changes
 * fields of the NFCeBase it receives and puts them back after each copy, so callers get the object
 * back in its earlier form. The DAV and points slips use inline <ce> and <n> markup and are handed
 * as one string to Geral.bema.GerarRelatoriosGerenciais.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Text;

using Soldaren.Comp.Classes;
using Soldaren.Comp.Classes.Config;
using Soldaren.Comp.Classes.Geral;
using MaximusHelper.Util;
using NFCe.Classes.Cupom;
using NFCe.UtilitarioImpressao;
using NFCe.UtilitarioImpressao.Enums;
using NFeLib.NFE.BaseNF.AssinaturaDig;
using NFeLib.NFE.BaseNF.Protocolo;
using NFeLib.NFE.Utils;
using NFeLib.NFE.WebServices;
using DalnoMex.Gerenciadores;
using NFCe.Classes;

namespace DalnoMex.NFCeClasses
{
    /// <summary>
    /// Stateless helper: every member is static, and settings come from _Terminal, NFCeConfig and
    /// ConfiguracaoGeral at call time.
    /// </summary>
    public class Print
    {
        /// <summary>
        /// Prints the NFC-e for a sale, with Troco as the change shown on the receipt. ESC/POS
        /// printers get one pass; report printers get one or two copies.
        /// </summary>
        public static void ImprimirNFCe(NFCeBase nfceBase, decimal Troco)
        {
            // Any positive ImpNFCEESC selects the ESC/POS path. ImprimirDanfeEscPos then maps the
            // value 1 to Ethernet and any other value to serial.
            if (_Terminal.ImpNFCEESC > 0)
            {
                // Builds an nfeProc wrapper from the stored data, because DanfeEscPos reads the
                // note, protocol and digest from that structure and not from NFCeBase.
                NFeLib.NFE.BaseNF.nfeProc nfceProc = new NFeLib.NFE.BaseNF.nfeProc();
                nfceProc.NFe = NFeXml.GerarNFe(nfceBase, "4.00");
                // The authorization protocol is deserialized only when InfProtAut holds text. An
                // empty string leaves protNFe null.
                nfceProc.protNFe = nfceBase.NFCeCab.InfProtAut.Length > 0 ? NFCe.Classes.NFE.Funcoes.FuncoesNFe.DeserializeXml<protNFe>(nfceBase.NFCeCab.InfProtAut) : null;
                // Only the digest value stored in the header is set on the signature.
                nfceProc.NFe.Signature = new Signature
                {
                    SignedInfo = new SignedInfo
                    {
                        Reference = new Reference
                        {
                            DigestValue = nfceBase.NFCeCab.DigestValue
                        }
                    }
                };
                ImprimirDanfeEscPos(nfceProc,
                    NFCe.Classes.NFE.NFCeConfig.CodSegContribuinte,
                    NFCe.Classes.NFE.NFCeConfig.IdCSC, Troco);
            }
            else
            {
                // A new PrinterSettings instance reports the system default printer, so both
                // report variants print there.
                PrinterSettings printerSettings = new PrinterSettings();
                var impressora = printerSettings.PrinterName; //Obtenho a impressora padrão  
                // Emission type "1" prints a single consumer copy. Any other value prints two: the
                // consumer copy first, then the company copy.
                var vias = nfceBase.NFCeCab.TipoEmissao == "1" ? 1 : 2;

                if (nfceBase.NFCeCab.TipoEmissao == "9")
                {
                    // For emission type "9", the access key is rebuilt from the header, the issuer
                    // and the emission time before anything is printed.
                    nfceBase.NFCeCab.ChaveNFe = NFCeCab.MontarChaveNFCe(nfceBase.NFCeCab, nfceBase.Emitente, nfceBase.NFCeCab.HoraEmissao.ToDateTime());
                }

                // Each pass sets up the document for printing and then undoes those changes, so
                // the second copy starts from the same state as the first.
                for (var i = 1; i <= vias; i++)
                {
                    var viaCupom = i == 1 ? "Via consumidor" : "Via empresa";

                    // Stored additional info uses "|" as a line separator. It becomes real line
                    // breaks for the report and is turned back into "|" at the end of the pass.
                    nfceBase.NFCeCab.InfAdicionais = nfceBase.NFCeCab.InfAdicionais.Replace("|", Environment.NewLine);
                    nfceBase.NFCeCab.UrlQrcode = NFCe.Classes.NFE.NFCeConfig.UrlSefazQrcode;
                    // The query URL printed on the receipt is the configured QR URL with the page
                    // name swapped from nfceForm.seam to consultanfce.seam.
                    nfceBase.NFCeCab.UrlQrcode = nfceBase.NFCeCab.UrlQrcode.Replace("nfceForm.seam", "consultanfce.seam");
                    nfceBase.NFCeCab.TipoAmbiente = NFCe.Classes.NFE.NFCeConfig.TipoAmbiente;

                    // Setting LAYOUT_PRINT_58 to "1" selects the narrow RptDanfe_58 layout. Any
                    // other value uses RptDanfe.
                    var modeloTam58 = ConfiguracaoGeral.LAYOUT_PRINT_58 == "1";

                    // Coupon discounts from Geral.obj.ProdutosCupom are copied onto matching items
                    // by CodProduto. The header discount is their sum, and ValorProd is raised by
                    // that sum. Example: item discounts of 2.00 and 3.00 give a ValorDesconto of
                    // 5.00, and a ValorProd of 95.00 becomes 100.00 for printing.
                    if (Geral.obj.ProdutosCupom != null && Geral.obj.ProdutosCupom.Any())
                    {
                        foreach (var item in nfceBase.NFCeItens)
                        {
                            item.ValorDesconto = Geral.obj.ProdutosCupom.ToList().Find(o => o.CodProduto == item.CodProduto).Desconto;
                        }
                        nfceBase.NFCeCab.ValorDesconto = nfceBase.NFCeItens.Sum(o => o.ValorDesconto);
                        nfceBase.NFCeCab.ValorProd += nfceBase.NFCeCab.ValorDesconto;
                    }

                    if (!modeloTam58)
                    {
                        var xtraRptDanfe = new DalnoMex.Report.RptDanfe
                        {
                            DataSource = nfceBase.NFCeItens,

                        };
                        // The QR code text is built fresh from the header and the configuration on
                        // every copy.
                        xtraRptDanfe.qrCode.Text = GerarUrlQrCode(nfceBase);
                        xtraRptDanfe.lblViaNFCe.Text = viaCupom;

                        // The payment sub-report shows the change formatted with "F", plus the
                        // payment list produced by NFCeFormaPagto.PgtoNFCe.
                        xtraRptDanfe.subRptPgto.ReportSource.txtTroco.Text = Troco.ToString("F");
                        xtraRptDanfe.subRptPgto.ReportSource.DataSource = NFCeFormaPagto.PgtoNFCe(nfceBase.NFCeFormaPagto);
                        xtraRptDanfe.bindingSourceBaseNFCe.DataSource = nfceBase;

                        using (var printTool = new DevExpress.XtraReports.UI.ReportPrintTool(xtraRptDanfe))
                        {
                            // All four margins are set to zero before printing.
                            printTool.PrintingSystem.PageMargins.Bottom = 0;
                            printTool.PrintingSystem.PageMargins.Top = 0;
                            printTool.PrintingSystem.PageMargins.Left = 0;
                            printTool.PrintingSystem.PageMargins.Right = 0;

                            printTool.Print(impressora);

                        }
                    }
                    else
                    {
                        var xtraRptDanfe = new DalnoMex.Report.RptDanfe_58()
                        {
                            DataSource = nfceBase.NFCeItens
                        };
                        xtraRptDanfe.qrCode.Text = GerarUrlQrCode(nfceBase);
                        xtraRptDanfe.lblViaNFCe.Text = viaCupom;

                        xtraRptDanfe.subRptPgto.ReportSource.txtTroco.Text = Troco.ToString("F");
                        xtraRptDanfe.subRptPgto.ReportSource.DataSource = NFCeFormaPagto.PgtoNFCe(nfceBase.NFCeFormaPagto);
                        xtraRptDanfe.bindingSourceBaseNFCe.DataSource = nfceBase;

                        using (var printTool = new DevExpress.XtraReports.UI.ReportPrintTool(xtraRptDanfe))
                        {
                            printTool.PrintingSystem.PageMargins.Bottom = 0;
                            printTool.PrintingSystem.PageMargins.Top = 0;
                            printTool.PrintingSystem.PageMargins.Left = 0;
                            printTool.PrintingSystem.PageMargins.Right = 0;

                            printTool.Print(impressora);

                        }
                    }


                    // Undoes the discount step: item discounts are cleared whether or not any
                    // coupon products were present.
                    foreach (var item in nfceBase.NFCeItens)
                    {
                        item.ValorDesconto = 0;
                    }


                    // ValorProd is reduced only under the same condition that raised it, so the
                    // earlier example goes back from 100.00 to 95.00. The header discount is then
                    // zeroed.
                    if (Geral.obj.ProdutosCupom != null && Geral.obj.ProdutosCupom.Any())
                        nfceBase.NFCeCab.ValorProd -= nfceBase.NFCeCab.ValorDesconto;
                    nfceBase.NFCeCab.ValorDesconto = 0;


                    nfceBase.NFCeCab.InfAdicionais = nfceBase.NFCeCab.InfAdicionais.Replace(Environment.NewLine, "|");
                }
            }
        }

        /// <summary>
        /// Maps the configured printer brand to the enum the ESC/POS printer takes. Bematech, whose
        /// command set DanfeEscPos has, gives Bematech; every other brand, and any unknown string,
        /// gives EPSON.
        /// </summary>
        private static EnumMarcaImpressora RetornaModelo(string Marca)
        {
            switch (Marca)
            {
                case "Epson":
                    return EnumMarcaImpressora.EPSON;
                case "Bematech":
                    return EnumMarcaImpressora.Bematech;
                case "Daruma":
                    return EnumMarcaImpressora.EPSON;
                case "Sweda":
                    return EnumMarcaImpressora.EPSON;
                case "ESCEcf":
                    return EnumMarcaImpressora.EPSON;
                default:
                    return EnumMarcaImpressora.EPSON;
            }
        }


        /// <summary>
        /// Imprime a Danfe da NFCe no padão EscPos.
        /// </summary>
        public static void ImprimirDanfeEscPos(NFeLib.NFE.BaseNF.nfeProc nfceProc, String identificadorCSC, String IdCsc, decimal Troco)
        {

            // Builds the ESC/POS parameters from the terminal settings and prints at once. The CSC
            // token is left-padded with zeros to six characters, so "12" becomes "000012".
            new DanfeEscPos(new ParametroDanfeEscPos
            {
                NfceProc = nfceProc,
                MarcaImpressora = RetornaModelo(_Terminal.Dados.MarcaImp),
                PortaImpressao = _Terminal.Dados.PortaImp,
                ModeloImpressora = _Terminal.Dados.MarcaImp,
                NfceCIdToken = identificadorCSC,
                NfceCsc = IdCsc.PadLeft(6, '0'),
                ComunicacaoImpressora = _Terminal.ImpNFCEESC == 1 ? ComunicacaoImpressora.Ethernet : ComunicacaoImpressora.Serial,
                NfceTroco = Convert.ToDecimal(Troco)
            }).Imprimir();
        }


        /// <summary>
        /// Builds the QR code text for the report receipts. First the public query URL is looked up
        /// by environment and state, then QRCode combines it with the key, CSC and totals.
        /// </summary>
        private static string GerarUrlQrCode(NFCeBase nfceBase)
        {
            var nfceUrl = new EnderecoConsultaPublicaNfce();
            // Enum.Parse converts the configured environment string and the issuer's numeric UF
            // code to their enums. It accepts either a member name or a numeric string, and throws
            // on a value it cannot map.
            string urlConsulta = nfceUrl.ObterUrl(
                (NFeLib.NFE.BaseNF.Informacoes.Identificacao.TipoAmbiente)Enum.Parse(typeof(NFeLib.NFE.BaseNF.Informacoes.Identificacao.TipoAmbiente),
                    NFCe.Classes.NFE.NFCeConfig.TipoAmbiente),
                (Estado)Enum.Parse(typeof(Estado), nfceBase.Emitente.CodUf.ToString()),
                TipoUrlConsultaPublica.QRCode);

            // Amounts are formatted with two decimals and any comma is replaced by a dot, so 12,50
            // under a comma culture becomes 12.50. The CSC token gets the same six-digit zero
            // padding as in ImprimirDanfeEscPos.
            var qrCode = new QRCode().GerarQRCodeTexto(new QRCode
            {
                ChaveAcesso = nfceBase.NFCeCab.ChaveNFe,
                CPF = nfceBase.NFCeCab.CpfPessoa,
                CNPJ = "",
                IdEstrangeiro = "",
                TokenCSC = NFCe.Classes.NFE.NFCeConfig.IdCSC.PadLeft(6, '0'),
                IdentificadorCSC = NFCe.Classes.NFE.NFCeConfig.CodSegContribuinte,
                DataHoraEmissao = nfceBase.NFCeCab.HoraEmissao,
                DigestValue = nfceBase.NFCeCab.DigestValue,
                TipoAmbiente = NFCe.Classes.NFE.NFCeConfig.TipoAmbiente,
                UrlConsultaQrcode = urlConsulta,
                ValorIcms = nfceBase.NFCeCab.ValorIcms.ToString("F2").Replace(",", "."),
                ValorNota = nfceBase.NFCeCab.TotalNF.ToString("F2").Replace(",", ".")
            });

            return qrCode;
        }

        /// <summary>
        /// Prints a list of lines as a non-fiscal report, on the ESC/POS printer or through
        /// Servicos.ImprimirRelatorioGerencial.
        /// </summary>
        public static void ImprimirGerenciais(List<string> texto)
        {
            var textoString = new StringBuilder();
            if (_Terminal.ImpNFCEESC > 0)
            {

                // No fiscal note is printed here, so NfceProc is null and the token, CSC and
                // change get fixed values. Brand, port and link are resolved the same way as for
                // the sale receipt.
                ParametroDanfeEscPos param = new ParametroDanfeEscPos
                {
                    NfceProc = null,
                    MarcaImpressora = RetornaModelo(_Terminal.Dados.MarcaImp),
                    PortaImpressao = _Terminal.Dados.PortaImp,
                    ModeloImpressora = _Terminal.Dados.MarcaImp,
                    NfceCIdToken = "",
                    NfceCsc = "000001",
                    ComunicacaoImpressora = _Terminal.ImpNFCEESC == 1 ? ComunicacaoImpressora.Ethernet : ComunicacaoImpressora.Serial,
                    NfceTroco = 0
                };

                texto.ForEach(item =>
                {
                    textoString.AppendLine(item);
                });

                // Joins the lines with AppendLine, turns each '\r' into a space and splits on
                // '\n'. Input ["A","B"] becomes "A\r\nB\r\n" and then ["A ","B ",""], including a
                // trailing empty entry.
                var list =
                    textoString
                    .ToString()
                    .Replace('\r', ' ')
                    .Split('\n');

                var relatorio = new DanfeEscPos(param);
                // The terminal's report header is passed to ImprimirGerencia along with the lines.
                relatorio.ImprimirGerencia(list.ToList(), _Terminal.CabecalhoReport);
            }
            else
            {
                Servicos.ImprimirRelatorioGerencial(texto);
            }
        }

        /// <summary>
        /// Prints a DAV (pre-sale) slip with store, seller, optional customer address and products,
        /// through Geral.bema.
        /// </summary>
        public static void ImprimirDAV(ApiWsPbmCaixa.Autorizacao preVenda)
        {
            var relatorio = new StringBuilder();
            var pessoa = Pessoa.Buscar(preVenda.CodCliPV);
            var loja = EmpresaNf.GetFindEmpresa(_Terminal.NumLoja);
            var vendedor = Vendedor.BuscarVendedor(preVenda.NumVendedorPv);

            // "<ce>".PadLeft(80, '-') yields 76 dashes followed by "<ce>", which makes a
            // full-width centered rule.
            relatorio.AppendLine("<ce>".PadLeft(80, '-') + "</ce>");
            relatorio.AppendLine("<n><ce> " + loja.NomeFant + " </ce></n>");
            relatorio.AppendLine("<ce>" + loja.Endereco + "</ce>");
            relatorio.AppendLine("<ce>" + loja.Bairro + ", " + loja.NomeCidade + "</ce>");
            relatorio.AppendLine("<ce>Fone: " + loja.Telefone + " </ce>");
            relatorio.AppendLine("<ce>".PadLeft(80, '-') + "</ce>");
            relatorio.Append("<n><ce> DAV - Documento Auxiliar de Venda </ce></n>" + Convert.ToChar(10).ToString());
            relatorio.Append("<n><ce> NÃO É DOCUMENTO FISCAL </ce></n> ");
            relatorio.AppendLine();
            relatorio.Append("Nº Pré-venda.: " + preVenda.Numero + Convert.ToChar(10).ToString());
            relatorio.AppendLine($"Vendedor.: {vendedor.CodVendedor} - {vendedor.NomeVendedor}");
            relatorio.Append("Data .: " + (preVenda.Data.TimeOfDay.TotalHours > 0 ? preVenda.Data.ToString("dd/MM/yyyy HH:mm:ss") : preVenda.Data.ToString("dd/MM/yyyy HH:mm:ss")) + Convert.ToChar(10).ToString());
            // The customer name line is omitted only when NomePac is exactly an empty string.
            if (preVenda.NomePac != "") relatorio.Append("Cliente .: " + preVenda.NomePac + Convert.ToChar(10).ToString());

            // The address and contact block prints only when a customer record was found and its
            // CodPessoa is positive.
            if (pessoa is object && pessoa.CodPessoa > 0)
            {
                relatorio.AppendLine("<n>Endereço</n>");
                relatorio.AppendLine(pessoa.Endereco);
                relatorio.AppendLine("Bairro.: " + pessoa.Bairro);
                relatorio.AppendLine("Cidade.: " + pessoa.NomeCidade);
                relatorio.AppendLine("<n>Contatos</n> ");
                relatorio.AppendLine("Telefone.: " + pessoa.TelFixo);
                relatorio.AppendLine("Celular.: " + pessoa.TelCelular);
            }

            relatorio.AppendLine();
            relatorio.Append("<n><ce> Produtos </ce></n>" + Convert.ToChar(10).ToString());

            decimal qtdTotal = 0;
            decimal valorTotal = 0;
            // Line totals and grand totals both use ValorLiq times quantity, in the current
            // culture's currency format. Example: 2 × 5.00 and 1 × 3.00 give a quantity of 3 and a
            // value of 13.00.
            foreach (var item in preVenda.Produtos)
            {
                relatorio.AppendLine(item.Codigo + " - " + item.Descricao);
                relatorio.AppendLine("Qtde.: " + item.Quantidade.ToString() + " x " + item.ValorLiq.ToString("C") + " = " + (item.ValorLiq * item.Quantidade).ToString("C"));
                qtdTotal += item.Quantidade;
                valorTotal += item.Quantidade * item.ValorLiq;
            }

            relatorio.AppendLine("<n><ce>Totais</ce></n> ");
            relatorio.AppendLine("Qtde.: " + qtdTotal.ToString() + "   Valor.: " + valorTotal.ToString("C"));
            relatorio.AppendLine();
            relatorio.AppendLine();
            Geral.bema.GerarRelatoriosGerenciais(relatorio.ToString());
        }

        /// <summary>
        /// Returns, but does not print, delivery slip text. Header, customer and delivery data come
        /// from preVendas[0], so the list must not be empty. Totals cover every pre-sale in the
        /// list.
        /// </summary>
        public static string MontaCupomEntregar(List<ApiWsPbmCaixa.Autorizacao> preVendas, List<NFCe.Classes.Cupom.FormaPagto> formasPagto)
        {
            var relatorio = new StringBuilder();

            // When no registered seller matches the first pre-sale's seller code, the name falls
            // back to "VENDEDOR NÃO INFORMADO".
            var nomeVendedor = DalnoMex.Gerenciadores._Vendedor.Vendedores.Find(o => o.Codigo == preVendas[0].NumVendedorPv)?.Nome ?? "VENDEDOR NÃO INFORMADO";

            relatorio.AppendLine("<n><ce> COMPROVANTE DE ENTREGA </ce></n>");
            relatorio.AppendLine();
            relatorio.AppendLine("<n><ce>DADOS DO CLIENTE</ce></n>");

            var numPrevendas = new List<long>();
            // Pre-sale numbers are sorted ascending and joined with " | ", so numbers 105 and 102
            // print as "102 | 105".
            preVendas.OrderBy(p => p.Numero).ToList().ForEach(p => { numPrevendas.Add(p.Numero); });

            relatorio.AppendLine("N° Pré-Venda: " + string.Join(" | ", numPrevendas));
            relatorio.AppendLine($"Data: {preVendas[0].Data}");
            relatorio.AppendLine($"Vendedor: {preVendas[0].NumVendedorPv} - {nomeVendedor}");
            relatorio.AppendLine("Nome: <n> " + preVendas[0].Entrega.Contato.ToUpper() + " </n>");
            relatorio.AppendLine("End: <n> " + preVendas[0].Entrega.Endereco.ToUpper() + " </n>");
            relatorio.AppendLine("Bairro: <n>" + preVendas[0].Entrega.Bairro.ToUpper() + "</n>");

            // The city is printed by name, looked up from the delivery's city code through
            // Cidades.Buscar.
            relatorio.AppendLine("Cidade: <n>" + Cidades.Buscar(preVendas[0].Entrega.Cidade).Nome.ToUpper() + "</n>");

            relatorio.AppendLine("Fone: <n>" + preVendas[0].Entrega.Telefone.ToUpper() + "</n>");
            relatorio.AppendLine();
            relatorio.AppendLine("<n><ce>DADOS DE PAGAMENTO E ADICIONAIS</ce></n>");

            // Only payment forms with a positive amount are listed.
            foreach (var i in formasPagto)
            {
                if (i.Valor > 0)
                    relatorio.AppendLine($"FORM. PAG. {i.Descricao}: {i.Valor:C2}");
            }

            relatorio.AppendLine($"TOTAL VENDA.: {preVendas.Sum(p => p.Produtos.Sum(i => i.ValorLiq * i.Quantidade)):C2}");
            // Change is the amount of the first payment form whose description contains "TROCO".
            // It is 0 when none matches.
            relatorio.AppendLine($"TROCO.: {(formasPagto.FindAll(f => f.Descricao.Contains("TROCO")).Count > 0 ? formasPagto.Find(f => f.Descricao.Contains("TROCO")).Valor : 0):C2}");
            relatorio.AppendLine($"TAXA ENTREGA.: {preVendas[0].Entrega.TaxaEntrega:C2}");
            relatorio.AppendLine();
            relatorio.AppendLine("<ce><n>-----------------------------------------<n></ce>");
            relatorio.AppendLine("<n><ce>" + preVendas[0].Entrega.Contato.ToUpper() + "</ce></n>");
            relatorio.AppendLine(Environment.NewLine);

            // The customer declaration and signature block are added only when W_ENTREGA_ASSINADA
            // is "0". Any other value returns the slip at this point.
            if (ConfiguracaoGeral.W_ENTREGA_ASSINADA != "0") return relatorio.ToString();

            relatorio.AppendLine();
            relatorio.AppendLine("<n><ce>Declaro que o troco está correto e abro</ce></n>");
            relatorio.AppendLine("<n><ce>mão de qualquer reclamação futura.</ce></n>");
            relatorio.AppendLine();
            relatorio.AppendLine("<ce><n>-----------------------------------------<n></ce>");
            relatorio.AppendLine("<n><ce><n>Assinatura Cliente</n></ce></n>");
            relatorio.AppendLine(Environment.NewLine);
            relatorio.AppendLine(Environment.NewLine);

            return relatorio.ToString();
        }

        /// <summary>
        /// Prints a loyalty points slip showing the points earned, the running total and the
        /// current time.
        /// </summary>
        public static void ImprimirComprovantePontos(string nomeCliente,
            int pontosGanho, int pontosAcumulado)
        {
            var loja = EmpresaNf.GetFindEmpresa(_Terminal.NumLoja);

            var relatorio = new StringBuilder();

            // The null-conditional makes a missing store print an empty company name rather than
            // fail.
            relatorio.AppendLine("<n><ce> " + loja?.RazaoSocial + "</ce></n>");
            relatorio.AppendLine("<n><ce> NÃO É DOCUMENTO FISCAL </ce></n> ");
            relatorio.AppendLine();
            relatorio.AppendLine("Cliente .: " + nomeCliente);
            relatorio.AppendLine();
            relatorio.AppendLine("VOCÊ GANHOU PONTOS NA COMPRA");
            relatorio.AppendLine("AQUI VOCÊ ACUMULA PONTOS QUE PODEM SE TRANSFORMAR EM BENEFICIO");
            relatorio.AppendLine();
            relatorio.AppendLine("Pontos Ganhos.: " + pontosGanho);
            relatorio.AppendLine("Data .: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
            relatorio.AppendLine("Pontos acumulados .: " + pontosAcumulado);

            Geral.bema.GerarRelatoriosGerenciais(relatorio.ToString());
        }

        /// <summary>
        /// Prints a points redemption slip for one item. The quantity is always printed as 1.
        /// </summary>
        public static void ImprimirComprovanteTrocaPontos(Soldaren.Comp.Classes.Beneficios.BeneficioTrocaPontos beneficioTrocaPontos,
            string nomeCliente, string beneficioDescricao)
        {

            var relatorio = new StringBuilder();

            relatorio.AppendLine("<n><ce> COMPROVANTE TROCA DE PONTOS </ce></n>");
            relatorio.AppendLine("Cliente .: " + nomeCliente);
            relatorio.AppendLine("Beneficio.: " + beneficioDescricao);
            relatorio.AppendLine();
            relatorio.AppendLine("Data .: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
            relatorio.AppendLine("Produto    .: " + beneficioTrocaPontos.DescricaoItem);
            relatorio.AppendLine("Qtd .: " + 1);
            relatorio.AppendLine("Qtd Pontos .: " + beneficioTrocaPontos.QtdPontos);
            // TipoTroca is lower-cased and compared with "desconto valor". A match prints Valor as
            // an amount with "F"; anything else prints it as a percentage with "F2".
            relatorio.AppendLine(beneficioTrocaPontos.TipoTroca.ToLower() == "desconto valor" ? ("Valor R$ .:" + beneficioTrocaPontos.Valor.ToString("F")) : ("Desconto % .:" + beneficioTrocaPontos.Valor.ToString("F2")));
            relatorio.AppendLine();
            relatorio.AppendLine();

            Geral.bema.GerarRelatoriosGerenciais(relatorio.ToString());
        }
    }
}
