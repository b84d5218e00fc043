/*
 * Exception for a manifest judged invalid, keeping the manifest URL in Data["ManifestUrl"].
 */
using System;

namespace IxtaNia
{
	internal class InvalidManifestException : Exception
	{
		#region Con/destructor(s)

		public InvalidManifestException( string sMessage,
			 string sUrl )
			 : base( sMessage )
		{
			Data["ManifestUrl"] = sUrl;
		}

		#endregion
	}
}
