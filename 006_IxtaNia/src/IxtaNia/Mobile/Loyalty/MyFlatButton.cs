/*
 * A button that never draws focus cues, even when it has keyboard focus.
 */
using System.Windows.Forms;

namespace IxtaNia.Mobile.Loyalty
{
    // ReSharper disable once InconsistentNaming
    internal class MyFlatButton : Button
    {
        protected override bool ShowFocusCues => false;
    }
}
