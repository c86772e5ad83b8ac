/*
 * A Xamarin.Forms card whose XAML is compiled at build time and which exposes three double values,
 * uploaded, downloaded and total, for that XAML to display. Each value lives in the
 * bindable-property store through GetValue and SetValue, starts at 0.0 and binds one-way, so data
 * flows from the source into the card only.
 */
using GalroNex.Pantheon.Common.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.NetworkDevices.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class ReportCard
    {
        public static readonly BindableProperty UploadedProperty = BindableProperty.Create(
            nameof(Uploaded),
            typeof(double),
            typeof(ReportCard),
            0.0,
            BindingMode.OneWay);
        public double Uploaded
        {
            get { return (double)GetValue(UploadedProperty); }
            set { SetValue(UploadedProperty, value); }
        }

        public static readonly BindableProperty DownloadedProperty = BindableProperty.Create(
            nameof(Downloaded),
            typeof(double),
            typeof(ReportCard),
            0.0,
            BindingMode.OneWay);
        public double Downloaded
        {
            get { return (double)GetValue(DownloadedProperty); }
            set { SetValue(DownloadedProperty, value); }
        }

        public static readonly BindableProperty TotalProperty = BindableProperty.Create(
            nameof(Total),
            typeof(double),
            typeof(ReportCard),
            0.0,
            BindingMode.OneWay);
        /// <summary>
        /// Total is stored on its own and is not computed from Uploaded and Downloaded, so the
        /// binding source must supply it.
        /// </summary>
        public double Total
        {
            get { return (double)GetValue(TotalProperty); }
            set { SetValue(TotalProperty, value); }
        }

        public ReportCard()
        {
            // Loads the compiled XAML, so the card's visual elements exist only after this call.
            InitializeComponent();
        }
    }
}
