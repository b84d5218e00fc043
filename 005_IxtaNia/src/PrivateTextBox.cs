using System;
using System.Windows.Forms;

namespace IxtaNia
{
	/// <summary>
	/// A placeholder box shown in place of a SensitiveTextBox. Taking focus swaps in the real
	/// control, and losing focus swaps the placeholder back.
	/// </summary>
	internal class PrivateTextBox : TextBox
	{
        private SensitiveTextBox parent;
        private System.ComponentModel.IContainer components;
        private bool _focus;

        public PrivateTextBox(SensitiveTextBox p)
		{
            parent = p;
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
        }

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
        }
		#region Component Designer generated code
        protected override void OnGotFocus(EventArgs e)
        {
            
            // Layout is suspended on the parent and grandparent so the hide and show swap causes a
            // single relayout.
            if (parent.Parent != null)
            {
                parent.Parent.SuspendLayout();
                if (parent.Parent.Parent != null)
                    parent.Parent.Parent.SuspendLayout();
            }

            // Set again once the swap is done, so losing focus only restores the placeholder after
            // this box has handed over once.
            _focus = false;

            this.Hide();
            this.Visible = false;

            parent.Visible = true;
            parent.Show();
            // Focus moves to the real control right away, so this box raises its own lost-focus
            // event, which leaves the sensitive control shown.
            parent.Focus();
            _focus = true;

            if (parent.Parent != null)
            {
                parent.Parent.ResumeLayout();
                if (parent.Parent.Parent != null)
                    parent.Parent.Parent.ResumeLayout();
            }
            
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            if (_focus)
            {
                if (parent.Parent != null && parent.Parent.Parent != null)
                    parent.Parent.Parent.SuspendLayout();
                
                if (parent.Parent != null)
                    parent.Parent.SuspendLayout();

                parent.Hide();
                this.Show();

                if (parent.Parent != null)
                    parent.Parent.ResumeLayout();

                if (parent.Parent != null && parent.Parent.Parent != null)
                    parent.Parent.Parent.ResumeLayout();

            }
           
            base.OnLostFocus(e);
        }
		#endregion
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
				{
                    components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
