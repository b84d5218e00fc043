using System;
using System.Reflection;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Shows the library's name, version, copyright and the merchant account it is set up for.
    /// The texts come from the assembly's own attributes, falling back to the assembly name.
    /// </summary>
    internal partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            Shown += AboutBox_Shown;

            Assembly assembly = Assembly.GetExecutingAssembly();

            string title = assembly.GetName().Name;
            AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute));
            if (titleAttribute != null && !string.IsNullOrEmpty(titleAttribute.Title))
            {
                title = titleAttribute.Title;
            }
            AssemblyProductAttribute productAttribute = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
            AssemblyCopyrightAttribute copyrightAttribute = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute));

            Text = "About " + title;
            lblProduct.Text = productAttribute != null && !string.IsNullOrEmpty(productAttribute.Product) ? productAttribute.Product : title;
            lblVersion.Text = "Version " + DalvoNo.VersionNumber.ToString();
            lblCopyright.Text = copyrightAttribute != null ? copyrightAttribute.Copyright : string.Empty;
            // DalvoNo.Version is "version - account/sub"; only the account part is shown here.
            string version = DalvoNo.Version;
            int dash = version.IndexOf(" - ", StringComparison.Ordinal);
            lblAccount.Text = "Account: " + (dash >= 0 ? version.Substring(dash + 3) : version);
        }

        private void AboutBox_Shown(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            PInvoke.SetForegroundWindow(Handle);
        }
    }
}
