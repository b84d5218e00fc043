using System;
using System.Collections.Generic;

namespace PresentationControls
{
    /// <summary>
    /// The check boxes of a CheckBoxComboBox, in combo-box order. Besides the position, an item
    /// can be looked up by its display text: CheckBoxItems["Paid"].
    /// </summary>
    internal class CheckBoxComboBoxItemList : List<CheckBoxComboBoxItem>
    {
        private readonly CheckBoxComboBox _CheckBoxComboBox;

        public CheckBoxComboBoxItemList(CheckBoxComboBox owner)
        {
            _CheckBoxComboBox = owner;
        }

        /// <summary>
        /// The check box whose combo-box item displays as the given text.
        /// </summary>
        public CheckBoxComboBoxItem this[string displayName]
        {
            get
            {
                foreach (CheckBoxComboBoxItem item in this)
                {
                    if (_CheckBoxComboBox.GetItemDisplayText(item.ComboBoxItem) == displayName)
                    {
                        return item;
                    }
                }
                throw new ArgumentOutOfRangeException(nameof(displayName), "No item is displayed as \"" + displayName + "\".");
            }
        }
    }
}
