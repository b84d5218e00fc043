/*
 * Lets the user pick a default fleet card product code from a category tree that
 * FleetCardProductCodes.PopulateTreeControl fills. The public fields start from the given code and
 * the name the fill reports, then follow each selection of a child node. Cancel does not reset
 * them.
 */
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Product selection tree
    /// </summary>
    internal partial class DefaultFCProductCodeDlg : Form
    {
        public string DefaultProductCode;
        public string DefaultProductName;

        public DefaultFCProductCodeDlg(string strDefProductCode)
        {
            DefaultProductCode = strDefProductCode;
            InitializeComponent();

            TreeNode selNode;
            // Must follow InitializeComponent, which creates treeProducts; the fill also returns
            // the node matching the code and its name.
            FleetCardProductCodes.PopulateTreeControl(treeProducts, DefaultProductCode, out selNode, out DefaultProductName);
            treeProducts.ExpandAll();
            if (selNode != null)
            {
                treeProducts.SelectedNode = selNode;
            }

            // Attached after the initial selection, so that programmatic SelectedNode change does
            // not reach the handler.
            treeProducts.AfterSelect += treeProducts_AfterSelect;
        }

        private void treeProducts_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Top-level category nodes have no parent and are ignored; a child's Tag is cast to
            // string as the code.
            if (e != null && e.Node.Parent != null)
            {
                DefaultProductCode = (string)e.Node.Tag;
                DefaultProductName = e.Node.Text;
            }
        }
    }
}
