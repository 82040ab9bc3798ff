using System;
using ACBrFramework.TEFD;

namespace DalnoMex
{
    /// <summary>
    /// The TEF component (card payments through a TEF manager) and the sale figures it is given. When the
    /// manager asks the ECF to close the coupon, the coupon is closed on the printer.
    /// </summary>
    public class UDataTef
    {
        public static ACBrTEFD ACBrTEFD = new ACBrTEFD();

        /// <summary>The printer's state reported to the TEF manager.</summary>
        public static RetornoECF EstadoAtual;

        public static decimal SubTotal;

        public static decimal TotPago;

        /// <summary>What the sale receives by other payment forms than the cards.</summary>
        public static decimal OutrasFormas;

        static UDataTef()
        {
            ACBrTEFD.OnComandaECF += (s, e) =>
            {
                if (e.Operacao != OperacaoECF.FechaCupom)
                    return;
                UDataEcf.ACBrECF.FechaCupom();
                e.RetornoECF = 1;
            };
        }

        /// <summary>Starts the TEF manager of the given type; false when it does not answer.</summary>
        public static bool Ativar(TefTipo tipo)
        {
            try
            {
                ACBrTEFD.Inicializar(tipo);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
