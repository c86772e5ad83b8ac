using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.NetworkDevice;

/// <summary>
/// Represents a response for the Network Device usage.
/// </summary>
public abstract class NetworkDeviceUsageResponse : ObservableObject
{
    private double totalDownloadedInMb;
    /// <summary>
    /// Gets or sets the total amount of information downloaded in Megabytes.
    /// </summary>
    public double Downloaded
    {
        get
        {
            // The field is named as a total, but it is exposed as Downloaded; Total is set
            // separately and is not computed from Downloaded and Uploaded.
            return this.totalDownloadedInMb;
        }

        set
        {
            // SetProperty raises PropertyChanged only when the value changes, so bound views
            // refresh after a reload.
            this.SetProperty(ref this.totalDownloadedInMb, value);
        }
    }

    private double totalUploadedInMb;
    /// <summary>
    /// Gets or sets the total amount of information uploaded in Megabytes.
    /// </summary>
    public double Uploaded
    {
        get
        {
            return this.totalUploadedInMb;
        }

        set
        {
            this.SetProperty(ref this.totalUploadedInMb, value);
        }
    }

    private double totalOfEverythingInMb;
    /// <summary>
    /// Gets or sets the total amount of information used (download and upload combined) in Megabytes.
    /// </summary>
    public double Total
    {
        get
        {
            return this.totalOfEverythingInMb;
        }

        set
        {
            // The value is stored as given, so Total only matches Downloaded plus Uploaded if the
            // caller sets it that way.
            this.SetProperty(ref this.totalOfEverythingInMb, value);
        }
    }
}
