/*
 * Draws a calendar week header with two five-column rows: weekday names above day numbers, Monday
 * through Friday of the current week, with today's number shown in a circled view. The constructor
 * copies three colors from application resources into static fields, loads the XAML, adds the
 * columns, then fills each grid by calling a template's CreateContent once per column. The default
 * templates work out their text from the static _column field, so the fill loops use that field as
 * their counter and each template sees the column it is being built for.
 */
using GalroNex.Pantheon.Common.Components;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CalendarHeader : ContentView
    {
        /// <summary>
        /// Default view for today is a small rounded frame in the primary color holding today's day
        /// number, read from the clock when the content is created.
        /// </summary>
        public static readonly BindableProperty CurrentDayTemplateProperty = BindableProperty.Create(nameof(CurrentDayTemplate),
                                    typeof(DataTemplate),
                                    typeof(CalendarHeader),
                                    new DataTemplate(() =>
                                    {
                                        Frame frame = new Frame()
                                        {
                                            HorizontalOptions = LayoutOptions.Center,
                                            VerticalOptions = LayoutOptions.Center,
                                            Padding = 4.00,
                                            HeightRequest = 20.00,
                                            WidthRequest = 20.00,
                                            CornerRadius = 14.00f,
                                            HasShadow = false,
                                            BackgroundColor = _primaryBackgroundColor
                                        };

                                        Label dayNumLabel = new Label
                                        {
                                            Text = DateTime.Now.Day.ToString(),
                                            TextColor = _lightTextColor,
                                            HorizontalOptions = LayoutOptions.Center
                                        };

                                        frame.Content = dayNumLabel;

                                        return frame;
                                    }));

        public static readonly BindableProperty DayTemplateProperty = BindableProperty.Create(nameof(DayTemplate),
                                    typeof(DataTemplate),
                                    typeof(CalendarHeader),
                                    new DataTemplate(() =>
                                    {
                                        Label label = new Label() { HorizontalOptions = LayoutOptions.Center, Margin = new Thickness(0, 4.00, 0, 0) };
                                        // The day of the month for the column being filled is this
                                        // week's Monday plus _column days, and AddDays carries
                                        // across months: Monday the 30th in a 31-day month gives 2
                                        // at column 3.
                                        DateTime startOfWeek = StartOfWeek();
                                        startOfWeek = startOfWeek.AddDays(_column);
                                        label.Text = startOfWeek.Day.ToString();
                                        label.TextColor = _lightGrayTextColor;
                                        return label;
                                    }));

        public static readonly BindableProperty NameOfDayTemplateProperty = BindableProperty.Create(nameof(NameOfDayTemplate),
                            typeof(DataTemplate),
                            typeof(CalendarHeader),
                            new DataTemplate(() =>
                            {
                                Label label = new Label() { HorizontalOptions = LayoutOptions.Center };
                                DateTime startOfWeek = StartOfWeek();
                                startOfWeek = startOfWeek.AddDays(_column);
                                // "ddd" gives the abbreviated day name in the current culture,
                                // such as Mon for column 0.
                                label.Text = startOfWeek.ToString("ddd");
                                label.TextColor = _lightTextColor;

                                return label;
                            }));

        private const int NUMBER_OF_WORKING_DAYS_IN_A_WEEK = 5;

        /// <summary>
        /// These fields are static so the static template lambdas can read them. Each new header
        /// overwrites them, and they are read when a template's content is created, not when the
        /// template is declared.
        /// </summary>
        private static Color _primaryBackgroundColor;
        private static Color _lightTextColor;
        private static Color _lightGrayTextColor;
        /// <summary>
        /// The fill loops write this and the default templates read it, since a template has no
        /// other way to know its column.
        /// </summary>
        private static int _column;

        public CalendarHeader()
        {
            // Bind resources datas with object backing fields
            Application.Current.Resources.TryGetValue("PrimaryColor", out var primaryColorResource);
            Application.Current.Resources.TryGetValue("LightTextColor", out var lightTextColorResource);
            Application.Current.Resources.TryGetValue("LightGrayTextColor", out var lightGrayColorResource);

            // Each key must exist and hold a Color, because a missing key leaves the resource null
            // and the unboxing cast then throws.
            _primaryBackgroundColor = (Color)primaryColorResource;
            _lightTextColor = (Color)lightTextColorResource;
            _lightGrayTextColor = (Color)lightGrayColorResource;

            // The colors are set before this so that they are in place when any template runs. The
            // XAML supplies both PART_ grids, and their columns must exist before views are placed
            // in them.
            InitializeComponent();

            InitializeGrids();

            InitializeDayViews();

            InitializeNameOfDayViews();
        }



        /// <summary>
        /// Views are built only in the constructor, so the template value in effect at that point
        /// is the one used.
        /// </summary>
        public DataTemplate CurrentDayTemplate
        {
            get => (DataTemplate)GetValue(CurrentDayTemplateProperty);
            set => SetValue(CurrentDayTemplateProperty, value);
        }

        public DataTemplate DayTemplate
        {
            get => (DataTemplate)GetValue(DayTemplateProperty);
            set => SetValue(DayTemplateProperty, value);
        }

        public DataTemplate NameOfDayTemplate
        {
            get => (DataTemplate)GetValue(NameOfDayTemplateProperty);
            set => SetValue(NameOfDayTemplateProperty, value);
        }


        private void InitializeGrids()
        {
            // Star widths make the five days share the width evenly.
            for (int i = 0; i < NUMBER_OF_WORKING_DAYS_IN_A_WEEK; i++)
            {
                PART_DaysNumGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                PART_NameOfDaysNameGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            }
        }

        private void InitializeDayViews()
        {
            _column = 0;
            // Clearing first means a repeated call rebuilds the row instead of appending to it.
            PART_DaysNumGrid.Children.Clear();

            DateTime startOfWeek = StartOfWeek();

            View currentDayView;
            for (_column = 0; _column < NUMBER_OF_WORKING_DAYS_IN_A_WEEK; _column++)
            {
                // startOfWeek is a Monday (1), so column c is today when 1 + c equals today's
                // DayOfWeek, and Wednesday (3) matches column 2. Saturday and Sunday match no
                // column in 0..4, so nothing is highlighted on weekends.
                if (((int)startOfWeek.DayOfWeek + _column).Equals((int)DateTime.Now.DayOfWeek))
                {
                    currentDayView = (View)CurrentDayTemplate.CreateContent();
                }
                else
                {
                    currentDayView = (View)DayTemplate.CreateContent();
                }

                PART_DaysNumGrid.Children.Add(currentDayView, _column, 0);
            }
        }

        private void InitializeNameOfDayViews()
        {
            _column = 0;
            PART_NameOfDaysNameGrid.Children.Clear();

            for (_column = 0; _column < NUMBER_OF_WORKING_DAYS_IN_A_WEEK; _column++)
            {
                View nameOfDayView = (View)NameOfDayTemplate.CreateContent();

                PART_NameOfDaysNameGrid.Children.Add(nameOfDayView, _column, 0);
            }
        }

        private static DateTime StartOfWeek()
        {
            int days = 7;

            // This is the number of days back to Monday. DayOfWeek counts Sunday as 0, so
            // Wednesday (3) gives (7 + 2) % 7 = 2, Monday gives 0, and Sunday gives 6, stepping
            // back to the Monday before it.
            int weekStart = (days + ((int)DateTime.Now.DayOfWeek - 1)) % 7;

            return DateTime.Now.AddDays(weekStart * -1).Date;
        }

    }
}
