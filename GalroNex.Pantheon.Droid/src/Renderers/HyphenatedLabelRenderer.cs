/*
 * Sets how a HyphenatedAutosizeLabel's text wraps and sizes on Android. On OS version 8 or later
 * it sets hyphenation and autosizing directly on the existing native control. On older versions it
 * builds an AppCompatTextView, copies the label's color, line limit, font size and text binding
 * onto it, and swaps it in as the native control. An IncompatibleClassChangeError in either path
 * is logged instead of thrown. Setup runs only when an element attaches and the control already
 * has text.
 */
using Android.Content;
using Android.Util;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Widget;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using WidgetLabel = Android.Widget.TextView;

namespace GalroNex.Pantheon.Droid.Renderers
{
    public class HyphenatedLabelRenderer : LabelRenderer
    {
        private readonly ITelemetryService _telemetryService;

        public HyphenatedLabelRenderer(Context context) : base(context)
        {
            using var resolverContext = DryIoc.ResolverContext.OpenScope(AppContainer.Instance);
            _telemetryService = resolverContext.Resolve<ITelemetryService>();
        }

        protected override bool ManageNativeControlLifetime => false;

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);

            if (Element != null && Control?.Text != null)
            {
                var hyphenatedLabel = Element as HyphenatedAutosizeLabel;

                try
                {
                    // DeviceInfo.Version is the Android OS version, so this compares the major
                    // release number, not the API level.
                    if (DeviceInfo.Version.Major >= 8)
                    {
                        Control.HyphenationFrequency = hyphenatedLabel.IsHyphenated
                            ? Android.Text.HyphenationFrequency.Normal
                            : Android.Text.HyphenationFrequency.None;

                        // Uniform lets the text shrink to fit the view; None keeps the set size.
                        Control.SetAutoSizeTextTypeWithDefaults(
                            hyphenatedLabel.IsAutoTextSizeWithDefaults ? Android.Widget.AutoSizeTextType.Uniform : Android.Widget.AutoSizeTextType.None);
                    }
                    else
                    {
                        var appCompatTextView = new AppCompatTextView(Context);
                        ConfigureAppCompatTextViewForHyphenatedLabel(hyphenatedLabel, appCompatTextView);
                        SetNativeControl(appCompatTextView);
                        // In this path autosizing is always uniform, whatever
                        // IsAutoTextSizeWithDefaults says.
                        TextViewCompat.SetAutoSizeTextTypeWithDefaults(Control, TextViewCompat.AutoSizeTextTypeUniform);
                    }
                }
                catch (Java.Lang.IncompatibleClassChangeError ex)
                {
                    _telemetryService.TrackError(ex);
                }
            }
        }

        private void ConfigureAppCompatTextViewForHyphenatedLabel(
            HyphenatedAutosizeLabel hyphenatedLabel,
            AppCompatTextView appCompatTextView)
        {
            // These values are copied once from the element; this method is only called while the
            // element attaches.
            appCompatTextView.SetTextColor(Element.TextColor.ToAndroid());
            appCompatTextView.SetMaxLines(Element.MaxLines);
            appCompatTextView.SetTextSize(ComplexUnitType.Sp, (float)Element.FontSize);
            appCompatTextView.Gravity = Android.Views.GravityFlags.Center;
            appCompatTextView.SetBindingContext(hyphenatedLabel.BindingContext);
            // The native Text is bound to the Label property of the label's binding context, not
            // to the Forms Label.Text.
            appCompatTextView.SetBinding("Text", new Binding("Label"));
            appCompatTextView.HyphenationFrequency = hyphenatedLabel.IsHyphenated
                ? Android.Text.HyphenationFrequency.Normal
                : Android.Text.HyphenationFrequency.None;
        }
    }
}
