// Stand-in for Xamarin.CommunityToolkit's EventToCommandBehavior (not served by any registry here): only the members this app calls.
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.CommunityToolkit.Behaviors.Internals;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Behaviors
{
    // Runs Command when the view raises the event named EventName. The parameter is CommandParameter, else the
    // event args through EventArgsConverter, else the event args.
    public class EventToCommandBehavior : BaseBehavior<VisualElement>
    {
        public static readonly BindableProperty EventNameProperty =
            BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior), propertyChanged: OnEventNameChanged);

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));

        public static readonly BindableProperty EventArgsConverterProperty =
            BindableProperty.Create(nameof(EventArgsConverter), typeof(IValueConverter), typeof(EventToCommandBehavior));

        static readonly MethodInfo onEventMethod =
            typeof(EventToCommandBehavior).GetMethod(nameof(OnEvent), BindingFlags.Instance | BindingFlags.NonPublic);

        EventInfo eventInfo;
        Delegate eventHandler;

        public string EventName
        {
            get => (string)GetValue(EventNameProperty);
            set => SetValue(EventNameProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public IValueConverter EventArgsConverter
        {
            get => (IValueConverter)GetValue(EventArgsConverterProperty);
            set => SetValue(EventArgsConverterProperty, value);
        }

        protected override void OnAttachedTo(VisualElement bindable)
        {
            base.OnAttachedTo(bindable);
            Subscribe();
        }

        protected override void OnDetachingFrom(VisualElement bindable)
        {
            Unsubscribe();
            base.OnDetachingFrom(bindable);
        }

        static void OnEventNameChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var behavior = (EventToCommandBehavior)bindable;
            if (behavior.View == null)
                return;

            behavior.Unsubscribe();
            behavior.Subscribe();
        }

        void Subscribe()
        {
            if (string.IsNullOrEmpty(EventName))
                return;

            eventInfo = View.GetType().GetRuntimeEvent(EventName)
                ?? throw new ArgumentException($"{nameof(EventToCommandBehavior)}: no event '{EventName}' on {View.GetType().Name}.");
            eventHandler = onEventMethod.CreateDelegate(eventInfo.EventHandlerType, this);
            eventInfo.AddEventHandler(View, eventHandler);
        }

        void Unsubscribe()
        {
            if (eventInfo != null && eventHandler != null)
                eventInfo.RemoveEventHandler(View, eventHandler);

            eventInfo = null;
            eventHandler = null;
        }

        void OnEvent(object sender, object eventArgs)
        {
            var parameter = CommandParameter
                ?? EventArgsConverter?.Convert(eventArgs, typeof(object), null, null)
                ?? eventArgs;

            var command = Command;
            if (command?.CanExecute(parameter) == true)
                command.Execute(parameter);
        }
    }
}
