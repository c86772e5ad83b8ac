using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// A titled date row; a tap runs SelectionCommand so the caller can pick a new date.
    /// </summary>
    public class DateSelectionView : StackLayout
    {
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(DateSelectionView));

        public static readonly BindableProperty DateProperty =
            BindableProperty.Create(nameof(Date), typeof(DateTime?), typeof(DateSelectionView));

        public static readonly BindableProperty SelectionCommandProperty =
            BindableProperty.Create(nameof(SelectionCommand), typeof(ICommand), typeof(DateSelectionView));

        public DateSelectionView()
        {
            var title = new Label();
            title.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));
            var date = new Label();
            date.SetBinding(Label.TextProperty, new Binding(nameof(Date), source: this, stringFormat: "{0:d MMM yyyy}"));
            Children.Add(title);
            Children.Add(date);

            GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => SelectionCommand?.Execute(Date)) });
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public DateTime? Date
        {
            get => (DateTime?)GetValue(DateProperty);
            set => SetValue(DateProperty, value);
        }

        public ICommand SelectionCommand
        {
            get => (ICommand)GetValue(SelectionCommandProperty);
            set => SetValue(SelectionCommandProperty, value);
        }
    }
}
