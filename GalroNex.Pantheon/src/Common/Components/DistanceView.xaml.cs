/*
 * A reusable Xamarin.Forms layout holds a search distance text, a tap command and a centre
 * location as bindable properties, so a host page's XAML can bind values into it. A read-only map
 * also turns the app's PrimaryColor resource into a hex string under the key "currentColor".
 */
using System.Collections.Generic;
using System.Windows.Input;
using GalroNex.Pantheon.Models.Models.Centres;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class DistanceView : Xamarin.Forms.StackLayout
    {
        public DistanceView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The registered name matches the CLR property so XAML bindings resolve it, and the
        /// property starts as null.
        /// </summary>
        public static readonly Xamarin.Forms.BindableProperty DistanceFromSearchProperty =
            Xamarin.Forms.BindableProperty.Create("DistanceFromSearch", typeof(string), typeof(DistanceView));

        public string DistanceFromSearch
        {
            get => (string)GetValue(DistanceFromSearchProperty);
            set => SetValue(DistanceFromSearchProperty, value);
        }

        public static readonly Xamarin.Forms.BindableProperty DistanceTapCommandProperty =
            Xamarin.Forms.BindableProperty.Create("DistanceTapCommand", typeof(ICommand), typeof(DistanceView));

        public ICommand DistanceTapCommand
        {
            get => (ICommand)GetValue(DistanceTapCommandProperty);
            set => SetValue(DistanceTapCommandProperty, value);
        }

        public static readonly Xamarin.Forms.BindableProperty LocationProperty =
            Xamarin.Forms.BindableProperty.Create("Location", typeof(CentreLocation), typeof(DistanceView));

        public CentreLocation Location
        {
            get => (CentreLocation)GetValue(LocationProperty);
            set => SetValue(LocationProperty, value);
        }

        /// <summary>
        /// Built anew on each read, so it follows the current PrimaryColor resource. If that key is
        /// missing, "currentColor" maps to an empty string.
        /// </summary>
        public Dictionary<string, string> PinStringMap
        {
            get
            {
                var pinColor = string.Empty;
                if (Xamarin.Forms.Application.Current.Resources.TryGetValue("PrimaryColor", out var color))
                {
                    // A resource under that key that is not a Color also leaves the empty string.
                    if (color is Xamarin.Forms.Color castedColor) pinColor = castedColor.ToHex();
                }

                return new Dictionary<string, string>
                {
                    {"currentColor", pinColor}
                };
            }
        }
    }
}
