/*
 * Code-behind whose constructor builds this item template from its paired XAML.
 */
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.AddService.ItemTemplates
{
    public sealed partial class SingleDeliveryItemTemplate : BaseDeliveryItemTemplate
    {
		public SingleDeliveryItemTemplate()
		{
			// Loads the XAML layout; named controls stay unset until this runs.
			InitializeComponent();
		}
	}
}
