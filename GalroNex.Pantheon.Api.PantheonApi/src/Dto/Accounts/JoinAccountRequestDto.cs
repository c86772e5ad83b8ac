/*
 * Join-account request holding a reference number, its type and a redirect URI.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;

public sealed class JoinAccountRequestDto
{
	public string ReferenceNumber { get; set; }

	/// <summary>
	/// The converter makes Json.NET write the enum as its member name rather than its number.
	/// </summary>
	[JsonConverter(typeof(StringEnumConverter))]
	public AccountAccessRequestReferenceTypeDto ReferenceType { get; set; }

	public string RedirectUri { get; set; }
}
