/*
 * Modal progress dialog that closes itself with OK after a fixed wait unless it is dismissed
 * earlier. The designer enables its timer with a 15000 ms interval inside the constructor, so the
 * roughly fifteen-second wait counts from creation rather than from showing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxtaNia
{
    internal class TimedProgressDlg : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Timer timer;
        internal System.Windows.Forms.ProgressBar SwipeProgress;

        /// <summary>
        /// Constructor
        /// </summary>
        public TimedProgressDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// SwipeDlg_Load
        /// </summary>
        private void SwipeDlg_Load(object sender, System.EventArgs e)
        {
            PInvoke.SetForegroundWindow(Handle);
        }

        /// <summary>
        /// timerSwipe_Tick
        /// </summary>
        private void timerSwipe_Tick(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so the first tick ends the dialog
            // with OK.
            if (sender == timer)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void TimedProgressDlg_FormClosing(object sender, System.EventArgs e)
        {
            // Stops the timer on any close, including one by the user, so no further tick fires
            // after the dialog goes away.
            timer.Stop();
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
            this.components = new System.ComponentModel.Container();
            this.SwipeProgress = new System.Windows.Forms.ProgressBar();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // SwipeProgress
            // 
            this.SwipeProgress.Location = new System.Drawing.Point(11, 11);
            this.SwipeProgress.Name = "SwipeProgress";
            this.SwipeProgress.Size = new System.Drawing.Size(253, 23);
            this.SwipeProgress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.SwipeProgress.TabIndex = 5;
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 15000;
            this.timer.Tick += new System.EventHandler(this.timerSwipe_Tick);
            // 
            // TimedProgressDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(275, 79);
            this.Controls.Add(this.SwipeProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimedProgressDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Awaiting Customer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TimedProgressDlg_FormClosing);
            this.Load += new System.EventHandler(this.SwipeDlg_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
