/*
 * Declares ReportSortData, an empty class with only a parameterless constructor.
 */
using System.Windows.Forms;

namespace IxtaNia
{
    class ReportSortData
    {
        public ReportSortData()
        {
        }
    }
}
