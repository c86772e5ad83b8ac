/*
 * Edits a MAC address as six two-character entries inside one Grid. In normal mode, typing trims
 * an entry to two characters, moves focus to the next Grid child once it is full, and rebuilds
 * Text by joining the six entries with colons. Backspace events move focus to the previous child.
 * In edit view the text handler does nothing; instead, a new Text value is parsed back into the
 * six entries. The Text callback reads IsEditView at the moment Text changes, so IsEditView must
 * already be true for the entries to be filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Common.Components;
using Xamarin.Forms;

namespace GalroNex.Pantheon.NetworkDevices.Components
{
    public partial class MacAddressCustomEntry : BaseTextField
    {
        public static readonly BindableProperty IsEditViewProperty =
            BindableProperty.Create("IsEditView",
                typeof(bool),
                typeof(MacAddressCustomEntry),
                false,
                BindingMode.OneWay);

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create("Text",
                typeof(string),
                typeof(MacAddressCustomEntry),
                null,
                BindingMode.OneWay,
                null,
                OnTextPropertyChanged);

        public MacAddressCustomEntry()
        {
            InitializeComponent();
        }

        public bool IsEditView
        {
            get => (bool)GetValue(IsEditViewProperty);
            set => SetValue(IsEditViewProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        /// <summary>
        /// Hides the base Focus. It focuses the control itself, then the first entry, and returns
        /// the first entry's result.
        /// </summary>
        public new bool Focus()
        {
            base.Focus();
            return MacAddressEntry_1.Focus();
        }

        void OnTapped(object sender, EventArgs args)
        {
            // A tap focuses the first entry only outside edit view, and only when that entry is
            // not already focused.
            if (!MacAddressEntry_1.IsFocused && !IsEditView)
            {
                MacAddressEntry_1.Focus();
            }
        }

        void EntryTextChanged(object sender, TextChangedEventArgs e)
        {
            // Returning early means that filling the entries from Text in edit view never writes
            // back into Text.
            if (IsEditView)
            {
                return;
            }

            const int charLimit = 2;

            var entry = sender as Entry;
            var parent = entry.Parent as Grid;
            var children = parent.Children;
            var curIndex = children.IndexOf(entry);
            // Past the last child the index wraps to 0. For example, with six children and
            // curIndex 5, nextIndex is 0, so the check below fails and focus stays on the last
            // entry.
            var nextIndex = curIndex + 1 >= children.Count ? 0 : curIndex + 1;

            if (entry.Text.Length > charLimit)
            {
                entry.Text = entry.Text.Substring(0, charLimit);
            }

            if (entry.Text.Length.Equals(charLimit) && nextIndex > curIndex)
            {
                children.ElementAt(nextIndex)?.Focus();
            }

            // Empty entries still add separators, so a first entry of "AA" with the rest empty
            // gives "AA:::::".
            Text = MacAddressEntry_1.Text + ":" + MacAddressEntry_2.Text + ":"
                                + MacAddressEntry_3.Text + ":" + MacAddressEntry_4.Text + ":"
                                + MacAddressEntry_5.Text + ":" + MacAddressEntry_6.Text;
            IsDirty = true;
        }

        void MacAddressEntry_OnBackspace(object sender, EventArgs e)
        {
            var entry = sender as Entry;
            var parent = entry.Parent as Grid;
            var children = parent.Children;
            var curIndex = children.IndexOf(entry);
            // Focus moves back only from the second child onward. The first child keeps focus.
            if (curIndex > 0 && children.Count > 0)
            {
                var prevIndex = curIndex - 1;
                children.ElementAt(prevIndex)?.Focus();
            }
        }

        void MacAddressEntry_OnFocusLost(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        static void OnTextPropertyChanged(BindableObject bindable,
                                          object oldValue,
                                          object newValue)
        {
            var control     = bindable as MacAddressCustomEntry;
            var textProp    = newValue as string;
            var isEditView  = control.IsEditView;

            // Entries change only in edit view, for non-blank text that yields exactly six
            // sections; any other value leaves them as they were.
            if (isEditView && !string.IsNullOrWhiteSpace(textProp))
            {
                var sections = control.GetMacAddressSections(textProp);
                if (sections.Count() == 6)
                {
                    control.MacAddressEntry_1.Text = sections[0];
                    control.MacAddressEntry_1.Text = sections[0];
                    control.MacAddressEntry_2.Text = sections[1];
                    control.MacAddressEntry_3.Text = sections[2];
                    control.MacAddressEntry_4.Text = sections[3];
                    control.MacAddressEntry_5.Text = sections[4];
                    control.MacAddressEntry_6.Text = sections[5];
                }
            }
        }

        /// <summary>
        /// Tries colon separators, then hyphens, then fixed two-character chunks. "AABBCCDDEEFF"
        /// yields six chunks, while an 11-character string yields five, which the caller rejects.
        /// </summary>
        string[] GetMacAddressSections(string macAddress)
        {
            var sectionArray = macAddress?.Split(':');

            if (sectionArray is not { Length: 6 })
            {
                sectionArray = macAddress?.Split('-');
            }
            
            if (sectionArray is not { Length: 6 })
            {
                sectionArray = Split(macAddress, 2).ToArray();
            }

            return sectionArray;
        }

        /// <summary>
        /// Integer division drops a trailing odd character. A 13-character string gives six chunks
        /// and ignores the last character.
        /// </summary>
        IEnumerable<string> Split(string str, int chunkSize) =>
            Enumerable.Range(0, str.Length / chunkSize)
                .Select(i => str.Substring(i * chunkSize, chunkSize));
    }
}
