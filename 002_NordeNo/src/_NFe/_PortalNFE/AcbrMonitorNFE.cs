/*
 * Drives an external monitor program through files in a configured folder. Each public method
 * writes one command line to ENTNFE.TXT, waits through AguardarResposta for SAINFE.TXT, reads that
 * reply and deletes it. It then judges success by text markers and shows the reply in a message
 * box on failure. All methods share the same two file names, so calls must not overlap, or one
 * call would read another's reply. A timeout returns false without any message.
 */
namespace NordeNo._NFe._PortalNFE
{
    using MaximusHelper.Util;
    using System;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;


    public class AcbrMonitorNFE
    {
        /// <summary>
        /// Read once when the class is first used, so later changes to the configured folder are
        /// not picked up.
        /// </summary>
        private static readonly string DirAcbr = ConfiguracaoGeral.W_DIRETORIOACBR;

        public static bool TestaServico()
        {
            // Creates or overwrites the command file, replacing any command still waiting there.
            StreamWriter sw = new StreamWriter(DirAcbr + "\\ENTNFE.TXT");
            sw.WriteLine("NFe.SetAmbiente(1)");
            sw.Close();

            // On timeout there is no reply to read, and the test reports failure.
            if (!AguardarResposta(DirAcbr+"\\SAINFE.TXT"))
                return false;

            StreamReader sr = new StreamReader(DirAcbr + "\\SAINFE.TXT");
            string R = sr.ReadLine();
            sr.Close();
            // Deleting the reply keeps the next call's wait from taking this stale file as its
            // answer.
            File.Delete(DirAcbr + "\\SAINFE.TXT");

            // Only the first line is checked, and it must contain "OK:". This is stricter than the
            // other methods, which fail only when an error marker is present.
            if (R.Contains("OK:"))
                return true;
            else
                MessageBox.Show(R);
                // Reached only on failure, since the success branch returns first; the message box
                // blocks until the user closes it.
                return false;
 
        }

        public static bool EnviaXml(string Arquivo)
        {
            StreamWriter sw = new StreamWriter(DirAcbr + "\\ENTNFE.TXT");
            // The file argument goes in unquoted and is followed by three fixed numeric arguments.
            sw.WriteLine("NFE.EnviarNFe(" + Arquivo + ",1,0,1)");
            sw.Close();

            if (!AguardarResposta(DirAcbr + "\\SAINFE.TXT"))
                return false;

            StreamReader sr = new StreamReader(DirAcbr + "\\SAINFE.TXT");
            string R = sr.ReadToEnd();
            sr.Close();
            File.Delete(DirAcbr + "\\SAINFE.TXT");

            // Success is the absence of "REJEICAO:" (checked case-insensitively) and of "ERRO:"
            // anywhere in the reply.
            if (!R.ToUpper().Contains("REJEICAO:") && !R.Contains("ERRO:"))
                return true;
            else
                MessageBox.Show(R);
                return false;
        }

        public static bool AssinaXml(string Arquivo)
        {
            StreamWriter sw = new StreamWriter(DirAcbr + "\\ENTNFE.TXT");
            sw.WriteLine("NFE.ASSINARNFE(" + Arquivo + ")");
            sw.Close();

            if (!AguardarResposta(DirAcbr + "\\SAINFE.TXT"))
                return false;

            StreamReader sr = new StreamReader(DirAcbr + "\\SAINFE.TXT");
            string R = sr.ReadToEnd();
            sr.Close();
            File.Delete(DirAcbr + "\\SAINFE.TXT");

            // Signing succeeds unless "ERRO:" appears, and the match is case-sensitive, so a
            // lowercase "erro:" would pass.
            if (!R.Contains("ERRO:"))
                return true;
            else
                MessageBox.Show(R);
                return false;

        }

        public static bool ValidaXml(string Arquivo)
        {
            StreamWriter sw = new StreamWriter(DirAcbr + "\\ENTNFE.TXT");
            sw.WriteLine("NFE.VALIDARNFE(" + Arquivo + ")");
            sw.Close();

            if (!AguardarResposta(DirAcbr + "\\SAINFE.TXT"))
                return false;

            StreamReader sr = new StreamReader(DirAcbr + "\\SAINFE.TXT");
            string R = sr.ReadToEnd();
            sr.Close();
            File.Delete(DirAcbr + "\\SAINFE.TXT");

            if (!R.Contains("ERRO:"))
                return true;
            else
                MessageBox.Show(R);
                return false;

        }

        public static bool ConsultaXml(string Chave)
        {
            StreamWriter sw = new StreamWriter(DirAcbr + "\\ENTNFE.TXT");
            // Unlike the other commands, the key is wrapped in single quotes.
            sw.WriteLine("NFE.CONSULTARNFE('" + Chave + "')");
            sw.Close();

            if (!AguardarResposta(DirAcbr + "\\SAINFE.TXT"))
                return false;

            StreamReader sr = new StreamReader(DirAcbr + "\\SAINFE.TXT");
            // Only the first line of the reply is checked, so an "ERRO:" on a later line is not
            // seen.
            string R = sr.ReadLine();
            sr.Close();
            File.Delete(DirAcbr + "\\SAINFE.TXT");

            if (!R.Contains("ERRO:"))
                return true;
            else
                MessageBox.Show(R);
                return false;
                   
        }

        public static bool CancelaXml(string Chave)
        {
            StreamWriter sw = new StreamWriter(DirAcbr + "\\ENTNFE.TXT");
            sw.WriteLine("NFE.CANCELARNFE(" + Chave + ")");
            sw.Close();

            if (!AguardarResposta(DirAcbr + "\\SAINFE.TXT"))
                return false;

            StreamReader sr = new StreamReader(DirAcbr + "\\SAINFE.TXT");
            // As in ConsultaXml, only the first line is checked for the error marker.
            string R = sr.ReadLine();
            sr.Close();
            File.Delete(DirAcbr + "\\SAINFE.TXT");

            if (!R.Contains("ERRO:"))
                return true;
            else
                MessageBox.Show(R);
                return false;

        }

        public static bool EnviaEmail(string Email, string Arquivo)
       {
            StreamWriter sw = new StreamWriter(DirAcbr + "\\ENTNFE.TXT");
            // The e-mail address and the file are passed as two comma-separated arguments,
            // followed by a fixed numeric argument.
            sw.WriteLine("NFE.EnviarEmail(" + Email + "," + Arquivo + ",1)");
            sw.Close();

            if (!AguardarResposta(DirAcbr + "\\SAINFE.TXT"))
                return false;

            StreamReader sr = new StreamReader(DirAcbr + "\\SAINFE.TXT");
            string R = sr.ReadToEnd();
            sr.Close();
            File.Delete(DirAcbr + "\\SAINFE.TXT");

            if (!R.Contains("ERRO:"))
                return true;
            else
                MessageBox.Show(R);
                return false;

        }

        /// <summary>
        /// Polls once per second for up to 361 checks, about six minutes; true once the file
        /// exists, false on timeout, when the pending command is withdrawn so that a late reply
        /// is not left for the next call.
        /// </summary>
        private static bool AguardarResposta(string NomeArq)
        {
            for(int i=0;i <= 360; i++)
            {
                if (File.Exists(NomeArq))
                {
                    // Once the reply appears, the method still waits one more second before
                    // returning, so the caller opens the file at least a second after it first
                    // shows up.
                    Thread.Sleep(1000);
                    return true;
                }
                else
                {
                    Thread.Sleep(1000);
                }
            }
            File.Delete(DirAcbr + "\\ENTNFE.TXT");
            return false;
        }

    }
}
