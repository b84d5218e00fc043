namespace IxtaNia
{
    /// <summary>
    /// Ids of the variables a PIN pad text-screen form fills in (id/text pairs).
    /// </summary>
    internal enum TextScreenFormVariables
    {
        TITLE
    }
}
