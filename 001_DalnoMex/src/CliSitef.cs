using System;
using System.Text;
using System.Runtime.InteropServices;

namespace DalnoMex
{
    /// <summary>
    /// P/Invoke declarations for CliSiTef32I.dll with ANSI strings. StringBuilder arguments act as
    /// input buffers and as output buffers, so their capacity must be large enough for what the
    /// library writes.
    /// </summary>
    class CliSitef
    {

       [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern long ConfiguraIntSitefInterativo(StringBuilder EndSitef,
                                                              StringBuilder IdLoja,
                                                              StringBuilder IdTerminal,
                                                              Int16 Reservado);
      [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi )]
        public static extern long ConfiguraIntSitefInterativoEx(StringBuilder EndSitef,
                                                              StringBuilder IdLoja,
                                                              StringBuilder IdTerminal,
                                                              Int16 Reservado, 
                                                              StringBuilder ParametrosAdicionais);


        [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern long IniciaFuncaSitefInterativo(Int64 Funcao, 
                                                             StringBuilder Valor,
                                                             StringBuilder CupomFiscal,
                                                             StringBuilder DataFiscal,
                                                             StringBuilder Horario,
                                                             StringBuilder Operador,
                                                             StringBuilder ParamAdic);

        [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern void FinalizaTransacaoSitefInterativo(Int16 Comfirma, 
                                                                   StringBuilder CupomFiscal, 
                                                                   StringBuilder DataFiscal, 
                                                                   StringBuilder Horario);

        [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern long LeCartaoInterativo(StringBuilder Mensagem);

        [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern long LeCartaoDiretoSeguro(StringBuilder Mensagem, StringBuilder TipoCampoTrilha1, StringBuilder Trilha1, StringBuilder TipoCampoTrilha2, StringBuilder Trilha2, Int16 TimeOut);
 
        [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern long LeSenhaDireto(StringBuilder Parametros, StringBuilder Senha);

        /// <summary>
        /// Steps an interactive transaction forward. Comando, TipoCampo and the minimum and maximum
        /// lengths come back by ref, and Buffer carries data both ways, sized by TamBuffer.
        /// </summary>
        [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern long ContinuaFuncaoSitefInterativo(ref Int64 Comando, ref Int64 TipoCampo, ref Int16 TamMinimo, ref Int16 TamMaximo, StringBuilder Buffer, Int64 TamBuffer, Int64 Continua);

        [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern Int64 VerificaPresencaoPinPad();
        

        [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern long EscreveMensagemPermanentePinPad(StringBuilder Mensagem);

        [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern Int64 LeSimNaoPinPad(StringBuilder Mensagem);

        [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern long ObtemQuantidadeTransacoesPendentes(StringBuilder DataFiscal, StringBuilder CupomFiscal);

        [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern Int64 ObtemVersao(StringBuilder VersaoCliSitef, StringBuilder VersaoClisitefI);
   
        [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern Int64 DescarregaMensagens();
    }
}
