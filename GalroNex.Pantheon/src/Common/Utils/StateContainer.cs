/*
 * Swaps a view's content by name: setting State finds the StateCondition entries whose State
 * string matches and shows that condition's content.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using System.Collections.Generic;
using System.Linq;

namespace GalroNex.Pantheon.Common.Utils
{
    /// <summary>
    /// XAML children of the container go into Conditions.
    /// </summary>
    [ContentProperty(nameof(Conditions))]
    [Preserve(AllMembers = true)]
    public sealed class StateContainer : ContentView
    {
        public static readonly BindableProperty StateProperty =
            BindableProperty.Create(
                nameof(State), 
                typeof(string), 
                typeof(StateContainer), 
                defaultBindingMode: BindingMode.Default,
                validateValue: null, 
                propertyChanged: StateChanged);
        
        /// <summary>
        /// Conditions must be in place before State changes, because content is only replaced
        /// inside the State property-changed callback.
        /// </summary>
        public IList<StateCondition> Conditions { get; set; } = new List<StateCondition>();
        
        public static void Init() { }

        public string State
        {
            get => (string) GetValue(StateProperty);
            set => SetValue(StateProperty, value);
        }

        private static void StateChanged(BindableObject bindable, object oldValue, object newValue)
        { 
            var container = bindable as StateContainer;
            var conditions = container.Conditions;

            // Matching is ordinal and case-sensitive. When several conditions match, the last one
            // wins, and a null or unmatched state leaves the current content in place.
            foreach (var stateCondition in conditions.Where(x => x.State != null && x.State.Equals(newValue?.ToString())))
            {
                container.Content = stateCondition.Content;
            }
        }

    }

    [ContentProperty(nameof(Content))]
    public sealed class StateCondition : ContentView
    {
        public string State { get; set; }
    }
}
