using DalnoMex;
using System;
using System.Collections.Generic;
using System.Text;

namespace SitefLib
{
    /// <summary>
    /// Runs SiTef functions through the CliSiTef interactive library (DalnoMex.CliSitef): it
    /// configures the library, runs the start/continue loop of a function with its prompts to the
    /// operator (Tela), raises each returned field, and confirms or undoes the transaction.
    /// </summary>
    public class GerenciadorTef
    {
        /// <summary>
        /// IniciaFuncao/ContinuaFuncao result while the function goes on.
        /// </summary>
        const int Continua = 10000;

        public delegate void ComandoTipoCampoHandler(object sender, int comando, int tipoCampo, string informacao);

        /// <summary>
        /// Raised for every field CliSiTef returns (command 0), as it arrives.
        /// </summary>
        public event ComandoTipoCampoHandler OnTrataComandoTipoCampo;

        /// <summary>
        /// Returned field types kept with a payment: modality, date and time, both receipt copies,
        /// change, institution, brand, NSUs, authorisation code, BIN, instalments, cancelled host
        /// NSU, card read mode, discount and the digital wallet fields.
        /// </summary>
        public List<int> ListaTipoCampoRetDefault = new List<int>
        {
            100, 105, 121, 122, 130, 131, 132, 133, 134, 135, 136, 505, 1321, 2090, 4029,
            106, 107, 108, 502, 503, 522, 545, 546, 584, 585, 624, 4153
        };

        /// <summary>
        /// Shows the loop's prompts to the operator (WinForms dialogs unless replaced).
        /// </summary>
        public static TelaSitef Tela = new TelaSitef();

        /// <summary>
        /// Additional parameters of the last configuration, used again when IniciaSitef reconfigures.
        /// </summary>
        static string _parametrosAdicionais = "";

        /// <summary>
        /// Configures CliSiTef with the server, store, terminal and additional parameters
        /// ("[ParmsClient=...]"); returns CliSiTef's result code, "0" when configured.
        /// </summary>
        public string ConfiguraSitef(ConfiguraSitef configuraSitef, string parametrosAdicionais)
        {
            _parametrosAdicionais = parametrosAdicionais;
            return CliSitef.ConfiguraIntSiTefInterativoEx(Texto(configuraSitef.IpSiTef), Texto(configuraSitef.IdLoja),
                Texto(configuraSitef.IdTerminal), 0, Texto(parametrosAdicionais)).ToString();
        }

