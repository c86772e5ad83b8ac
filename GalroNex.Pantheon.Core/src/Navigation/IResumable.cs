namespace GalroNex.Pantheon.Core.Navigation
{
    /// <summary>
    /// A view model whose page can be saved in a user flow and rebuilt from the segment later, or resumed with new parameters.
    /// </summary>
    public interface IResumable
    {
        NavigationSegment SaveState();

        System.Threading.Tasks.Task Resume(INavigationParameters navigationParameters);
    }
}
