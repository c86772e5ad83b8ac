/*
 * Extends WebView with a two-way bindable double, FocusedElementAddedValue, which starts at zero.
 * It also adds a FormSubmitted event, raised through SendFormSubmitted.
 */
#region using

using System;
using Xamarin.Forms;

#endregion

namespace GalroNex.Pantheon.Common.Components
{
    public class CustomWebView : WebView
    {
        public event EventHandler FormSubmitted;

        public static readonly BindableProperty FocusedElementAddedValueProperty =
            BindableProperty.Create (nameof (FocusedElementAddedValue), typeof(double), typeof(CustomWebView), 0d, BindingMode.TwoWay);

        public double FocusedElementAddedValue
        {
            get => (double)GetValue (FocusedElementAddedValueProperty);
            set => SetValue (FocusedElementAddedValueProperty, value);
        }

        public void SendFormSubmitted ()
        {
            // The null-conditional call makes this do nothing when no handler is subscribed.
            FormSubmitted?.Invoke (this, EventArgs.Empty);
        }
    }
}
