/*
 * Modal dialog that collects a card swipe typed into a hidden-behind-progress text box. A timer
 * samples the text, and once it stays unchanged for several consecutive ticks, the dialog closes
 * with OK so the caller can read SwipeData; Cancel closes it with Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxtaNia
{
    internal class SwipeDlg : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.ProgressBar SwipeProgress;
        internal System.Windows.Forms.TextBox txtSwipe;
        private System.Windows.Forms.Timer timerSwipe;

        //  Member variables
        private String m_sSwipeData;
        /// <summary>
        /// Counts consecutive ticks on which the text equaled m_sSwipeData, and is reset to zero on
        /// any change.
        /// </summary>
        private int m_iSwipeTick;

        /// <summary>
        /// Constructor
        /// </summary>
        public SwipeDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the swipe data
        /// </summary>
        public string SwipeData
        {
            // Holds the last sampled text; after an OK close it matches the text box contents.
            get { return m_sSwipeData; }
        }

        /// <summary>
        /// SwipeDlg_Load
        /// </summary>
        private void SwipeDlg_Load(object sender, System.EventArgs e)
        {
            PInvoke.SetForegroundWindow(Handle);

            // State is reset and the timer started only here, so sampling begins when the form
            // loads, and focus goes to the text box that receives the swipe input.
            m_sSwipeData = string.Empty;
            m_iSwipeTick = 0;
            timerSwipe.Enabled = true;

            txtSwipe.Focus();
        }

        /// <summary>
        /// timerSwipe_Tick
        /// </summary>
        private void timerSwipe_Tick(object sender, System.EventArgs e)
        {
            // Empty text is ignored, so the dialog keeps waiting until input arrives or Cancel is
            // pressed.
            if (txtSwipe.Text.Length > 0)
            {
                if (txtSwipe.Text == m_sSwipeData)
                {
                    // The counter is reset when the text changes, so it counts only consecutive
                    // matching samples. The fourth match closes the dialog: with steady text and
                    // the default 100 ms interval, that is about 400 ms after the first sample.
                    if (m_iSwipeTick > 2)
                    {
                        timerSwipe.Stop();

                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    m_iSwipeTick++;
                }
                else
                {
                    // A change starts a new run: the new text becomes the sample and the counter
                    // restarts.
                    m_sSwipeData = txtSwipe.Text;
                    m_iSwipeTick = 0;
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes of resources used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                	components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize component
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            btnCancel = new System.Windows.Forms.Button();
            SwipeProgress = new System.Windows.Forms.ProgressBar();
            txtSwipe = new System.Windows.Forms.TextBox();
            timerSwipe = new System.Windows.Forms.Timer(components);
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(104, 45);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(67, 23);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "Cancel";
            // 
            // SwipeProgress
            // 
            SwipeProgress.Location = new System.Drawing.Point(11, 11);
            SwipeProgress.Name = "SwipeProgress";
            SwipeProgress.Size = new System.Drawing.Size(253, 23);
            SwipeProgress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            SwipeProgress.TabIndex = 5;
            // 
            // txtSwipe
            // 
            txtSwipe.Location = new System.Drawing.Point(11, 12);
            txtSwipe.Name = "txtSwipe";
            txtSwipe.Size = new System.Drawing.Size(253, 20);
            txtSwipe.TabIndex = 4;
            // 
            // timerSwipe
            // 
            timerSwipe.Tick += new System.EventHandler(timerSwipe_Tick);
            // 
            // SwipeDlg
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(275, 79);
            Controls.Add(btnCancel);
            Controls.Add(SwipeProgress);
            Controls.Add(txtSwipe);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SwipeDlg";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Please Swipe Your Card...";
            Load += new System.EventHandler(SwipeDlg_Load);
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
