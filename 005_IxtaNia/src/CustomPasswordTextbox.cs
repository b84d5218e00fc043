using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Text box for keys and PINs: the text is hidden behind bullets, and a small show/hide image
    /// at its right edge reveals it for as long as the mouse button is held on the image.
    /// </summary>
    internal class CustomPasswordTextbox : TextBox
    {
        /// <summary>
        /// Character shown in place of each hidden character
        /// </summary>
        private const char _hiddenChar = '●';

        private readonly PictureBox _showButton;

        public CustomPasswordTextbox()
        {
            PasswordChar = _hiddenChar;

            _showButton = new PictureBox
            {
                Dock = DockStyle.Right,
                Width = 18,
                SizeMode = PictureBoxSizeMode.CenterImage,
                Cursor = Cursors.Hand,
                Image = Properties.Resources.hide_show_normal,
                TabStop = false
            };
            _showButton.MouseEnter += ShowButton_MouseEnter;
            _showButton.MouseLeave += ShowButton_MouseLeave;
            _showButton.MouseDown += ShowButton_MouseDown;
            _showButton.MouseUp += ShowButton_MouseUp;
            Controls.Add(_showButton);
        }

        /// <summary>
        /// True while the text is shown in clear
        /// </summary>
        [Browsable(false)]
        public bool Revealed => PasswordChar == '\0';

        private void ShowButton_MouseEnter(object sender, EventArgs e)
        {
            _showButton.Image = Properties.Resources.hide_show_hover;
        }

        private void ShowButton_MouseLeave(object sender, EventArgs e)
        {
            _showButton.Image = Properties.Resources.hide_show_normal;
            Conceal();
        }

        private void ShowButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _showButton.Image = Properties.Resources.hide_show_clicked;
                // The system password character would override PasswordChar, so it stays off.
                UseSystemPasswordChar = false;
                PasswordChar = '\0';
            }
        }

        private void ShowButton_MouseUp(object sender, MouseEventArgs e)
        {
            _showButton.Image = Properties.Resources.hide_show_hover;
            Conceal();
        }

        private void Conceal()
        {
            UseSystemPasswordChar = false;
            PasswordChar = _hiddenChar;
        }

        protected override void OnLeave(EventArgs e)
        {
            // Never left readable once the user moves on.
            Conceal();
            base.OnLeave(e);
        }
    }
}
