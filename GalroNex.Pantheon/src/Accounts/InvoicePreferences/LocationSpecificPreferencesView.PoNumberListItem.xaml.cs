/*
 * Builds a list item that shows one PO number entry as a group label followed by the number, using
 * data bindings. The group text passes through a converter that is looked up by key, first in this
 * view's resources and then in the application's.
 */
using Xamarin.Forms;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Models.Models.Accounts.InvoicePreferences;

namespace GalroNex.Pantheon.Accounts.InvoicePreferences
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class LocationSpecificPreferencesView : Grid
    {
        private UnorderedListItem CreatePoNumberListItem()
        {
            var listItem = new UnorderedListItem();
            listItem.SetValue(Element.AutomationIdProperty, "PoNumbersListItem");

            var formattedText = new FormattedString();

            var groupSpan = new Span();
            // The format adds a colon after the converted group text. If the converter is missing,
            // or is not an IValueConverter, the cast yields null and the raw value is formatted
            // instead.
            groupSpan.SetBinding(Span.TextProperty, new Binding(
                nameof(InvoiceSplitPoNumber.GroupDescription),
                BindingMode.Default,
                FindStaticResource("EnumTranslationConverter") as IValueConverter,
                null,
                "{0}:"));
            formattedText.Spans.Add(groupSpan);

            var poNumberSpan = new Span();
            // The leading space separates this span from the colon, so the combined text reads
            // like "Billing: 12345".
            poNumberSpan.SetBinding(Span.TextProperty, new Binding(
                nameof(InvoiceSplitPoNumber.PoNumber),
                BindingMode.Default,
                null,
                null,
                " {0}"));
            formattedText.Spans.Add(poNumberSpan);

            listItem.SetValue(UnorderedListItem.FormattedTextProperty, formattedText);
            return listItem;
        }

        private object FindStaticResource(string key)
        {
            // A key in this view's resources takes precedence over the same key in application
            // resources. Null is returned when neither has it.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            var applicationResources = Application.Current?.Resources;
            if (applicationResources != null && applicationResources.TryGetValue(key, out value))
            {
                return value;
            }

            return null;
        }
    }
}
