/*
 * Xamarin.Forms page built entirely from its compiled XAML.
 */
using System.CodeDom.Compiler;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Main
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public sealed partial class MainPage : ContentPage
	{
		public MainPage()
		{
            // Without this call the XAML content never loads.
            InitializeComponent();
		}
	}
}
