namespace IxtaNia
{
    /// <summary>
    /// What a check scanner read: the MICR line, or the error that stopped the scan.
    /// </summary>
    public class MicrScanResult
    {
        public bool Succeeded;
        public string MicrData;
        public string LastError;
    }
}
