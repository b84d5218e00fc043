/*
 * Keeps the button's background colour in step with its Enabled state: blue while it is enabled
 * and grey while it is disabled.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.Mobile
{
    internal class MyButton : Button
    {
        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            SetButtonStyle();
        }

        /// <summary>
        /// This runs after base.OnEnabledChanged, so Enabled already holds the new state.
        /// </summary>
        private void SetButtonStyle()
        {
            if (this.Enabled)
            {
                this.BackColor = Color.FromArgb(33, 63, 153); ;
            }
            else
            {
                this.BackColor = Color.FromArgb(169, 169, 169);
            }
        }
    }
}
