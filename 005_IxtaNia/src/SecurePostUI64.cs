namespace IxtaNia
{
    /// <summary>
    /// SecurePostUI.ShowDialog in a 64-bit host process: the dialog for the transaction the
    /// parameters hold. Device drivers are loaded by the managers in the process's own bitness.
    /// </summary>
    internal static class SecurePostUI64
    {
        internal static SecurePostUIResult ShowDialog()
        {
            return SydaFenUI.ShowDialogForParameters();
        }
    }
}
