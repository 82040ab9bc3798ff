/*
 * Builds the printed consumer-receipt layout for an electronic consumer invoice (NFC-e) from a
 * processed note, and also prints free-text management reports, on a thermal printer. `Imprimir`
 * and `ImprimirGerencia` first call `ConfiguracoesIniciais`, which picks the command builders,
 * then run the section generators in a fixed order. Every generator writes only through
 * `EnviarComando` and `EnviarTexto`. In DLL mode these send each piece to the printer at once.
 * Otherwise they add the piece to the `_comandoEscPos` buffer, which is sent to `PortaImpressao`
 * at the end. Formatting commands such as condensed, spacing and alignment stay in effect across
 * sections until another command changes them.
 */
using Soldaren.Comp.Classes.Config;
using NFCe.UtilitarioImpressao.DllFabricante;
using NFCe.UtilitarioImpressao.EscPosBemaComandos;
using NFCe.UtilitarioImpressao.Enums;
using NFCe.UtilitarioImpressao.Interfaces;
using NFeLib.NFE.BaseNF;
using NFeLib.NFE.Utils;
using NFeLib.NFE.WebServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DalnoMex.NFCeClasses
{
    /// <summary>
    /// Carries every input a print needs. `NfceProc` is the processed note; a null `protNFe` means
    /// it has no authorization and is printed as a contingency receipt. `NfceCsc` and
    /// `NfceCIdToken` feed only the QR code.
    /// </summary>
    public struct ParametroDanfeEscPos
    {
        public EnumMarcaImpressora MarcaImpressora { get; set; }
        public ComunicacaoImpressora ComunicacaoImpressora { get; set; }
        public string PortaImpressao { get; set; }
        public string ModeloImpressora { get; set; }
        public string NfceCIdToken { get; set; }
        public string NfceCsc { get; set; }
        public decimal NfceTroco { get; set; }
        public nfeProc NfceProc { get; set; }
    }

    public class DanfeEscPos
    {
        /// <summary>
        /// Static, so every `DanfeEscPos` instance shares this one DLL wrapper. It is chosen only
        /// when communication is `ViaDll` and the brand is Bematech.
        /// </summary>
        public static IImpressoraTermica DllBematech = new Bematech();
        private IImpressoraTermica _dllImpressora;
        private IEscPosComando _comandoEscPos;
        private ParametroDanfeEscPos _parametroDanfe;
        /// <summary>
        /// Starts as "Via consumidor" and switches to "Via empresa" before the second contingency
        /// copy. The value is printed in the NFC-e data line, and `Imprimir` uses it to stop after
        /// that second copy.
        /// </summary>
        private string _menssagemViaNfce;
        private IAlinhamento _alinhamento;
        private ITamanhoCaracter _tamanhoCaracter;
        private IEspacamentoLinha _espacamentoLinha;
        private ILinha _linha;
        private INegrito _negrito;
        private ICondensado _condensado;
        private IQrCode _qrcode;
        private IGuilhotina _guilhotina;
        public DanfeEscPos(ParametroDanfeEscPos parametroDanfe)
        {
            _parametroDanfe = parametroDanfe;
            _menssagemViaNfce = "Via consumidor";
        }

        /// <summary>
        /// Must run before any generator, because they all read the command fields set here. The
        /// shown code assigns `_comandoEscPos` only for Bematech, and `_dllImpressora` only for
        /// `ViaDll` plus Bematech. It runs again on each `Imprimir` call, including the recursive
        /// one.
        /// </summary>
        private void ConfiguracoesIniciais()
        {
            if (_parametroDanfe.MarcaImpressora == EnumMarcaImpressora.Bematech)
                _comandoEscPos = new EscPosBema();

            if (_parametroDanfe.ComunicacaoImpressora == ComunicacaoImpressora.ViaDll && _parametroDanfe.MarcaImpressora == EnumMarcaImpressora.Bematech)
                _dllImpressora = DllBematech;

            _alinhamento = _comandoEscPos.Alinhamento;
            _tamanhoCaracter = _comandoEscPos.TamanhoCaracter;
            _espacamentoLinha = _comandoEscPos.EspacamentoLinha;
            _linha = _comandoEscPos.Linha;
            _negrito = _comandoEscPos.Negrito;
            _condensado = _comandoEscPos.Condensado;
            _qrcode = _comandoEscPos.QrCode;
            _guilhotina = _comandoEscPos.Guilhotina;
        }
        /// <summary>
        /// `Cabecalho`, when not empty, must contain at least one newline: the text before it
        /// becomes the CNPJ/name line and the text after it the address line. Each entry in `Texto`
        /// is one printed line and may carry markup tags.
        /// </summary>
        public void ImprimirGerencia(List<string> Texto, string Cabecalho)
        {
            ConfiguracoesIniciais();
            if (!String.IsNullOrEmpty(Cabecalho))
                GerarCabecalhoGerencial(Cabecalho.Split('\n')[0], Cabecalho.Split('\n')[1]);
            foreach (string s in Texto)
            {
                // Opening tags switch centering, bold or condensed on before the line is sent. The
                // matching closing tags switch them back off after it is sent.
                if (s.Contains("<ce>"))
                    EnviarComando(_alinhamento.Centralizado());
                if (s.Contains("<n>"))
                    EnviarComando(_negrito.Ativar());
                if (s.Contains("<co>"))
                    EnviarComando(_condensado.Ativar());
                // `<n>` tags are removed, while the other tags become two spaces. For example,
                // "<ce><n>TOTAL</n></ce>" prints as "  TOTAL  ", centered and bold, and then left
                // alignment and normal weight are restored. `<e>` tags are only blanked and send
                // no command.
                EnviarTexto(s.Replace("<n>", "").Replace("<ce>", "  ").Replace("</n>", "").Replace("</ce>", "  ").Replace("</e>", "  ").Replace("<e>", "  ").Replace("<co>", "  ").Replace("</co>", "  "));
                if (s.Contains("</ce>"))
                    EnviarComando(_alinhamento.Esquerda());
                if (s.Contains("</n>"))
                    EnviarComando(_negrito.Desativar());
                if (s.Contains("</co>"))
                    EnviarComando(_condensado.Desativar());
            }
            // In DLL mode everything has already reached the printer, so only the cut is needed.
            // In buffered mode the full cut is appended, the printer is initialized and the whole
            // buffer goes to the port. `DoEvents` then lets the Windows Forms message loop process
            // pending messages.
            if (_parametroDanfe.ComunicacaoImpressora == ComunicacaoImpressora.ViaDll)
            {
                _dllImpressora.AcionaGuilhotina(0);
            }
            else
            {
                _comandoEscPos.Adicionar(_guilhotina.CorteCompleto());
                _comandoEscPos.InicializaImpressao();
                _comandoEscPos.Imprimir(_parametroDanfe.PortaImpressao);
                Application.DoEvents();
            }
        }

        public void Imprimir()
        {
            ConfiguracoesIniciais();
            GerarCabecalho();
            // The contingency notice is printed here with a trailing separator. If the note is
            // unauthorized it appears again without a separator inside `GerarMensagemConsumidor`.
            GerarMensagemContingencia(true);
            GerarItens();
            GerarTotaisEMeioPagamento();
            GerarUrlConsulta();
            GerarMensagemConsumidor();
            // This call also sends center alignment, so the QR code printed next comes out
            // centered. The DLL path passes its own numeric size and format arguments, while the
            // ESC/POS path uses module size 4.
            string stringQrCode = GerarStringQrCode();
            if (_parametroDanfe.ComunicacaoImpressora == ComunicacaoImpressora.ViaDll)
                _dllImpressora.ImprimeCodigoQrCode(1, 4, 0, 10, 1, stringQrCode);
            else
                EnviarComando(_qrcode.Imprimir(stringQrCode, TamanhoQrCode._4));
            GerarTributosIncedentesObservacoes();
            if (_parametroDanfe.ComunicacaoImpressora == ComunicacaoImpressora.ViaDll)
            {
                _dllImpressora.AcionaGuilhotina(0);
            }
            else
            {
                _comandoEscPos.Adicionar(_guilhotina.CorteCompleto());
                _comandoEscPos.Imprimir(_parametroDanfe.PortaImpressao);
            }

            // Prints a second copy only on the first pass, only when there is no authorization
            // protocol, and only when `tpEmis` is "9". Changing the message before recursing makes
            // the check false on the second pass, so at most two copies are printed.
            if (_menssagemViaNfce == "Via consumidor" && _parametroDanfe.NfceProc.protNFe == null && _parametroDanfe.NfceProc.NFe.infNFe.ide.tpEmis == "9")
            {
                _menssagemViaNfce = "Via empresa";
                Imprimir();
            }
        }
        /// <summary>
        /// The DLL takes strings, so the command bytes are decoded as ISO-8859-1. That encoding
        /// maps each byte 0–255 to exactly one char, so `texto.Length` equals the byte count and
        /// the bytes pass through unchanged.
        /// </summary>
        private void EnviarComando(byte[] comando)
        {
            if (_parametroDanfe.ComunicacaoImpressora == ComunicacaoImpressora.ViaDll)
            {
                String texto = System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(comando);
                _dllImpressora.EnviarComando(texto, texto.Length);
            }
            else
                _comandoEscPos.Adicionar(comando);
        }

        /// <summary>
        /// Every text piece is followed by the printer's newline sequence, so each call produces
        /// its own printed line.
        /// </summary>
        private void EnviarTexto(string texto)
        {
            if (_parametroDanfe.ComunicacaoImpressora == ComunicacaoImpressora.ViaDll)
            {
                _dllImpressora.EnviarTexto(texto + _linha.NovaLinha());
            }
            else
            {
                _comandoEscPos.Adicionar(texto);
                _comandoEscPos.Adicionar(_linha.NovaLinha());
            }
        }

        /// <summary>
        /// Condensed mode and the smaller line spacing are switched on here and never switched off
        /// in `Imprimir`. The rest of the receipt is therefore printed condensed with reduced
        /// spacing; only bold and alignment are reset here.
        /// </summary>
        private void GerarCabecalho()
        {
            const string msgDanfe = "Documento Auxiliar Da Nota Fiscal de Consumidor Eletronica";
            var cnpjERazaoSocial = CnpjERazaoSocial();
            var enderecoEmitente = EnderecoEmitente();

            EnviarComando(_condensado.Ativar());
            EnviarComando(_espacamentoLinha.Menor());
            EnviarComando(_alinhamento.Centralizado());
            EnviarTexto(cnpjERazaoSocial);
            EnviarTexto(enderecoEmitente);
            EnviarComando(_negrito.Ativar());
            EnviarTexto(msgDanfe);
            EnviarComando(_negrito.Desativar());
            EnviarComando(_alinhamento.Esquerda());
            EnviarTexto(_linha.Separador());
        }

        /// <summary>
        /// Unlike the receipt header, this one turns condensed mode off at the end. As a result,
        /// report lines print in normal width unless they carry `&lt;co&gt;` tags.
        /// </summary>
        private void GerarCabecalhoGerencial(string cnpjERazaoSocial, string enderecoEmitente)
        {

            EnviarComando(_condensado.Ativar());
            EnviarTexto(_linha.Separador());
            EnviarComando(_espacamentoLinha.Menor());
            EnviarComando(_alinhamento.Centralizado());
            EnviarTexto(cnpjERazaoSocial);
            EnviarTexto(enderecoEmitente);
            EnviarComando(_alinhamento.Esquerda());
            EnviarTexto(_linha.Separador());
            EnviarComando(_condensado.Desativar());
        }
        /// <summary>
        /// Does nothing for authorized notes. `imprimirSeparador` lets the second use, in the
        /// consumer message, omit the trailing separator line.
        /// </summary>
        private void GerarMensagemContingencia(bool imprimirSeparador)
        {
            if (_parametroDanfe.NfceProc.protNFe != null)
                return;

            EnviarComando(_alinhamento.Centralizado());
            EnviarComando(_tamanhoCaracter.LarguraDupla());
            EnviarTexto("EMITIDA EM CONTINGENCIA");
            EnviarComando(_tamanhoCaracter.Normal());
            EnviarTexto("Pendente de Autorizacao");
            EnviarComando(_alinhamento.Esquerda());
            if (!imprimirSeparador)
                return;
            EnviarTexto(_linha.Separador());
        }

        private void GerarItens()
        {
            // The column widths 9+15+10+15+16 add up to 65 characters. The totals lines use 49+16,
            // which is also 65, so the right-hand values line up under `VL.TOTAL.R$`.
            var cabecalhoItens = $"{"CODIGO",-9}{"DESCRICAO",-15}{"QTDE UN",10}{"VL.UNIT.R$",15}{"VL.TOTAL.R$",16}";

            EnviarComando(_alinhamento.Esquerda());
            EnviarTexto(cabecalhoItens);

            foreach (var item in _parametroDanfe.NfceProc.NFe.infNFe.det)
            {
                // The description is uppercased and has its dots stripped. It is padded to 55
                // characters after the 9-character code, giving a 64-character first line per
                // item.
                var descricao = item.prod.xProd.ToUpper().Replace(".", "");
                var codigoDescricao = String.Format("{0,-9}{1,-55}", item.prod.cProd, descricao);
                // The line total adds other costs, freight and insurance to the product value and
                // subtracts the discount. The unit price is then derived from it. For example,
                // `vProd` 10.00 with `vDesc` 1.00 and `qCom` 3 prints "3,00 X UN" (shown with the
                // "n2" format in the current culture), a unit price of 3.00 and a total of 9.00. A
                // `qCom` of zero makes the decimal division throw `DivideByZeroException`.
                decimal valorTotal = item.prod.vProd + item.prod.vOutro + item.prod.vFrete + item.prod.vSeg - item.prod.vDesc;
                var quantidadeValor = $"{"",-9}{"",-15}{item.prod.qCom.ToString("n2") + " X " + item.prod.uCom,10}{((valorTotal / item.prod.qCom).ToString("0.00")),15}{valorTotal.ToString("n2"),16}";

                EnviarTexto(codigoDescricao);
                EnviarTexto(quantidadeValor);
            }
        }

        private void GerarTotaisEMeioPagamento()
        {
            string totaisItens;
            string formaPagamento;

            EnviarComando(_alinhamento.Esquerda());

            // Counts the item entries (`det`), not the sum of their quantities.
            totaisItens = $"{"Qtde. total de itens",-49}{_parametroDanfe.NfceProc.NFe.infNFe.det.Count().ToString("n0"),16}";

            EnviarTexto(_linha.Separador());
            EnviarTexto(totaisItens);
            EnviarTexto($"{"Valor total R$",-49}{_parametroDanfe.NfceProc.NFe.infNFe.total.ICMSTot.vNF.ToString("n2"),16}");

            formaPagamento = $"{"FORMA DE PAGAMENTO",-49}{"VALOR PAGO R$",16}";

            EnviarComando(_negrito.Ativar());
            EnviarTexto(formaPagamento);
            EnviarComando(_negrito.Desativar());

            // Each payment's description is looked up by its `tPag` code. If no entry matches,
            // `FirstOrDefault` returns null and reading `Descricao` throws
            // `NullReferenceException`.
            var formasPagamentos = new FormaPagtoPadraoNFCe().Lista();

            foreach (NFeLib.NFE.BaseNF.Informacoes.PagCobranca.detPag detalhePag in _parametroDanfe.NfceProc.NFe.infNFe.pag.detPag)
            {
                EnviarTexto($"{formasPagamentos.FirstOrDefault(x => x.TipoPagto == detalhePag.tPag).Descricao,-49}{detalhePag.vPag.ToString("n2"),16}");
            }

            // The change line appears only for a positive amount; zero or negative change is
            // omitted.
            if (_parametroDanfe.NfceTroco > 0)
                EnviarTexto($"{"Troco R$",-49}{_parametroDanfe.NfceTroco.ToString("n2"),16}");

            EnviarTexto(_linha.Separador());
        }

        private void GerarUrlConsulta()
        {
            // `tpAmb` and `cUF` are stored as strings and converted with `Enum.Parse`. A string
            // that matches neither an enum name nor a number makes it throw `ArgumentException`.
            var url = new EnderecoConsultaPublicaNfce().ObterUrl((NFeLib.NFE.BaseNF.Informacoes.Identificacao.TipoAmbiente)Enum.Parse(typeof(NFeLib.NFE.BaseNF.Informacoes.Identificacao.TipoAmbiente), _parametroDanfe.NfceProc.NFe.infNFe.ide.tpAmb),
                                                                          (Estado)Enum.Parse(typeof(Estado), _parametroDanfe.NfceProc.NFe.infNFe.ide.cUF),
                                                                          TipoUrlConsultaPublica.UrlConsulta);
            EnviarComando(_alinhamento.Centralizado());
            EnviarTexto("Consulte pela Chave de Acesso em");
            EnviarTexto(url);
            // The access key is printed in 4-character groups, which is produced by
            // `GeraChaveAcesso`.
            EnviarTexto(GeraChaveAcesso());
        }

        private void GerarMensagemConsumidor()
        {
            EnviarComando(_alinhamento.Centralizado());
            EnviarComando(_tamanhoCaracter.LarguraDupla());
            // The blank lines around the double-width consumer line set it apart from the lines
            // printed in normal width.
            EnviarTexto(string.Empty);
            EnviarTexto(MontaMensagemConsumidor());
            EnviarTexto(string.Empty);
            EnviarComando(_tamanhoCaracter.Normal());
            EnviarTexto(MontaMensagemDadosNfce());
            if (_parametroDanfe.NfceProc.protNFe != null)
            {
                EnviarTexto($"Protocolo de autorizacao: {_parametroDanfe.NfceProc.protNFe.infProt.nProt}");
                EnviarTexto($"Data de autorizacao: {_parametroDanfe.NfceProc.protNFe.infProt.dhRecbto.ToDateTime().ToString("G")}");
            }
            else
            {
                EnviarTexto(string.Empty);
                GerarMensagemContingencia(false);
            }
        }

        /// <summary>
        /// Returns the text encoded in the QR code. The actual printing is done by the caller
        /// according to the communication mode.
        /// </summary>
        private string GerarStringQrCode()
        {
            EnviarComando(_alinhamento.Centralizado());
            var url = new EnderecoConsultaPublicaNfce().ObterUrl((NFeLib.NFE.BaseNF.Informacoes.Identificacao.TipoAmbiente)Enum.Parse(typeof(NFeLib.NFE.BaseNF.Informacoes.Identificacao.TipoAmbiente), _parametroDanfe.NfceProc.NFe.infNFe.ide.tpAmb),
                                                                          (Estado)Enum.Parse(typeof(Estado), _parametroDanfe.NfceProc.NFe.infNFe.ide.cUF),
                                                                          TipoUrlConsultaPublica.QrCode);

            // An absent recipient gives an empty CPF. CNPJ and the foreign ID are always sent
            // empty, even when the recipient has a CNPJ.
            var cpf = _parametroDanfe.NfceProc.NFe.infNFe.dest != null ? _parametroDanfe.NfceProc.NFe.infNFe.dest.CPF : "";
            var stringQrCode = new QRCode
            {
                ChaveAcesso = _parametroDanfe.NfceProc.NFe.infNFe.Id.Substring(3),
                CPF = cpf,
                CNPJ = string.Empty,
                IdEstrangeiro = string.Empty,
                TokenCSC = _parametroDanfe.NfceCsc,
                IdentificadorCSC = _parametroDanfe.NfceCIdToken,
                DataHoraEmissao = _parametroDanfe.NfceProc.NFe.infNFe.ide.dhEmi,
                DigestValue = _parametroDanfe.NfceProc.NFe.Signature.SignedInfo.Reference.DigestValue,
                TipoAmbiente = _parametroDanfe.NfceProc.NFe.infNFe.ide.tpAmb,
                UrlConsultaQrcode = url,
                ValorIcms = _parametroDanfe.NfceProc.NFe.infNFe.total.ICMSTot.vICMS.ToString("0.00").Replace(",", "."),
                ValorNota = _parametroDanfe.NfceProc.NFe.infNFe.total.ICMSTot.vNF.ToString("0.00").Replace(",", "."),
            };

            // A second, empty `QRCode` instance builds the text from the populated one passed as
            // the argument.
            return new QRCode().GerarQRCodeTexto(stringQrCode);
        }

        private void GerarTributosIncedentesObservacoes()
        {
            var valorTotalTributos = _parametroDanfe.NfceProc.NFe.infNFe.total.ICMSTot.vTotTrib;
            // The tax line and its separator are printed only when the total tax is above zero.
            if (valorTotalTributos > 0)
            {
                var tributos = "Tributos Totais Incidentes (Lei Federal 12.741/2012): R$" + valorTotalTributos.ToString("N2");
                EnviarComando(_alinhamento.Esquerda());
                EnviarTexto(_linha.Separador());
                EnviarComando(_alinhamento.Centralizado());
                EnviarTexto(tributos);
            }

            // A missing `infAdic` or `infCpl` becomes an empty string. Otherwise the empty-length
            // check below would fail on null.
            var informacoesComplementares = _parametroDanfe.NfceProc.NFe.infNFe.infAdic != null && _parametroDanfe.NfceProc.NFe.infNFe.infAdic.infCpl != null ?
                                            _parametroDanfe.NfceProc.NFe.infNFe.infAdic.infCpl : string.Empty;

            if (informacoesComplementares.Length <= 0)
                return;

            // Dots are stripped from the observations, as with item descriptions.
            var mensagemObservacoes = informacoesComplementares.Replace(".", "");
            EnviarTexto(string.Empty);
            EnviarTexto(mensagemObservacoes);
        }

        private string CnpjERazaoSocial()
        {
            string nomeFantasiaRazaoSocial = string.Empty;
            var emitente = _parametroDanfe.NfceProc.NFe.infNFe.emit;
            // The trade name (`xFant`) is checked second, so it wins over the legal name whenever
            // both are present. If both are empty, only "CNPJ: <number> " is printed.
            if (!string.IsNullOrEmpty(emitente.xNome))
                nomeFantasiaRazaoSocial = emitente.xNome;
            if (!string.IsNullOrEmpty(emitente.xFant))
                nomeFantasiaRazaoSocial = emitente.xFant;
            return string.Format("CNPJ: {0} {1}", emitente.CNPJ, nomeFantasiaRazaoSocial);
        }

        /// <summary>
        /// Produces, for example, "Rua A 12, Centro, Cidade, SP - FONE: 5555". A missing number
        /// prints "S/N, " instead. The phone suffix is added whenever `fone` is not null, even if
        /// it is empty.
        /// </summary>
        private string EnderecoEmitente()
        {
            var enderecoEmit = _parametroDanfe.NfceProc.NFe.infNFe.emit.enderEmit;

            var emitenteGerado = string.Empty;

            if (enderecoEmit.fone != null)
            {
                var emitente = new StringBuilder(" - FONE: ");
                emitente.Append(enderecoEmit.fone);
                emitenteGerado = emitente.ToString();
            }

            var enderecoEmitente = new StringBuilder();
            enderecoEmitente.Append(enderecoEmit.xLgr);
            enderecoEmitente.Append(" ");


            if (string.IsNullOrEmpty(enderecoEmit.nro))
                enderecoEmitente.Append("S/N, ");

            if (!string.IsNullOrEmpty(enderecoEmit.nro))
            {
                enderecoEmitente.Append(enderecoEmit.nro);
                enderecoEmitente.Append(", ");
            }

            enderecoEmitente.Append(enderecoEmit.xBairro);
            enderecoEmitente.Append(", ");
            enderecoEmitente.Append(enderecoEmit.xMun);
            enderecoEmitente.Append(", ");
            enderecoEmitente.Append(enderecoEmit.UF);
            enderecoEmitente.Append(emitenteGerado);

            return enderecoEmitente.ToString();
        }

        /// <summary>
        /// Appends a space after every fourth character. A 44-character key therefore gives 11
        /// groups, and the result ends with a trailing space; leftover characters after the last
        /// full group get no space.
        /// </summary>
        private string GeraChaveAcesso()
        {
            var arrayChave = _parametroDanfe.NfceProc.NFe.infNFe.Id.Substring(3);
            var chaveGerada = string.Empty;
            int qtd = 0;

            foreach (Char c in arrayChave)
            {
                qtd++;
                chaveGerada += c.ToString();
                if (qtd == 4)
                {
                    chaveGerada += " ";
                    qtd = 0;
                }
            }

            return chaveGerada;
        }

        private string MontaMensagemConsumidor()
        {
            var destinatario = _parametroDanfe.NfceProc.NFe.infNFe.dest;

            var msg = new StringBuilder("CONSUMIDOR ");

            // A recipient with neither CPF nor CNPJ is treated the same as no recipient at all.
            if (destinatario == null || (string.IsNullOrEmpty(destinatario.CPF) && string.IsNullOrEmpty(destinatario.CNPJ)))
            {
                msg.Append("NAO IDENTIFICADO");
                return msg.ToString();
            }

            // CPF is appended before CNPJ. If both are filled, they follow each other with no
            // separator between them.
            if (!string.IsNullOrEmpty(destinatario.CPF))
            {
                msg.Append("CPF ");
                msg.Append(destinatario.CPF);
            }
            if (!string.IsNullOrEmpty(destinatario.CNPJ))
            {
                msg.Append("CNPJ ");
                msg.Append(destinatario.CNPJ);
            }

            return msg.ToString().Replace(", ,", ", ");
        }

        private string MontaMensagemDadosNfce()
        {
            var msgLinhaDadosNFCe = new StringBuilder("NFC-e n. ");
            // The note number is zero-padded to 9 digits and the series to 3 digits: `nNF` "123"
            // with `serie` "1" prints "NFC-e n. 000000123 Serie 001". The emission time then
            // follows in the current culture's general date/time format.
            msgLinhaDadosNFCe.Append(_parametroDanfe.NfceProc.NFe.infNFe.ide.nNF.ToInt32().ToString("D9"));
            msgLinhaDadosNFCe.Append(" Serie ");
            msgLinhaDadosNFCe.Append(_parametroDanfe.NfceProc.NFe.infNFe.ide.serie.ToInt32().ToString("D3"));
            msgLinhaDadosNFCe.Append(" ");
            msgLinhaDadosNFCe.Append(_parametroDanfe.NfceProc.NFe.infNFe.ide.dhEmi.ToDateTime().ToString("G"));
            msgLinhaDadosNFCe.Append(" - ");
            msgLinhaDadosNFCe.Append(_menssagemViaNfce);

            return msgLinhaDadosNFCe.ToString();
        }
    }
}
