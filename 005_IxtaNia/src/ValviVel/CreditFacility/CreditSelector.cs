/*
 * Drives a step list of credit-application panels: a ListBox whose items are UserControl panels,
 * where selecting an item asks a caller-supplied callback to show that panel. PrepareForValidation
 * must run first. Its first call stores the panels and callback, switches to owner drawing and
 * hooks SelectedIndexChanged; later calls rebuild the items through UpdatePanels. _prevIndex holds
 * the last accepted step, so ListBox_SelectedIndexChanged allows free backward moves but validates
 * each skipped ICreditApplicationPanel on forward moves. FireChangeEvent is the only route to the
 * callback and marks credit panels shown afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using IxtaNia;

namespace ValviVel.CreditFacility
{
    class CreditSelector: ListBox
    {
        /// <summary>
        /// Panels in item order; the list items are these same objects, so Items[x] and _panels[x]
        /// line up after each rebuild.
        /// </summary>
        private List<UserControl> _panels;
        /// <summary>
        /// Receives the panel to show, whether to show its errors, and whether it may continue; it
        /// is invoked only from FireChangeEvent.
        /// </summary>
        private Action<UserControl, bool, bool> _changeEvent;
        /// <summary>
        /// Index of the last selection the handler accepted; the new SelectedIndex is compared
        /// against it to tell a backward move from a forward one.
        /// </summary>
        int _prevIndex;
        /// <summary>
        /// False until the first PrepareForValidation call completes; it decides between full setup
        /// and UpdatePanels.
        /// </summary>
        bool _initialized;

        /// <summary>
        /// Sets up the credit selector with its panels and change event
        /// </summary>
        /// <param name="panels"></param>
        /// <param name="changeEvent"></param>
        public void PrepareForValidation(List<UserControl> panels,Action<UserControl, bool, bool> changeEvent)
        {
            this.SuspendLayout();
            if (!_initialized)
            {
                _panels = panels;
                _changeEvent = changeEvent;

                this.DrawMode = DrawMode.OwnerDrawVariable;
                

                if (_panels != null)
                {
                    for (int x = 0; x < _panels.Count; x++)
                    {
                        this.Items.Add(_panels[x]);
                    }
                }


                // Runs before the handler is hooked on the next line, so selecting item 0 here
                // triggers no validation and only fires the change event.
                this.SetNewSelectedItem(false, false);

                this.SelectedIndexChanged += new EventHandler(ListBox_SelectedIndexChanged);
            }
            else
            {
                // The handler was subscribed on the first call only, so repeat calls just replace
                // the panel list.
                UpdatePanels(panels);
            }

            _initialized = true;
            this.ResumeLayout();
        }

        /// <summary>
        /// Updates the list of panels
        /// </summary>
        /// <param name="panels"></param>
        private void UpdatePanels(List<UserControl> panels)
        {
            this.SuspendLayout();

            // Captured before Items.Clear so the same panel can be reselected if it is still in
            // the new list.
            UserControl selectedUC = (UserControl)this.SelectedItem;

            // If the first call passed null, _panels is still null and the whole rebuild is
            // skipped, leaving the list unchanged.
            if (_panels != null)
            {
                this.Items.Clear();

                _panels = panels;
                

                for (int x=0;x < _panels.Count;x++)
                {
                    this.Items.Add(_panels[x]);
                }



                if (selectedUC != null && this.Items.Contains(selectedUC))
                {
                    // Changing the selection here raises SelectedIndexChanged while the handler is
                    // hooked, and the handler still compares against the _prevIndex from before
                    // the rebuild.
                    this.SelectedItem = selectedUC;

                    for (int x = 0; x < this.Items.Count; x++)
                    {
                        // Matching is also done by ToString text and the first hit wins, so with
                        // two panels of the same text the earlier one is selected.
                        if (this.Items[x].ToString() == selectedUC.ToString())
                        {
                            this.SelectedIndex = x;
                            break;
                        }
                    }
                }
                else if (this.Items.Count > 0)
                {
                    // Falls back to the first panel when the old selection is gone or nothing was
                    // selected.
                    this.SelectedIndex = 0;
                }
                if (this.Items.Count > 0)
                {
                    // The callback is told about whichever panel ended up selected, without errors
                    // or continuing.
                    UserControl currUC = this.Items[this.SelectedIndex] as UserControl;
                    if (currUC != null)
                        FireChangeEvent(currUC, false, false);
                }
                
            }

            this.Refresh();
            this.ResumeLayout();
        }

        private void SetNewSelectedItem(bool showErrors, bool applyForApp)
        {
            if (this.Items.Count > 0)
            {
                this.SelectedIndex = 0;
             
                // Reset together with the selection so the next move is judged from step 0.
                _prevIndex = 0;
                UserControl currUC = this.Items[0] as UserControl;
                if (currUC != null)
                    FireChangeEvent(currUC, showErrors, applyForApp);
            }
        }
        /// <summary>
        /// Checks to make sure the previous panel has been validated and then fires the state change to hide the old panels and show the new one
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Backward move, e.g. _prevIndex 3 and SelectedIndex 1: no validation is done, the
            // earlier panel is shown directly and becomes the new _prevIndex.
            if (_prevIndex > this.SelectedIndex && _prevIndex > 0)
            {
                if (this.Items[this.SelectedIndex] != null)
                {
                    _prevIndex = this.SelectedIndex;
                    UserControl currUC = this.Items[this.SelectedIndex] as UserControl;
                    if ( currUC != null)
                        FireChangeEvent(currUC, false, false);
                }
            }
            else if (_prevIndex < this.SelectedIndex)
            {
                // Forward move: each ICreditApplicationPanel from _prevIndex up to, but not
                // including, the target is validated in order. Example: _prevIndex 1, target 4,
                // item 2 invalid — item 1 passes, item 2 fails, so the selection is pulled back to
                // 2, its errors are shown and items 3 onward are hidden. Items that are only
                // ISetupPanel are not checked.
                bool panelValidated = false;
                ICreditApplicationPanel currPanel = null;
                
                //See if there are any previous panels that haven't been validated
                for (int x = _prevIndex; x < this.SelectedIndex;x++ )
                {
                    if (this.Items[x] != null && this.Items[x] is ICreditApplicationPanel)
                    {
                        currPanel = (ICreditApplicationPanel)this.Items[x];
                        bool valid = currPanel.ValidatePanel(true);
                        if (currPanel != null && !valid)
                        {

                            // Marked not shown before FireChangeEvent, which marks it shown again
                            // after the callback runs.
                            currPanel.SetPanelShown(false);
                            panelValidated = true;
                            
                            // _prevIndex is updated before SelectedIndex, so the re-entrant
                            // SelectedIndexChanged this assignment raises sees equal indexes and
                            // takes neither branch.
                            _prevIndex = x;
                            this.SelectedIndex = x;
                            FireChangeEvent((UserControl)currPanel, true, false);
                            break;
                        }
                            
                    }
                }

                if (!panelValidated)
                {
     
                        //Switch panels
                    if (this.Items[this.SelectedIndex] != null)
                    {
                        // Every skipped panel passed: a credit panel is shown with continueIfAble
                        // set, a setup panel without it, and an item of neither kind leaves
                        // _prevIndex unchanged.
                        if (this.Items[this.SelectedIndex] is ICreditApplicationPanel)
                        {
                            currPanel = (ICreditApplicationPanel)this.Items[this.SelectedIndex];

                            _prevIndex = this.SelectedIndex;
                            FireChangeEvent((UserControl)currPanel, false, true);
                        }
                        else
                        {
                            ISetupPanel setupPanel = this.Items[this.SelectedIndex] as ISetupPanel;
                            if (setupPanel != null)
                            {
                                _prevIndex = this.SelectedIndex;
                                FireChangeEvent((UserControl)setupPanel, false, false);
                            }
                        }
                    }

                    
                }
                else //If it isn't valid, hide any panels that are in front of it.
                {
                    // SelectedIndex now holds the invalid panel's index, so hiding starts at the
                    // panel after it.
                    for (int x = this.SelectedIndex+1; x < this.Items.Count;x++ )
                    {
                        //hide panels
                        ICreditApplicationPanel hidePanel = this.Items[x] as ICreditApplicationPanel;
                        if (hidePanel != null)
                            hidePanel.SetPanelShown(false);
                    }
                }
            }
            // Repaints so OnDrawItem recolors items by their current validity.
            this.Invalidate();
        }
        

        /// <summary>
        /// Override for custom looking listbox.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawItem(System.Windows.Forms.DrawItemEventArgs e)
        {
            // Only credit and setup panels are drawn here; any other item, or an index outside the
            // list, falls through to base.OnDrawItem.
            if (e.Index >= 0 && e.Index < this.Items.Count && this.Items[e.Index] != null)
            {
                if (this.Items[e.Index] is ICreditApplicationPanel || this.Items[e.Index] is ISetupPanel)
                {
                    ICreditApplicationPanel capUC = this.Items[e.Index] as ICreditApplicationPanel;
                    if (capUC != null)
                    {

                        string s = capUC.ToString();
                        int leftspace = 3;

                        SolidBrush SBBrush;
                        SolidBrush SBFontBrush;
                        Font f = this.Parent.Font;

                        // Selected items get the fixed highlight fill with white text; unselected
                        // credit panels are re-validated on every repaint and drawn black when
                        // valid, dark gray when not.
                        if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                        {
                            SBBrush = new SolidBrush(Color.FromArgb(33, 63, 153));
                            SBFontBrush = new SolidBrush(Color.White);
                        }
                        else if (capUC.ValidatePanel(true))
                        {
                            SBBrush = new SolidBrush(Color.White);
                            SBFontBrush = new SolidBrush(Color.Black);
                        }
                        else
                        {
                            SBBrush = new SolidBrush(Color.White);
                            SBFontBrush = new SolidBrush(Color.DarkGray);
                        }
                        
                        e.Graphics.FillRectangle(SBBrush, e.Bounds);
                        // Centers the text vertically: Bounds.Y 20 and Height 16 give y 28, and a
                        // measured height of 13.4 truncates to 13 and halves to 6, so the text
                        // starts at 22.
                        int y = e.Bounds.Y + (e.Bounds.Height / 2);
                        SizeF SZ = e.Graphics.MeasureString(s, f);
                        int top = y - ((int)SZ.Height / 2);
                        e.Graphics.DrawString(s, f, SBFontBrush, e.Bounds.X + leftspace, top);

                        return;
                    }

                    ISetupPanel setupPanel = this.Items[e.Index] as ISetupPanel;
                    if (setupPanel != null)
                    {
                        string s = setupPanel.ToString();
                        int leftspace = 3;

                        SolidBrush SBBrush;
                        SolidBrush SBFontBrush;
                        Font f = this.Parent.Font;

                        // Setup panels have no validation here, so unselected ones are always
                        // drawn with black text.
                        if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                        {
                            SBBrush = new SolidBrush(Color.FromArgb(33, 63, 153));
                            SBFontBrush = new SolidBrush(Color.White);
                        }
                        else
                        {
                            SBBrush = new SolidBrush(Color.White);
                            SBFontBrush = new SolidBrush(Color.Black);
                        }
                        e.Graphics.FillRectangle(SBBrush, e.Bounds);
                        int y = e.Bounds.Y + (e.Bounds.Height / 2);
                        SizeF SZ = e.Graphics.MeasureString(s, f);
                        int top = y - ((int)SZ.Height / 2);
                        e.Graphics.DrawString(s, f, SBFontBrush, e.Bounds.X + leftspace, top);

                        return;
                    }
                    
                }

            }
            base.OnDrawItem(e);
        }

        

        /// <summary>
        /// Fires the panel change event
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="showErrors"></param>
        /// <param name="continueIfAble"></param>
        private void FireChangeEvent(UserControl panel, bool showErrors, bool continueIfAble)
        {
            if (_changeEvent != null)
            {
                // Pending window messages are processed before the callback runs; with no callback
                // set, nothing happens and SetPanelShown is not called either.
                Application.DoEvents();
                _changeEvent( panel, showErrors, continueIfAble);

                ICreditApplicationPanel temp = panel as ICreditApplicationPanel;
                if (temp != null)
                {
                    temp.SetPanelShown(true);
                }
            }
        }
    }
}
