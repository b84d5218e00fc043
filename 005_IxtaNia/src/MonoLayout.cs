using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Lays a designer-built form out under Mono as Windows does. Mono's Windows Forms leaves a
    /// TableLayoutPanel's absolute column and row sizes and every control's minimum and maximum
    /// size unscaled when the form scales to its font (Windows scales them), grows an auto-sized
    /// GroupBox by its caption's height on every layout when its content is docked to fill it,
    /// and shows an ErrorProvider's icon as a child control beside its field, which in a layout
    /// panel takes a cell or place of its own. On Windows Apply does nothing.
    /// </summary>
    internal static class MonoLayout
    {
        internal static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// Call after InitializeComponent, with the AutoScaleDimensions the designer wrote.
        /// </summary>
        internal static void Apply(ContainerControl form, SizeF designerDimensions)
        {
            if (IsMono)
                Apply(form, form.CurrentAutoScaleDimensions.Width / designerDimensions.Width, form.CurrentAutoScaleDimensions.Height / designerDimensions.Height);
        }

        private static void Apply(Control control, float x, float y)
        {
            if (control is TableLayoutPanel || control is FlowLayoutPanel)
                control.ControlAdded += (sender, e) =>
                {
                    if (e.Control.GetType().DeclaringType == typeof(ErrorProvider))
                        e.Control.VisibleChanged += MoveErrorIcon;
                };

            control.MaximumSize = new Size((int)Math.Round(control.MaximumSize.Width * x), (int)Math.Round(control.MaximumSize.Height * y));
            control.MinimumSize = new Size((int)Math.Round(control.MinimumSize.Width * x), (int)Math.Round(control.MinimumSize.Height * y));

            TableLayoutPanel table = control as TableLayoutPanel;
            if (table != null)
            {
                foreach (ColumnStyle column in table.ColumnStyles)
                    if (column.SizeType == SizeType.Absolute)
                        column.Width *= x;
                foreach (RowStyle row in table.RowStyles)
                    if (row.SizeType == SizeType.Absolute)
                        row.Height *= y;
            }

            foreach (Control child in control.Controls)
            {
                if (control is GroupBox && control.AutoSize && child.Dock == DockStyle.Fill)
                    child.Dock = DockStyle.None;
                Apply(child, x, y);
            }
        }

        /// <summary>
        /// Once shown, an error icon in a layout panel moves to the first container above the
        /// panels and is kept beside its field (the control before it) there.
        /// </summary>
        private static void MoveErrorIcon(object sender, EventArgs e)
        {
            Control icon = (Control)sender, panel = icon.Parent;
            if (!icon.Visible || !(panel is TableLayoutPanel || panel is FlowLayoutPanel))
                return;
            Control field = panel.Controls[panel.Controls.GetChildIndex(icon) - 1], host = panel;
            while (host is TableLayoutPanel || host is FlowLayoutPanel)
                host = host.Parent;
            EventHandler place = (s, a) =>
            {
                Point at = new Point(field.Width, (field.Height - icon.Height) / 2);
                for (Control c = field; c != host; c = c.Parent)
                    at.Offset(c.Location);
                icon.Location = at;
            };
            for (Control c = field; c != host; c = c.Parent)
                c.LocationChanged += place;
            field.SizeChanged += place;
            host.Controls.Add(icon);
            icon.BringToFront();
            place(icon, e);
        }
    }
}
