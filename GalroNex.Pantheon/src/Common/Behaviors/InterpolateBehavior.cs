/*
 * Writes an interpolated string into a named property of the attached view: Text goes through
 * Interpolate with a key-to-value map built from the Interpolations items, and the result is
 * assigned by reflection to the property named by TargetPropertyName. Changes to Text,
 * TargetPropertyName, the binding context, the collection or any item all end up in this object's
 * own PropertyChanged event, whose handler recomputes the value. Nothing is written before
 * attaching, because the target property is resolved only once AssociatedObject is set.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using Xamarin.Forms;
using BindableProperty = Xamarin.Forms.BindableProperty;

namespace GalroNex.Pantheon.Common.Behaviors
{
    /// <summary>
    /// Lets Interpolation elements be written directly inside the behavior in XAML; they are added
    /// to Interpolations.
    /// </summary>
    [ContentProperty(nameof(Interpolations))]
    public sealed class InterpolateBehavior : BindableBehaviorBase<View>
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(
                nameof(Text),
                typeof(string),
                typeof(InterpolateBehavior),
                string.Empty,
                BindingMode.TwoWay);

        public static readonly BindableProperty TargetPropertyNameProperty =
            BindableProperty.Create(
                nameof(TargetPropertyName),
                typeof(string),
                typeof(InterpolateBehavior),
                string.Empty,
                BindingMode.TwoWay);

        private readonly ObservableCollection<Interpolation> _interpolations;

        /// <summary>
        /// Looked up on the attached view's runtime type; null before attaching or when no public
        /// property has that name, which makes UpdateValue do nothing.
        /// </summary>
        private PropertyInfo _targetProperty;

        public InterpolateBehavior()
        {
            _interpolations = new ObservableCollection<Interpolation>();
            _interpolations.CollectionChanged += OnCollectionChanged;

            // Subscribes to its own event, so every bindable property change on this behavior
            // leads to a recompute.
            PropertyChanged += OnPropertyChanged;
        }

        ~InterpolateBehavior()
        {
            _interpolations.CollectionChanged -= OnCollectionChanged;

            PropertyChanged -= OnPropertyChanged;
        }

        protected override void OnAttachedTo(BindableObject bindable)
        {
            // The base call sets AssociatedObject through the typed overload, so it must run
            // before the target property is looked up.
            base.OnAttachedTo(bindable);

            UpdateTargetProperty();
            UpdateValue();
        }

        public IList<Interpolation> Interpolations => _interpolations;

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public string TargetPropertyName
        {
            get => (string)GetValue(TargetPropertyNameProperty);
            set => SetValue(TargetPropertyNameProperty, value);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Gives each item the behavior's context so bindings on Key and Value resolve against
            // it.
            for (var i = 0; i < Interpolations.Count; i++)
            {
                SetInheritedBindingContext(Interpolations[i], BindingContext);
            }
        }

        /// <summary>
        /// Raises a change for Interpolations through BindableObject, which reaches the private
        /// handler below and recomputes the text.
        /// </summary>
        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e) => OnPropertyChanged(nameof(Interpolations));
        private void OnItemPropertyChanging(object sender, Xamarin.Forms.PropertyChangingEventArgs e) => OnPropertyChanging(nameof(Interpolations));

        private void OnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                {
                    if (item is Interpolation interpolateItem)
                    {
                        interpolateItem.PropertyChanging -= OnItemPropertyChanging;
                        interpolateItem.PropertyChanged -= OnItemPropertyChanged;
                    }
                }
            }

            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems)
                {
                    if (item is Interpolation interpolateItem)
                    {
                        interpolateItem.PropertyChanging += OnItemPropertyChanging;
                        interpolateItem.PropertyChanged += OnItemPropertyChanged;
                    }
                }
            }
            // Raised after rewiring so the text is recomputed with the new set of items.
            OnPropertyChanged(nameof(Interpolations));
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a name change needs a new reflection lookup; other changes reuse the cached
            // property.
            if (e.PropertyName == nameof(TargetPropertyName))
            {
                UpdateTargetProperty();
            }

            UpdateValue();
        }

        private void UpdateTargetProperty()
        {
            if (AssociatedObject == null)
            {
                _targetProperty = null;
            }
            else
            {
                _targetProperty = AssociatedObject.GetType().GetProperty(TargetPropertyName);
            }
        }

        private void UpdateValue()
        {
            if (_targetProperty != null)
            {
                var target = Text;
                // ToDictionary throws on a null key, so each Key must be set. For a repeated key
                // the last value wins.
                var interpolations = Interpolations?.GroupBy(i => i.Key).ToDictionary(g => g.Key, g => g.Last().Value) ?? new Dictionary<string, string>();

                // For items (a,1), (a,2), (b,3) the map passed here is {a: 2, b: 3}.
                var updateValue = target.Interpolate(interpolations);

                // The target property must accept a string, or reflection's SetValue throws.
                _targetProperty.SetValue(AssociatedObject, updateValue);
            }
        }
    }
}
