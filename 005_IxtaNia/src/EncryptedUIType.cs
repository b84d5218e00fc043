namespace IxtaNia
{
    /// <summary>
    /// The encryption scheme of a reader's swipe data, by reader; the numbers are those of
    /// TrackParser.EncryptedReaderTypes that the gateway decrypts by.
    /// </summary>
    internal enum EncryptedUIType
    {
        NONE = (int)TrackParser.EncryptedReaderTypes.None,
        MagTek_USBHID_SwipeReader = (int)TrackParser.EncryptedReaderTypes.MagTek,
        MagTek_iPAD = (int)TrackParser.EncryptedReaderTypes.MagTekIPad,
        Ingenico_TELIUM_KB = (int)TrackParser.EncryptedReaderTypes.Ingenico,
        VeriFone_MX = (int)TrackParser.EncryptedReaderTypes.VeriFoneMX,
        MagTek_eDynamo = (int)TrackParser.EncryptedReaderTypes.MagTekeDynamo,
        Ingenico_TELIUM_TETRA = (int)TrackParser.EncryptedReaderTypes.IngenicoTetra
    }
}
