/*
 * Code-behind for a Xamarin.Forms Grid that shows one membership card; XAML binds to its bindable
 * properties. A change to the membership number and each call of the size handler refit the
 * number's font to the card's width; the field _currentDisplayedMembershipNumber carries the last
 * fitted text between calls. A positive PeekAreaPadding sets the card's width from the main page's
 * width, and the grid's size handler resizes the details row and narrows the link label to its
 * longest word.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.Components;

namespace GalroNex.Pantheon.QuickAccess.ItemTemplates
{
    using Application = Xamarin.Forms.Application;

  public partial class MembershipItemTemplate : Grid
  {
    /// <summary>
    /// Last number text whose font was fitted; it stays null until a fit runs with a positive
    /// width, so the same text is never fitted twice.
    /// </summary>
    private string _currentDisplayedMembershipNumber;

    public static readonly BindableProperty BrandLogoProperty = BindableProperty.Create(nameof(BrandLogo), typeof(string), typeof(MembershipItemTemplate));
    public static readonly BindableProperty ContactNameProperty = BindableProperty.Create(nameof(ContactName), typeof(string), typeof(MembershipItemTemplate));
    /// <summary>
    /// Each new number runs the fitting code through OnMembershipNumberPropertyChanged.
    /// </summary>
    public static readonly BindableProperty MembershipNumberProperty = BindableProperty.Create(nameof(MembershipNumber), typeof(string), typeof(MembershipItemTemplate), propertyChanged: OnMembershipNumberPropertyChanged);
    public static readonly BindableProperty MembershipTypeProperty = BindableProperty.Create(nameof(MembershipType), typeof(string), typeof(MembershipItemTemplate));
    public static readonly BindableProperty MembershipTypeNameProperty = BindableProperty.Create(nameof(MembershipTypeName), typeof(string), typeof(MembershipItemTemplate));
    public static readonly BindableProperty MembershipExpiryProperty = BindableProperty.Create(nameof(MembershipExpiry), typeof(string), typeof(MembershipItemTemplate));
    public static readonly BindableProperty IsUnlimitedProperty = BindableProperty.Create(nameof(IsUnlimited), typeof(bool), typeof(MembershipItemTemplate));
    public static readonly BindableProperty InformationCommandProperty = BindableProperty.Create(nameof(InformationCommand), typeof(ICommand), typeof(MembershipItemTemplate));
    public static readonly BindableProperty RevealQRCommandProperty = BindableProperty.Create(nameof(RevealQRCommand), typeof(ICommand), typeof(MembershipItemTemplate));
    /// <summary>
    /// Only positive values reach the width calculation in OnPeekAreaPaddingPropertyChanged.
    /// </summary>
    public static readonly BindableProperty PeekAreaPaddingProperty = BindableProperty.Create(nameof(PeekAreaPadding), typeof(int), typeof(MembershipItemTemplate), propertyChanged: OnPeekAreaPaddingPropertyChanged);
    public static readonly BindableProperty BrandProperty = BindableProperty.Create(nameof(Brand), typeof(string), typeof(MembershipItemTemplate));
    public static readonly BindableProperty ClassificationIdProperty = BindableProperty.Create(nameof(ClassificationId), typeof(int), typeof(MembershipItemTemplate));

    public string BrandLogo
    {
      set { SetValue(BrandLogoProperty, value); }
      get { return (string)GetValue(BrandLogoProperty); }
    }

    public string ContactName
    {
      set { SetValue(ContactNameProperty, value); }
      get { return (string)GetValue(ContactNameProperty); }
    }

    public string MembershipNumber
    {
      set { SetValue(MembershipNumberProperty, value); }
      get { return (string)GetValue(MembershipNumberProperty); }
    }

    public string MembershipType
    {
      set { SetValue(MembershipTypeProperty, value); }
      get { return (string)GetValue(MembershipTypeProperty); }
    }

    public string MembershipTypeName
    {
      set { SetValue(MembershipTypeNameProperty, value); }
      get { return (string)GetValue(MembershipTypeNameProperty); }
    }

    public string MembershipExpiry
    {
      set { SetValue(MembershipExpiryProperty, value); }
      get { return (string)GetValue(MembershipExpiryProperty); }
    }

    public bool IsUnlimited
    {
      set { SetValue(IsUnlimitedProperty, value); }
      get { return (bool)GetValue(IsUnlimitedProperty); }
    }

    public ICommand InformationCommand
    {
      set { SetValue(InformationCommandProperty, value); }
      get { return (ICommand)GetValue(InformationCommandProperty); }
    }

    public ICommand RevealQRCommand
    {
      set { SetValue(RevealQRCommandProperty, value); }
      get { return (ICommand)GetValue(RevealQRCommandProperty); }
    }

    public int PeekAreaPadding
    {
      set { SetValue(PeekAreaPaddingProperty, value); }
      get { return (int)GetValue(PeekAreaPaddingProperty); }
    }

    public string Brand
    {
      set { SetValue(BrandProperty, value); }
      get { return (string)GetValue(BrandProperty); }
    }

    public int ClassificationId
    {
      set { SetValue(ClassificationIdProperty, value); }
      get { return (int)GetValue(ClassificationIdProperty); }
    }

    protected void OnCardNumberSizeChanged(object sender, EventArgs e)
    {
      // Width is negative or zero until a layout pass gives the card its size. Returning here
      // leaves the cached number unset, so a later call still fits it.
      if (membershipItemTemplate.Width <= 0) { return; }

      // Reads the label's shown text rather than the MembershipNumber property, and empty or
      // unchanged text ends the call before the cache is updated.
      var text = membershipNumberLabel.Text;
      if (string.IsNullOrEmpty(text) || _currentDisplayedMembershipNumber == text) { return; }

      _currentDisplayedMembershipNumber = text;

      var containerWidth       = membershipItemTemplate.Width;
      var membershipNumber     = membershipNumberLabel.Text.Length;
      // The same 34 is the one-line font size set below; width over 34 gives the characters
      // counted for one line, e.g. 340 / 34 = 10.
      var idealAmountInOneLine = Math.Round(containerWidth / 34, MidpointRounding.ToEven);

      // Banker's rounding decides the edge: with 10 per line, 14 characters give 1.4 → 1 and keep
      // size 34, but 15 give 1.5 → 2 and shrink.
      var numberOfLines = Math.Round(membershipNumber / idealAmountInOneLine, MidpointRounding.ToEven);

      if (numberOfLines > 1)
      {
        var idealAmountInOneLineForCurrentNumber = Math.Round(containerWidth / membershipNumberLabel.Text.Length, MidpointRounding.ToEven);

        // Example: width 340 and 25 characters give 340 / 25 = 13.6 → 14, plus 2 × density; at
        // density 3 the font is 20.
        membershipNumberLabel.FontSize = Math.Round(idealAmountInOneLineForCurrentNumber, MidpointRounding.AwayFromZero) + (2 * DeviceDisplay.MainDisplayInfo.Density);
      }
      else
      {
        membershipNumberLabel.FontSize = 34;
      }
    }

    static void OnMembershipNumberPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
      var thisControl = (MembershipItemTemplate)bindable;

      // Passes the label as sender, though the fitting code reads neither sender nor args.
      thisControl.OnCardNumberSizeChanged(thisControl.membershipNumberLabel, new EventArgs());
    }

    private static void OnPeekAreaPaddingPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
      // Example: page width 400 and padding 40 give a WidthRequest of 360; zero or negative
      // padding leaves the width as it was.
      if (bindable is MembershipItemTemplate template && newValue is int value && value > 0)
        template.WidthRequest = Application.Current.MainPage.Width - value;
    }

    /// <summary>
    /// Uses sender as a Grid; first picks the details row height and vertical placement, then
    /// narrows the link label if it takes over half the usable width.
    /// </summary>
    private void VisualElement_OnSizeChanged(object sender, EventArgs e)
    {
      var grid = sender as Grid;

      // A laid-out height up to 90 (e.g. 60) pins the row at 90 and centres the grid; height 0
      // before layout, or above 90, uses an Auto row aligned to the top.
      if (grid.Height is double height && height > 0 && height <= 90)
      {
        detailsRow.Height = new GridLength(90);
        grid.VerticalOptions = LayoutOptions.Center;
      }
      else
      {
        detailsRow.Height = GridLength.Auto;
        grid.VerticalOptions = LayoutOptions.Start;
      }

      var labelContainerWidthRequest = grid.Width - grid.ColumnSpacing;

      if (grid.Width > 0 && LinkableLabel.Width > labelContainerWidthRequest / 2)
      {
        // Splits the first link span's text on spaces and sorts words by length, longest first; a
        // null span or text makes the list null and skips the resize.
        var longestString = LinkableLabel.LinkSpan.Item1?.Text?.Split(' ')?.OrderByDescending(x => x.Length).ToList();

        if (longestString != null && longestString.Count > 0)
        {
          var label = new Label
          {
            Text = longestString[0],
            Style = LinkableLabel.LinkStyle,
            VerticalOptions = LayoutOptions.End,
            HorizontalOptions = LayoutOptions.End
          };

          // The temporary label in the link style sits in column 1, row 1 only while it is
          // measured and is removed in the same call, so the grid keeps no extra child.
          grid.Children.Add(label, 1, 1);

          var size = label.Measure(double.PositiveInfinity, 45);

          grid.Children.Remove(label);

          // Width of the longest word plus 5, so that word fits on one line of the link label.
          LinkableLabel.WidthRequest = size.Request.Width + 5;
        }
      }
    }
  }
}
