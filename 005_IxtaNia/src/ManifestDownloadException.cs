/*
 * Wraps the cause of a failed manifest download as its inner exception and records the URL in
 * Data["ManifestUrl"].
 */
using System;

namespace IxtaNia
{
	internal class ManifestDownloadException : Exception
	{
		#region Con/destructor(s)

		public ManifestDownloadException( string sMessage,
			 string sUrl,
			 Exception innerException )
			 : base( sMessage, innerException )
		{
			Data["ManifestUrl"] = sUrl;
		}

		#endregion
	}
}
