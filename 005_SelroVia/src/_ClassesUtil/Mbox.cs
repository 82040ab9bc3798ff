using System;
using System.Drawing;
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
    public static class Mbox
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

        private class Janela : Form
        {
            private const int Margem = 12;
            private const int LadoIcone = 32;
            private const int AlturaBotoes = 30;
            private const int LarguraBotao = 90;

            public Janela(string texto, MboxBtn botoes, MboxImg icone, MboxTamanho tamanho, MboxRedimensionar redimensionar)
            {
                Size medidas = tamanho == MboxTamanho.Pequena ? new Size(360, 160)
                    : tamanho == MboxTamanho.Maior ? new Size(600, 260)
                    : new Size(460, 200);

                FormBorderStyle = FormBorderStyle.FixedDialog;
                StartPosition = FormStartPosition.CenterScreen;
                ControlBox = false;
                ShowInTaskbar = false;
                TopMost = true;
                Font = new Font("Tahoma", 10F);
                Text = string.Empty;

                int xTexto = Margem;
                Icon sistema = IconeDoSistema(icone);
                if (sistema != null)
                {
                    Controls.Add(new PictureBox { Image = sistema.ToBitmap(), Bounds = new Rectangle(Margem, Margem, LadoIcone, LadoIcone) });
                    xTexto += LadoIcone + Margem;
                }

                // Text that does not fit the window scrolls inside the panel.
                texto = texto ?? string.Empty;
                int larguraTexto = medidas.Width - xTexto - Margem;
                int larguraRotulo = larguraTexto - SystemInformation.VerticalScrollBarWidth;
                int alturaRotulo = TextRenderer.MeasureText(texto, Font, new Size(larguraRotulo, int.MaxValue), TextFormatFlags.WordBreak).Height;
                int alturaTexto = medidas.Height - AlturaBotoes - 3 * Margem;
                if (redimensionar == MboxRedimensionar.Fit)
                {
                    int alturaMaxima = Screen.PrimaryScreen.WorkingArea.Height * 3 / 4 - AlturaBotoes - 3 * Margem;
                    alturaTexto = Math.Min(Math.Max(alturaRotulo, LadoIcone), alturaMaxima);
                }

                var painel = new Panel { AutoScroll = true, Bounds = new Rectangle(xTexto, Margem, larguraTexto, alturaTexto) };
                painel.Controls.Add(new Label { Text = texto, Bounds = new Rectangle(0, 0, larguraRotulo, alturaRotulo) });
                Controls.Add(painel);

                ClientSize = new Size(medidas.Width, alturaTexto + AlturaBotoes + 3 * Margem);

                int yBotoes = ClientSize.Height - Margem - AlturaBotoes;
                if (botoes == MboxBtn.SimNao)
                {
                    AcceptButton = Botao("Sim", DialogResult.Yes, ClientSize.Width - 2 * (LarguraBotao + Margem), yBotoes);
                    CancelButton = Botao("Não", DialogResult.No, ClientSize.Width - LarguraBotao - Margem, yBotoes);
                }
                else
                {
                    AcceptButton = CancelButton = Botao("OK", DialogResult.OK, ClientSize.Width - LarguraBotao - Margem, yBotoes);
                }
            }

            private Button Botao(string texto, DialogResult resultado, int x, int y)
            {
                var botao = new Button { Text = texto, DialogResult = resultado, Bounds = new Rectangle(x, y, LarguraBotao, AlturaBotoes) };
                Controls.Add(botao);
                return botao;
            }

            private static Icon IconeDoSistema(MboxImg icone)
            {
                switch (icone)
                {
                    case MboxImg.Info:
                    case MboxImg.Sucesso: return SystemIcons.Information;
                    case MboxImg.Alerta: return SystemIcons.Warning;
                    case MboxImg.Erro: return SystemIcons.Error;
                    case MboxImg.Question: return SystemIcons.Question;
                    default: return null;
                }
            }
        }
    }
}
