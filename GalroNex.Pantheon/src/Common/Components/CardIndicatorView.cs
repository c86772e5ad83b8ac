using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// The dots under a card carousel, one IndicatorItemTemplate per card.
    /// </summary>
    public class CardIndicatorView : IndicatorView
    {
        public CardIndicatorView()
        {
            IndicatorTemplate = new DataTemplate(typeof(IndicatorItemTemplate));
        }
    }
}
