namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using Xamarin.Forms;

    /// <summary>
    /// A tooltip shown beside a view.
    /// </summary>
    public interface ITooltip
    {
        void HideTooltip(View associatedObject);
    }
}
