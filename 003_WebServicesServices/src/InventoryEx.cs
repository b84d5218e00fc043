using Belrelor;
using System.Linq;
using WebServices.Models.Mapping;

namespace WebServices.Services
{
    public static class InventoryEx
    {
        public static string ConstructVarietyDesc(RefMMD varietyMMD)
        {
            // some of the fields can be blank, make sure we do not double
            // up up on the ', '
			var inputs = new[] {
                            INVENTORYMapping.Fields.GetNumber(varietyMMD),
                            INVENTORYMapping.Fields.GetSpecie(varietyMMD),
                            INVENTORYMapping.Fields.GetVariety(varietyMMD),

			};
            // Null or empty parts are skipped so blanks never leave a doubled or trailing
            // separator; if all three are empty the result is an empty string.
            return string.Join(", ", inputs.Where(x => !string.IsNullOrEmpty(x)));
        }
    }
}
