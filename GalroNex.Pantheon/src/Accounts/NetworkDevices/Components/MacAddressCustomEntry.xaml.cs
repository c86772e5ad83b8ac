using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.Components;

namespace GalroNex.Pantheon.Accounts.NetworkDevices.Components
{
    public sealed partial class MacAddressCustomEntry : BaseTextField
    {
        private const int MaxEntryLength = 2;

        private readonly List<Entry> _macAddressEntries;

        private bool _init;
        private bool _editing;

        public MacAddressCustomEntry()
        {
            InitializeComponent();
             _macAddressEntries = new List<Entry>
            {
                MacAddressEntry_1, MacAddressEntry_2, MacAddressEntry_3, MacAddressEntry_4, MacAddressEntry_5, MacAddressEntry_6
            };
        }

        public bool IsEditView
        {
            get => (bool) GetValue(IsEditViewProperty);
            set => SetValue(IsEditViewProperty, value);
        }
        public static readonly BindableProperty IsEditViewProperty =
            BindableProperty.Create(nameof(IsEditView), typeof(bool), typeof(MacAddressCustomEntry), false, BindingMode.TwoWay);

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(MacAddressCustomEntry), null, BindingMode.TwoWay, null, OnTextPropertyChanged);

        public ICommand ErrorLinkCommand
        {
            get => (ICommand)GetValue(ErrorLinkCommandProperty);
            set => SetValue(ErrorLinkCommandProperty, value);
        }

        public static readonly BindableProperty ErrorLinkCommandProperty =
            BindableProperty.Create(nameof(ErrorLinkCommand), typeof(ICommand), typeof(MacAddressCustomEntry));

        public Color EntryBackgroundColor
        {
            get => (Color)GetValue(EntryBackgroundColorProperty);
            set => SetValue(EntryBackgroundColorProperty, value);
        }

        public static readonly BindableProperty EntryBackgroundColorProperty =
            BindableProperty.Create(nameof(EntryBackgroundColor), typeof(Color), typeof(MacAddressCustomEntry), Color.Default);

        // """Sets the focus on the custom mac address entry view, where focus is set on the first empty mac address entry"""
        public bool Focus() // If called from a tapped event make sure to cancel the event before calling this method as we want to refocus an entry that has focus already and that causes a render issue
        {
            // Picks the first box holding fewer than two characters. If all are full, it picks the
            // last box.
            var entry = _macAddressEntries.Find(p => (p.Text?.Length ?? 0) < MaxEntryLength) ?? _macAddressEntries.Last();

            // Once focused, the TappedEvent should be cancelled. as calling Focus on a focused element that is tapped redraws the element, resulting in the tap gesture action not to work
            if (!entry.IsFocused)
            {
                if (!IsEditView && !_editing)
                {
                    entry.Focus();
                }
            }
            
            return true;
        }

        private void OnTapped(object sender, EventArgs args)
        {
            Focus();
        }

        private void EntryTextChanged(object sender, TextChangedEventArgs e)
        {
            // Prevent issues when clearing pad with the result of MacAddressEntry_OnBackspace automatically navigating while the sink triggers with 1 sign
            // Prevent issues when pasting text 
            // Prevent the event from firing when we are writing to the fields after getting a value into the control
            if (IsEditView || _editing)
            {
                return;
            }

            var currentEntry = sender as Entry;
            var index = _macAddressEntries.IndexOf(currentEntry);
            
            if (currentEntry.Text.Length > 2)
            {
                currentEntry.Text = currentEntry.Text.Substring(0, 2);
            }

            if (currentEntry.Text.Length.Equals(MaxEntryLength))
            {
                // ElementAtOrDefault gives null after the sixth box, so focus stays on the last
                // box.
                _macAddressEntries.ElementAtOrDefault(index + 1)?.Focus();
            }

            // Six filled boxes give "AA:BB:CC:DD:EE:FF". Blank boxes still add a separator, and
            // only an all-blank set gives an empty string.
            Text = _macAddressEntries.All(p => string.IsNullOrWhiteSpace(p.Text)) ? string.Empty : string.Join(':', _macAddressEntries.Select(p => p.Text));

            IsDirty = true;
        }

        private void MacAddressEntry_OnBackspace(object sender, EventArgs e)
        {
            var currentEntry = sender as Entry;
            var index = _macAddressEntries.IndexOf(currentEntry);
            var previous = _macAddressEntries.ElementAtOrDefault(index - 1);

            if (previous != null)
            {
                if (previous.Text?.Length == MaxEntryLength)
                {
                    // Trimming "AB" to "A" would otherwise run EntryTextChanged, which would
                    // rewrite Text and mark the control dirty.
                    _editing = true;
                    previous.Text = previous.Text.Substring(0, 1);
                    _editing = false;
                }

                previous.Focus();
            }
        }

        private void MacAddressEntry_OnFocusLost(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private static void OnTextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var macAddress = bindable as MacAddressCustomEntry;
            var newMacAddress = (string) newValue;

            // Boxes are loaded only once, from the first non-blank value that splits into six
            // sections. After that, _init stays true, so the values EntryTextChanged writes back
            // to Text never reload the boxes.
            if (!macAddress._init && !string.IsNullOrWhiteSpace(newMacAddress))
            {
                var macAddressSections = macAddress.GetMacAddressSections(newMacAddress); // Could use regex or hyphenated but this gives flexibility
                // MaxEntryLength + 4 is 6, one section per box.
                if (macAddressSections.Count() == MaxEntryLength + 4)
                {
                    // While _editing is set, EntryTextChanged returns early. Filling the boxes
                    // therefore neither moves focus nor rewrites Text.
                    macAddress._editing = true;
                    for (var i = 0; i < MaxEntryLength + 4; i++)
                    {
                        macAddress._macAddressEntries[i].Text = macAddressSections[i];
                    }
                    macAddress._editing = false;
                    macAddress._init = true;
                }
            }
        }

        private string[] GetMacAddressSections(string macAddress)
        {
            // Tries a colon split first, then a hyphen split, and falls back to fixed
            // two-character chunks.
            var macAddressSections = macAddress?.Split(':');
            if (macAddressSections is not {Length: 6})
            {
                macAddressSections = macAddress?.Split('-');
            }

            // chop it up into 2 character chunks as default
            if (macAddressSections?.Length != 6)
            {
                // "AABBCCDDEEFF" (12 chars) becomes six chunks. Other lengths give a count other
                // than six, so nothing is loaded.
                macAddressSections = Split(macAddress, 2).ToArray();
            }

            return macAddressSections;
        }

        private IEnumerable<string> Split(string str, int chunkSize)
        {
            // Integer division drops a trailing partial chunk: 13 chars gives 6 chunks.
            return Enumerable.Range(0, str.Length / chunkSize).Select(i => str.Substring(i * chunkSize, chunkSize));
        }
    }
}
