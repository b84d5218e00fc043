using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PresentationControls
{
    /// <summary>
    /// The check box shown in a CheckBoxComboBox's drop-down for one combo-box item. Its text is
    /// the item's display text, and checking it updates the combo-box's summary text.
    /// </summary>
    [ToolboxItem(false)]
    internal class CheckBoxComboBoxItem : CheckBox
    {
        private readonly CheckBoxComboBox _CheckBoxComboBox;

        public CheckBoxComboBoxItem(CheckBoxComboBox owner, object comboBoxItem)
        {
            _CheckBoxComboBox = owner;
            ComboBoxItem = comboBoxItem;
            AutoSize = false;
            Height = 20;
            Padding = new Padding(3, 0, 0, 0);
            Text = owner.GetItemDisplayText(comboBoxItem);
        }

        /// <summary>
        /// The combo-box item this check box stands for. The summary item of a drop-down list
        /// gets a new text each time, so the owner updates it here as well.
        /// </summary>
        public object ComboBoxItem { get; internal set; }

        /// <summary>
        /// Takes the shared look of the owner's check boxes.
        /// </summary>
        public void ApplyProperties(CheckBoxProperties properties)
        {
            ForeColor = properties.ForeColor;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            _CheckBoxComboBox.ItemCheckedChanged(this);
        }
    }
}
