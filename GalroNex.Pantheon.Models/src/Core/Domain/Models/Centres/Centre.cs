/*
 * Holds a centre's details as settable properties for binding and transfer. Only OpeningHours
 * notifies listeners, through the ObservableObject base's SetProperty. All other properties are
 * plain auto-properties, so changing them raises no PropertyChanged. IsOpenedDateInThePast works
 * out its answer from DateOpened, UtcOffset and the current UTC clock.
 */
using System;
using System.Collections.Generic;

using Xamarin.CommunityToolkit.ObjectModel;

using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Centres;

namespace GalroNex.Pantheon.Core.Domain.Models.Centres;

/// <summary>
/// Represents a Centre data transfer object.
/// </summary>
public class Centre : ObservableObject
{
    private IEnumerable<OpeningHours> _openingHours;
    #region Properties

    public int CentreNumber { get; set; }

    public string Name { get; set; }

    public double Latitude { get; set; }

    public double Longitude { get; set; }

    public string PrimaryImage { get; set; }

    public CentreEmailAddress PrimaryEmailAddress { get; set; }

    public Address Address { get; set; }

    public string Description { get; set; }

    public IEnumerable<int> FeatureIds { get; set; }

    public IEnumerable<CentreFeature> Features { get; set; }

    public string Opens { get; set; }

    public string Closes { get; set; }

    public string TimeZoneId { get; set; }

    public PhoneNumber PrimaryPhoneNumber { get; set; }

    public TaxNumberSetting? TaxNumberSettings { get; set; }

    public TimeSpan UtcOffset { get; set; }

    public string Brand { get; set; }

    public string BrandLogoUrl { get; set; }

    public Language Language { get; set; }

    public bool IsOpsCentre { get; set; }

    public bool IsSoaEnabled { get; set; }

    public DateTime DateOpened { get; set; }

    public DateTime? DateClosed { get; set; }

    public double Distance { get; set; }

    /// <summary>
    /// Distance Unit.
    /// </summary>
    public DistanceUnit DistanceUnit { get; set; }

    public IEnumerable<OpeningHours> OpeningHours { 
        get { return this._openingHours; } 
        // SetProperty stores the value and raises PropertyChanged only when it differs from the
        // current one by default equality. For a sequence that means a different reference, so
        // changing items inside the existing sequence notifies nothing.
        set { this.SetProperty(ref this._openingHours, value); } }

    public CentreOptions CentreOptions { get; set; }

    /// <summary>
    /// DateOpened is read as centre-local time, and subtracting UtcOffset turns it into UTC: 09:00
    /// with a +02:00 offset becomes 07:00 UTC, which is then compared strictly against now.
    /// MinValue counts as opened and is checked first, which skips a subtraction that would fall
    /// below the DateTime range for a positive offset.
    /// </summary>
    public bool IsOpenedDateInThePast => 
        this.DateOpened == DateTime.MinValue || DateTime.UtcNow > DateTime.SpecifyKind(this.DateOpened.Add(-this.UtcOffset), DateTimeKind.Utc);

    #endregion

    #region Methods

    /// <summary>
    /// Returns the string representation of the <see cref="Centre"/>.
    /// </summary>
    public override string ToString() => $"{nameof(Centre)}: {this.CentreNumber}";    
    
    #endregion
}
