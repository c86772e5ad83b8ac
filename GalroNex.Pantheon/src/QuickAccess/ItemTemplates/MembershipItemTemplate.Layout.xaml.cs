/*
 * Builds the membership card in code as a grid of five rows: brand logo and expired pill, name,
 * number, a type, expiry and benefits block, and a QR-code button. Most bindings use the template
 * itself as source, while IsExpired, ShowBenefits and the button's parameter bind to the inherited
 * context. When MembershipExpiry is non-empty, triggers widen the type name and move the benefits
 * link down a row.
 */
using System;
using FFImageLoading.Forms;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.MarkupExtensions;
using Xamarin.CommunityToolkit.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.QuickAccess.ItemTemplates
{
    using Application = Xamarin.Forms.Application;

	/// <summary>
	/// Interaction logic for MembershipItemTemplate.xaml
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MembershipItemTemplate : Grid
	{
		private MembershipItemTemplate membershipItemTemplate;
		private RowDefinition detailsRow;
		private Label membershipNumberLabel;
		private LinkableLabel LinkableLabel;

		/// <summary>
		/// Constructor for Membership item template.
		/// </summary>
		public MembershipItemTemplate() => InitializeComponent();

		private void InitializeComponent()
		{
			membershipItemTemplate = this;

			var notNullOrEmptyConverter = new IsNotNullOrEmptyConverter();
			var membershipTitleStyle = CreateLabelStyle("LatoBold", 27d);
			var membershipNumberStyle = CreateLabelStyle("LatoRegular", 34d);
			var membershipDescriptionStyle = CreateLabelStyle("LatoRegular", 18d);

			var resources = new ResourceDictionary();
			resources.Add("NotNullOrEmptyConverter", notNullOrEmptyConverter);
			resources.Add("MembershipTitle", membershipTitleStyle);
			resources.Add("MembershipNumber", membershipNumberStyle);
			resources.Add("MembershipDescription", membershipDescriptionStyle);
			resources.Add("MembershipLeftText", CreateLabelStyle("LatoBold", 18d));
			resources.Add("MembershipUsedText", CreateLabelStyle("LatoRegular", 16d));
			Resources = resources;

			Margin = new Thickness(0);
			Padding = new Thickness(16, 0);
			AutomationId = "MembershipItemTemplate";
			ColumnSpacing = 0;
			RowSpacing = 0;

			detailsRow = new RowDefinition { Height = GridLength.Auto };

			var card = new Grid
			{
				AutomationId = "MembershipCard",
				BackgroundColor = (Color)Application.Current.Resources["QuickAccessCardBackground"],
				ColumnSpacing = 0,
				HeightRequest = 370,
				RowSpacing = 0,
			};
			card.RowDefinitions.Add(new RowDefinition { Height = new GridLength(74) });
			card.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			card.RowDefinitions.Add(new RowDefinition { Height = new GridLength(55) });
			card.RowDefinitions.Add(detailsRow);
			card.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

			var brandLogo = new CachedImage
			{
				Margin = FlowThickness(new Thickness(0, 10, 20, 9)),
				Aspect = Aspect.AspectFit,
				DownsampleToViewSize = true,
				HorizontalOptions = LayoutOptions.EndAndExpand,
				WidthRequest = 80,
			};
			Grid.SetRow(brandLogo, 0);
			brandLogo.SetBinding(AutomationIdProperty, new Binding("Brand", stringFormat: "{0}MembershipBrandLogo", source: this));
			brandLogo.SetBinding(CachedImage.SourceProperty, new Binding("BrandLogo", source: this));
			card.Children.Add(brandLogo);

			var expiredPill = new Pill
			{
				Margin = FlowThickness(new Thickness(28, 0, 0, 0)),
				HorizontalOptions = LayoutOptions.Start,
				Style = (Style)Application.Current.Resources["ExpiredPill"],
				Text = Translate("ACCOUNT.MEMBERSHIP.EXPIRED"),
				VerticalOptions = LayoutOptions.Center,
			};
			Grid.SetRow(expiredPill, 0);
			expiredPill.SetBinding(IsVisibleProperty, new Binding("IsExpired"));
			card.Children.Add(expiredPill);

			var membershipNameLabel = new Label
			{
				Margin = FlowThickness(new Thickness(28, 0, 20, 0)),
				AutomationId = "MembershipName",
				LineBreakMode = LineBreakMode.TailTruncation,
				MaxLines = 2,
				Style = membershipTitleStyle,
			};
			Grid.SetRow(membershipNameLabel, 1);
			membershipNameLabel.SetBinding(Label.TextProperty, new Binding("ContactName", source: this));
			card.Children.Add(membershipNameLabel);

			membershipNumberLabel = new Label
			{
				Margin = FlowThickness(new Thickness(28, 0, 20, 0)),
				AutomationId = "MembershipNumber",
				Style = membershipNumberStyle,
			};
			Grid.SetRow(membershipNumberLabel, 2);
			membershipNumberLabel.SizeChanged += OnCardNumberSizeChanged;
			membershipNumberLabel.SetBinding(Label.TextProperty, new Binding("MembershipNumber", source: this));
			card.Children.Add(membershipNumberLabel);

			var membershipTypeLayout = new Grid
			{
				Margin = new Thickness(28, 0),
				AutomationId = "MembershipTypeLayout",
				ColumnSpacing = 10,
				RowSpacing = 0,
				VerticalOptions = LayoutOptions.Start,
			};
			membershipTypeLayout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			membershipTypeLayout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			membershipTypeLayout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			membershipTypeLayout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			membershipTypeLayout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			Grid.SetRow(membershipTypeLayout, 3);
			membershipTypeLayout.SizeChanged += VisualElement_OnSizeChanged;

			var membershipTypeDescriptionLabel = new Label
			{
				AutomationId = "MembershipTypeDescription",
				Style = membershipDescriptionStyle,
			};
			Grid.SetRow(membershipTypeDescriptionLabel, 0);
			Grid.SetColumn(membershipTypeDescriptionLabel, 0);
			Grid.SetColumnSpan(membershipTypeDescriptionLabel, 2);
			membershipTypeDescriptionLabel.SetBinding(IsVisibleProperty, new Binding("MembershipType", converter: notNullOrEmptyConverter, source: this));
			membershipTypeDescriptionLabel.SetBinding(Label.TextProperty, new Binding("MembershipType", source: this));
			membershipTypeLayout.Children.Add(membershipTypeDescriptionLabel);

			var membershipTypeNameLabel = new Label
			{
				AutomationId = "MembershipTypeName",
				Margin = new Thickness(0, 0, 10, 0),
				Style = membershipDescriptionStyle,
			};
			Grid.SetRow(membershipTypeNameLabel, 1);
			Grid.SetColumn(membershipTypeNameLabel, 0);
			Grid.SetColumnSpan(membershipTypeNameLabel, 1);
			membershipTypeNameLabel.SetBinding(Label.TextProperty, new Binding("MembershipTypeName", source: this));
			var typeNameExpiryTrigger = new DataTrigger(typeof(Label))
			{
				Binding = new Binding("MembershipExpiry", converter: notNullOrEmptyConverter, source: this),
				Value = "True",
			};
			typeNameExpiryTrigger.Setters.Add(new Setter { Property = Grid.ColumnSpanProperty, Value = 2 });
			typeNameExpiryTrigger.Setters.Add(new Setter { Property = MarginProperty, Value = new Thickness(0) });
			membershipTypeNameLabel.Triggers.Add(typeNameExpiryTrigger);
			membershipTypeLayout.Children.Add(membershipTypeNameLabel);

			var membershipExpiryLabel = new Label
			{
				AutomationId = "MembershipExpiry",
				Style = membershipDescriptionStyle,
				VerticalOptions = LayoutOptions.End,
			};
			Grid.SetRow(membershipExpiryLabel, 2);
			Grid.SetColumn(membershipExpiryLabel, 0);
			membershipExpiryLabel.SetBinding(IsVisibleProperty, new Binding("MembershipExpiry", converter: notNullOrEmptyConverter, source: this));
			membershipExpiryLabel.SetBinding(Label.TextProperty, new Binding("MembershipExpiry", source: this));
			membershipTypeLayout.Children.Add(membershipExpiryLabel);

			LinkableLabel = new LinkableLabel
			{
				LineBreakMode = LineBreakMode.WordWrap,
				MaxLines = 2,
				LinkPatternEnd = "LinkEnd",
				LinkPatternStart = "LinkStart",
				LinkStyle = (Style)Application.Current.Resources["MembershipLinkLabel"],
				Margin = new Thickness(0, 0, 0, 1),
				Text = Translate("QUICK_ACCESS.MEMBERSHIP.VIEW_BENEFITS"),
				VerticalOptions = LayoutOptions.End,
				HorizontalOptions = LayoutOptions.End,
				HorizontalTextAlignment = TextAlignment.End,
			};
			Grid.SetRow(LinkableLabel, 1);
			Grid.SetColumn(LinkableLabel, 1);
			LinkableLabel.SetBinding(IsVisibleProperty, new Binding("ShowBenefits"));
			LinkableLabel.SetBinding(LinkableLabel.LinkCommandProperty, new Binding("InformationCommand", source: this));
			LinkableLabel.SetBinding(LinkableLabel.LinkCommandParameterProperty, new Binding("ClassificationId", source: this));
			var benefitsExpiryTrigger = new DataTrigger(typeof(LinkableLabel))
			{
				Binding = new Binding("MembershipExpiry", converter: notNullOrEmptyConverter, source: this),
				Value = "True",
			};
			benefitsExpiryTrigger.Setters.Add(new Setter { Property = Grid.RowProperty, Value = 2 });
			LinkableLabel.Triggers.Add(benefitsExpiryTrigger);
			membershipTypeLayout.Children.Add(LinkableLabel);

			card.Children.Add(membershipTypeLayout);

			var revealQrCodeButton = new Button
			{
				Margin = new Thickness(28, 5, 28, 20),
				AutomationId = "RevealQRCodeButton",
				Style = (Style)Application.Current.Resources["SecondaryOutlineButton"],
				Text = Translate("QUICK_ACCESS.MEMBERSHIP.REVAL_QR_CODE", true),
				VerticalOptions = LayoutOptions.End,
			};
			Grid.SetRow(revealQrCodeButton, 4);
			Grid.SetRowSpan(revealQrCodeButton, 1);
			revealQrCodeButton.SetBinding(Button.CommandProperty, new Binding("RevealQRCommand", source: this));
			revealQrCodeButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
			card.Children.Add(revealQrCodeButton);

			Children.Add(card);
		}

		/// <summary>
		/// The font family is set as a DynamicResource, so later changes to that key reach the
		/// label; the text color is read from application resources once per call.
		/// </summary>
		private static Style CreateLabelStyle(string fontFamilyKey, double fontSize)
		{
			var style = new Style(typeof(Label));
			style.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = new DynamicResource(fontFamilyKey) });
			style.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = fontSize });
			style.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Application.Current.Resources["LightTextColor"] });
			return style;
		}

		private static Thickness FlowThickness(Thickness value) =>
			(Thickness)((IMarkupExtension)new FlowDirectionThicknessExtension { Value = value }).ProvideValue(null);

		/// <summary>
		/// Runs the translation markup extension directly with a null service provider.
		/// </summary>
		private static string Translate(string key, bool isUppercase = false) =>
			(string)((IMarkupExtension)new StaticTranslateExtension { Key = key, IsUppercase = isUppercase }).ProvideValue(null);
	}
}
