using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    /// <summary>
    /// A radio button drawn as a flat button (Appearance.Button), styled like MyButton: the
    /// chosen offer is blue, the others gray. The back color follows Checked, and the dotted
    /// focus rectangle is not drawn (as in MyFlatButton).
    /// </summary>
    internal class MyRadioButton : RadioButton
    {
        private static readonly Color CheckedColor = Color.FromArgb(33, 63, 153);
        private static readonly Color UncheckedColor = Color.FromArgb(169, 169, 169);

        protected override bool ShowFocusCues
        {
            get { return false; }
        }

        protected override void OnCheckedChanged(System.EventArgs e)
        {
            base.OnCheckedChanged(e);
            // This replaces whatever BackColor was set before the change.
            SetButtonStyle();
        }

        private void SetButtonStyle()
        {
            BackColor = Checked ? CheckedColor : UncheckedColor;
            // A flat button keeps its own colors when checked or hovered, so the check state shows
            // only through BackColor.
            FlatAppearance.CheckedBackColor = BackColor;
        }
    }
}
