using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text.RegularExpressions;

namespace DalnoMex
{
    /// <summary>
    /// Printing for a terminal without an ESC/POS printer (Print.ImprimirGerenciais).
    /// </summary>
    public static class Servicos
    {
        /// <summary>
        /// Prints management report lines on the Windows default printer. An entry may hold several
        /// lines (line feeds, carriage returns dropped). The printer tags are read as the ESC/POS path
        /// reads them: a line with &lt;n&gt; starts bold and one with &lt;/n&gt; ends it after itself,
        /// and so &lt;ce&gt;/&lt;/ce&gt; for centring and &lt;co&gt;/&lt;/co&gt; for condensed type;
        /// every tag is left out of the text.
        /// </summary>
        public static void ImprimirRelatorioGerencial(List<string> texto)
        {
            var linhas = texto.SelectMany(t => (t ?? "").Replace("\r", "").Split('\n')).ToList();
            var proxima = 0;
            bool negrito = false, centro = false, condensado = false;

            using (var doc = new PrintDocument())
            using (var normal = new Font("Courier New", 8F))
            using (var forte = new Font("Courier New", 8F, FontStyle.Bold))
            using (var pequena = new Font("Courier New", 6.5F))
            using (var pequenaForte = new Font("Courier New", 6.5F, FontStyle.Bold))
            {
                doc.DocumentName = "Relatório Gerencial";
                // Narrow margins: the default printer may be a receipt roll.
                doc.DefaultPageSettings.Margins = new Margins(10, 10, 10, 10);
                doc.PrintPage += (s, e) =>
                {
                    var y = (float)e.MarginBounds.Top;
                    for (; proxima < linhas.Count; proxima++)
                    {
                        var linha = linhas[proxima];
                        var n = negrito || linha.Contains("<n>");
                        var ce = centro || linha.Contains("<ce>");
                        var co = condensado || linha.Contains("<co>");

                        var fonte = co ? (n ? pequenaForte : pequena) : (n ? forte : normal);
                        var limpa = Regex.Replace(linha, "</?(n|ce|e|co)>", "");
                        if (ce) limpa = limpa.Trim();
                        using (var formato = new StringFormat { Alignment = ce ? StringAlignment.Center : StringAlignment.Near })
                        {
                            var altura = Math.Max(e.Graphics.MeasureString(limpa, fonte, e.MarginBounds.Width, formato).Height, fonte.GetHeight(e.Graphics));
                            if (y + altura > e.MarginBounds.Bottom && y > e.MarginBounds.Top)
                            {
                                e.HasMorePages = true;
                                return;
                            }
                            e.Graphics.DrawString(limpa, fonte, Brushes.Black, new RectangleF(e.MarginBounds.Left, y, e.MarginBounds.Width, altura), formato);
                            y += altura;
                        }

                        negrito = n && !linha.Contains("</n>");
                        centro = ce && !linha.Contains("</ce>");
                        condensado = co && !linha.Contains("</co>");
                    }
                    e.HasMorePages = false;
                };
                doc.Print();
            }
        }
    }
}
