using System;
using System.ComponentModel;
using System.Drawing;

namespace PresentationControls
{
    /// <summary>
    /// The look every check box in a CheckBoxComboBox's list shares. The designer fills one in and
    /// assigns it to CheckBoxComboBox.CheckBoxProperties; each item applies it when it is created,
    /// and again when a value changes.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    internal class CheckBoxProperties
    {
        private Color _foreColor = SystemColors.ControlText;

        /// <summary>
        /// Raised when a value changes, so existing items can pick it up.
        /// </summary>
        public event EventHandler PropertiesChanged;

        /// <summary>
        /// Text color of the check boxes.
        /// </summary>
        public Color ForeColor
        {
            get { return _foreColor; }
            set
            {
                _foreColor = value;
                PropertiesChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
