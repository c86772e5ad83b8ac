using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
using system = System;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Models.Models.Contacts;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.CentreDetails
{
    [XamlFilePath("Search\\CentreDetails\\ManageCentrePage.xaml")]
    public sealed partial class ManageCentrePage :BaseContentPage<ManageCentrePageViewModel>
    {
    }
}
