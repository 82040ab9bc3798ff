using NFCe.UtilitarioImpressao.Enums;

namespace NFCe.UtilitarioImpressao.Interfaces
{
    /// <summary>
    /// ESC/POS command set of a printer: the command groups return the bytes, and
    /// Adicionar gathers bytes and text into a job that Imprimir sends to the port.
    /// </summary>
    public interface IEscPosComando
    {
        IAlinhamento Alinhamento { get; }
        ITamanhoCaracter TamanhoCaracter { get; }
        IEspacamentoLinha EspacamentoLinha { get; }
        ILinha Linha { get; }
        INegrito Negrito { get; }
        ICondensado Condensado { get; }
        IQrCode QrCode { get; }
        IGuilhotina Guilhotina { get; }

        void Adicionar(byte[] comando);
        void Adicionar(string texto);
        /// <summary>Makes the job start with the printer's initialization.</summary>
        void InicializaImpressao();
        /// <summary>Sends the job to the port (serial, e.g. COM1, or network, e.g. 192.168.0.50:9100), emptying it.</summary>
        void Imprimir(string porta);
    }

    public interface IAlinhamento
    {
        byte[] Esquerda();
        byte[] Centralizado();
    }

    public interface ITamanhoCaracter
    {
        byte[] Normal();
        byte[] LarguraDupla();
    }

    public interface IEspacamentoLinha
    {
        byte[] Menor();
    }

    /// <summary>Line texts: the line break and the separator line.</summary>
    public interface ILinha
    {
        string NovaLinha();
        string Separador();
    }

    public interface INegrito
    {
        byte[] Ativar();
        byte[] Desativar();
    }

    public interface ICondensado
    {
        byte[] Ativar();
        byte[] Desativar();
    }

    public interface IQrCode
    {
        byte[] Imprimir(string texto, TamanhoQrCode tamanho);
    }

    public interface IGuilhotina
    {
        byte[] CorteCompleto();
    }

    /// <summary>Thermal printer driven by the maker's DLL (prints on each call).</summary>
    public interface IImpressoraTermica
    {
        void EnviarComando(string comando, int tamanho);
        void EnviarTexto(string texto);
        void ImprimeCodigoQrCode(int errorCorrectionLevel, int moduleSize, int codeType, int qrCodeVersion, int encodingModes, string codigo);
        void AcionaGuilhotina(int modo);
    }
}
