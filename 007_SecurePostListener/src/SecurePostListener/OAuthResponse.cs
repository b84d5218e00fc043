/*
 * Holds a deserialized OAuth token response; the private setters leave the data contract
 * serializer as the only writer.
 */
using System.Runtime.Serialization;

namespace SecurePostListener
{
	[DataContract]
	internal class OAuthResponse
	{
		[DataMember]
		public string[] scope { get; private set; }

		[DataMember]
		public string client_id { get; private set; }

		[DataMember]
		public string[] user_allowed_locations { get; private set; }

		[DataMember]
		public string access_token { get; private set; }
	}
}
