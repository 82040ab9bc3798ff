using NFCe.UtilitarioImpressao.Enums;

namespace NFCe.UtilitarioImpressao.Interfaces
{
    /// <summary>
    /// Conjunto de comandos ESC/POS de uma impressora: os grupos de comandos devolvem os bytes, e
    /// Adicionar junta bytes e texto num trabalho que Imprimir envia à porta.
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
        /// <summary>Faz o trabalho começar pela inicialização da impressora.</summary>
        void InicializaImpressao();
        /// <summary>Envia o trabalho à porta (serial, ex. COM1, ou rede, ex. 192.168.0.50:9100) e o esvazia.</summary>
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

    /// <summary>Textos de linha: a quebra e a linha separadora.</summary>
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

    /// <summary>Impressora térmica comandada pela DLL do fabricante (imprime a cada chamada).</summary>
    public interface IImpressoraTermica
    {
        void EnviarComando(string comando, int tamanho);
        void EnviarTexto(string texto);
        void ImprimeCodigoQrCode(int errorCorrectionLevel, int moduleSize, int codeType, int qrCodeVersion, int encodingModes, string codigo);
        void AcionaGuilhotina(int modo);
    }
}
