/*
 * Builds the credential body for an OAuth token request. Data contract serialization writes the
 * five private fields under their own names, and the constructor fills all of them from settings,
 * so each new instance is ready to serialize.
 */
using System.Runtime.Serialization;

namespace SecurePostListener
{
	[DataContract]
	internal class OAuthRequest
	{
		[DataMember]
		private string username = null;

		[DataMember]
		private string password = null;

		[DataMember]
		private string scope = null;

		[DataMember]
		private string acctId = null;

		[DataMember]
		private string subId = null;

		public OAuthRequest()
		{
			// Two settings choose one of four encrypted credential pairs: dev or production first,
			// then primary or backup. Each value is decrypted with SimpleAES.
			if (ListenerSettings.UseDev)
			{
				if (!ListenerSettings.UseBackupCredential)
				{
					username = SimpleAES.DecryptString(Constants.SIGNALDATA_DEV_1);
					password = SimpleAES.DecryptString(Constants.SIGNALDATA_DEV_LABEL_1);
				}
				else
				{
					username = SimpleAES.DecryptString(Constants.SIGNALDATA_DEV_2);
					password = SimpleAES.DecryptString(Constants.SIGNALDATA_DEV_LABEL_2);
				}
			}
			else
			{
				if (!ListenerSettings.UseBackupCredential)
				{
					username = SimpleAES.DecryptString(Constants.SIGNALDATA_PROD_1);
					password = SimpleAES.DecryptString(Constants.SIGNALDATA_PROD_LABEL_1);
				}
				else
				{
					username = SimpleAES.DecryptString(Constants.SIGNALDATA_PROD_2);
					password = SimpleAES.DecryptString(Constants.SIGNALDATA_PROD_LABEL_2);
				}
			}

			scope = Constants.SITE;
			acctId = ListenerSettings.ATSID;
			subId = ListenerSettings.ATSSubID;
		}
	}
}
