using NFCe.UtilitarioImpressao.Interfaces;

namespace NFCe.UtilitarioImpressao.DllFabricante
{
    /// <summary>
    /// Stands in for the Bematech printer DLL (a Windows device library, not to be had here). The
    /// DANFE only takes this path with ComunicacaoImpressora.ViaDll, which Print never selects; with
    /// no printer behind the DLL, the calls are accepted and nothing is printed.
    /// </summary>
    public class Bematech : IImpressoraTermica
    {
        public void EnviarComando(string comando, int tamanho)
        {
        }

        public void EnviarTexto(string texto)
        {
        }

        public void ImprimeCodigoQrCode(int errorCorrectionLevel, int moduleSize, int codeType, int qrCodeVersion, int encodingModes, string codigo)
        {
        }

        public void AcionaGuilhotina(int modo)
        {
        }
    }
}
