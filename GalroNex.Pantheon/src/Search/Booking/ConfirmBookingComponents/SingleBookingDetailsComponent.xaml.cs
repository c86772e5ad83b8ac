/*
 * A compiled XAML stack layout that exposes an EndDate bindable property, so a hosting page can
 * bind a date in and receive changes back.
 */
using System;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Booking.ConfirmBookingComponents
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public sealed partial class SingleBookingDetailsComponent : StackLayout
  {
    public SingleBookingDetailsComponent()
    {
      // Builds the child views declared in the matching XAML.
      InitializeComponent();
    }

    /// <summary>
    /// Bindings to EndDate default to two-way, so changes made here flow back to the bound source.
    /// </summary>
    public static readonly BindableProperty EndDateProperty =
      BindableProperty.Create("EndDate", typeof(DateTime), typeof(SingleBookingDetailsComponent), null, BindingMode.TwoWay);

    public DateTime EndDate
    {
      get { return (DateTime)GetValue(EndDateProperty); }
      set { SetValue(EndDateProperty, value); }
    }
  }
}
