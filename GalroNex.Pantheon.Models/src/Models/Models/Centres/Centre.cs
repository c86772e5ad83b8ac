using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;
using Xamarin.CommunityToolkit.ObjectModel;

// ReSharper disable UnusedAutoPropertyAccessor.Global - used by serialization.

namespace GalroNex.Pantheon.Models.Models.Centres
{
    /// <summary>
    /// Represents a centre.
    /// </summary>
    [SuppressMessage("Performance", "CA1822:Mark members as static")]
    [SuppressMessage("Design", "CA1062:Validate arguments of public methods")]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public sealed class Centre : ObservableObject
    {
        /// <summary>
        /// This is the only field without DebuggerBrowsable(Never), so it alone shows as a field in
        /// the debugger.
        /// </summary>
        private IEnumerable<OpeningHours> _openingHours;

        /// <summary>
        /// Represents a centre identifier.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _centreNumber;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _latitude;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _longitude;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _primaryImage;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CentreEmailAddress _primaryEmailAddress;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Address _address;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _description;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IEnumerable<int> _centreFeatureIds;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IEnumerable<CentreFeature> _centreFeatures;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _opens;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _closes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _timeZoneId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PhoneNumber _primaryPhoneNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TaxNumberSetting? _taxNumberSettings;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeSpan _utcOffset;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _brand;

        /// <summary>
        /// Represents a logo url.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _brandLogoUrl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Language _language;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isOpsCentre;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _dateOpened;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _dateClosed;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _distance;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DistanceUnit _distanceUnit;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CentreOptions _centreOptions;

        /// <summary>
        /// Gets or sets a centre identifier.
        /// </summary>
        public int CentreNumber
        {
            get => _centreNumber;
            set => _centreNumber = value;
        }

        /// <summary>
        /// Gets or sets centre name.
        /// </summary>
        public string Name
        {
            get => _name;
            set => _name = value;
        }

        /// <summary>
        /// Gets or sets the centre latitude.
        /// </summary>
        public double Latitude
        {
            get => _latitude;
            set => _latitude = value;
        }

        /// <summary>
        /// Gets or sets the centre longitude.
        /// </summary>
        public double Longitude
        {
            get => _longitude;
            set => _longitude = value;
        }

        /// <summary>
        /// Gets or sets the centre primary image URL.
        /// </summary>
        public string PrimaryImage
        {
            get => _primaryImage;
            set => _primaryImage = value;
        }

        /// <summary>
        /// Gets or sets the primary email.
        /// </summary>
        public CentreEmailAddress PrimaryEmailAddress
        {
            get => _primaryEmailAddress;
            set => _primaryEmailAddress = value;
        }

        /// <summary>
        /// Gets or sets the centre address.
        /// </summary>
        public Address Address
        {
            get => _address;
            set => _address = value;
        }

        /// <summary>
        /// Gets or sets the centre description.
        /// </summary>
        public string Description
        {
            get => _description;
            set => _description = value;
        }

        /// <summary>
        /// Gets or sets the centre feature identifiers.
        /// </summary>
        public IEnumerable<int> FeatureIds
        {
            // This stays null unless it is set. Compare the request model, where the same field
            // starts as an empty sequence.
            get => _centreFeatureIds;
            set => _centreFeatureIds = value;
        }

        /// <summary>
        /// Gets or sets the centre features.
        /// </summary>
        public IEnumerable<CentreFeature> Features
        {
            get => _centreFeatures;
            set => _centreFeatures = value;
        }

        /// <summary>
        /// Gets or sets the centre opens
        /// </summary>
        public string Opens
        {
            get => _opens;
            set => _opens = value;
        }

        /// <summary>
        /// Gets or sets the centre closes
        /// </summary>
        public string Closes
        {
            get => _closes;
            set => _closes = value;
        }

        /// <summary>
        /// Gets or sets the centre time zone id.
        /// </summary>
        public string TimeZoneId
        {
            get => _timeZoneId;
            set => _timeZoneId = value;
        }

        /// <summary>
        /// Gets or sets the primary phone number.
        /// </summary>
        public PhoneNumber PrimaryPhoneNumber
        {
            get => _primaryPhoneNumber;
            set => _primaryPhoneNumber = value;
        }

        /// <summary>
        /// Gets or sets the tax number settings.
        /// </summary>
        public TaxNumberSetting? TaxNumberSettings
        {
            get => _taxNumberSettings;
            set => _taxNumberSettings = value;
        }

        /// <summary>
        /// Gets or sets the centres UTC offset.
        /// </summary>
        public TimeSpan UtcOffset
        {
            // Positive for zones east of UTC. IsOpenedDateInThePast relies on this sign.
            get => _utcOffset;
            set => _utcOffset = value;
        }

        /// <summary>
        /// Gets or sets the centre brand.
        /// </summary>
        public string Brand
        {
            get => _brand;
            set => _brand = value;
        }

        /// <summary>
        /// Gets or sets the Primary Logo.
        /// </summary>
        public string BrandLogoUrl
        {
            get => _brandLogoUrl;
            set => _brandLogoUrl = value;
        }

        /// <summary>
        /// Gets or sets centre language.
        /// </summary>
        public Language Language
        {
            get => _language;
            set => _language = value;
        }

        /// <summary>
        /// Gets or sets if the centre is ops.
        /// </summary>
        public bool IsOpsCentre
        {
            get => _isOpsCentre;
            set => _isOpsCentre = value;
        }

        /// <summary>
        /// Gets or sets opened date.
        /// </summary>
        public DateTime DateOpened
        {
            get => _dateOpened;
            set => _dateOpened = value;
        }

        /// <summary>
        /// Gets or sets closed date.
        /// </summary>
        public DateTime? DateClosed
        {
            // Null means no closing date is set.
            get => _dateClosed;
            set => _dateClosed = value;
        }

        /// <summary>
        /// Gets or sets distance from centre to search location.
        /// </summary>
        public double Distance
        {
            // The value has no unit of its own; it is read together with DistanceUnit.
            get => _distance;
            set => _distance = value;
        }

        /// <summary>
        /// Gets or sets unit of measurement.
        /// </summary>
        public DistanceUnit DistanceUnit
        {
            get => _distanceUnit;
            set => _distanceUnit = value;
        }

        /// <summary>
        /// Gets or sets the centre opening hours for the week.
        /// </summary>
        public IEnumerable<OpeningHours> OpeningHours
        {
            get => _openingHours;
            // Only this property goes through SetProperty and raises PropertyChanged. Every other
            // setter assigns the field directly, so UI bound to those properties does not update
            // after the first read.
            set => SetProperty(ref _openingHours, value);
        }

        /// <summary>
        /// Gets or sets the centre options.
        /// </summary>
        public CentreOptions CentreOptions
        {
            get => _centreOptions;
            set => _centreOptions = value;
        }

        /// <summary>
        /// Checks if date and time of <see cref="DateOpened"/> is in past.
        /// </summary>
        public bool IsOpenedDateInThePast
        {
            // This is recomputed from the clock on every read and raises no change notification,
            // so bindings will not refresh when the opening time passes.
            get
            {
                // DateTime.MinValue is the default when no opening date was supplied, and such a
                // centre is treated as already open. This check also avoids subtracting a positive
                // offset from MinValue, which would throw.
                if (DateOpened == DateTime.MinValue)
                    return true; // If a new centre without date open.

                // UtcOffset is the centre's offset from UTC, so subtracting it turns the
                // centre-local opening time into UTC. For example, 09:00 local with an offset of
                // +02:00 becomes 07:00 UTC.
                var centreTime = DateOpened.Add(-UtcOffset); // Converts the centre local time to UTC.
                // The result of Add keeps the kind of DateOpened, so it is marked as UTC here to
                // match DateTime.UtcNow in the comparison.
                var centreDateTime = DateTime.SpecifyKind(centreTime, DateTimeKind.Utc);

                // The comparison is strict, so a centre whose opening instant equals the current
                // instant is not yet counted as opened.
                return DateTime.UtcNow > centreDateTime;
            }
        }

        /// <summary>
        /// Only the number is shown, which keeps log and debugger output short, but two centres
        /// with the same number look identical.
        /// </summary>
        public override string ToString() => $"{CentreNumber}";
    }
}
