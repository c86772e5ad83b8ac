namespace GalroNex.Pantheon.Team
{
    using GalroNex.Pantheon.Common.MarkupExtensions;
    using GalroNex.Pantheon.Common.Pages;
    using GalroNex.Pantheon.Core.ViewModels.Team;

    /// <summary>
    /// Team key contacts page.
    /// </summary>
    public sealed partial class TeamKeyContactsPage : BaseContentPage<TeamKeyContactsPageViewModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TeamKeyContactsPage" /> class.
        /// </summary>
        public TeamKeyContactsPage()
        {
            // Builds the page from its XAML; specificKeysView stays null and the title is unset
            // until this runs.
            this.InitializeComponent();
        }
    }
}
