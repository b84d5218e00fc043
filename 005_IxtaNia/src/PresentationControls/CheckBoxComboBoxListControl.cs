using System.Drawing;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ScrollBar = System.Windows.Forms.ScrollBar;
using ScrollEventArgs = System.Windows.Forms.ScrollEventArgs;
using ScrollProperties = System.Windows.Forms.ScrollProperties;
using System;

namespace PresentationControls
{
    /// <summary>
    /// The container for the CheckBoxComboBoxListControl
    /// </summary>
    [ToolboxItem(false)]
    internal class CheckBoxComboBoxListControlContainer : UserControl
    {
        /// <summary>
        /// Bordered, resizable host for the dropdown list inside the popup.
        /// </summary>
        public CheckBoxComboBoxListControlContainer()
        {
            BackColor = SystemColors.Window;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ResizeRedraw = true;
            this.MinimumSize = new Size(1, 1);
            this.MaximumSize = new Size(500, 500);
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // The Popup parent gets the first chance at resize messages. If it handles one,
            // default processing is skipped.
            if ((Parent as Popup).ProcessResizing(ref m)) {
                return;
            }
            base.WndProc(ref m);
        }
    }

    /// <summary>
    /// The ScrollableControl which contains the CheckBoxComboBoxItem controls
    /// </summary>
    [ToolboxItem(false)]
    internal class CheckBoxComboBoxListControl : ScrollableControl
    {
	    private readonly CheckBoxComboBox _CheckBoxComboBox;
        private CheckBoxComboBoxItemList _Items;

        public CheckBoxComboBoxListControl(CheckBoxComboBox owner)
        {
            DoubleBuffered = true;

            _CheckBoxComboBox = owner;
            _Items = new CheckBoxComboBoxItemList(_CheckBoxComboBox);

            BackColor = SystemColors.Window;
            AutoScroll = true;
            ResizeRedraw = true;
            this.MinimumSize = new Size(1, 1);
            this.MaximumSize = new Size(500, 500);
        }

        public CheckBoxComboBoxItemList Items => _Items;

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // The list sits inside the container, so the Popup is two levels up.
            if ((Parent.Parent as Popup).ProcessResizing(ref m)) {
                return;
            }
            base.WndProc(ref m);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // Rebuilt whenever visibility changes so the list matches the combo-box's current
            // items.
            SynchroniseControlsWithComboBoxItems();
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// Updates _Items and CheckBoxComboBoxListControl.Controls with the _CheckBoxComboBox.Items, including any check state updates
        /// </summary>
        public void SynchroniseControlsWithComboBoxItems()
        {
            SuspendLayout();
            // Inserts the comma-separated summary text once at index 0 and selects it, so the
            // combo-box displays the checked values.
            if (_CheckBoxComboBox._MustAddHiddenItem) {
                _CheckBoxComboBox.Items.Insert(0, _CheckBoxComboBox.GetCSVText(false));
                _CheckBoxComboBox.SelectedIndex = 0;
                _CheckBoxComboBox._MustAddHiddenItem = false;
            }

            Controls.Clear();

            // remove items no longer present in combo-box
            for (var i = _Items.Count - 1; i >= 0; i--) {
                var cbcbItem = _Items[i];
                if (!_CheckBoxComboBox.Items.Contains(cbcbItem.ComboBoxItem)) {
                    _Items.RemoveAt(i);
                    cbcbItem.Dispose();
                }
            }

            // determine if it's a regular or simple combo-box
            var isSimpleComboBox = _CheckBoxComboBox.DropDownStyle == ComboBoxStyle.DropDownList && _CheckBoxComboBox.DataSource == null && !DesignMode;

            // create a fresh collection so that existing items are moved to the start in correct order, and the rest are truncated
            var newItems = new CheckBoxComboBoxItemList(_CheckBoxComboBox);
            for (var comboBoxItemIndex = 0; comboBoxItemIndex <= _CheckBoxComboBox.Items.Count - 1; comboBoxItemIndex++) {
                // iterate combo-box items, checking if there is an equivalent in the list
                var comboBoxItem = _CheckBoxComboBox.Items[comboBoxItemIndex];
                CheckBoxComboBoxItem existingControl = null;
                // Index 0 is matched by position rather than by item, and the search below starts
                // at 1 to skip it.
                if (comboBoxItemIndex == 0 & isSimpleComboBox && _Items.Count > 0) {
                    // use first CheckBoxComboBoxItem for first item for simple combo-boxes
                    existingControl = _Items[0];
                } else {
                    // otherwise, try to find a CheckBoxComboBoxItem for the combo-box item
                    for (var itemIndex = isSimpleComboBox ? 1 : 0; itemIndex <= _Items.Count - 1; itemIndex++) {
                        if (_Items[itemIndex].ComboBoxItem == comboBoxItem) {
                            existingControl = _Items[itemIndex];
                            break;
                        }
                    }
                }

                if (existingControl == null) {
                    // create control as needed, using propoeties from the master collection
                    existingControl = new CheckBoxComboBoxItem(_CheckBoxComboBox, comboBoxItem);
                    // New item controls take their appearance from the combo-box's shared
                    // CheckBoxProperties.
                    existingControl.ApplyProperties(_CheckBoxComboBox.CheckBoxProperties);
                }
                newItems.Add(existingControl);
                existingControl.Dock = DockStyle.Top;
            }

            _Items.Clear();
            // _Items stays in combo-box order. Only the Controls collection gets the reversed
            // order.
            _Items.AddRange(newItems);

	        if (newItems.Count > 0) {
	            // Reversed because DockStyle.Top docks the last control in Controls first, which
	            // puts the first item at the top.
	            newItems.Reverse();
	            Controls.AddRange(newItems.ToArray());
	        }

	        if (_CheckBoxComboBox.DropDownStyle == ComboBoxStyle.DropDownList && _CheckBoxComboBox.DataSource == null && DesignMode == false) {
	            // Hides the summary item so it never appears as a checkbox.
	            _CheckBoxComboBox.CheckBoxItems[0].Visible = false;
	        }

            ResumeLayout();
        }
    }
}
