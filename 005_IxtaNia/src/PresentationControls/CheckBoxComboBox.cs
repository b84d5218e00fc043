using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PresentationControls
{
    /// <summary>
    /// A combo-box whose drop-down is a list of check boxes, one per item, so several items can
    /// be chosen. As a drop-down list (no DataSource) its first item is a hidden summary that
    /// holds the checked items' texts, comma separated, and is always the selected one, so the
    /// box shows the choice. CheckBoxItems gives the check boxes, by position or by text.
    /// </summary>
    internal class CheckBoxComboBox : ComboBox
    {
        /// <summary>
        /// Largest height of the drop-down before it scrolls.
        /// </summary>
        private const int MaxPopupHeight = 200;

        private readonly Popup _Popup;
        private readonly CheckBoxComboBoxListControlContainer _CheckBoxComboBoxListControlContainer;
        private readonly CheckBoxComboBoxListControl _CheckBoxComboBoxListControl;
        private CheckBoxProperties _CheckBoxProperties;

        /// <summary>
        /// Set while the hidden summary item of a drop-down list still has to be inserted at
        /// index 0; the list control inserts it on its next synchronisation.
        /// </summary>
        internal bool _MustAddHiddenItem;

        public CheckBoxComboBox()
        {
            _CheckBoxProperties = new CheckBoxProperties();
            _CheckBoxProperties.PropertiesChanged += CheckBoxProperties_PropertiesChanged;

            _CheckBoxComboBoxListControl = new CheckBoxComboBoxListControl(this);
            _CheckBoxComboBoxListControlContainer = new CheckBoxComboBoxListControlContainer();
            _CheckBoxComboBoxListControl.Dock = DockStyle.Fill;
            _CheckBoxComboBoxListControlContainer.Controls.Add(_CheckBoxComboBoxListControl);
            _Popup = new Popup(_CheckBoxComboBoxListControlContainer);
            _Popup.Closed += Popup_Closed;

            // The own list opens in place of the native one, which is kept as small as it goes.
            DropDownHeight = 1;
            _MustAddHiddenItem = IsSimpleComboBox;
        }

        #region Properties

        /// <summary>
        /// The look shared by the check boxes.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CheckBoxProperties CheckBoxProperties
        {
            get { return _CheckBoxProperties; }
            set
            {
                if (_CheckBoxProperties != null)
                {
                    _CheckBoxProperties.PropertiesChanged -= CheckBoxProperties_PropertiesChanged;
                }
                _CheckBoxProperties = value ?? new CheckBoxProperties();
                _CheckBoxProperties.PropertiesChanged += CheckBoxProperties_PropertiesChanged;
                CheckBoxProperties_PropertiesChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The check boxes, in the order of Items; brought up to date with Items first.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CheckBoxComboBoxItemList CheckBoxItems
        {
            get
            {
                if (_MustAddHiddenItem || _CheckBoxComboBoxListControl.Items.Count != Items.Count)
                {
                    _CheckBoxComboBoxListControl.SynchroniseControlsWithComboBoxItems();
                }
                return _CheckBoxComboBoxListControl.Items;
            }
        }

        /// <summary>
        /// With a DataSource, the member of each item shown as its check box text. Empty uses the
        /// combo-box's own item text (DisplayMember).
        /// </summary>
        [DefaultValue("")]
        public string DisplayMemberSingleItem { get; set; } = string.Empty;

        private bool IsSimpleComboBox => DropDownStyle == ComboBoxStyle.DropDownList && DataSource == null && !DesignMode;

        #endregion

        #region Methods

        /// <summary>
        /// The texts of the checked items, comma separated ("Unpaid, Paid"). skipFirstItem leaves
        /// out the item at index 0, the hidden summary of a drop-down list.
        /// </summary>
        public string GetCSVText(bool skipFirstItem)
        {
            var texts = new List<string>();
            CheckBoxComboBoxItemList items = _CheckBoxComboBoxListControl.Items;
            for (int i = skipFirstItem ? 1 : 0; i < items.Count; i++)
            {
                if (items[i].Checked)
                {
                    texts.Add(items[i].Text);
                }
            }
            return string.Join(", ", texts);
        }

        /// <summary>
        /// The text of an item as its check box shows it.
        /// </summary>
        internal string GetItemDisplayText(object item)
        {
            if (item != null && DataSource != null && !string.IsNullOrEmpty(DisplayMemberSingleItem))
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(DisplayMemberSingleItem, true);
                if (property != null)
                {
                    return Convert.ToString(property.GetValue(item));
                }
            }
            return GetItemText(item);
        }

        /// <summary>
        /// Called by a check box when it is checked or unchecked: refreshes the summary item.
        /// </summary>
        internal void ItemCheckedChanged(CheckBoxComboBoxItem item)
        {
            CheckBoxComboBoxItemList items = _CheckBoxComboBoxListControl.Items;
            if (IsSimpleComboBox && items.Count > 0 && Items.Count > 0 && !_MustAddHiddenItem)
            {
                string text = GetCSVText(true);
                // The hidden check box follows its combo-box item, or the next synchronisation
                // would take it for a removed item.
                Items[0] = text;
                items[0].ComboBoxItem = text;
                items[0].Text = text;
                SelectedIndex = 0;
            }
            Invalidate();
        }

        protected override void OnDropDownStyleChanged(EventArgs e)
        {
            base.OnDropDownStyleChanged(e);
            // The designer sets the style before any item is added.
            if (Items.Count == 0)
            {
                _MustAddHiddenItem = IsSimpleComboBox;
            }
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            // Close the native list once it has opened, and show the check boxes instead.
            BeginInvoke(new MethodInvoker(ShowDropDown));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Arrow keys would select the summary's neighbours; Alt+Down or F4 open the list.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                if (e.Alt)
                {
                    ShowDropDown();
                }
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Typing does not pick items in a list of check boxes.
            e.Handled = true;
            base.OnKeyPress(e);
        }

        private void ShowDropDown()
        {
            DroppedDown = false;
            if (_Popup.Visible)
            {
                return;
            }

            _CheckBoxComboBoxListControl.SynchroniseControlsWithComboBoxItems();

            // The hidden summary item takes no room.
            CheckBoxComboBoxItemList items = _CheckBoxComboBoxListControl.Items;
            int visibleItems = items.Count - (IsSimpleComboBox && items.Count > 0 ? 1 : 0);
            int itemHeight = items.Count > 0 ? items[0].Height : 20;
            int height = Math.Min(MaxPopupHeight, Math.Max(1, visibleItems) * itemHeight + 2);
            _Popup.SetContentSize(new Size(Width, height));
            _Popup.Show(this, new Point(0, Height));
        }

        private void Popup_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (IsSimpleComboBox && Items.Count > 0)
            {
                SelectedIndex = 0;
            }
            Invalidate();
        }

        private void CheckBoxProperties_PropertiesChanged(object sender, EventArgs e)
        {
            foreach (CheckBoxComboBoxItem item in _CheckBoxComboBoxListControl.Items)
            {
                item.ApplyProperties(_CheckBoxProperties);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Innermost first: the list and its container pass their messages to the Popup
                // through their parents, which must still be in place while their windows go.
                _CheckBoxComboBoxListControl.Dispose();
                _CheckBoxComboBoxListControlContainer.Dispose();
                _Popup.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
