using GalroNex.Pantheon.Core.ViewModels.Accounts;
using GalroNex.Pantheon.Core.ViewModels.Essentials;
using GalroNex.Pantheon.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Runtime.CompilerServices;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.Utils;
using GalroNex.Pantheon.Core.Enum;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.ViewModels.Products;
using GalroNex.Pantheon.Diagnostics;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Products;
using GalroNex.Pantheon.Models.Validation;
using DryIoc;
using GalroNex.Pantheon.Core.Enum.Accounts;
using static GalroNex.Pantheon.Core.Abstractions.Contracts.Accounts.ICompanyAccountService;

namespace GalroNex.Pantheon.Accounts
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class EditCompanyDetailsPage : BaseContentPage<EditCompanyDetailsPageViewModel>
    {
        
    }
}
