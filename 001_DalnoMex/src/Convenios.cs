/*
 * Hands a card transaction to a separate program through files: IniciarTransacao writes the
 * request as "code = value" lines to a temporary file, copies it to IntPos.001 and deletes the
 * temporary one, so the final name appears only after the file is written and closed.
 * AguardarRetorno then polls for the reply, reads its fields and stores the coupon text in
 * Geral.CupomConvenio. Both run on the caller's thread and block it while waiting.
 */
using System;
using System.IO;
using System.Threading;

namespace DalnoMex
{
    /// <summary>
    /// Runs an agreement-card transaction by exchanging files with an external client under
    /// c:\soldaren_tef, with requests in Req and responses in Resp.
    /// </summary>
    public class Convenios
    {
        StreamReader leitura;
        StreamWriter gravacao;
        string mensagemcupom;
        string[]vecto;
        public bool IniciarTransacao(string codigoconvenio, string parcelas, string valor)
        {
            gravacao = new StreamWriter(@"c:\soldaren_tef\Req\IntPos.tmp");
            gravacao.WriteLine("000-000 = CRT");
            // Separators are dropped, so "1.234,56" is sent as "123456"; the value must therefore
            // carry its cent digits.
            valor = valor.Replace(".", "").Replace(",", "");
            gravacao.WriteLine("003-000 = " + valor);
            gravacao.WriteLine("018-000 = " + parcelas);
            gravacao.WriteLine("201-000 = " + codigoconvenio);
            gravacao.WriteLine("999-000 = 0");
            gravacao.Close();
            // File.Copy without overwrite throws if an earlier IntPos.001 is still in the folder.
            File.Copy(@"c:\soldaren_tef\Req\IntPos.tmp", @"c:\soldaren_tef\Req\IntPos.001");
            File.Delete(@"c:\soldaren_tef\Req\IntPos.tmp");
            return AguardarRetorno();
        }

        /// <summary>
        /// Waits about 6 minutes for the response file, then 1 s more so the writer can finish; with
        /// no response the request is withdrawn and the transaction fails. It succeeds only if field
        /// 001 is "CRT" and field 009 is "0".
        /// </summary>
        bool AguardarRetorno()
        {
            int tempo = 0;
            string retorno = null;
            bool confirmacao = false, resultado = false;
            while (!File.Exists(@"C:\soldaren_tef\Resp\IntPos.001"))
            {
                Thread.Sleep(10);
                tempo += 10;
                if (tempo > 360000)
                {
                    File.Delete(@"c:\soldaren_tef\Req\IntPos.001");
                    return false;
                }
            }
            Thread.Sleep(1000);
            leitura = new StreamReader(@"C:\soldaren_tef\Resp\IntPos.001");
            retorno = leitura.ReadLine();            
            // Reading stops at the end of the file or at the first empty line.
            while (!string.IsNullOrEmpty(retorno))
            {
                // Each line is read as a 3-character field code with its value from index 10,
                // which fits the 10-character "001-000 = " layout.
                if (retorno.Substring(0, 3) == "001")
                {
                    if (retorno.Substring(10) == "CRT")
                    {
                        confirmacao = true;
                    }
                    else
                    {
                        confirmacao = false;
                    }
                }
                if (retorno.Substring(0, 3) == "029")
                {
                    // Each 029 line adds one line of coupon text ending with a line feed; the
                    // buffer is cleared after being copied out.
                    mensagemcupom += retorno.Substring(10) + Convert.ToChar(10);
                }
                if (retorno.Substring(0, 3) == "009")
                {
                    if (retorno.Substring(10) == "0")
                    {
                        resultado = true;
                    }
                    else
                    {
                        resultado = false;
                    }
                }
                retorno = leitura.ReadLine();
            }
            leitura.Close();
            Geral.CupomConvenio = mensagemcupom;
            mensagemcupom = "";
            File.Delete(@"C:\soldaren_tef\Resp\IntPos.001");
            // Both fields must have been seen with the expected values; a reply missing either one
            // fails.
            if (confirmacao & resultado)
            {
                return true;
            }
            else return false;
        }
    }
}
