using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using NFeLib.NFE.Utils;

namespace TestesNFCe
{
    /// <summary>
    /// The test A1 certificate (.pfx, password 1234), made once per run with openssl in the temp folder nfe-teste,
    /// with the store's CNPJ in the CN as in e-CNPJs.
    /// </summary>
    internal static class CertificadoTeste
    {
        private static X509Certificate2 _certificado;

        internal static X509Certificate2 Certificado()
        {
            if (_certificado != null)
                return _certificado;
            var pasta = Path.Combine(Path.GetTempPath(), "nfe-teste");
            Directory.CreateDirectory(pasta);
            OpenSsl(pasta, "req -x509 -newkey rsa:2048 -nodes -days 2 -keyout chave.pem -out cert.pem -subj /CN=FARMACIA_TESTE:12345678000195");
            // PBE-SHA1-3DES and MAC SHA-1: the PKCS#12 cipher that Mono and the .NET Framework read.
            OpenSsl(pasta, "pkcs12 -export -in cert.pem -inkey chave.pem -out a1.pfx -passout pass:1234 -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1");
            return _certificado = CertificadoDigital.BuscaCertificado(out _, Path.Combine(pasta, "a1.pfx"), "1234", false, "");
        }

        private static void OpenSsl(string pasta, string argumentos)
        {
            var info = new ProcessStartInfo("openssl", argumentos) { WorkingDirectory = pasta, UseShellExecute = false, RedirectStandardError = true };
            using (var processo = Process.Start(info))
            {
                var erro = processo.StandardError.ReadToEnd();
                processo.WaitForExit();
                if (processo.ExitCode != 0)
                    throw new InvalidOperationException("openssl " + argumentos + ": " + erro);
            }
        }
    }
}
