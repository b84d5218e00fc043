/*
 * A button whose background colour follows its enabled state and is reset each time Enabled
 * changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.Mobile
{
    // ReSharper disable once InconsistentNaming
    internal class MyButton : Button
    {
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            SetButtonStyle();
        }

        private void SetButtonStyle()
        {
            // Enabled gives dark blue (33, 63, 153), and disabled gives grey (169, 169, 169).
            BackColor = Enabled ? Color.FromArgb(33, 63, 153) : Color.FromArgb(169, 169, 169);
        }
    }

}
