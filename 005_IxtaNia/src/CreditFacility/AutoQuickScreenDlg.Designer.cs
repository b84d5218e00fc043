namespace IxtaNia.CreditFacility
{
   partial class AutoQuickScreenDlg
   {
      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.Label lblWait;
      private System.Windows.Forms.Button btnCancel;
      private System.Windows.Forms.PictureBox picWait;
      private System.Windows.Forms.FlowLayoutPanel panelWait;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.lblWait = new System.Windows.Forms.Label();
         this.btnCancel = new System.Windows.Forms.Button();
         this.picWait = new System.Windows.Forms.PictureBox();
         this.panelWait = new System.Windows.Forms.FlowLayoutPanel();
         ((System.ComponentModel.ISupportInitialize)(this.picWait)).BeginInit();
         this.panelWait.SuspendLayout();
         this.SuspendLayout();
         // 
         // lblWait
         // 
         this.lblWait.Anchor = System.Windows.Forms.AnchorStyles.Left;
         this.lblWait.AutoSize = true;
         this.lblWait.Location = new System.Drawing.Point(41, 6);
         this.lblWait.Name = "lblWait";
         this.lblWait.Size = new System.Drawing.Size(126, 26);
         this.lblWait.TabIndex = 0;
         this.lblWait.Text = "QuickScreen in progress.\r\nPlease wait...\r\n";
         // 
         // btnCancel
         // 
         this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btnCancel.Location = new System.Drawing.Point(113, 56);
         this.btnCancel.Name = "btnCancel";
         this.btnCancel.Size = new System.Drawing.Size(75, 23);
         this.btnCancel.TabIndex = 1;
         this.btnCancel.Text = "Cancel";
         this.btnCancel.UseVisualStyleBackColor = true;
         this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
         // 
         // picWait
         // 
         this.picWait.Anchor = System.Windows.Forms.AnchorStyles.Left;
         this.picWait.Image = global::IxtaNia.Properties.Resources.loader;
         this.picWait.Location = new System.Drawing.Point(3, 3);
         this.picWait.Name = "picWait";
         this.picWait.Size = new System.Drawing.Size(32, 32);
         this.picWait.TabIndex = 2;
         this.picWait.TabStop = false;
         // 
         // panelWait
         // 
         this.panelWait.Controls.Add(this.picWait);
         this.panelWait.Controls.Add(this.lblWait);
         this.panelWait.Location = new System.Drawing.Point(12, 12);
         this.panelWait.Name = "panelWait";
         this.panelWait.Size = new System.Drawing.Size(184, 38);
         this.panelWait.TabIndex = 3;
         // 
         // AutoQuickScreenDlg
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.btnCancel;
         this.ClientSize = new System.Drawing.Size(200, 91);
         this.Controls.Add(this.panelWait);
         this.Controls.Add(this.btnCancel);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "AutoQuickScreenDlg";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "QuickScreen";
         ((System.ComponentModel.ISupportInitialize)(this.picWait)).EndInit();
         this.panelWait.ResumeLayout(false);
         this.panelWait.PerformLayout();
         this.ResumeLayout(false);
      }
   }
}
