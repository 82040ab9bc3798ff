using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using NFeLib.NFE.BaseNF;
using NFeLib.NFE.BaseNF.Informacoes.Detalhes;
using NFeLib.NFE.BaseNF.Informacoes.Detalhes.Tributacao;
using NFeLib.NFE.BaseNF.Informacoes.Emitente;
using NFeLib.NFE.BaseNF.Informacoes.Identificacao;
using NFeLib.NFE.BaseNF.Informacoes.PagCobranca;
using NFeLib.NFE.BaseNF.Informacoes.Totais;
using NFeLib.NFE.BaseNF.Informacoes.TranspVolumes;
using NFeLib.NFE.Utils;

namespace TestesNFe
{
    /// <summary>An NFC-e of a sale (as NFeXml builds it) and the test A1 certificate.</summary>
    internal static class NotaTeste
    {
        internal const string Chave = "35240512345678000195650010000001231123456780";

        internal static NFe Montar()
        {
            var nfe = new NFe { infNFe = { versao = "4.00", Id = "NFe" + Chave } };
            nfe.infNFe.ide = new ide
            {
                cUF = "35", cNF = "12345678", natOp = "VENDA", mod = "65", serie = "1", nNF = "123",
                dhEmi = "2024-05-10T10:20:30-03:00", tpNF = "1", idDest = "1", cMunFG = "3550308", tpImp = "4",
                tpEmis = "1", cDV = "0", tpAmb = "2", finNFe = "1", indFinal = "1", indPres = "1", procEmi = "0", verProc = "1.0"
            };
            nfe.infNFe.emit = new emit
            {
                CNPJ = "12345678000195", xNome = "FARMACIA TESTE", IE = "ISENTO", CRT = "3",
                enderEmit = new enderEmit { xLgr = "RUA A", nro = "10", xBairro = "CENTRO", cMun = "3550308", xMun = "SAO PAULO", UF = "SP", CEP = "01001000", cPais = "1058", xPais = "BRASIL" }
            };
            var imposto = new imposto { vTotTrib = 3.21m };
            imposto.ICMS.ICMS00 = new ICMS00 { orig = "0", CST = "00", modBC = "3", vBC = 10.5m, pICMS = 18m, vICMS = 1.89m };
            imposto.PIS = new PIS { PISNT = new PISNT { CST = "07" } };
            imposto.COFINS = new COFINS { COFINSAliq = new COFINSAliq { CST = "01", vBC = 10.5m, pCOFINS = 7.6m, vCOFINS = 0.8m } };
            nfe.infNFe.det.Add(new det
            {
                nItem = "1",
                prod = new prod
                {
                    cProd = "1001", cEAN = "SEM GTIN", xProd = "DIPIRONA 500MG", NCM = "30049037", CEST = "1300100", cBenef = "",
                    CFOP = "5102", uCom = "UN", qCom = 2m, vUnCom = 5.25m, vProd = 10.5m, cEANTrib = "SEM GTIN", uTrib = "UN",
                    qTrib = 2m, vUnTrib = 5.25m, indTot = "1"
                },
                imposto = imposto
            });
            nfe.infNFe.total = new total
            {
                ICMSTot = new ICMSTot { vBC = 10.5m, vICMS = 1.89m, vICMSDeson = 0, vProd = 10.5m, vCOFINS = 0.8m, vNF = 10.5m, vTotTrib = 3.21m }
            };
            nfe.infNFe.transp = new transp { modFrete = "9" };
            nfe.infNFe.pag = new pag { detPag = new List<detPag> { new detPag { tPag = "01", vPag = 20m } }, vTroco = 9.5m };
            return nfe;
        }

        private static string _pasta;

        /// <summary>A1 certificate (.pfx, password 1234) made once per run with openssl (in the temp folder nfe-teste), with the CNPJ in the CN as in e-CNPJs.</summary>
        internal static string ArquivoCertificado()
        {
            if (_pasta != null)
                return Path.Combine(_pasta, "a1.pfx");
            var pasta = Path.Combine(Path.GetTempPath(), "nfe-teste");
            Directory.CreateDirectory(pasta);
            OpenSsl(pasta, "req -x509 -newkey rsa:2048 -nodes -days 2 -keyout chave.pem -out cert.pem -subj /CN=FARMACIA_TESTE:12345678000195");
            // PBE-SHA1-3DES and MAC SHA-1: the PKCS#12 cipher that Mono and the .NET Framework read.
            OpenSsl(pasta, "pkcs12 -export -in cert.pem -inkey chave.pem -out a1.pfx -passout pass:1234 -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1");
            _pasta = pasta;
            return Path.Combine(pasta, "a1.pfx");
        }

        internal static X509Certificate2 Certificado()
        {
            return CertificadoDigital.BuscaCertificado(out _, ArquivoCertificado(), "1234", false, "");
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
