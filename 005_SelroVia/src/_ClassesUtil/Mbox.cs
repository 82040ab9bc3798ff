using System;
using System.Windows.Forms;

namespace SelroVia._ClassesUtil
{
    /// <summary>The buttons of the message; names that repeat a value are spellings of the same set.</summary>
    public enum MboxBtn
    {
        OK,
        Ok = OK,
        OKOnly = OK,
        /// <summary>"Sim" (DialogResult.Yes) and "Não" (DialogResult.No).</summary>
        YesNo,
        SimNao = YesNo
    }

    /// <summary>The icon of the message; names that repeat a value are spellings of the same icon.</summary>
    public enum MboxImg
    {
        None,
        Info,
        Informacao = Info,
        Information = Info,
        Asterisk = Info,
        Alerta,
        Aviso = Alerta,
        Cuidado = Alerta,
        Warning = Alerta,
        Erro,
        Error = Erro,
        X = Erro,
        Brocken = Erro,
        /// <summary>A question; given without buttons, the message asks with "Sim" and "Não".</summary>
        Question,
        question = Question,
        Quest = Question,
        QuestionYesNo = Question,
        Pergunta = Question,
        Interrogacao = Question,
        Sucesso,
        Success = Sucesso,
        Ok = Sucesso,
        Confirmar = Sucesso
    }

    /// <summary>The size of the message window.</summary>
    public enum MboxTamanho
    {
        Pequena,
        Pequeno = Pequena,
        AutoSmall = Pequena,
        Medio,
        Normal = Medio,
        Maior
    }

    /// <summary>Fit: the window height follows the text; Nao: the window keeps the chosen size.</summary>
    public enum MboxRedimensionar
    {
        Fit,
        Nao,
        False = Nao
    }

    /// <summary>
    /// The program's message box: shows the text with the icon and the buttons in a modal window,
    /// on the caller's thread, and returns the button chosen.
    /// </summary>
    public static partial class Mbox
    {
        public static DialogResult Show(string texto, MboxBtn botoes = MboxBtn.OK, MboxImg icone = MboxImg.None, MboxTamanho tamanho = MboxTamanho.Normal, MboxRedimensionar redimensionar = MboxRedimensionar.Fit)
        {
            using (var janela = new Janela(texto, botoes, icone, tamanho, redimensionar))
                return janela.ShowDialog();
        }

        public static DialogResult Show(string texto, MboxImg icon, MboxTamanho tamanho = MboxTamanho.Normal)
        {
            return Show(texto, icon == MboxImg.Question ? MboxBtn.SimNao : MboxBtn.OK, icon, tamanho);
        }

        public static DialogResult Show(string texto, MboxTamanho tamanho, MboxRedimensionar redimensionar = MboxRedimensionar.Fit)
        {
            return Show(texto, MboxBtn.OK, MboxImg.None, tamanho, redimensionar);
        }

        public static DialogResult Show(string texto, MboxBtn botoes, MboxTamanho tamanho)
        {
            return Show(texto, botoes, MboxImg.None, tamanho);
        }
    }
}
