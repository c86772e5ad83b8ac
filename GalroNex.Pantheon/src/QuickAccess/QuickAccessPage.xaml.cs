/*
 * Partial page typed to QuickAccessPageViewModel, whose two static helpers read values from a view
 * model that may be null.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.QuickAccess;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.QuickAccess
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("QuickAccess\\QuickAccessPage.xaml")]
    public sealed partial class QuickAccessPage : BaseContentPage<QuickAccessPageViewModel>
    {
        /// <summary>
        /// On a null view model this returns default, a null command with Execute false; otherwise
        /// it pairs the view model's LoginOrRegisterCommand with true.
        /// </summary>
        private static (IAsyncCommand Command, bool Execute) LoginOrRegisterCommand(QuickAccessPageViewModel viewmodel)
        {
            return viewmodel == null
                ? default
                : (viewmodel.LoginOrRegisterCommand, true);
        }

        /// <summary>
        /// Hands back the view model unchanged as object, null included.
        /// </summary>
        private static object LoadLoginOrRegister(QuickAccessPageViewModel viewmodel)
        {
            return viewmodel;
        }
    }
}
