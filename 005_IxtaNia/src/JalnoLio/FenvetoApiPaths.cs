/*
 * API path identifiers whose Description attributes hold the route, pairing gen- and confirm-
 * routes for terms, esign and contract.
 */
using System.ComponentModel;

namespace IxtaNia.JalnoLio;

internal enum FenvetoApiPaths
{
	[Description("gen-tc")]
	GenerateTermsAndConditions,
	[Description("confirm-tc")]
	ConfirmTermsAndConditions,
	[Description("gen-esign")]
	GenerateEsign,
	[Description("confirm-esign")]
	ConfirmEsign,
	[Description("gen-contract")]
	GenerateContract,
	[Description("confirm-contract")]
	ConfirmContract
}
