namespace GalroNex.Pantheon.Common.Pages
{
    using System;

    using GalroNex.Pantheon.Common.Components;
    using GalroNex.Pantheon.Core;
    using GalroNex.Pantheon.Core.ViewModels;

    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    /// <summary>
    /// Base class for all content pages, implements common top and bottom bars .
    /// </summary>
    /// <typeparam name="T">Type of the view model.</typeparam>
    public partial class BaseContentPage<T> : CommonContentPage
        where T : class
    {
    }
}
