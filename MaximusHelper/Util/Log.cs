/*
 * Appends one line per exception to a text file named after the current day, in a Log folder under
 * the program's base directory, and creates the folder when it is needed.
 */
using System;
using System.IO;

namespace MaximusHelper.Util
{
    /// <summary>Writes errors to Log\yyyyMMdd.txt under the program's folder.</summary>
    public static class Log
    {
        public static void GerarLog(this Exception ex, string origem, string acao)
        {
            // Only IO and access errors are swallowed here, so a failed write does not throw
            // those; other exceptions still escape.
            try
            {
                var pasta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                Directory.CreateDirectory(pasta);
                File.AppendAllText(Path.Combine(pasta, DateTime.Now.ToString("yyyyMMdd") + ".txt"),
                    DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " [" + origem + "] " + acao + ": " + ex + Environment.NewLine);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
