/*
 * Shows enrollment panels as an owner-drawn list that also works as a step navigator. Init fills
 * the list from the panel list, selects the first entry and reports it through the change
 * callback. Later selection changes go through ListBox_SelectedIndexChanged: the user can move
 * back freely, but moving forward validates every panel being skipped over. _prevIndex holds the
 * last accepted position and must stay in step with SelectedIndex. FireChangeEvent is the only
 * route to the callback here, and it marks each reported panel as shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using IxtaNia.Axiom.Enrollment.Panels;

using ListBox = System.Windows.Forms.ListBox;

namespace IxtaNia.Axiom.Enrollment {
    internal class EnrollmentListBox : ListBox {
        private static readonly Color HighlightColor = Color.FromArgb(33, 63, 153);
        private static readonly Color UnvalidatedColor = Color.FromArgb(169, 169, 169);

        private const int ListItemTextMarginLeft = 3;

        /// <summary>
        /// Receives the panel to display and whether its validation errors should be shown. It may
        /// be null, in which case no panel is reported or marked shown.
        /// </summary>
        private Action<IEnrollmentPanel, bool> _changeEvent;
        private List<IEnrollmentPanel> _panels;

        private Brush _highlightBrush;
        private Brush _grayBrush;

        /// <summary>
        /// Index of the last accepted selection; the handler compares it with the new SelectedIndex
        /// to tell a forward move from a backward one.
        /// </summary>
        private int _prevIndex;

        public void Init(List<IEnrollmentPanel> panels, Action<IEnrollmentPanel, bool> changeEvent) {
            SuspendLayout();

            _panels = panels;
            _changeEvent = changeEvent;

            _highlightBrush = new SolidBrush(HighlightColor);
            _grayBrush = new SolidBrush(UnvalidatedColor);

            DrawMode = DrawMode.OwnerDrawVariable;

            if (_panels != null)
                for (int i = 0; i < _panels.Count; i++)
                    Items.Add(_panels[i]);

            // Runs before the handler is attached, so selecting index 0 here does not trigger
            // forward validation.
            SetNewSelectedItem(false);

            SelectedIndexChanged += ListBox_SelectedIndexChanged;

            ResumeLayout();
        }

        protected override void OnDrawItem(DrawItemEventArgs e) {
            if (e.Index >= 0 && e.Index < Items.Count &&
                Items[e.Index] != null && Items[e.Index] is IEnrollmentPanel) {
                // Reads from _panels by list index, which lines up with Items because Init added
                // the panels in the same order.
                var item = _panels[e.Index];
                var text = item.ToString();

                Brush background, foreground;
                var font = Parent.Font;

                int textHeight = (int)e.Graphics.MeasureString(text, font).Height;

                // Selection takes priority over validation state; an unselected panel is black
                // when its last ValidateFields passed and gray otherwise.
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected) {
                    background = _highlightBrush;
                    foreground = Brushes.White;
                }
                else if (item.FieldsValidated) {
                    background = Brushes.White;
                    foreground = Brushes.Black;
                }
                else {
                    background = Brushes.White;
                    foreground = _grayBrush;
                }

                e.Graphics.FillRectangle(background, e.Bounds);

                // Centers the text vertically: with Bounds.Y 20, height 30 and text height 13,
                // textY is 20 + 15 - 6 = 29.
                int textY = e.Bounds.Y + e.Bounds.Height / 2 - textHeight / 2;

                e.Graphics.DrawString(text, font, foreground, e.Bounds.X + ListItemTextMarginLeft, textY);
            }
            else
                base.OnDrawItem(e);
        }

        private void SetNewSelectedItem(bool showErrors) {
            if (Items.Count > 0) {
                SelectedIndex = 0;
                _prevIndex = 0;
                var panel = (IEnrollmentPanel) Items[0];
                FireChangeEvent(panel, showErrors);
            }
        }

        private void FireChangeEvent(IEnrollmentPanel panel, bool showErrors) {
            if (_changeEvent != null) {
                panel.Shown = true;
                _changeEvent(panel, showErrors);
            }
        }

        private void ListBox_SelectedIndexChanged(object sender, EventArgs e) {
            // Moving back needs no validation; the _prevIndex > 0 test means nothing is reported
            // when the previous position was the first entry.
            if (_prevIndex > SelectedIndex && _prevIndex > 0) {
                if (Items[SelectedIndex] != null && Items[SelectedIndex] is IEnrollmentPanel) {
                    _prevIndex = SelectedIndex;
                    var panel = (IEnrollmentPanel) Items[SelectedIndex];
                    FireChangeEvent(panel, false);
                }
            }
            else if (_prevIndex < SelectedIndex) {
                var notLastPanel = false;

                // Moving forward checks each panel from the last accepted one up to, but not
                // including, the target, so the target panel itself is not validated here.
                for (int i = _prevIndex; i < SelectedIndex; i++) {
                    if (Items[i] != null && Items[i] is IEnrollmentPanel) {
                        var panel = (IEnrollmentPanel) Items[i];
                        var invalid = !panel.ValidateFields();

                        if ((panel != null) && invalid) {
                            notLastPanel = true;
                            // _prevIndex is set before SelectedIndex because assigning
                            // SelectedIndex re-enters this handler. With both values equal, the
                            // re-entrant call only invalidates.
                            _prevIndex = i;
                            SelectedIndex = i;
                            FireChangeEvent(panel, true);
                            MessageBox.Show("Please correct the indicated fields to continue.", "Enrollment Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    }
                }

                // Reached without a failure only when every skipped panel passed, so the target
                // becomes the new accepted position.
                if (!notLastPanel && Items[SelectedIndex] != null && Items[SelectedIndex] is IEnrollmentPanel) {
                    var panel = (IEnrollmentPanel) Items[SelectedIndex];
                    _prevIndex = SelectedIndex;
                    FireChangeEvent(panel, false);
                }
            }

            // Repaints so item colours reflect FieldsValidated values just updated by
            // ValidateFields.
            Invalidate();
        }
    }
}
