/*
 * Builds in code the list item template for one deposit-balance country: a four-row grid with the
 * country name as a header, a separator, a stacked list of that country's locations drawn with the
 * location template, and a filled separator at the bottom. Colors come from the page's resources,
 * or from the application's if the page lacks the key.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DepositBalances
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class DepositBalancesPage : BaseContentPage<DepositBalancesPageViewModel>
    {
        private static DataTemplate CreateDepositBalanceLocationTemplate() => DepositBalanceLocationTemplate;

        private DataTemplate CreateDepositBalanceCountryTemplate()
        {
            // The factory runs once for each item created, so every country gets its own grid, and
            // its bindings resolve against that item's binding context.
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    BackgroundColor = FindColorResource("LightBackgroundColor"),
                    RowSpacing = 0d
                };
                // There are four Auto rows, one for each child in rows 0 to 3, and each row is
                // sized to its content.
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                var countryLabel = new HeaderLabel
                {
                    AutomationId = "CountryLabel",
                    BackgroundColor = FindColorResource("LightBackgroundColor")
                };
                Grid.SetRow(countryLabel, 0);
                countryLabel.SetBinding(HeaderLabel.TextProperty, new Binding(nameof(DepositBalanceCountry.Name)));
                grid.Children.Add(countryLabel);

                var separator = new HorizontalSeparator();
                Grid.SetRow(separator, 1);
                grid.Children.Add(separator);

                var locationsLayout = new StackLayout();
                Grid.SetRow(locationsLayout, 2);
                // BindableLayout creates one child per entry of DepositBalanceLocations, using the
                // item template set below.
                locationsLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding(nameof(DepositBalanceCountry.DepositBalanceLocations)));
                locationsLayout.Spacing = 0d;
                BindableLayout.SetItemTemplate(locationsLayout, CreateDepositBalanceLocationTemplate());
                grid.Children.Add(locationsLayout);

                var filledSeparator = new HorizontalSeparatorFilled();
                Grid.SetRow(filledSeparator, 3);
                filledSeparator.BackgroundColor = FindColorResource("PageBackgroundColor");
                // Only the lower border is shown, which closes off the bottom of each country
                // block.
                filledSeparator.SetValue(HorizontalSeparatorFilled.IsLowerBorderVisibleProperty, true);
                filledSeparator.SetValue(HorizontalSeparatorFilled.IsUpperBorderVisibleProperty, false);
                grid.Children.Add(filledSeparator);

                return grid;
            });
        }

        /// <summary>
        /// Page resources are checked first. A key missing from both dictionaries makes the
        /// application indexer throw, and a value that is not a Color fails the cast.
        /// </summary>
        private Color FindColorResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var pageValue))
            {
                return (Color)pageValue;
            }

            return (Color)Application.Current.Resources[key];
        }
    }
}
