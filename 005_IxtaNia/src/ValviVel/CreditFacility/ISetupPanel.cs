namespace ValviVel.CreditFacility
{
    /// <summary>
    /// A set-up panel shown in the credit selector before the application panels (in-shop apply,
    /// text to apply). It is not validated like an application panel; the selector only shows it
    /// and draws its ToString text.
    /// </summary>
    internal interface ISetupPanel
    {
    }
}
