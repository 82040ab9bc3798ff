/*
 * Builds a message window, laying out each control by hand in the constructor. The icon decides
 * where the text starts, the text width and measured height size the scrolling panel, the panel
 * sets the window height, and that height puts the buttons at the bottom right. IconeDoSistema
 * maps the icon kind to a system icon, or to null when no icon is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SelroVia._ClassesUtil
{
    public static partial class Mbox
    {
        /// <summary>
        /// The message window: its size by MboxTamanho, its height fitted to the text by MboxRedimensionar.Fit;
        /// the icon and the buttons not asked for leave it.
        /// </summary>
        private partial class Janela : XtraForm
        {
            /// <summary>
            /// Layout units in pixels: the gap around controls, the icon's square side, and the
            /// button height and width.
            /// </summary>
            private const int Margem = 12;
            private const int LadoIcone = 32;
            private const int AlturaBotoes = 30;
            private const int LarguraBotao = 90;

            public Janela(string texto, MboxBtn botoes, MboxImg icone, MboxTamanho tamanho, MboxRedimensionar redimensionar)
            {
                InitializeComponent();

                // Pequena gives 360x160, Maior 600x260, any other value 460x200.
                Size medidas = tamanho == MboxTamanho.Pequena ? new Size(360, 160)
                    : tamanho == MboxTamanho.Maior ? new Size(600, 260)
                    : new Size(460, 200);

                // Disposing a control takes it off the window.
                int xTexto = Margem;
                Icon sistema = IconeDoSistema(icone);
                if (sistema != null)
                {
                    picIcone.Image = sistema.ToBitmap();
                    xTexto += LadoIcone + Margem;
                }
                else
                    picIcone.Dispose();

                // Text that does not fit the window scrolls inside the panel.
                texto = texto ?? string.Empty;
                // With an icon in a 460 window the panel is 460 - 56 - 12 = 392 wide; the label is
                // one scroll bar narrower so wrapped text leaves room for the bar.
                int larguraTexto = medidas.Width - xTexto - Margem;
                int larguraRotulo = larguraTexto - SystemInformation.VerticalScrollBarWidth;
                int alturaRotulo = TextRenderer.MeasureText(texto, Font, new Size(larguraRotulo, int.MaxValue), TextFormatFlags.WordBreak).Height;
                // Fixed height keeps room for buttons and three margins: 200 - 30 - 36 = 134.
                int alturaTexto = medidas.Height - AlturaBotoes - 3 * Margem;
                if (redimensionar == MboxRedimensionar.Fit)
                {
                    int alturaMaxima = Screen.PrimaryScreen.WorkingArea.Height * 3 / 4 - AlturaBotoes - 3 * Margem;
                    // Never shorter than the icon, never taller than three quarters of the primary
                    // screen's working area less buttons and margins.
                    alturaTexto = Math.Min(Math.Max(alturaRotulo, LadoIcone), alturaMaxima);
                }

                pnlTexto.Bounds = new Rectangle(xTexto, Margem, larguraTexto, alturaTexto);
                lblTexto.Text = texto;
                lblTexto.Bounds = new Rectangle(0, 0, larguraRotulo, alturaRotulo);

                ClientSize = new Size(medidas.Width, alturaTexto + AlturaBotoes + 3 * Margem);

                int yBotoes = ClientSize.Height - Margem - AlturaBotoes;
                if (botoes == MboxBtn.SimNao)
                {
                    btnOK.Dispose();
                    // In a 460 window Sim sits at x 256 and Nao at 358; Enter picks Sim, Esc picks
                    // Nao.
                    btnSim.Location = new Point(ClientSize.Width - 2 * (LarguraBotao + Margem), yBotoes);
                    btnNao.Location = new Point(ClientSize.Width - LarguraBotao - Margem, yBotoes);
                    AcceptButton = btnSim;
                    CancelButton = btnNao;
                }
                else
                {
                    btnSim.Dispose();
                    btnNao.Dispose();
                    btnOK.Location = new Point(ClientSize.Width - LarguraBotao - Margem, yBotoes);
                    AcceptButton = CancelButton = btnOK;
                }
            }

            /// <summary>
            /// Info and Sucesso share one icon; unlisted values give null.
            /// </summary>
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
