using System.Diagnostics.CodeAnalysis;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Components.ItemTemplates;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.Effects;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Domain.Models.Contacts;
using GalroNex.Pantheon.Core.Home;
using Xamarin.Forms;
using Xamarin.CommunityToolkit.Converters;
using PersonalNameConverter = GalroNex.Pantheon.Common.Converters.PersonalNameConverter;
using GalroNex.Pantheon.Common.Components.SearchWithSuggestions;
using GalroNex.Pantheon.Common.MarkupExtensions;

namespace GalroNex.Pantheon.Bookings
{
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Xaml")]
    public partial class InviteAttendeesPage : BaseContentPage<InviteAttendeesViewModel>
    {
    }
}
