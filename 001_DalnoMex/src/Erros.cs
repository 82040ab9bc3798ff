/*
 * Handles a printer exception either by reconnecting quietly or by showing its message. Busy or
 * activation messages lead to reconnection attempts through UDataEcf.ACBrECF and a return without
 * a message box; other exceptions are shown as an error dialog.
 */
using System;
using System.Windows.Forms;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    public class Erros
    {
        public static void TrataException(Exception ex)
        {
            // The check for "ATIVO" ignores case. After a 1 s pause it returns if the printer is
            // active or reactivates it; if that throws, it tries once more, then asks the user to
            // check the connection and makes a final attempt, giving up silently.
            if (ex.Message.Contains("Aguardando resposta do comando anterior") || ex.Message.ToUpper().Contains("ATIVO"))
            {
                try
                {
                    System.Threading.Thread.Sleep(1000);
                    if(UDataEcf.ACBrECF.Ativo)
                    {
                        return;
                    }
                    UDataEcf.ACBrECF.Ativar();
                    return;
                }
                catch
                {
                    if (!UDataEcf.ACBrECF.Ativo)
                    {

                        try
                        {
                            UDataEcf.ACBrECF.Ativar();
                            if (UDataEcf.ACBrECF.Ativo)
                            {
                                return;
                            }
                        }
                        catch
                        {
                            System.Threading.Thread.Sleep(1000);
                            Mbox.Show("Cheque a conexao com a impressora e ser estiver online, clique em ok");
                            try
                            {
                                UDataEcf.ACBrECF.Ativar();
                                if (UDataEcf.ACBrECF.Ativo)
                                {
                                    return;
                                }
                            }
                            catch
                            {
                                
                            }
                        }
                    }
                    return;
                }
            }
            if (ex.Message.Contains("ACBrECF não está Ativo"))
            {
                Mbox.Show("Nenhuma impressora encontrada!", MboxBtn.Ok, MboxImg.Error);
            }
            else if (ex.InnerException != null)
            {
                // An inner exception's message is shown in place of the outer one.
                Mbox.Show(ex.InnerException.Message, MboxBtn.Ok, MboxImg.Error);
            }
            else
            {
                Mbox.Show(ex.Message, MboxBtn.Ok, MboxImg.Error);
            }
        }
    }
}
