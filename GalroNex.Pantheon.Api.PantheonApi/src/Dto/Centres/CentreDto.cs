/*
 * Describes one centre in full: identity, coordinates, image and description, features as both int
 * ids and objects, opening hours alongside plain opens and closes strings, contact email, address
 * and phone, tax and brand settings, time zone, language, opening and closing dates, distance and
 * options.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.PhoneNumbers;
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
    public sealed class CentreDto
    {
        public int CentreNumber { get; set; }

        public string Name { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public string PrimaryImage { get; set; }

        public string Description { get; set; }

        public IEnumerable<int> FeatureIds { get; set; }

        public IEnumerable<CentreFeatureDto> Features { get; set; }

        public IEnumerable<OpeningHoursDto> OpeningHours { get; set; }

        public string Opens { get; set; }

        public string Closes { get; set; }

        public CentreEmailAddressDto PrimaryEmailAddress { get; set; }

        public AddressDto Address { get; set; }

        public PhoneNumberDto PrimaryPhoneNumber { get; set; }

        public string TaxNumberSettings { get; set; }

        public string TimeZoneId { get; set; }

        /// <summary>
        /// A TimeSpan, so it can hold offsets that are not whole hours, such as five and a half
        /// hours.
        /// </summary>
        public TimeSpan UtcOffset { get; set; }

        public string Brand { get; set; }

        public string BrandLogoUrl { get; set; }

        public LanguageDto Language { get; set; }

        public bool IsOpsCentre { get; set; }

        public DateTime DateOpened { get; set; }

        /// <summary>
        /// Null when the centre has no closing date, whereas DateOpened always holds a value.
        /// </summary>
        public DateTime? DateClosed { get; set; }

        /// <summary>
        /// The number alone has no unit, so read it together with DistanceUnit.
        /// </summary>
        public double Distance { get; set; }

        public DistanceUnitDto DistanceUnit { get; set; }
        
        public CentreOptionsDto CentreOptions { get; set; }
    }
}
