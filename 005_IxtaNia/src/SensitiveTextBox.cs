using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Text box for sensitive values (tokens, account numbers). Its Mask, a PrivateTextBox that
    /// the owner places in the same layout cell, stands in for it while it does not have focus
    /// and shows the value as bullets, with only the last LengthDataShown characters in clear.
    /// Taking focus on the mask swaps this box in (PrivateTextBox); leaving this box swaps the
    /// mask back.
    /// <para>Text always holds the real value; only the display is hidden.</para>
    /// </summary>
    internal class SensitiveTextBox : TextBox
    {
        #region Fields
        /// <summary>
        /// Masking character to be applied (bullet), as in SensitiveMaskedTextBox
        /// </summary>
        private const char _maskChar = '•';

        /// <summary>
        /// Number of trailing characters left readable in the mask
        /// </summary>
        private int _lengthDataShown;

        /// <summary>
        /// Local component container
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructors
        /// <summary>
        /// Class initialization. The mask exists from the start, so the owner can add it to its
        /// layout right after InitializeComponent.
        /// </summary>
        public SensitiveTextBox()
        {
            InitializeComponent();

            Mask = new PrivateTextBox(this);
            Mask.ReadOnly = true;
            Mask.BackColor = System.Drawing.SystemColors.Window;
            // Once the owner has placed the mask, it is shown in place of this box.
            Mask.ParentChanged += Mask_ParentChanged;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The placeholder shown while this box is not being edited
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PrivateTextBox Mask { get; private set; }

        /// <summary>
        /// How many of the last characters the mask shows in clear (0 hides them all)
        /// </summary>
        [DefaultValue(0)]
        public int LengthDataShown
        {
            get { return _lengthDataShown; }
            set
            {
                _lengthDataShown = Math.Max(0, value);
                UpdateMask();
            }
        }

        /// <summary>
        /// Whether the pair can be reached with the Tab key. Tabbing lands on the mask, which
        /// hands focus to this box.
        /// </summary>
        [DefaultValue(true)]
        public bool SetTabStop
        {
            get { return Mask.TabStop; }
            set { Mask.TabStop = value; }
        }

        /// <summary>
        /// The masked display of a value: "4111111111111111" with 4 shown gives
        /// "••••••••••••1111".
        /// </summary>
        public static string MaskText(string value, int lengthDataShown)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            int shown = Math.Min(Math.Max(0, lengthDataShown), value.Length);
            return new string(_maskChar, value.Length - shown) + value.Substring(value.Length - shown);
        }
        #endregion

        #region Events
        protected override void OnTextChanged(EventArgs e)
        {
            UpdateMask();
            base.OnTextChanged(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // The box being edited is the one shown, whatever order the mask's own focus events
            // came in.
            if (Mask.Parent != null)
            {
                TakeCell(this, Mask);
                Show();
                Mask.Hide();
            }
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            // Hand the place back to the mask once editing is over.
            if (Mask.Parent != null && Visible)
            {
                ShowMask();
            }
            base.OnLostFocus(e);
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            Mask.Location = Location;
            base.OnLocationChanged(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            Mask.Size = Size;
            base.OnSizeChanged(e);
        }

        protected override void OnTabIndexChanged(EventArgs e)
        {
            Mask.TabIndex = TabIndex;
            base.OnTabIndexChanged(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            Mask.Enabled = Enabled;
            base.OnEnabledChanged(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            Mask.Font = Font;
            base.OnFontChanged(e);
        }

        private void Mask_ParentChanged(object sender, EventArgs e)
        {
            if (Mask.Parent != null)
            {
                // The layout values the designer gave this box apply to the mask as well.
                Mask.Anchor = Anchor;
                Mask.Margin = Margin;
                Mask.Location = Location;
                Mask.Size = Size;
                Mask.TabIndex = TabIndex;
                Mask.Enabled = Enabled;
                Mask.BorderStyle = BorderStyle;
                if (Parent is TableLayoutPanel table && Mask.Parent == table)
                {
                    table.SetColumnSpan(Mask, table.GetColumnSpan(this));
                }
                ShowMask();
            }
        }
        #endregion

        #region Private Functions
        private void UpdateMask()
        {
            if (Mask != null)
            {
                Mask.Text = MaskText(base.Text, _lengthDataShown);
            }
        }

        private void ShowMask()
        {
            UpdateMask();
            TakeCell(Mask, this);
            Hide();
            Mask.Show();
        }

        /// <summary>
        /// In a table, the shown one of the pair takes the cell and the hidden one gives it up
        /// (some layout engines still give a hidden control a cell of its own).
        /// </summary>
        private void TakeCell(Control shown, Control hidden)
        {
            if (Parent is TableLayoutPanel table && shown.Parent == table && hidden.Parent == table)
            {
                TableLayoutPanelCellPosition cell = table.GetCellPosition(hidden);
                if (cell.Column >= 0 && cell.Row >= 0)
                {
                    table.SetCellPosition(hidden, new TableLayoutPanelCellPosition(-1, -1));
                    table.SetCellPosition(shown, cell);
                }
            }
        }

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
