/*
 * Builds a relative API path: /locations/{locationId}/, then applications/{appId}/ when appId is
 * non-empty, then the enum member's Description or, if it has none, its name.
 */
using System.Net.Http;
using System.ComponentModel; // required for DescriptionAttribute

namespace IxtaNia.GardaTro
{
    internal static class GardaTroApiPathsExtensions
    {
       public static string GetPath(this GardaTroApiPaths me, string locationId, string appId = null)
        {
           
            var locationStr = "/locations/" + locationId + "/";

            if (!string.IsNullOrEmpty(appId)) // simulate default param
            {
                locationStr += "applications/" + appId + "/";
            }
            
            // E.g. location 12, app 7 and description status give
            // /locations/12/applications/7/status.
            var attributes = ((DescriptionAttribute[])me.GetType().GetField(me.ToString()).
              GetCustomAttributes(typeof(DescriptionAttribute), false));
            if (attributes.Length == 0)
            {
                return locationStr + me.ToString();
            }
            else
            {
                return locationStr + attributes[0].Description;
            }

        }


    }
}
