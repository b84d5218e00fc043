/*
 * Contract for loyalty panels: validate, apply values, take focus, show or hide.
 */
namespace IxtaNia.Mobile.Loyalty.LoyaltyPanels
{
    interface ILoyaltyPanel
    {
        bool ApplyPanelValues();
        bool AssignFocus();
        bool ValidatePanel(bool setErrorFlags);
        void SetPanelShown(bool shown, out string error);
    }
}
