using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.Availability;

namespace GalroNex.Pantheon.Search.Availability;

public sealed partial class AvailableTimesPage : BaseContentPage<AvailableTimesViewModel>
{
}
