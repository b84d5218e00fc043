using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Lays a designer-built form out under Mono as Windows does. Mono's Windows Forms leaves a
    /// TableLayoutPanel's absolute column and row sizes unscaled when the form scales to its font
    /// (Windows scales them), and grows an auto-sized GroupBox by its caption's height on every
    /// layout when its content is docked to fill it. On Windows Apply does nothing.
    /// </summary>
    internal static class MonoLayout
    {
        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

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
    }
}
