using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.ViewModels.Search.ContactCentre;

namespace GalroNex.Pantheon.Search.ContactCentre
{
    public partial class ContactCentrePage : BaseContentPage<ContactCentrePageViewModel>
    {

    }
}
