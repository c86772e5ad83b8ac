/*
 * Shows a full-page popup bound to a comparison view model. When a header label is first measured,
 * LabelOnSizeChanged sizes it from its parent's height and offsets it by half the tallest label
 * height seen. It keeps handled labels in a list so shorter ones can follow a new maximum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.VirtualOffice
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CompareProductsPopupPage : BaseFullPagePopupPage, IPopupView<CompareProductsPopupViewModel>
	{
		/// <summary>
		/// Tallest header height so far, truncated to int; zero until the first label is handled.
		/// </summary>
		private int _maxLabelHeaderSize = 0;
		private readonly List<Label> _headerLabels = new List<Label>();
		
		public CompareProductsPopupPage()
		{
			InitializeComponent();
		}
		
		public CompareProductsPopupViewModel ViewModel
		{
			get => this.BindingContext as CompareProductsPopupViewModel;
			set => this.BindingContext = value;
		}
		
		private void LabelOnSizeChanged(object sender, EventArgs e)
		{
			var label = sender as Label;
			
			// Labels that already have a margin are skipped on later size changes.
			if (label?.Text != null && label.Width > 0 && label.Height > 0 && label.Margin.IsEmpty)
			{
				var intLabelHeight = (int) label.Height;
				if (intLabelHeight > _maxLabelHeaderSize)
				{
					_maxLabelHeaderSize = intLabelHeight;
					var margin = (double) _maxLabelHeaderSize / 2.0;
					// Earlier labels shorter than the new maximum are re-offset too.
					var lowLabels = _headerLabels.Where(x => (int) x.Height < _maxLabelHeaderSize);
					foreach (var item in lowLabels)
					{
						item.Margin = new Thickness(-margin, margin, -margin, margin);
					}
				}

				// Example: a maximum of 30 gives a margin of -15, 15, -15, 15.
				var lineHeaderMargin = (double) _maxLabelHeaderSize / 2.0;
				
				label.WidthRequest = (label.Parent as View).Height;
				label.HeightRequest = 40.0;
				label.Margin = new Thickness(-lineHeaderMargin, lineHeaderMargin, -lineHeaderMargin, lineHeaderMargin);
				
				if (!_headerLabels.Contains(label))
				{
					_headerLabels.Add(label);
				}
			}
		}
	}
}
