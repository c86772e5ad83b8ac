/*
 * Device record linking a MacAddress and DeviceName to a contact, with its status, device type,
 * network type and an optional EffectiveEndDate.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice
{
	public sealed class NetworkDeviceDto
	{
		public string Id { get; set; }

		public string ContactId { get; set; }

		public string ContactName { get; set; }

		public string DeviceName { get; set; }

		public string NetworkDeviceStatus { get; set; }

		/// <summary>
		/// StringEnumConverter makes Json.NET write and read this enum, and NetworkType below, by
		/// member name instead of numeric value.
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public DeviceTypeDto DeviceType { get; set; }

		[JsonConverter(typeof(StringEnumConverter))]
		public NetworkTypeDto NetworkType { get; set; }

		public string MacAddress { get; set; }

		public DateTime? EffectiveEndDate { get; set; }
	}
}
