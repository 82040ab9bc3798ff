/*
 * Declares the native entry points of CliSitef32I.dll for the TEF card flow, with ANSI strings;
 * the class holds no state and each method calls straight into the library, passing its result
 * through. StringBuilder arguments are marshaled as writable buffers the library can fill, so
 * their Capacity must be large enough for what it writes back.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace DalnoMex
{
    class CliSitef
    {

       /// <summary>
       /// Int16 parameters map to 16-bit native values and int to 32-bit ones, so these types must
       /// match the library's signatures exactly.
       /// </summary>
       [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern int ConfiguraIntSiTefInterativo(StringBuilder EndSitef,
                                                              StringBuilder IdLoja,
                                                              StringBuilder IdTerminal,
                                                              Int16 Reservado);
      [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi )]
        public static extern int ConfiguraIntSiTefInterativoEx(StringBuilder EndSitef,
                                                              StringBuilder IdLoja,
                                                              StringBuilder IdTerminal,
                                                              Int16 Reservado, 
                                                              StringBuilder ParametrosAdicionais);


        [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern int IniciaFuncaoSiTefInterativo(int Funcao, 
                                                             StringBuilder Valor,
                                                             StringBuilder CupomFiscal,
                                                             StringBuilder DataFiscal,
                                                             StringBuilder Horario,
                                                             StringBuilder Operador,
                                                             StringBuilder ParamAdic);

        /// <summary>
        /// Returns nothing, so the caller gets no status from this call; Comfirma is a 16-bit
        /// value.
        /// </summary>
        [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern void FinalizaTransacaoSiTefInterativo(Int16 Comfirma, 
                                                                   StringBuilder CupomFiscal, 
                                                                   StringBuilder DataFiscal, 
                                                                   StringBuilder Horario);

        [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern int LeCartaoInterativo(StringBuilder Mensagem);

        /// <summary>
        /// TimeOut is a 16-bit value; the track StringBuilders receive output, so each needs
        /// capacity for the data written into it.
        /// </summary>
        [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern int LeCartaoDiretoSeguro(StringBuilder Mensagem, StringBuilder TipoCampoTrilha1, StringBuilder Trilha1, StringBuilder TipoCampoTrilha2, StringBuilder Trilha2, Int16 TimeOut);
 
        [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern int LeSenhaDireto(StringBuilder Parametros, StringBuilder Senha);

        /// <summary>
        /// The four ref arguments are passed by address and updated by the library on each call;
        /// TamBuffer tells it the size of Buffer, so it should not exceed Buffer's Capacity.
        /// </summary>
        [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern int ContinuaFuncaoSiTefInterativo(ref int Comando, ref int TipoCampo, ref Int16 TamMinimo, ref Int16 TamMaximo, StringBuilder Buffer, int TamBuffer, int Continua);

        [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern int VerificaPresencaPinPad();
        

        [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern int EscreveMensagemPermanentePinPad(StringBuilder Mensagem);

        [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern int LeSimNaoPinPad(StringBuilder Mensagem);

        [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern int ObtemQuantidadeTransacoesPendentes(StringBuilder DataFiscal, StringBuilder CupomFiscal);

        [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern int ObtemVersao(StringBuilder VersaoCliSitef, StringBuilder VersaoClisitefI);
   
        [DllImport("CliSitef32I.dll", CharSet = CharSet.Ansi)]
        public static extern int DescarregaMensagens();
    }
}
