/*
 * Carries the details of an available update in public fields, all assigned once by the
 * constructor without any validation or parsing.
 */
using System;

namespace IxtaNia
{
	public class AutoUpdateEventArg : EventArgs
	{
		public Version version;
		public string date;
		public string name;
		public string link;
		public string size;
		public AutoUpdateEventArg(Version ver, string sDate, string sName, string sLink, string sSize)
		{
            version = ver;
			date = sDate;
			name = sName;
			link = sLink;
			size = sSize;
		}
	}
}
