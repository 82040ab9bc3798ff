namespace NFCe.UtilitarioImpressao.Enums
{
    /// <summary>Brand of the thermal printer; only Bematech has a command set (EscPosBema).</summary>
    public enum EnumMarcaImpressora
    {
        Bematech,
        EPSON
    }

    /// <summary>How the DANFE reaches the printer: through the maker's DLL, by network (TCP) or by serial.</summary>
    public enum ComunicacaoImpressora
    {
        ViaDll,
        Ethernet,
        Serial
    }

    /// <summary>Module size of the QR Code, in dots.</summary>
    public enum TamanhoQrCode
    {
        _4 = 4
    }
}
