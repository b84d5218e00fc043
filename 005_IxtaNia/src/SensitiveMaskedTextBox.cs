using System;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Inherited masked text box enabling alternative function
    /// <para>Used for DS/AR Account Fields</para> 
    /// </summary>
    internal class SensitiveMaskedTextBox : MaskedTextBox
    {
        #region Fields
        /// <summary>
        /// Masking character to be applied (bullet)
        /// </summary>
        private const char _maskChar = '•';

        /// <summary>
        /// Local component container
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructors
        /// <summary>
        /// Class initialization
        /// </summary>
        public SensitiveMaskedTextBox()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Override to text
        /// </summary>
        public override string Text
        {
            // The getter and setter use the base text, so the real value is always readable; only
            // the display is hidden.
            get
            {
                return base.Text;
            }

            set
            {
                // Every assignment masks the display again, even while the box has focus.
                base.Text = value;
                // The system password character would override PasswordChar, so it is turned off
                // before the bullet is set.
                UseSystemPasswordChar = false;
                PasswordChar = _maskChar;
            }
        }
        #endregion

        #region Public Events
        /// <summary>
        /// Event handler to acquire focus
        /// </summary>
        /// <param name="e"> event args </param>
        protected override void OnGotFocus(EventArgs e)
        {
            // A null PasswordChar shows the plain text while the user is editing.
            PasswordChar = '\0';
            UseSystemPasswordChar = false;
            base.OnGotFocus(e);
        }

        /// <summary>
        /// Event handler when lost focus
        /// </summary>
        /// <param name="e"> event args </param>
        protected override void OnLostFocus(EventArgs e)
        {
            // Masks the display again once focus leaves, so the value is hidden when idle.
            PasswordChar = _maskChar;
            UseSystemPasswordChar = false;
            base.OnLostFocus(e);
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Dispose of collection on handle dispose
        /// </summary>
        /// <param name="disposing"> disposing </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize component
        /// (This method is called from the constructor)
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
