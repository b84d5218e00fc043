/*
 * API endpoint identifiers; each member's Description attribute holds its relative path, e.g.
 * DeliverTC maps to terms_and_conditions/deliver.
 */
using System.ComponentModel;

namespace IxtaNia.GardaTro;

internal enum GardaTroApiPaths
{
	[Description("verify_address")]
	VerifyAddress,
	[Description("terms_and_conditions/deliver")]
	DeliverTC,
	[Description("terms_and_conditions")]
	GenerateTC,
	[Description("esign")]
	GenerateEsign,
	[Description("esign/acknowledge")]
	AcknowledgeEsign,
	[Description("contract")]
	GenerateContract,
	[Description("signature")]
	UploadSignature
}
