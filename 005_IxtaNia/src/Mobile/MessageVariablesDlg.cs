/*
 * Shows a dialog that lists a CustomerMessage's DATE and TIME variables as label-and-picker rows
 * and writes the picked values back when Set is clicked. The constructor asks
 * GetVariableControlByType for an editor for each variable. Each picker stores its variable's
 * label in Tag, and btnSet_Click uses that label with GetVariableByLabel to find the variable to
 * update. Load and Shown raise the window when the TopMost parameter is set. Set and Cancel close
 * the dialog with the OK and Cancel results.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxtaNia.Properties;

namespace IxtaNia.Mobile
{
    internal class MessageVariablesDlg : Form
    {
        /// <summary>
        /// The message whose variables this dialog edits. btnSet_Click updates its variables in
        /// place.
        /// </summary>
        private readonly CustomerMessage CustomerMessage;

        private IContainer components;
        private TableLayoutPanel tblVariables;
        private MyButton btnSet;
        private FlowLayoutPanel flowLayoutPanel1;
        private MyButton btnCancel;

        public MessageVariablesDlg(CustomerMessage message)
        {
            this.CustomerMessage = message;
            InitializeComponent();
            // Variables without a label or an editor get no row. Each other one adds a label and then its
            // editor, so the two-column table fills one row per variable.
            if (message?.Variables?.Values != null)
            {
                foreach (var variable in message.Variables.Values)
                {
                    var editor = GetVariableControlByType(variable);
                    if (!string.IsNullOrEmpty(variable.Label) && editor != null)
                    {
                        tblVariables.Controls.Add(GetVariableLabel(variable.Label));
                        tblVariables.Controls.Add(editor);
                    }
                }
            }
        }

        /// <summary>
        /// Date pickers and time pickers are told apart by Format: Short comes from GetDatePicker
        /// and Custom comes from GetTimePicker. The label controls in the table are not pickers and
        /// are skipped. Because btnSet's DialogResult is OK, the dialog closes once this handler
        /// returns.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            foreach (Control control in tblVariables.Controls)
            {
                if (control is DateTimePicker picker)
                {
                    if (picker.Format == DateTimePickerFormat.Short)
                    {
                        // The picker's Tag is the label it was built with, so the lookup finds the
                        // variable that produced this row.
                        this.CustomerMessage.GetVariableByLabel((string)picker.Tag)
                            .SetValue(string.Format(control.Text, "d"));
                    }
                    else if (picker.Format == DateTimePickerFormat.Custom)
                    {
                        this.CustomerMessage.GetVariableByLabel((string)picker.Tag)
                            .SetValue(string.Format(control.Text, "t"));
                    }
                }
            }
        }

        private void MessageVariablesDlg_Load(object sender, EventArgs e)
        {
            Icon = Resources.DraviLio;
            if (QuataTra.Parameters.TopMost)
            {
                this.TopLevel = true;
                this.TopMost = true;
            }
        }

        /// <summary>
        /// Shown repeats Load's TopMost settings and then asks Windows to bring this form's handle
        /// to the foreground.
        /// </summary>
        private void MessageVariablesDlg_Shown(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                this.TopLevel = true;
                this.TopMost = true;
            }

            PInvoke.SetForegroundWindow(this.Handle);
        }

        /// <summary>
        /// If the stored value does not parse, the picker falls back to the current time. For
        /// example, an empty value gives DateTime.Now.
        /// </summary>
        private Control GetDatePicker(string label, string value)
        {
            return new DateTimePicker
            {
                Format = DateTimePickerFormat.Short,
                Name = "dtpDate",
                Size = new Size(100, 20),
                Tag = label,
                Value = DateTime.TryParse(value, out var date) ? date : DateTime.Now
            };
        }

        /// <summary>
        /// The custom format shows only hours, minutes and AM/PM, and ShowUpDown swaps the calendar
        /// drop-down for a spinner.
        /// </summary>
        private Control GetTimePicker(string label, string value)
        {
            return new DateTimePicker
            {
                CustomFormat = "h':'mm tt",
                Format = DateTimePickerFormat.Custom,
                Name = "dtpTime",
                ShowUpDown = true,
                Size = new Size(100, 20),
                Tag = label,
                Value = DateTime.TryParse(value, out var time) ? time : DateTime.Now
            };
        }

        /// <summary>
        /// Only DATE and TIME get an editor. Any other type, or a null variable, returns null, and
        /// the constructor then adds no row.
        /// </summary>
        private Control GetVariableControlByType(MessageVariable variable)
        {
            if (variable != null)
            {
                switch (variable.Type)
                {
                    case MessageVariableType.DATE:
                        return GetDatePicker(variable.Label, variable.Value);

                    case MessageVariableType.TIME:
                        return GetTimePicker(variable.Label, variable.Value);

                }
            }

            return null;
        }

        private Control GetVariableLabel(string text)
        {
            return new Label
            {
                Anchor = AnchorStyles.Left,
                AutoEllipsis = true,
                AutoSize = true,
                Text = text
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tblVariables is capped at 216 pixels wide but has no height limit. Together with the
        /// form's AutoSize, this lets the dialog grow downward as rows are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblVariables = new TableLayoutPanel();
            this.btnSet = new MyButton();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.btnCancel = new MyButton();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblVariables
            // 
            this.tblVariables.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.tblVariables.AutoSize = true;
            this.tblVariables.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tblVariables.ColumnCount = 2;
            this.tblVariables.ColumnStyles.Add(new ColumnStyle());
            this.tblVariables.ColumnStyles.Add(new ColumnStyle());
            this.tblVariables.Location = new Point(10, 10);
            this.tblVariables.MaximumSize = new Size(216, 0);
            this.tblVariables.Name = "tblVariables";
            this.tblVariables.RowCount = 2;
            this.tblVariables.RowStyles.Add(new RowStyle());
            this.tblVariables.RowStyles.Add(new RowStyle());
            this.tblVariables.Size = new Size(0, 0);
            this.tblVariables.TabIndex = 0;
            // 
            // btnSet
            // 
            this.btnSet.BackColor = Color.FromArgb(33, 63, 153);
            this.btnSet.DialogResult = DialogResult.OK;
            this.btnSet.ForeColor = Color.White;
            this.btnSet.Location = new Point(4, 4);
            this.btnSet.Margin = new Padding(4);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new Size(100, 35);
            this.btnSet.TabIndex = 0;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new EventHandler(this.btnSet_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.btnSet);
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Location = new Point(10, 16);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(216, 43);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(33, 63, 153);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(112, 4);
            this.btnCancel.Margin = new Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 35);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // MessageVariablesDlg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(234, 66);
            this.Controls.Add(this.tblVariables);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageVariablesDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit Variables";
            this.Load += new EventHandler(this.MessageVariablesDlg_Load);
            this.Shown += new EventHandler(this.MessageVariablesDlg_Shown);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
