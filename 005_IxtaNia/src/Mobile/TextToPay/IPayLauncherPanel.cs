using System.Linq;

namespace IxtaNia.Mobile.TextToPay
{
    /// <summary>
    /// Interface that all of the panels on Text-to-Pay launcher need to implement
    /// This way they can be managed int a consistent way from the launcher which
    /// will be easier to upgrade
    /// </summary>
    interface IPayLauncherPanel
    {
        /// <summary>
        /// Used to validate all of the panels values
        /// </summary>
        /// <param name="setErrorFlags">If true then we will also assign the flags that will cause the error label on the ui to display</param>
        /// <returns>True if the panel is valid</returns>
        bool ValidatePanel(bool setErrorFlags);

        /// <summary>
        /// Used to apply all of the payment and control values from the UI to the panel
        /// </summary>
        /// <returns>True if we are successful</returns>
        bool ApplyPanelValues();

        /// <summary>
        /// Used to show or hide the panel
        /// </summary>
        /// <param name="shown">true indicates the panel is to be shown, false means to hide it</param>
        /// <param name="error">If not empty then there was an error on a show bception</param>
        void SetPanelShown(bool shown, out string error);
    }
}
