/*
 * Describes one centre, its country, and whether the holder has admin rights there.
 */
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
	public sealed class CentreRoleDto
	{
		/// <summary>
		/// Newtonsoft.Json throws during deserialization if centreNumber is missing or null;
		/// isAdmin below follows the same rule, while the other properties may be absent.
		/// </summary>
		[JsonProperty("centreNumber", Required = Required.Always)]
		public int CentreNumber { get; set; }

		public string CentreName { get; set; }

		public bool IsOpsCentre { get; set; }

		public string CountryIsoCode { get; set; }

		public string CountryName { get; set; }

		[JsonProperty("isAdmin", Required = Required.Always)]
		public bool IsAdmin { get; set; }
	}
}
