// Stand-in for the TEFD component of ACBrFramework (the .NET wrapper of the ACBr TEF library),
// which cannot be had here. It is a TEF whose manager (Gerenciador Padrão) is not active: it never
// initializes, a card transaction fails with the "não está ativo" message the program looks for,
// no transaction is ever pending, and closing the coupon is handed to the program's ECF through
// OnComandaECF, as the TEF library does. Only the members the program calls are here.
using System;

namespace ACBrFramework.TEFD
{
    /// <summary>The TEF manager kinds; the numbers are the ones kept in the terminal settings.</summary>
    public enum TefTipo { Nenhum = 0, TefDial = 1, TefDisc = 2, TefAuttar = 8 }

    /// <summary>The ECF state letters the TEF is told about.</summary>
    public enum RetornoECF { Venda = 'V' }

    /// <summary>The commands the TEF asks the program to run on its ECF.</summary>
    public enum OperacaoECF { FechaCupom }

    public class ComandaECFEventArgs : EventArgs
    {
        public ComandaECFEventArgs(OperacaoECF operacao)
        {
            Operacao = operacao;
        }

        public OperacaoECF Operacao { get; }
        /// <summary>The handler sets 1 when the ECF ran the command.</summary>
        public int RetornoECF { get; set; }
    }

    public class ACBrTEFD
    {
        private TefTipo gp;

        public bool MultiplosCartoes { get; set; }

        /// <summary>Raised to have the program's ECF run a command (closing the coupon).</summary>
        public event EventHandler<ComandaECFEventArgs> OnComandaECF;

        /// <summary>The manager never answers, so this always throws.</summary>
        public void Inicializar(TefTipo GP)
        {
            gp = GP;
            throw NaoAtivo();
        }

        public void DesInicializar(TefTipo GP)
        {
        }

        /// <summary>A card sale: the manager is not active, so it throws before asking for a card.</summary>
        public bool CRT(decimal Valor, string IndiceFPG_ECF, string DocumentoVinculado = "", int Moeda = 0)
        {
            throw NaoAtivo();
        }

        /// <summary>
        /// Confirms the pending transactions (there are none) and has the ECF close the coupon.
        /// Throws when no handler ran the command.
        /// </summary>
        public void FinalizarCupom(bool DesbloquearMouseTecladoNoTermino = true)
        {
            var e = new ComandaECFEventArgs(OperacaoECF.FechaCupom);
            OnComandaECF?.Invoke(this, e);
            if (e.RetornoECF != 1)
                throw new Exception("ACBrTEFD: o ECF não fechou o cupom");
        }

        /// <summary>No transaction is ever pending, so there is no slip to print.</summary>
        public void ImprimirTransacoesPendentes()
        {
        }

        private Exception NaoAtivo()
        {
            return new Exception("Gerenciador Padrão " + gp + " não está ativo");
        }
    }
}
