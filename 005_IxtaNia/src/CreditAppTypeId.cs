namespace IxtaNia
{
    /// <summary>
    /// Credit application type codes as names; ToString gives the code used as a key of
    /// CreditAppTypes.CreditAppDescriptions (EZPY is CreditAppTypes.GardaTro).
    /// </summary>
    internal enum CreditAppTypeId
    {
        EZPY
    }
}
