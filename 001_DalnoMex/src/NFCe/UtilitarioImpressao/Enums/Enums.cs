namespace NFCe.UtilitarioImpressao.Enums
{
    /// <summary>Marca da impressora térmica; só a Bematech tem conjunto de comandos (EscPosBema).</summary>
    public enum EnumMarcaImpressora
    {
        Bematech,
        EPSON
    }

    /// <summary>Como a DANFE chega à impressora: pela DLL do fabricante, por rede (TCP) ou pela serial.</summary>
    public enum ComunicacaoImpressora
    {
        ViaDll,
        Ethernet,
        Serial
    }

    /// <summary>Tamanho do módulo do QR Code, em pontos.</summary>
    public enum TamanhoQrCode
    {
        _4 = 4
    }
}
