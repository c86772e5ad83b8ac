/*
 * Carries the inputs of a centre availability search: inventory and product type, an optional room
 * configuration, head count and booking, a time window, a location and feature filters. The
 * product type travels as its enum member name rather than its number.
 */
#nullable enable
using GalroNex.Pantheon.Api.NewtonsoftConverters;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
    public sealed class CentreAvailabilityRequestDto
    {
        public int InventoryTypeId { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public ProductTypeDto ProductTypeId { get; set; }

        public int? RoomConfigurationId { get; set; }

        public int? NumberOfPeople { get; set; }

        [JsonConverter(typeof(DateTimeFormatConverter), "yyyy'-'MM'-'dd'T'HH':'mm':'ss")]
        public DateTime From { get; set; }

        [JsonConverter(typeof(DateTimeFormatConverter), "yyyy'-'MM'-'dd'T'HH':'mm':'ss")]
        public DateTime To { get; set; }

        public LocationDto Location { get; set; }

        public int? BookingId { get; set; }

        /// <summary>
        /// Refit repeats the query key once per id, so ids 3 and 7 become two FeatureIds entries
        /// rather than one comma-joined value.
        /// </summary>
        [Refit.Query(Refit.CollectionFormat.Multi)]
        public IEnumerable<int> FeatureIds { get; set; }
    }
}
