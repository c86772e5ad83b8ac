/*
 * Builds, in code, the visual for one call-log entry: a grid holding a full-width separator, the
 * call's start date and time, the caller's phone number and an arrow icon. Tapping anywhere on the
 * row runs the page view model's details command with the row's own item. Colors, styles and the
 * icon font come from application resources.
 */
using System;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.CallLog;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.CallLog
{
    using Application = Xamarin.Forms.Application;

	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CallAnsweringReportPage : BaseContentPage<CallAnsweringReportPageViewModel>
	{
		/// <summary>
		/// Each call builds a new, independent row; the unsourced bindings resolve against the
		/// row's BindingContext, an item exposing StartDate and Caller.PhoneNumber.
		/// </summary>
		private object LoadDataTemplate()
		{
			Grid root = new Grid
			{
				Padding = new Thickness(20, 0, 20, 16),
				BackgroundColor = (Color)Application.Current.Resources["LightBackgroundColor"],
				RowSpacing = 0,
				RowDefinitions =
				{
					new RowDefinition
					{
						// The three rows size to their content, while the "*" column takes
						// whatever width the arrow column leaves.
						Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")
					},
					new RowDefinition
					{
						Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")
					},
					new RowDefinition
					{
						Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")
					}
				},
				ColumnDefinitions =
				{
					new ColumnDefinition
					{
						Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")
					},
					new ColumnDefinition
					{
						Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")
					}
				}
			};

			TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer
			{
				NumberOfTapsRequired = 1
			};
			// The row's own context is the item, so the command is reached through the
			// BindingContext of the page element named "root", not the local grid.
			tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding
			{
				Source = this.FindByName<object>("root"),
				Path = $"BindingContext.{nameof(CallAnsweringReportPageViewModel.OpenCallLogDetailsCommand)}"
			});
			// Path "." passes the tapped item itself as the command parameter.
			tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding {Path = "."});
			root.GestureRecognizers.Add(tapGestureRecognizer);

			// The -20 side margins cancel the grid's 20 padding, so the line runs edge to edge.
			Common.Components.HorizontalSeparator separator = new Common.Components.HorizontalSeparator
			{
				Margin = new Thickness(-20, 0, -20, 16)
			};
			Grid.SetRow(separator, 0);
			Grid.SetColumn(separator, 0);
			Grid.SetColumnSpan(separator, 2);
			root.Children.Add(separator);

			Label startDateLabel = new Label
			{
				Style = (Style)Application.Current.Resources["TextGray"]
			};
			Grid.SetRow(startDateLabel, 1);
			Grid.SetColumn(startDateLabel, 0);
			// Both Date and Time are switched on, so the label shows the date together with the
			// time.
			Common.Converters.DateTimeConverter dateTimeConverter = new Common.Converters.DateTimeConverter
			{
				Date = true
			};
			dateTimeConverter.SetValue(Common.Converters.DateTimeConverter.TimeProperty, true);
			startDateLabel.SetBinding(Label.TextProperty, new Binding
			{
				Path = "StartDate",
				Converter = dateTimeConverter
			});
			root.Children.Add(startDateLabel);

			Label phoneNumberLabel = new Label
			{
				Style = (Style)Application.Current.Resources["TextGray"]
			};
			Grid.SetRow(phoneNumberLabel, 2);
			Grid.SetColumn(phoneNumberLabel, 0);
			phoneNumberLabel.SetBinding(Label.TextProperty, new Binding
			{
				Path = "Caller.PhoneNumber"
			});
			root.Children.Add(phoneNumberLabel);

			Image arrowImage = new Image
			{
				HorizontalOptions = LayoutOptions.End,
				RotationY = Core.Common.Helpers.FlowDirectionHelper.Rotation,
				VerticalOptions = LayoutOptions.Center,
				Source = new FontImageSource
				{
					FontFamily = Application.Current.Resources["PantheonIcons"] as string,
					Glyph = "\ue978",
					Size = (Convert.ToInt32(new FontSizeConverter().ConvertFromInvariantString("12") ?? 12)),
					Color = (Color)Application.Current.Resources["PrimaryColor"]
				}
			};
			// Spanning rows 1 and 2 with centered alignment keeps the arrow level with the middle
			// of the two text lines.
			Grid.SetRow(arrowImage, 1);
			Grid.SetRowSpan(arrowImage, 2);
			Grid.SetColumn(arrowImage, 1);
			root.Children.Add(arrowImage);

			return root;
		}
	}
}
