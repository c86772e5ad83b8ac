using CoreGraphics;
using Foundation;
using GalroNex.Pantheon.Core.ViewModels;
using ObjCRuntime;
using System;
using UIKit;
using Xamarin.Forms;
using Xamarin.Forms.Platform.iOS;

namespace GalroNex.Pantheon.iOS
{
    public class PersistentEntry : EntryCellRenderer
    {
        public override UITableViewCell GetCell(Cell item, UITableViewCell reusableCell, UITableView tv)
        {

#if !AppStore
            Console.WriteLine(String.Format("RowHeight: {0}, {1}, {2}", item.RenderHeight, item.Height, tv.RowHeight));
#endif

	    	if ((NativeVersion.MajorVersion < 11) || (item.RenderHeight < 43))
			item.RenderHeight = 43;

	    	UIAccessibility.PostNotification(UIAccessibilityPostNotification.Announcement, new NSString(""));

            return base.GetCell(item, reusableCell, tv);
        }

        protected override void SetupCell(UITableViewCell cell, UITableView tv)
        {
			base.SetupCell(cell, tv);

			SetLabelProperties(cell.TextLabel);
			
			var textField = cell.ContentView.Subviews[0].Subviews[1] as UITextField;
            textField.EditingChanged += TextFieldEditingChanged;

		    Console.WriteLine(String.Format("{0}: {1}, {2}", textField.TextAlignment, textField.LeftView, textField.RightView));
            
            if (textField.TextAlignment == UITextAlignment.Left)
		    	textField.TextAlignment = UITextAlignment.Right;

        }

        private void TextFieldEditingChanged(object sender, EventArgs e)
        {
            var viewModel = (sender as UITextField).Tag.Handle.ToObject() as FormViewModel;
            var textField = (sender as UITextField);
            if (viewModel != null && textField != null)
            {
                viewModel.SetText(textField.Text);
            }
        }
		
		private void SetLabelProperties(UILabel label)
		{
			
			if (string.IsNullOrEmpty(label.Text))
			{
				label.IsAccessibilityElement = false;
				label.AccessibilityElementsHidden = true;
				label.AccessibilityTraits = UIAccessibilityTrait.None;
				label.AccessibilityEnabled = false;
				label.Hidden = true;
			}
			else
			{
	    			label.IsAccessibilityElement = true;
	    			label.AccessibilityLabel = label.Text;
	    			label.AccessibilityTraits = UIAccessibilityTrait.StaticText;
				label.AccessibilityElementsHidden = false;
				label.AccessibilityEnabled = true;
				label.Hidden = false;
				label.Enabled = true;
			}
		}
    }
}
