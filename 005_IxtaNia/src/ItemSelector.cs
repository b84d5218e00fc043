using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// The list of pages on the left of a card dialog (ConfigDlg). Entries containing "SPACER"
    /// are drawn as thin separators and cannot be selected; choosing any other entry reports its
    /// name to the callback given to Init.
    /// </summary>
    internal class ItemSelector : ListBox
    {
        private const string SPACER = "SPACER";
        private const int SpacerHeight = 9;

        private static readonly Color SelectedBackColor = Color.FromArgb(33, 63, 153);

        private Action<string> _itemSelected;
        private int _lastIndex = -1;

        public ItemSelector()
        {
            DrawMode = DrawMode.OwnerDrawVariable;
            IntegralHeight = false;
        }

        /// <summary>
        /// Replaces the entries and sets the callback raised when the user (or code) selects one.
        /// </summary>
        public void Init(string[] items, Action<string> itemSelected)
        {
            _itemSelected = itemSelected;
            _lastIndex = -1;
            BeginUpdate();
            Items.Clear();
            Items.AddRange(items);
            EndUpdate();
        }

        private static bool IsSpacer(object item)
        {
            return item is string s && s.Contains(SPACER);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            int index = SelectedIndex;
            if (index >= 0 && IsSpacer(Items[index]))
            {
                // A separator cannot be chosen: go back to the previous entry.
                SelectedIndex = _lastIndex;
                return;
            }

            if (index != _lastIndex)
            {
                _lastIndex = index;
                KeepAllItemsInView();
                base.OnSelectedIndexChanged(e);
                if (index >= 0)
                {
                    _itemSelected?.Invoke((string)Items[index]);
                }
            }
        }

        /// <summary>
        /// When the entries fit in the list at their own heights (separators are thin), the list
        /// stays at the top instead of scrolling as though every entry were ItemHeight high.
        /// </summary>
        private void KeepAllItemsInView()
        {
            int total = 0;
            foreach (object item in Items)
            {
                total += IsSpacer(item) ? SpacerHeight : ItemHeight;
            }
            if (total <= ClientSize.Height && TopIndex != 0)
            {
                TopIndex = 0;
            }
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            if (e.Index >= 0 && e.Index < Items.Count && IsSpacer(Items[e.Index]))
            {
                e.ItemHeight = SpacerHeight;
            }
            else
            {
                e.ItemHeight = ItemHeight;
            }
            base.OnMeasureItem(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                return;
            }

            Graphics g = e.Graphics;
            Rectangle bounds = e.Bounds;
            object item = Items[e.Index];

            using (Brush back = new SolidBrush(BackColor))
            {
                g.FillRectangle(back, bounds);
            }

            if (IsSpacer(item))
            {
                int y = bounds.Top + bounds.Height / 2;
                using (Pen pen = new Pen(SystemColors.ControlDark))
                {
                    g.DrawLine(pen, bounds.Left + 6, y, bounds.Right - 6, y);
                }
                return;
            }

            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            Color textColor = ForeColor;
            if (selected)
            {
                using (Brush sel = new SolidBrush(SelectedBackColor))
                {
                    g.FillRectangle(sel, bounds);
                }
                textColor = Color.White;
            }

            Rectangle textBounds = new Rectangle(bounds.Left + 8, bounds.Top, bounds.Width - 8, bounds.Height);
            TextRenderer.DrawText(g, GetItemText(item), Font, textBounds, textColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