        /// <summary>
        /// Runs a whole function: starts it and answers CliSiTef's commands until it ends. With
        /// reconfigurar, CliSiTef is first configured again with configuraSitef. The caller then
        /// settles the transaction with FinalizarTransacaoSiTef.
        /// </summary>
        public RetOperacaoSitef IniciaSitef(IniciaFuncaoSiTef inicia, TipoOperacaoSitef tipoOperacao, ConfiguraSitef configuraSitef, bool reconfigurar = false)
        {
            if (reconfigurar)
                ConfiguraSitef(configuraSitef, _parametrosAdicionais);
            var ret = new RetOperacaoSitef { ValorPagto = inicia.ValorPagto ?? "" };
            string via1 = "", via2 = "", titulo = "SiTef";
            int comando = 0, tipoCampo = 0, continua = 0;
            short tamMinimo = 0, tamMaximo = 0;
            var buffer = new StringBuilder(20000);

            var resultado = CliSitef.IniciaFuncaoSiTefInterativo(inicia.Funcao, Texto(inicia.ValorPagto), Texto(inicia.CupomFiscal),
                Texto(inicia.DataFiscal), Texto(inicia.HoraFiscal), Texto(inicia.Operador), Texto(inicia.ParamAdic));
            if (resultado == Continua)
                Tela.Abrir(tipoOperacao == TipoOperacaoSitef.Cancelamento ? "Cancelamento" : tipoOperacao == TipoOperacaoSitef.Reimpressao ? "Reimpressão" : "Pagamento");
            try
            {
                while (resultado == Continua)
                {
                    resultado = CliSitef.ContinuaFuncaoSiTefInterativo(ref comando, ref tipoCampo, ref tamMinimo, ref tamMaximo, buffer, buffer.Capacity, continua);
                    if (resultado != Continua)
                        break;
                    var texto = buffer.ToString();
                    buffer.Clear();
                    continua = 0;
                    string resposta = "";
                    switch (comando)
                    {
                        case 0: // a returned field
                            if (tipoCampo == 121) via1 = texto;
                            else if (tipoCampo == 122) via2 = texto;
                            else if (tipoCampo == 133) ret.NsuTef = texto;
                            else if (tipoCampo == 134) ret.NsuHostTef = texto;
                            else if (tipoCampo == 505) ret.QuantParcelaTef = texto;
                            OnTrataComandoTipoCampo?.Invoke(this, comando, tipoCampo, texto);
                            break;
                        case 1: case 2: case 3: // message to the operator, the customer or both
                            Tela.Mensagem(texto);
                            break;
                        case 4: // title of the next menu
                            titulo = texto;
                            break;
                        case 11: case 12: case 13:
                            Tela.Mensagem("");
                            break;
                        case 14:
                            titulo = "SiTef";
                            break;
                        case 20: // yes ("0") or no ("1")
                            resposta = Tela.SimNao(texto) ? "0" : "1";
                            break;
                        case 21: // menu "1:text;2:text;", answered with the option chosen
                            resposta = Tela.Menu(titulo, Opcoes(texto));
                            break;
                        case 22: // wait for the operator
                            Tela.Aviso(texto);
                            break;
                        case 23: // CliSiTef waits and asks whether to stop
                            if (Tela.Interromper())
                                continua = -1;
                            break;
                        case 29: case 30: case 31: case 34: case 35: case 41: // data entry (34: a value)
                            if (tipoCampo == 500 && inicia.UsarSenhaSupervisor)
                                resposta = inicia.SenhaSupervisor;
                            else if (tipoCampo == inicia.TipoCampoSitef)
                                resposta = inicia.NumeroLancamento;
                            else
                                resposta = Tela.Coleta(texto, tamMinimo, tamMaximo, comando == 41);
                            if (comando == 34 && resposta != null)
                                ret.ValorPagto = resposta;
                            break;
                    }
                    // A prompt the operator cancelled ends the function.
                    if (resposta == null)
                        continua = -1;
                    else
                        buffer.Append(resposta);
                }
            }
            finally
            {
                Tela.Fechar();
            }

            if (resultado == 0)
                ret.TextoComprovante = (via1 + (via1.Length > 0 && via2.Length > 0 ? "\n" : "") + via2).Replace("\r\n", "\n").Replace("\n", "\r\n");
            else
                Tela.Aviso("Função " + inicia.Funcao + " do SiTef não concluída (retorno " + resultado + ").");
            return ret;
        }

        /// <summary>
        /// Confirms or undoes the transaction started with this coupon, date and time.
        /// </summary>
        public void FinalizarTransacaoSiTef(string cupomFiscal, string dataFiscal, string horaFiscal, ConfirmaTransacaoTef confirma)
        {
            CliSitef.FinalizaTransacaoSiTefInterativo((short)confirma, Texto(cupomFiscal), Texto(dataFiscal), Texto(horaFiscal));
        }

        /// <summary>
        /// Leaves a message on the PinPad's display.
        /// </summary>
        public void EscreverMsgPinPad(string mensagem)
        {
            var ret = CliSitef.EscreveMensagemPermanentePinPad(Texto(mensagem));
            if (ret != 0)
                Tela.Aviso("Mensagem não escrita no PinPad (retorno " + ret + ").");
        }

        static StringBuilder Texto(string texto)
        {
            return new StringBuilder(texto ?? "");
        }

        static List<KeyValuePair<string, string>> Opcoes(string menu)
        {
            var opcoes = new List<KeyValuePair<string, string>>();
            foreach (var item in menu.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var i = item.IndexOf(':');
                opcoes.Add(new KeyValuePair<string, string>(i < 0 ? "" : item.Substring(0, i), item.Substring(i + 1)));
            }
            return opcoes;
        }
    }
}
