using System;
using System.Linq;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Inherited combo box control enabling masked data entry
    /// </summary>
    internal class MaskedComboBox : ComboBox
    {
        #region Fields
        /// <summary>
        /// Masking character to be applied (bullet)
        /// </summary>
        private const char _maskChar = '•';

        /// <summary>
        /// Store value if verified or invalid, to discard unnecessary updates/checks
        /// </summary>
        private string _value = string.Empty;

        /// <summary>
        /// Flag to track whether mask has been applied
        /// </summary>
        private bool _maskApplied;

        /// <summary>
        /// Internal masking variable based on provided entry from main dialog
        /// </summary>
        internal string _mask = string.Empty;

        /// <summary>
        /// Temporary memory location to improve clearing/resetting/reapplying masking
        /// </summary>
        internal ObjectCollection TempItem;

        /// <summary>
        /// Local component container
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructors
        /// <summary>
        /// Class initialization
        /// </summary>
        public MaskedComboBox()
        {
            // The constructor must create TempItem before any mask call, since ApplyMask and
            // RemoveMask read it without a null check.
            InitializeComponent();
        }
        #endregion

        #region Public Functions        
        /// <summary>
        /// Override to Text
        /// </summary>
        public override string Text
        {
            get
            {
                // Returns the real value, not the bullets shown on screen, so callers never read
                // the mask string.
                return _value;
            }
            set
            {
                //if new value exists
                if (!string.IsNullOrEmpty(value))
                {
                    //if it does not contain the mask char, assume it is a desired input
                    if (!value.Contains(_maskChar))
                    {
                        _value = value;
                        // With keyed entry disabled, clearing the flag lets ApplyMask run again
                        // for the new value instead of keeping the old mask.
                        if (QuataTra.Parameters.DisableKeyedEntry)
                        {
                            _maskApplied = false;
                        }
                        // Masking is applied right away only when the box is not being edited; a
                        // focused box keeps showing the plain value.
                        if (!Focused)
                        {
                            ApplyMask();
                        }
                        else
                        {
                            Focus();
                        }
                    }
                    else
                    {
                        base.Text = value;
                    }
                }
                else
                {
                    // An empty or null value clears the stored value and restores the real list.
                    _value = string.Empty;
                    RemoveMask();
                }
            }
        }

        //Clear memory and options if anything is loaded
        public void Clear()
        {
            // Only a masked box needs restoring; when the flag is false, Items already holds the
            // real list.
            if (_maskApplied)
            {
                SelectedIndex = -1;
                Items.Clear();
                ResetText();
                // TempItem holds the list as it was before masking, so the original options come
                // back after the clear.
                foreach (var item in TempItem)
                {
                    this.Items.Add(item);
                }
                _maskApplied = false;
            }
        }

        //OnTextChanged
        protected override void OnTextChanged(EventArgs e)
        {
            // Runs before the base handler, so TextChanged subscribers see the masked text once a
            // value is set.
            ApplyMask();
            base.OnTextChanged(e);
        }

        // A new selection sets Text (the Windows combo box does this itself; Mono's does not)
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            string item = SelectedIndex == -1 ? string.Empty : GetItemText(SelectedItem);
            if (item != Text)
                Text = item;
            base.OnSelectedIndexChanged(e);
        }

        //On Getting focus
        protected override void OnGotFocus(EventArgs e)
        {
            RemoveMask();
            base.OnGotFocus(e);
        }

        //On Losing focus
        protected override void OnLostFocus(EventArgs e)
        {
            ApplyMask();
            base.OnLostFocus(e);
        }

        //OnHandleCreated
        protected override void OnHandleCreated(EventArgs e)
        {
            ApplyMask();
            base.OnHandleCreated(e);
        }

        /// <summary>
        /// Remove Masking and return to normal list view
        /// </summary>
        private void RemoveMask()
        {
            // The mask string must not be among the saved items, or the bullet entry would be
            // restored as a real option.
            if (!string.IsNullOrEmpty(_value) && !TempItem.Contains(_mask) && _maskApplied)
            {
                Items.Clear();
                Items.AddRange(TempItem.Cast<object>().ToArray());
                // Reselects the stored value in the restored list; the index is -1 when no item
                // matches exactly.
                SelectedIndex = FindStringExact(_value);
                _maskApplied = false;
            }
        }

        /// <summary>
        /// Apply masking to list
        /// </summary>
        private void ApplyMask()
        {
            if (!string.IsNullOrEmpty(_value) && !Items.Contains(_mask) && !_maskApplied)
            {
                // Saves the current options so RemoveMask can put them back; the mask entry itself
                // is never saved, because Items cannot contain it here.
                TempItem.Clear();
                TempItem.AddRange(Items.Cast<object>().ToArray());

                // One bullet per character, so a 16-character value shows as 16 bullets and only
                // its length shows.
                _mask = new string(_maskChar, _value.Length);
                Items.Clear();
                Items.Add(_mask);
                // The setter sees the bullet and takes the base.Text path, so _value keeps the
                // real text.
                Text = _mask;
                SelectedIndex = 0;
                // Set last, because the Text assignment above raises OnTextChanged and calls
                // ApplyMask again; the earlier checks stop that call from doing anything more.
                _maskApplied = true;
            }
            else if (!string.IsNullOrEmpty(_value) && Items.Contains(_mask))
            {
                // The list is already masked; this keeps the single bullet entry selected.
                SelectedIndex = 0;
            }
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
            TempItem = new ObjectCollection(this);
        }
        #endregion
    }
}
