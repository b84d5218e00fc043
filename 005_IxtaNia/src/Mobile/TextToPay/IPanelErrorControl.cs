/*
 * Lets a text-to-pay panel control clear the errors it shows.
 */
namespace IxtaNia.Mobile.TextToPay
{
    interface IPanelErrorControl
    {
        void ClearErrors ();
    }
}
