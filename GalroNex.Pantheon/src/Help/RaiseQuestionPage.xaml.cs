/*
 * Scrolls the page so the need-help label is at the top whenever the NeedsHelp radio button
 * becomes checked. The constructor builds the XAML controls and subscribes to the button's
 * property changes, and the finalizer unsubscribes.
 */
using System.ComponentModel;

using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Help;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Help;

/// <summary>
/// The Raise Question Page.
/// </summary>
[XamlCompilation(XamlCompilationOptions.Compile)]
public sealed partial class RaiseQuestionPage : BaseContentPage<RaiseQuestionPageViewModel>
{
    /// <summary>
    /// Initializes an new instance of the <see cref="RaiseQuestionPage"/> class.
    /// </summary>
    public RaiseQuestionPage()
    {
        this.InitializeComponent();
        // Must follow InitializeComponent, which creates the named button.
        this.NeedsHelpRadioButton.PropertyChanged += this.NeedsHelpRadioButton_PropertyChanged;
    }

    /// <inheritdoc/>
    ~RaiseQuestionPage()
    {
        this.NeedsHelpRadioButton.PropertyChanged -= this.NeedsHelpRadioButton_PropertyChanged;
    }

    private void NeedsHelpRadioButton_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // PropertyChanged fires for every bindable property, so only IsChecked changes are
        // handled.
        if (e.PropertyName == "IsChecked")
        {
            // Unchecking also raises this event, so scrolling happens only on becoming checked.
            if (this.NeedsHelpRadioButton.IsChecked)
            {
                // The animated scroll is not awaited, so the handler returns at once.
                this.ScrollView.ScrollToAsync(this.NeedHelpLabel, ScrollToPosition.Start, true);
            }
        }
    }
}
