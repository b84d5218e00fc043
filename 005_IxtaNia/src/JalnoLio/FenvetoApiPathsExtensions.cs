/*
 * Turns an enum value into an API path by prefixing /api/ to its Description attribute text, or to
 * the member name when no attribute is set. Example: member Foo without a description gives
 * /api/Foo.
 */
using System;
using System.ComponentModel;

namespace IxtaNia.JalnoLio
{
    internal static class FenvetoApiPathsExtensions
    {
        static readonly String m_pathBase = "/api/";

        public static String GetPath(this FenvetoApiPaths me)
        {
            DescriptionAttribute[] attributes = (DescriptionAttribute[])me.GetType().GetField(me.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attributes.Length == 0)
            {
                return m_pathBase + me.ToString();
            }
            return m_pathBase + attributes[0].Description;
        } 
    }
}
