// Part of the host stand-in (the phone and its Android head): the text screen, page lifecycle and the user's acts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Host
{
    /// <summary>The phone's screen as text, and the user's hands. Call from any thread except the main loop's.</summary>
    public static class Screen
    {
        sealed class Act
        {
            public int N;
            public string Label;
            public Action Do;
            public Action<string> Type;
            public Action Done;
            public bool Enabled;
        }

        /// <summary>An alert or action sheet the app asked the platform for: its texts and buttons, until one is chosen.</summary>
        sealed class Dialog
        {
            public string Title, Message;
            public List<(string Text, Action Choose)> Buttons = new List<(string, Action)>();
            public Action Dismiss;
        }

        static readonly List<Dialog> dialogs = new List<Dialog>();
        static readonly object dialogSubscriber = new object();
        static readonly System.Reflection.FieldInfo pendingActions = typeof(Page).GetField("_pendingActions", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

        static readonly List<Act> acts = new List<Act>();
        static readonly StringBuilder text = new StringBuilder();
        static readonly ConditionalWeakTable<Element, Dictionary<object, View>> realized = new ConditionalWeakTable<Element, Dictionary<object, View>>();
        static readonly ConditionalWeakTable<Dictionary<object, View>, object> watched = new ConditionalWeakTable<Dictionary<object, View>, object>();
        static List<Page> shown = new List<Page>();
        static int depth, errorsShown, browserShown, launcherShown;
        static bool numbering, started;
        static string note, browserNote;

        /// <summary>What the head does on back instead of the default (popup, navigation page, page); set by the app's wiring.
        /// False: nothing in the app took it.</summary>
        public static Func<bool> BackHandler;

        static MainLoop Loop => HostPlatform.Loop;

        public static void Init() => HostPlatform.Init();

        /// <summary>Creates the app on the main thread, shows its main page and starts it.</summary>
        public static string Start(Func<Application> create)
        {
            Init();
            if (!started)
            {
                Loop.AfterEach += TrackPages;
                Loop.AfterEach += () => WebBrowser.Load(Chain());
                Loop.AfterEach += SendPendingDialogs;
                MessagingCenter.Subscribe<Page, Xamarin.Forms.Internals.AlertArguments>(dialogSubscriber, Page.AlertSignalName, (_, a) => Open(a.Title, a.Message,
                    () => a.SetResult(false), (a.Accept, () => a.SetResult(true)), (a.Cancel, () => a.SetResult(false))));
                MessagingCenter.Subscribe<Page, Xamarin.Forms.Internals.ActionSheetArguments>(dialogSubscriber, Page.ActionSheetSignalName, (_, a) => Open(a.Title, null,
                    () => a.SetResult(null), a.Buttons.Select(b => (b, (Action)(() => a.SetResult(b))))
                        .Append((a.Destruction, () => a.SetResult(a.Destruction))).Append((a.Cancel, () => a.SetResult(a.Cancel))).ToArray()));
            }
            started = true;
            Loop.Invoke(() => { create().SendStart(); });
            return Settled();
        }

        public static string Text => Loop.Invoke(Render);

        public static bool WaitIdle(int timeoutMs = 5000) => Loop.WaitIdle(timeoutMs);

        public static string Tap(int n) => Tap(n.ToString());

        /// <summary>Taps the element numbered n, or the first whose text is (else contains) the given text.</summary>
        public static string Tap(string visibleText) => Perform(visibleText, false, a => a.Do?.Invoke());

        /// <summary>Types into the field numbered n or with the given placeholder (the field gets focus, then loses it).</summary>
        public static string Type(string field, string value) => Perform(field, true, a => a.Type(value));

        /// <summary>The keyboard's return key on the field numbered n or with the given placeholder: an entry's Completed (its ReturnCommand).</summary>
        public static string Done(string field) => Perform(field, true, a => a.Done?.Invoke());

        public static string Pick(string picker, int index) => Perform(picker, true, a => a.Type(index.ToString()));

        public static string Toggle(string element) => Tap(element);

        /// <summary>Answers the next native date or time picker the app opens with what the user types (DateTimePicker.cs).</summary>
        public static string Answer(string typed) => Run(() => DateTimePickerDialog.Queue(typed));

        /// <summary>Airplane mode off or on: the phone's network access changes and the app hears of it.</summary>
        public static string Network(bool online) => Run(() => Xamarin.Essentials.Connectivity.NetworkAccess =
            online ? Xamarin.Essentials.NetworkAccess.Internet : Xamarin.Essentials.NetworkAccess.None);

        public static string Sleep() => Run(() => Application.Current?.SendSleep());

        public static string Resume() => Run(() => Application.Current?.SendResume());

        public static string Link(string uri) => Run(() => Application.Current.SendOnAppLinkRequestReceived(new Uri(uri)));

        /// <summary>Scrolls list n (or every list on the screen) to its end: asks it for more items.</summary>
        public static string Scroll(int n = 0) => Run(() =>
        {
            var lists = new List<ItemsView>();
            foreach (var page in Chain().OfType<ContentPage>()) Collect(page.Content, lists);
            foreach (var list in lists.Where((l, i) => n == 0 || i + 1 == n))
                if (list.RemainingItemsThreshold >= 0) list.SendRemainingItemsThresholdReached();
        });

        public static string Tab(string title) => Run(() =>
        {
            var tabs = Chain().OfType<TabbedPage>().FirstOrDefault() ?? throw new InvalidOperationException("no tabs on the screen");
            var pages = tabs.Children.ToList();
            tabs.CurrentPage = int.TryParse(title, out int n) && n >= 1 && n <= pages.Count ? pages[n - 1]
                : pages.FirstOrDefault(p => string.Equals(p.Title, title, StringComparison.OrdinalIgnoreCase))
                  ?? throw new InvalidOperationException("no tab " + title);
        });

        /// <summary>The phone's back key: the top popup, else a modal page, else the main page handles it.</summary>
        public static string Back() => Run(() =>
        {
            if (dialogs.Count > 0)
            {
                Close(dialogs[dialogs.Count - 1], d => d.Dismiss);
                return;
            }
            if (BackHandler != null)
            {
                if (!BackHandler()) note = "(back at the root: the phone would close the app)";
                return;
            }
            var popups = PopupNavigation.Instance.PopupStack;
            if (popups.Count > 0)
            {
                if (!popups[popups.Count - 1].SendBackButtonPressed()) PopupNavigation.Instance.PopAsync();
                return;
            }
            var main = Application.Current.MainPage;
            var modal = main.Navigation.ModalStack.LastOrDefault();
            if (modal != null) { if (!modal.SendBackButtonPressed()) main.Navigation.PopModalAsync(); }
            else if (!main.SendBackButtonPressed()) note = "(back at the root: the phone would close the app)";
        });

        static string Run(Action act)
        {
            string error = Loop.Invoke(() => { browserNote = null; try { act(); return null; } catch (Exception e) { return "!! " + e.Message; } });
            return error == null ? Settled() : error + "\n" + Settled();
        }

        static string Perform(string what, bool field, Action<Act> act) => Run(() =>
        {
            Render();
            const StringComparison nocase = StringComparison.OrdinalIgnoreCase;
            var fit = acts.Where(a => !field || a.Type != null).ToList();
            var found = fit.FirstOrDefault(a => a.N.ToString() == what || string.Equals(a.Label?.Trim(), what, nocase))
                        ?? fit.FirstOrDefault(a => a.Label != null && a.Label.IndexOf(what, nocase) >= 0);
            if (found == null) throw new InvalidOperationException("nothing on the screen matches '" + what + "'");
            if (!found.Enabled) throw new InvalidOperationException("[" + found.N + "] is disabled");
            act(found);
        });

        static string Settled()
        {
            Loop.WaitIdle();
            return Text;
        }

        // ---- pages on the screen and their lifecycle ----

        static Page Top()
        {
            var main = Application.Current?.MainPage;
            return main?.Navigation.ModalStack.LastOrDefault() ?? main;
        }

        /// <summary>The pages the user sees, outer to inner, then the popups.</summary>
        static List<Page> Chain()
        {
            var pages = new List<Page>();
            for (var page = Top(); page != null;)
            {
                pages.Add(page);
                if (page is FlyoutPage flyout && flyout.IsPresented) pages.Add(flyout.Flyout);
                page = page switch
                {
                    FlyoutPage f => f.Detail,
                    NavigationPage n => n.CurrentPage,
                    TabbedPage t => t.CurrentPage,
                    CarouselPage c => c.CurrentPage,
                    _ => null,
                };
            }
            pages.AddRange(PopupNavigation.Instance.PopupStack);
            return pages;
        }

        /// <summary>After each piece of main-loop work: what left the screen disappears, what came on it appears.</summary>
        static void TrackPages()
        {
            var now = Chain();
            if (now.SequenceEqual(shown)) return;
            var old = shown;
            shown = now;
            foreach (var page in Enumerable.Reverse(old).Where(p => !now.Contains(p))) page.SendDisappearing();
            foreach (var page in now.Where(p => !old.Contains(p)))
            {
                if (page.Bounds.Width <= 0) page.Layout(new Rectangle(0, 0, HostPlatform.ScreenWidth, HostPlatform.ScreenHeight));
                page.SendAppearing();
            }
        }

        // ---- alerts and action sheets: the platform shows what a page asked for once the page is on the screen ----

        static void SendPendingDialogs()
        {
            foreach (var page in Chain())
            {
                var pending = (List<Action>)pendingActions.GetValue(page);
                if (pending.Count == 0) continue;
                var actions = pending.ToArray();
                pending.Clear();
                foreach (var action in actions) action();
            }
        }

        static void Open(string title, string message, Action dismiss, params (string Text, Action Choose)[] buttons)
        {
            var dialog = new Dialog { Title = title, Message = message, Dismiss = dismiss };
            dialog.Buttons.AddRange(buttons.Where(b => b.Text != null));
            dialogs.Add(dialog);
        }

        static void Close(Dialog dialog, Func<Dialog, Action> result)
        {
            dialogs.Remove(dialog);
            result(dialog)();
        }

        // ---- rendering ----

        static string Render()
        {
            acts.Clear();
            text.Clear();
            depth = 0;
            var top = Top();
            if (top == null) return "(no app on the screen)";
            var popups = PopupNavigation.Instance.PopupStack;
            numbering = popups.Count == 0 && dialogs.Count == 0;
            ShowPage(top);
            if (popups.Count > 0)
            {
                numbering = dialogs.Count == 0;
                var popup = popups[popups.Count - 1];
                Write("---- popup " + popup.GetType().Name + " ----");
                Action("(outside the popup)", "outside the popup", popup.SendBackgroundClick, true);
                ShowPage(popup);
            }
            if (dialogs.Count > 0)
            {
                numbering = true;
                var dialog = dialogs[dialogs.Count - 1];
                Write("---- dialog" + (string.IsNullOrEmpty(dialog.Title) ? "" : ": " + dialog.Title) + " ----");
                if (!string.IsNullOrEmpty(dialog.Message)) Write(dialog.Message);
                foreach (var button in dialog.Buttons)
                {
                    var choose = button.Choose;
                    Action("[ " + button.Text + " ]", button.Text, () => Close(dialog, _ => choose), true);
                }
            }
            lock (HostPlatform.Errors)
                for (; errorsShown < HostPlatform.Errors.Count; errorsShown++)
                    Write("!! " + HostPlatform.Errors[errorsShown].GetType().Name + ": " + HostPlatform.Errors[errorsShown].Message);
            lock (Xamarin.Essentials.Browser.Opened)
                for (; browserShown < Xamarin.Essentials.Browser.Opened.Count; browserShown++)
                    browserNote = "(opened in the browser: " + Xamarin.Essentials.Browser.Opened[browserShown] + ")";
            lock (Xamarin.Essentials.Launcher.Opened)
                for (; launcherShown < Xamarin.Essentials.Launcher.Opened.Count; launcherShown++)
                    browserNote = "(opened through the launcher: " + Xamarin.Essentials.Launcher.Opened[launcherShown] + ")";
            if (browserNote != null) Write(browserNote); // until the user's next act
            if (HostPlatform.QuitRequested) Write("(the app asked to quit)");
            if (note != null) Write(note);
            note = null;
            return text.ToString();
        }

        static void ShowPage(Page page)
        {
            foreach (var item in page.ToolbarItems)
                Action("[" + item.Text + "]", item.Text, () => ((IMenuItemController)item).Activate(), item.IsEnabled);
            switch (page)
            {
                case FlyoutPage f:
                    Action("≡ menu", "menu", () => f.IsPresented = !f.IsPresented, true);
                    ShowPage(f.IsPresented ? f.Flyout : f.Detail);
                    break;
                case TabbedPage t:
                    Write("tabs: " + string.Join(" | ", t.Children.Select(c => c == t.CurrentPage ? "*" + c.Title + "*" : c.Title)));
                    if (t.CurrentPage != null) ShowPage(t.CurrentPage);
                    break;
                case NavigationPage n:
                    if (n.CurrentPage == null) break;
                    if (NavigationPage.GetHasNavigationBar(n.CurrentPage))
                    {
                        if (n.StackDepth > 1 && NavigationPage.GetHasBackButton(n.CurrentPage)) Write("< back");
                        if (NavigationPage.GetTitleView(n.CurrentPage) is View titleView) Walk(titleView);
                    }
                    ShowPage(n.CurrentPage);
                    break;
                case CarouselPage c:
                    if (c.CurrentPage != null) ShowPage(c.CurrentPage);
                    break;
                case ContentPage c:
                    Write("==== " + c.GetType().Name + (string.IsNullOrEmpty(c.Title) ? "" : ": " + c.Title) + " ====");
                    // A page with a control template shows the template (its bar, then the content in it).
                    if ((c.ControlTemplate != null ? ((IElementController)c).LogicalChildren.FirstOrDefault() as View : null) is View templated) Walk(templated);
                    else if (c.Content != null) Walk(c.Content);
                    break;
                default:
                    Write("==== " + page.GetType().Name + " ====");
                    break;
            }
        }

        static void Write(string line) => text.Append(' ', depth * 2).Append(line.Replace("\r", "").Replace("\n", " / ")).Append('\n');

        /// <summary>A header line with content under it; content without acts of its own joins the header's line.</summary>
        static void Block(Action header, Action body)
        {
            header();
            int start = text.Length, count = acts.Count;
            depth++;
            body();
            depth--;
            if (acts.Count != count) return;
            var lines = text.ToString(start, text.Length - start).Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            text.Length = start - 1;
            text.Append(lines.Length == 0 ? "" : " " + string.Join(" · ", lines)).Append('\n');
        }

        static void Action(string shown, string label, Action act, bool enabled, Action<string> type = null, Action done = null)
        {
            if (!numbering) { Write(shown ?? ""); return; }
            var a = new Act { N = acts.Count + 1, Label = label, Do = act, Type = type, Done = done, Enabled = enabled };
            acts.Add(a);
            Write("[" + a.N + "] " + shown + (enabled ? "" : " (disabled)"));
        }

        static bool Enabled(Element e)
        {
            for (; e != null; e = e.Parent)
                if (e is VisualElement v && !v.IsEnabled) return false;
            return true;
        }

        static string LabelText(Label l) => l.FormattedText != null ? string.Concat(l.FormattedText.Spans.Select(s => s.Text)) : l.Text;

        static void Tapped(Element e, IEnumerable<IGestureRecognizer> gestures)
        {
            foreach (var tap in gestures.OfType<TapGestureRecognizer>())
                if (tap.Command == null || tap.Command.CanExecute(tap.CommandParameter))
                    tap.SendTapped(e as View ?? (e as Span)?.Parent as View);
        }

        /// <summary>All texts inside an element, for tapping a tappable container by its text.</summary>
        static string Summary(Element e)
        {
            if (e is VisualElement v && !v.IsVisible) return "";
            if (e is Label l) return LabelText(l) ?? "";
            if (e is Button b) return b.Text ?? "";
            return string.Join(" ", Children(e).Select(Summary).Where(s => s.Length > 0));
        }

        static IEnumerable<Element> Children(Element e)
        {
            var children = ((IElementController)e).LogicalChildren;
            return e is Grid ? children.OrderBy(c => Grid.GetRow((BindableObject)c)).ThenBy(c => Grid.GetColumn((BindableObject)c)) : children;
        }

        static void Walk(Element e)
        {
            if (e is VisualElement ve && !ve.IsVisible) return;
            // A view faded out and collapsed to no height (the app's FadeTriggerAction) is gone from the phone's screen.
            if (e is View faded && faded.Opacity < 0.01 && faded.HeightRequest < -1) return;
            bool enabled = Enabled(e);
            var gestures = (e as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().ToList() ?? new List<TapGestureRecognizer>();
            // The head's tap effect (MainActivity's TapPlatformEffect): a view with a TapEffect command is tappable too.
            if (e is View tapView && GalroNex.Pantheon.Common.Effects.TapEffect.GetTapCommand(tapView) is System.Windows.Input.ICommand tapCommand)
                gestures.Add(new TapGestureRecognizer { Command = tapCommand, CommandParameter = GalroNex.Pantheon.Common.Effects.TapEffect.GetTapCommandParameter(tapView) });
            // A tap whose command can't run now (the page is busy, say) does nothing, as on the phone: shown disabled.
            if (gestures.Count > 0 && !gestures.Any(t => t.Command == null || t.Command.CanExecute(t.CommandParameter))) enabled = false;
            switch (e)
            {
                case Label l:
                    string s = LabelText(l);
                    if (gestures.Count > 0) Action(s, s, () => Tapped(l, gestures), enabled);
                    else if (!string.IsNullOrEmpty(s)) Write(s);
                    foreach (var span in l.FormattedText?.Spans.Where(x => x.GestureRecognizers.Count > 0) ?? Enumerable.Empty<Span>())
                        Action("link: " + span.Text, span.Text, () => Tapped(span, span.GestureRecognizers), enabled);
                    return;
                case Button b:
                    string bt = string.IsNullOrEmpty(b.Text) ? "icon " + Source(b.ImageSource) : b.Text;
                    Action("[ " + bt + " ]", bt, () => ((IButtonController)b).SendClicked(), enabled);
                    return;
                case ImageButton ib:
                    Action("[ icon " + Source(ib.Source) + " ]", Source(ib.Source), () => ((IButtonController)ib).SendClicked(), enabled);
                    return;
                case Entry entry:
                    Field(entry, entry.Placeholder, entry.IsPassword ? new string('•', entry.Text?.Length ?? 0) : entry.Text, v => entry.Text = v, enabled);
                    return;
                case Editor editor:
                    Field(editor, editor.Placeholder, editor.Text, v => editor.Text = v, enabled);
                    return;
                case SearchBar search:
                    Field(search, search.Placeholder, search.Text, v => { search.Text = v; search.OnSearchButtonPressed(); }, enabled);
                    return;
                case Switch sw:
                    Action("switch " + (sw.IsToggled ? "on" : "off"), "switch", () => sw.IsToggled = !sw.IsToggled, enabled);
                    return;
                case CheckBox box:
                    Action(box.IsChecked ? "[x]" : "[ ]", "checkbox", () => box.IsChecked = !box.IsChecked, enabled);
                    return;
                case RadioButton radio:
                    string rt = radio.Content as string ?? Summary(radio);
                    Action((radio.IsChecked ? "(*) " : "( ) ") + rt, rt, () => radio.IsChecked = true, enabled);
                    return;
                case Picker picker:
                    var options = picker.Items.Select((o, i) => i + " " + o).Take(12);
                    Action((picker.Title ?? "pick") + " ▾ " + (picker.SelectedIndex >= 0 ? picker.Items[picker.SelectedIndex] : "-")
                           + "  (" + string.Join(" | ", options) + (picker.Items.Count > 12 ? " ..." : "") + ")",
                        picker.Title, null, enabled, v => picker.SelectedIndex = int.Parse(v));
                    return;
                case DatePicker date:
                    Action("date " + date.Date.ToString(date.Format), "date", null, enabled,
                        v => date.Date = DateTime.Parse(v, CultureInfo.InvariantCulture));
                    return;
                case TimePicker time:
                    Action("time " + DateTime.Today.Add(time.Time).ToString(time.Format), "time", null, enabled,
                        v => time.Time = TimeSpan.Parse(v, CultureInfo.InvariantCulture));
                    return;
                case ActivityIndicator busy:
                    if (busy.IsRunning) Write("(busy...)");
                    return;
                case WebView web:
                    Write("(web page " + ((web.Source as UrlWebViewSource)?.Url ?? "html") + ")");
                    if (web.Source is HtmlWebViewSource html) Write(System.Text.RegularExpressions.Regex.Replace(html.Html ?? string.Empty, "<[^>]*>", " ").Trim());
                    var shown = WebBrowser.Page(web);
                    if (!string.IsNullOrEmpty(shown?.Text)) Write(shown.Text);
                    foreach (var (linkText, url) in shown?.Links ?? new List<(string Text, string Url)>())
                        Action("web link: " + linkText, linkText, () => WebBrowser.Follow(web, url), enabled);
                    return;
                case Image image:
                    if (gestures.Count > 0) Action("icon " + Source(image.Source), Source(image.Source), () => Tapped(image, gestures), enabled);
                    return;
                case CarouselView carousel:
                    Carousel(carousel, enabled);
                    return;
                case ItemsView list:
                    Items(list, enabled);
                    return;
                case ListView list:
                    Rows(list, enabled);
                    return;
                case RefreshView refresh:
                    Action("⟳ pull to refresh" + (refresh.IsRefreshing ? " (refreshing)" : ""), "refresh", () => refresh.IsRefreshing = true, enabled);
                    break;
            }
            if (gestures.Count > 0)
            {
                // With no text of its own, a tappable element is named by its AutomationId (an icon button, say).
                string summary = Summary(e), id = summary.Length == 0 ? e.AutomationId : null;
                Block(() => Action(id == null ? "▸" : "▸ (" + id + ")", id ?? summary, () => Tapped(e, gestures), enabled), () => WalkChildren(e));
            }
            else WalkChildren(e);
        }

        static void WalkChildren(Element e)
        {
            foreach (var child in Children(e)) Walk(child);
        }

        static string Source(ImageSource source) => source switch
        {
            FileImageSource f => f.File,
            UriImageSource u => u.Uri?.ToString(),
            FontImageSource g => "glyph",
            null => "",
            _ => "image",
        };

        static void Field(InputView field, string placeholder, string value, Action<string> set, bool enabled)
        {
            Action((placeholder ?? "field") + ": [" + value + "]" + (field.IsReadOnly ? " (read only)" : ""), placeholder, null,
                enabled && !field.IsReadOnly, v =>
                {
                    Focus(field, true);
                    set(v);
                    Focus(field, false);
                }, field is Entry entry ? entry.SendCompleted : null);
        }

        static void Focus(VisualElement v, bool focused) => v.SetValue(VisualElement.IsFocusedPropertyKey, focused);

        /// <summary>One view per list item, made from the item template once and kept while the list lives; an item
        /// replaced in its list (even by itself) gets a fresh view, as the phone's list binds a changed row anew.</summary>
        static View Realize(Element list, object item, DataTemplate template)
        {
            var views = realized.GetOrCreateValue(list);
            if ((list as ItemsView)?.ItemsSource is System.Collections.Specialized.INotifyCollectionChanged source && (!watched.TryGetValue(views, out var seen) || seen != source))
            {
                watched.AddOrUpdate(views, source);
                source.CollectionChanged += (_, e) => { if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Replace) foreach (var n in e.NewItems) views.Remove(n); };
            }
            if (item != null && views.TryGetValue(item, out var view)) return view;
            if (template is DataTemplateSelector selector) template = selector.SelectTemplate(item, list);
            object content = template?.CreateContent();
            view = content as View ?? (content as ViewCell)?.View ?? new Label { Text = item?.ToString() };
            view.Parent = list;
            view.BindingContext = item;
            if (item != null) views[item] = view;
            return view;
        }

        static void Part(Element list, object part, DataTemplate template)
        {
            if (part is View v) { v.Parent ??= list; Walk(v); }
            else if (template != null) Walk(Realize(list, part ?? "", template));
            else if (part != null) Write(part.ToString());
        }

        static void Items(ItemsView list, bool enabled)
        {
            var structured = list as StructuredItemsView;
            if (structured != null) Part(list, structured.Header, structured.HeaderTemplate);
            var items = list.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            if (items.Count == 0) Part(list, list.EmptyView, list.EmptyViewTemplate);
            var groupable = list as GroupableItemsView;
            foreach (var item in items)
            {
                if (groupable != null && groupable.IsGrouped && item is IEnumerable group)
                {
                    if (groupable.GroupHeaderTemplate != null) Walk(Realize(list, item, groupable.GroupHeaderTemplate));
                    foreach (var inner in group) Item(list, inner, enabled);
                }
                else Item(list, item, enabled);
            }
            if (structured != null) Part(list, structured.Footer, structured.FooterTemplate);
        }

        static void Item(ItemsView list, object item, bool enabled)
        {
            var view = Realize(list, item, list.ItemTemplate);
            if (list is SelectableItemsView s && s.SelectionMode != SelectionMode.None)
            {
                bool selected = s.SelectionMode == SelectionMode.Single ? Equals(s.SelectedItem, item) : s.SelectedItems.Contains(item);
                Block(() => Action(selected ? "• (selected)" : "•", Summary(view), () => Select(s, item), enabled), () => Walk(view));
            }
            else Block(() => Write("•"), () => Walk(view));
        }

        static void Select(SelectableItemsView list, object item)
        {
            if (list.SelectionMode == SelectionMode.Single) list.SelectedItem = item;
            else if (list.SelectedItems.Contains(item)) list.SelectedItems.Remove(item);
            else list.SelectedItems.Add(item);
        }

        static void Carousel(CarouselView carousel, bool enabled)
        {
            var items = carousel.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            if (items.Count == 0) { Part(carousel, carousel.EmptyView, carousel.EmptyViewTemplate); return; }
            int position = Math.Clamp(carousel.Position, 0, items.Count - 1);
            Block(() => Action("carousel " + (position + 1) + "/" + items.Count + " ›", "carousel",
                () => carousel.Position = (position + 1) % items.Count, enabled), () => Walk(Realize(carousel, items[position], carousel.ItemTemplate)));
        }

        static void Rows(ListView list, bool enabled)
        {
            if (list.Header is View header) Walk(header);
            ITemplatedItemsList<Cell> rows = list.TemplatedItems;
            int groups = list.IsGroupingEnabled ? rows.Count : 1;
            for (int g = 0; g < groups; g++)
            {
                var group = list.IsGroupingEnabled ? rows.GetGroup(g) : rows;
                if (list.IsGroupingEnabled && group.HeaderContent is TextCell h) Write(h.Text);
                for (int i = 0; i < group.Count; i++)
                {
                    var cell = group[i];
                    int gi = g, ii = i;
                    Block(() => Action(cell is TextCell tc ? tc.Text + (string.IsNullOrEmpty(tc.Detail) ? "" : " / " + tc.Detail) : "•", (cell as TextCell)?.Text ?? Summary((cell as ViewCell)?.View ?? (Element)cell),
                        () => { if (list.IsGroupingEnabled) list.NotifyRowTapped(gi, ii, cell); else list.NotifyRowTapped(ii, cell); }, enabled),
                        () => { if (cell is ViewCell vc && vc.View != null) Walk(vc.View); });
                }
            }
            if (list.Footer is View footer) Walk(footer);
        }

        static void Collect(Element e, List<ItemsView> lists)
        {
            if (e == null || e is VisualElement v && !v.IsVisible) return;
            if (e is ItemsView list) lists.Add(list);
            foreach (var child in Children(e)) Collect(child, lists);
        }
    }
}
