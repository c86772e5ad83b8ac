/*
 * Builds the direct debit review page entirely in code: a scroll view, shown once Initialized is
 * true, wraps one vertical stack whose child order is the on-screen order. Most pieces bind to the
 * view model. The SEPA and DirectDebit detail views, the SEPA confirmation row and the ACH toast
 * text switch through data triggers on the direct debit type. The guarantee texts and the bottom
 * separator hide when GuaranteeHtml is null or empty. Resources are looked up on the page first,
 * then application-wide.
 */
using System;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Configuration.Core;
using GalroNex.Pantheon.Core;
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Common.View;
using Xamarin.CommunityToolkit.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DirectDebit
{
    using Application = Xamarin.Forms.Application;

	public sealed partial class ReviewDirectDebitPage : BaseContentPage<ReviewDirectDebitPageViewModel>
	{
		private BaseContentPage<ReviewDirectDebitPageViewModel> root;

		private const string DirectDebitTypePath = "DirectDebitAccountCentre.DirectDebitType";
		private const string TranslationPrefix = "ACCOUNT.BILLING_AND_PAYMENTS.DIRECT_DEBIT.REVIEW_DIRECT_DEBIT_PAGE.";

		/// <summary>
		/// The converter must be added to Resources before any CreateGuaranteeVisibilityBinding
		/// call, because that lookup reads the page dictionary first.
		/// </summary>
		private void InitializeComponent()
		{
			root = this;

			BackgroundColor = (Color)FindResource("PageBackgroundColor");
			SetBinding(CommonContentPage.IsNavigationBarSeparatorVisibleProperty,
				new Binding("Initialized", converter: (IValueConverter)FindResource("InverseBoolConverter")));
			SetValue(CommonContentPage.IsOverlayVisibleProperty, true);
			SetValue(CommonContentPage.NavigationBarOverlayHorizontalOptionsProperty, LayoutOptions.Center);

			Resources.Add("NotNullOrEmptyConverter", new IsNotNullOrEmptyConverter());
			Resources.Add(new ResourceDictionary());

			var progressBar = new CircleProgressBar();
			progressBar.SetValue(CircleProgressBar.CurrentStepProperty, 2);
			progressBar.SetValue(VisualElement.HeightRequestProperty, 50d);
			progressBar.SetValue(CircleProgressBar.TotalStepsProperty, 2);
			progressBar.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
			SetValue(CommonContentPage.NavigationBarOverlayProperty, progressBar);

			var scrollView = new ScrollView();
			scrollView.SetBinding(VisualElement.IsVisibleProperty, new Binding("Initialized"));

			var mainLayout = new StackLayout
			{
				BackgroundColor = (Color)FindResource("LightBackgroundColor"),
				Spacing = 0d
			};

			// Supersede message
			var supercedeToast = new ToastView { AutomationId = "SupercedeToast" };
			supercedeToast.Description = Translate(TranslationPrefix + "SUPERCEDE_MESSAGE");
			supercedeToast.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowSupercedeMessage"));
			supercedeToast.SetValue(ToastView.ShowCloseIconProperty, false);
			supercedeToast.SetValue(ToastView.TypeProperty, ToastType.Info);
			supercedeToast.Triggers.Add(CreateDirectDebitTypeTrigger(typeof(ToastView), "ACH",
				ToastView.DescriptionProperty, Translate(TranslationPrefix + "ACH_SUPERCEDE_MESSAGE")));
			mainLayout.Children.Add(supercedeToast);

			// Review title and description
			var reviewDetailLabel = new Label
			{
				Margin = new Thickness(16d, 20d, 16d, 10d),
				AutomationId = "ReviewDetailLabel",
				HorizontalTextAlignment = TextAlignment.Center,
				Style = (Style)FindResource("Headline1Bold")
			};
			reviewDetailLabel.SetBinding(Label.TextProperty, new Binding("ReviewTitle"));
			mainLayout.Children.Add(reviewDetailLabel);

			var reviewDescriptionLabel = new Label
			{
				Margin = new Thickness(16d, 10d),
				AutomationId = "ReviewPrintDescriptionLabel"
			};
			reviewDescriptionLabel.SetBinding(VisualElement.IsVisibleProperty,
				new Binding("IsPadOrAch", converter: (IValueConverter)FindResource("InverseBoolConverter")));
			reviewDescriptionLabel.Style = (Style)FindResource("TextGray");
			reviewDescriptionLabel.SetBinding(Label.TextProperty, new Binding("ReviewDescription"));
			mainLayout.Children.Add(reviewDescriptionLabel);

			var downloadInstructionsButton = new Button
			{
				Margin = new Thickness(16d, -16d),
				AutomationId = "DownloadInstructionsButton"
			};
			downloadInstructionsButton.SetBinding(Button.CommandProperty, new Binding("DownloadInstructionsCommand"));
			downloadInstructionsButton.HorizontalOptions = LayoutOptions.Start;
			downloadInstructionsButton.SetBinding(VisualElement.IsVisibleProperty,
				new Binding("IsPadOrAch", converter: (IValueConverter)FindResource("InverseBoolConverter")));
			downloadInstructionsButton.Style = (Style)FindResource("TertiaryContentButton");
			downloadInstructionsButton.Text = Translate(TranslationPrefix + "DOWNLOAD_BUTTON_TEXT");
			mainLayout.Children.Add(downloadInstructionsButton);

			// Account details per direct debit type
			var sepaReviewDetailView = new SepaReviewDetailView();
			sepaReviewDetailView.SetBinding(SepaReviewDetailView.CreditorNameProperty, new Binding("DirectDebitAccountCentre.CreditorName"));
			sepaReviewDetailView.IsVisible = false;
			sepaReviewDetailView.Triggers.Add(CreateDirectDebitTypeTrigger(typeof(SepaReviewDetailView), "SEPA",
				VisualElement.IsVisibleProperty, true));
			mainLayout.Children.Add(sepaReviewDetailView);

			var directDebitReviewDetailView = new DirectDebitReviewDetailView { IsVisible = false };
			directDebitReviewDetailView.Triggers.Add(CreateDirectDebitTypeTrigger(typeof(DirectDebitReviewDetailView), "DirectDebit",
				VisualElement.IsVisibleProperty, true));
			mainLayout.Children.Add(directDebitReviewDetailView);

			var topSeparator = new HorizontalSeparatorFilled();
			topSeparator.SetValue(HorizontalSeparatorFilled.IsLowerBorderVisibleProperty, false);
			mainLayout.Children.Add(topSeparator);

			// Fields
			var fieldsLayout = new StackLayout
			{
				BackgroundColor = (Color)FindResource("LightBackgroundColor")
			};
			fieldsLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Fields"));
			fieldsLayout.Spacing = 0d;
			var fieldTemplate = new FieldTemplate { root = this };
			BindableLayout.SetItemTemplate(fieldsLayout, new DataTemplate(fieldTemplate.LoadDataTemplate));
			mainLayout.Children.Add(fieldsLayout);

			mainLayout.Children.Add(new HorizontalSeparatorFilled());

			// Centre contact details
			var contactLayout = new StackLayout();
			contactLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasCentreContactDetail"));

			var contactDetailsLabel = new Label
			{
				Margin = new Thickness(16d, 20d, 16d, 20d),
				AutomationId = "GuaranteeLabel",
				HorizontalTextAlignment = TextAlignment.Center,
				Style = (Style)FindResource("Headline1Bold"),
				Text = Translate(TranslationPrefix + "CONTACT_DETAILS")
			};
			contactLayout.Children.Add(contactDetailsLabel);

			contactLayout.Children.Add(CreateContactIconLabel("\uE932", "CentreAddress"));
			contactLayout.Children.Add(CreateContactIconLabel("\uE912", "CentrePhone"));
			contactLayout.Children.Add(CreateContactIconLabel("\uE907", "CentreEmail"));
			contactLayout.Children.Add(new HorizontalSeparatorFilled());
			mainLayout.Children.Add(contactLayout);

			// Guarantee
			var guaranteeLabel = new Label
			{
				Margin = new Thickness(16d, 20d, 16d, 20d),
				AutomationId = "GuaranteeLabel",
				HorizontalTextAlignment = TextAlignment.Center
			};
			guaranteeLabel.SetBinding(VisualElement.IsVisibleProperty, CreateGuaranteeVisibilityBinding());
			guaranteeLabel.Style = (Style)FindResource("Headline1Bold");
			guaranteeLabel.Text = Translate(TranslationPrefix + "DIRECT_DEBIT_GUARANTEE");
			mainLayout.Children.Add(guaranteeLabel);

			var guaranteeDescriptionLabel = new Label
			{
				Margin = new Thickness(16d, 0d, 16d, 16d),
				AutomationId = "GuaranteeDescriptionLabel"
			};
			guaranteeDescriptionLabel.SetBinding(VisualElement.IsVisibleProperty, CreateGuaranteeVisibilityBinding());
			guaranteeDescriptionLabel.Style = (Style)FindResource("TextGray");
			guaranteeDescriptionLabel.Text = Translate(TranslationPrefix + "DIRECT_DEBIT_GUARANTEE_DESCRIPTION");
			mainLayout.Children.Add(guaranteeDescriptionLabel);

			var guaranteeHtmlLabel = new Label
			{
				TextType = TextType.Html,
				Margin = new Thickness(16d, 0d, 16d, 0d),
				AutomationId = "DescriptionHtml"
			};
			guaranteeHtmlLabel.HorizontalTextAlignment = (TextAlignment)((IMarkupExtension)new FlowDirectionExtension
			{
				Key = FlowDirectionType.Start
			}).ProvideValue(null);
			guaranteeHtmlLabel.SetBinding(VisualElement.IsVisibleProperty, CreateGuaranteeVisibilityBinding());
			guaranteeHtmlLabel.Style = (Style)FindResource("TextGray");
			guaranteeHtmlLabel.SetBinding(Label.TextProperty, new Binding("GuaranteeHtml"));
			mainLayout.Children.Add(guaranteeHtmlLabel);

			// SEPA confirmation
			var sepaConfirmationLayout = new StackLayout
			{
				Margin = new Thickness(16d),
				HorizontalOptions = LayoutOptions.Fill,
				IsVisible = false,
				Orientation = StackOrientation.Horizontal,
				Spacing = 16d
			};
			sepaConfirmationLayout.Triggers.Add(CreateDirectDebitTypeTrigger(typeof(StackLayout), "SEPA",
				VisualElement.IsVisibleProperty, true));

			var sepaConfirmationCheckBox = new Checkbox
			{
				Margin = new Thickness(0d, 3d, 0d, 0d),
				AutomationId = "SEPAConfirmationCheckBox"
			};
			sepaConfirmationCheckBox.SetBinding(Checkbox.IsCheckedProperty, new Binding("SepaConfirmed"));
			sepaConfirmationCheckBox.VerticalOptions = LayoutOptions.Start;
			sepaConfirmationLayout.Children.Add(sepaConfirmationCheckBox);

			var sepaConfirmationLabel = new Label
			{
				AutomationId = "SEPAConfirmationText",
				Style = (Style)FindResource("TextGray"),
				Text = Translate(TranslationPrefix + "SEPA_CONFIRMATION_TEXT", "{0}*"),
				VerticalOptions = LayoutOptions.Start
			};
			sepaConfirmationLayout.Children.Add(sepaConfirmationLabel);
			mainLayout.Children.Add(sepaConfirmationLayout);

			// PAD / ACH confirmations
			mainLayout.Children.Add(CreatePadOrAchConfirmation(new Thickness(16d, 0d, 16d, 0d),
				"PadOrAchReadConfirmationCheckBox", "PadOrAchReadConfirmed",
				"PadOrAchReadConfirmationText", "ReadConfirmationText"));
			mainLayout.Children.Add(CreatePadOrAchConfirmation(new Thickness(16d),
				"PadOrAchAgreementConfirmationCheckBox", "PadOrAchAgreementConfirmed",
				"PadOrAchAgreementConfirmationText", "AgreementConfirmationText"));

			var bottomSeparator = new HorizontalSeparatorFilled();
			bottomSeparator.SetBinding(VisualElement.IsVisibleProperty, CreateGuaranteeVisibilityBinding());
			mainLayout.Children.Add(bottomSeparator);

			// Confirm
			var confirmLayout = new StackLayout
			{
				Padding = new Thickness(16d),
				BackgroundColor = (Color)FindResource("LightBackgroundColor")
			};
			var confirmButton = new Button { AutomationId = "ConfirmButton" };
			confirmButton.SetBinding(Button.CommandProperty, new Binding("ConfirmCommand"));
			confirmButton.Style = (Style)FindResource("PrimaryButton");
			confirmButton.Text = Translate("GENERAL.CONFIRM", isUppercase: true);
			confirmLayout.Children.Add(confirmButton);
			mainLayout.Children.Add(confirmLayout);

			scrollView.Content = mainLayout;
			Content = scrollView;
		}

		private object FindResource(string key)
		{
			if (Resources != null && Resources.TryGetValue(key, out var value))
			{
				return value;
			}

			// Keys missing from the page dictionary come from the application resources.
			return Application.Current.Resources[key];
		}

		private static string Translate(string key, string stringFormat = null, bool isUppercase = false)
		{
			var extension = new StaticTranslateExtension
			{
				IsUppercase = isUppercase,
				StringFormat = stringFormat,
				Key = key
			};

			// The key is resolved once at build time with no service provider, so the text stays
			// fixed rather than bound.
			return (string)((IMarkupExtension)extension).ProvideValue(null);
		}

		private Binding CreateGuaranteeVisibilityBinding()
		{
			return new Binding("GuaranteeHtml", converter: (IValueConverter)FindResource("NotNullOrEmptyConverter"));
		}

		/// <summary>
		/// While DirectDebitType equals directDebitType, the setter applies value; otherwise the
		/// element keeps its own value. With "SEPA", the SEPA view shows and the DirectDebit view
		/// stays at IsVisible false.
		/// </summary>
		private static DataTrigger CreateDirectDebitTypeTrigger(Type targetType, string directDebitType, BindableProperty property, object value)
		{
			var trigger = new DataTrigger(targetType)
			{
				Binding = new Binding(DirectDebitTypePath),
				Value = directDebitType
			};
			trigger.Setters.Add(new Setter { Property = property, Value = value });
			return trigger;
		}

		private static IconLabel CreateContactIconLabel(string icon, string labelPath)
		{
			var iconLabel = new IconLabel { Margin = new Thickness(16d, 0d, 16d, 16d) };
			iconLabel.SetValue(IconLabel.IconProperty, icon);
			iconLabel.SetBinding(IconLabel.LabelProperty, new Binding(labelPath));
			return iconLabel;
		}

		private StackLayout CreatePadOrAchConfirmation(Thickness margin, string checkBoxAutomationId, string confirmedPath, string textAutomationId, string textPath)
		{
			var layout = new StackLayout
			{
				Margin = margin,
				HorizontalOptions = LayoutOptions.Fill
			};
			// Both PAD/ACH rows show only when IsPadOrAch is true, the opposite of the description
			// label and the download button.
			layout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPadOrAch"));
			layout.Orientation = StackOrientation.Horizontal;
			layout.Spacing = 16d;

			var checkBox = new Checkbox
			{
				Margin = new Thickness(0d, 3d, 0d, 0d),
				AutomationId = checkBoxAutomationId
			};
			checkBox.SetBinding(Checkbox.IsCheckedProperty, new Binding(confirmedPath));
			checkBox.VerticalOptions = LayoutOptions.Start;
			layout.Children.Add(checkBox);

			var label = new Label
			{
				AutomationId = textAutomationId,
				Style = (Style)FindResource("TextGray")
			};
			label.SetBinding(Label.TextProperty, new Binding(textPath));
			label.VerticalOptions = LayoutOptions.Start;
			layout.Children.Add(label);

			return layout;
		}
	}
}
