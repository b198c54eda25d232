// Stand-in for Android's renderer and touch: the screen shows the app's current page as text lines
// and takes the user's commands (tap, type, pick, back, menu, answer, push, notification, pan, quit). Like the
// renderer it makes the pages it shows platform-enabled and tells them when they appear and
// disappear; alerts and action sheets come to it through MessagingCenter, as to the renderer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.StandIn;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public class Screen
    {
        public static Screen Current { get; internal set; }

        readonly Application app;
        readonly List<object> dialogs = new List<object>();
        List<Page> shown = new List<Page>();
        List<Item> items = new List<Item>();
        readonly HashSet<Element> loadedMaps = new HashSet<Element>();
        Element shownMap;
        readonly Dictionary<Element, string> preparedVideos = new Dictionary<Element, string>();
        readonly HashSet<Element> playingVideos = new HashSet<Element>();

        /// <summary>A thing on the screen: its text line, and what a touch on it does.</summary>
        class Item
        {
            public string Text;
            public string Key;
            public Element Element;
            public Action Tap;
            public Action<string> Type;
            public Action Pick;
        }

        internal Screen(Application app)
        {
            this.app = app;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, args) => dialogs.Add(args));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, args) => dialogs.Add(args));
        }

        /// <summary>Runs one command, waits until the app is quiet, and answers the screen as text.</summary>
        public string Do(string command)
        {
            command = command.Trim();
            var space = command.IndexOf(' ');
            var verb = space < 0 ? command : command.Substring(0, space);
            var rest = space < 0 ? "" : command.Substring(space + 1).Trim();
            string error = null;
            var busy = BusyWorkers();
            MainThread.Send(() =>
            {
                Render();
                try { error = Run(verb, rest); }
                catch (Exception ex)
                {
                    // shown here; then it goes where Android sends an exception of a touch: the app's handler, else a crash
                    error = "error: " + ex;
                    MainThread.Post(() => System.Runtime.ExceptionServices.ExceptionDispatchInfo.Throw(ex));
                }
            });
            var text = Settle(busy);
            return error == null ? text : error + "\n" + text;
        }

        /// <summary>
        /// Waits until the main thread is idle, no more background work runs than before (e.g. a service
        /// call the page started), and the screen stays the same for a short quiet time.
        /// </summary>
        public string Settle() => Settle(BusyWorkers());

        string Settle(int busyBefore)
        {
            string last = null;
            var deadline = DateTime.UtcNow.AddSeconds(20);
            while (true)
            {
                MainThread.WaitIdle();
                string text = null;
                MainThread.Send(() => text = Render());
                var quiet = text == last && BusyWorkers() <= busyBefore && ThreadPool.PendingWorkItemCount == 0;
                if (quiet || DateTime.UtcNow > deadline) return text + DeviceLines();
                last = text;
                Thread.Sleep(400);
            }
        }

        static int BusyWorkers()
        {
            ThreadPool.GetMaxThreads(out var max, out _);
            ThreadPool.GetAvailableThreads(out var free, out _);
            return max - free;
        }

        string DeviceLines()
        {
            var lines = DeviceScreen.TakeNew().Where(l => !l.StartsWith("HUD: ")).Select(l => l + "\n");
            var device = DeviceScreen.Lines().Select(l => l + "\n");
            return string.Concat(lines) + string.Concat(device);
        }

        string Run(string verb, string rest)
        {
            switch (verb)
            {
                case "tap":
                    var tap = Find(rest, i => i.Tap != null);
                    if (tap == null) return "no " + rest + " to tap";
                    tap.Tap();
                    return null;
                case "type":
                    foreach (var item in items.Where(i => i.Type != null).OrderByDescending(i => i.Key.Length))
                        if (rest.StartsWith(item.Key + " ") || rest == item.Key)
                        {
                            item.Type(rest.Substring(item.Key.Length).Trim());
                            return null;
                        }
                    var name = rest.Split(' ')[0];
                    var field = Named(name).Select(e => items.FirstOrDefault(i => i.Element == e && i.Type != null)).FirstOrDefault(i => i != null);
                    if (field == null) return "no field for " + rest;
                    field.Type(rest.Substring(name.Length).Trim());
                    return null;
                case "pick":
                    // a row or item whose text is exactly this, then a row by its index, then as a tap finds it
                    var picks = items.Where(i => i.Pick != null).ToList();
                    var pick = picks.FirstOrDefault(i => i.Key == rest || i.Text.Trim() == rest || i.Text == i.Key + ": " + rest);
                    if (pick == null && rest.All(char.IsDigit) && int.TryParse(rest, out var index))
                        pick = picks.Where(i => i.Key.StartsWith("row ")).ElementAtOrDefault(index);
                    pick = pick ?? Find(rest, i => i.Pick != null);
                    if (pick == null) return "no " + rest + " to pick";
                    pick.Pick();
                    return null;
                case "back":
                    Back();
                    return null;
                case "menu":
                    var menu = Shown().OfType<FlyoutPage>().FirstOrDefault();
                    if (menu == null) return "no side menu";
                    menu.IsPresented = !menu.IsPresented;
                    return null;
                case "answer":
                    return Answer(rest) ? null : "no open alert with " + rest;
                case "push":
                    return Push(rest) ? null : "push service not started";
                case "pan":
                    // a drag on the map: it centres on the point given
                    var at = rest.Split(',').Select(p => double.TryParse(p, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var d) ? d : double.NaN).ToArray();
                    var center = shownMap?.GetType().GetProperty("Center");
                    if (center == null || at.Length != 2 || at.Any(double.IsNaN)) return "no map to pan to " + rest;
                    center.SetValue(shownMap, Activator.CreateInstance(center.PropertyType, at[0], at[1]));
                    return null;
                case "notification":
                    return Com.Baidu.Android.Pushservice.PushManager.ClickNotification(rest) ? null : "no notification " + rest;
                default:
                    return "commands: tap <text or name>, type <field> <text>, pick <row>, back, menu, answer <button>, push <json>, notification <title or text>, pan <lat>,<lon>, quit";
            }
        }

        Item Find(string text, Func<Item, bool> can)
        {
            var able = items.Where(can).ToList();
            var found = able.FirstOrDefault(i => i.Key == text) ?? able.FirstOrDefault(i => i.Text.Trim() == text);
            if (found != null) return found;
            foreach (var element in Named(text))
            {
                found = able.FirstOrDefault(i => i.Element == element) ?? Touchable(element);
                if (found != null) return found;
            }
            return able.FirstOrDefault(i => i.Text.Contains(text));
        }

        /// <summary>The elements of the shown pages with this x:Name.</summary>
        IEnumerable<Element> Named(string name)
        {
            foreach (var page in shown)
            {
                object named = null;
                try { named = page.FindByName(name); } catch (InvalidOperationException) { }
                if (named is Element element) yield return element;
            }
        }

        /// <summary>What a touch on an element not printed (a layout) does: its own or its parent's tap.</summary>
        static Item Touchable(Element element)
        {
            for (var e = element; e != null; e = e.Parent)
                if (e is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
                    return new Item { Element = view, Text = "", Key = "", Tap = () => TapView(view) };
            return null;
        }

        /// <summary>Android's back key: closes an open dialog, else the side menu or the top page; the app's pages may take it.</summary>
        void Back()
        {
            var dialog = dialogs.LastOrDefault();
            if (dialog != null) { Close(dialog, null); return; }
            if (DeviceScreen.CancelDialog()) return;
            var modals = app.NavigationProxy.ModalStack;
            if (modals.Count > 0)
            {
                if (!modals[modals.Count - 1].SendBackButtonPressed()) app.MainPage.Navigation.PopModalAsync();
                return;
            }
            if (!app.MainPage.SendBackButtonPressed())
                DeviceScreen.Activities.LastOrDefault()?.Finish();
        }

        bool Answer(string button)
        {
            var dialog = dialogs.LastOrDefault();
            if (dialog == null) return DeviceScreen.PressDialogButton(button);
            if (dialog is AlertArguments alert && button != alert.Accept && button != alert.Cancel) return false;
            if (dialog is ActionSheetArguments sheet && button != sheet.Cancel && button != sheet.Destruction && !sheet.Buttons.Contains(button)) return false;
            Close(dialog, button);
            return true;
        }

        void Close(object dialog, string button)
        {
            dialogs.Remove(dialog);
            if (dialog is AlertArguments alert) alert.SetResult(button != null && button == alert.Accept);
            else if (dialog is ActionSheetArguments sheet) sheet.SetResult(button ?? sheet.Cancel);
        }

        /// <summary>A push message arrives: {"title":..,"description":..} as a notification, else a pass-through message; custom_content goes along.</summary>
        static bool Push(string json)
        {
            var message = System.Text.Json.Nodes.JsonNode.Parse(json).AsObject();
            var custom = message["custom_content"]?.ToJsonString();
            if (message["title"] != null)
                return Com.Baidu.Android.Pushservice.PushManager.DeliverNotification((string)message["title"], (string)message["description"], custom);
            return Com.Baidu.Android.Pushservice.PushManager.DeliverMessage(json, custom);
        }

        /// <summary>The pages on the screen now, the outermost first: the renderer's view of the app.</summary>
        List<Page> Shown()
        {
            var pages = new List<Page>();
            var modals = app.NavigationProxy.ModalStack;
            Add(pages, modals.Count > 0 ? modals[modals.Count - 1] : app.MainPage);
            return pages;
        }

        static void Add(List<Page> pages, Page page)
        {
            if (page == null) return;
            pages.Add(page);
            if (page is FlyoutPage flyout)
            {
                Add(pages, flyout.Flyout);
                Add(pages, flyout.Detail);
            }
            else if (page is IPageContainer<Page> container)
                Add(pages, container.CurrentPage);
        }

        /// <summary>
        /// What the renderer does after each change: pages that came on screen become platform-enabled and
        /// appear, pages that left disappear; then the screen as text. Runs on the main thread.
        /// </summary>
        internal string Render()
        {
            var now = Shown();
            foreach (var page in shown.Except(now)) page.SendDisappearing();
            foreach (var page in now)
            {
                page.IsPlatformEnabled = true;
                // as Android's renderer: a page appears once its view is attached, a frame after it came on screen
                if (!shown.Contains(page)) MainThread.PostDelayed(() => { if (shown.Contains(page)) page.SendAppearing(); }, 16);
            }
            shown = now;
            items = new List<Item>();
            var text = new StringBuilder();
            if (DeviceScreen.Activities.Count == 0) text.Append("(no activity on screen: the app is in the background)\n");
            foreach (var page in now)
            {
                if (page is FlyoutPage || page is IPageContainer<Page>) continue;
                var flyout = page.Parent as FlyoutPage;
                if (flyout != null && flyout.Flyout == page && !flyout.IsPresented) continue;
                text.Append(flyout != null && flyout.Flyout == page ? "[side menu]" : "[page] " + Title(page)).Append('\n');
                Walk(page, "  ", text);
                foreach (var tool in page.ToolbarItems)
                    Line(text, "  ", new Item { Text = "[toolbar " + tool.Text + "]", Key = tool.Text, Element = tool, Tap = () => ((IMenuItemController)tool).Activate() });
                if (page.IsBusy) text.Append("  (busy)\n");
            }
            foreach (var dialog in dialogs)
            {
                if (dialog is AlertArguments alert)
                    text.Append("[alert] ").Append(alert.Title).Append(": ").Append(alert.Message).Append(alert.Accept != null ? " [" + alert.Accept + "]" : "").Append(" [").Append(alert.Cancel).Append("]\n");
                else if (dialog is ActionSheetArguments sheet)
                    text.Append("[action sheet] ").Append(sheet.Title).Append(": ").Append(string.Concat(sheet.Buttons.Concat(new[] { sheet.Destruction, sheet.Cancel }).Where(b => b != null).Select(b => " [" + b + "]"))).Append('\n');
            }
            return text.ToString();
        }

        static string Title(Page page)
        {
            for (var e = (Element)page; e is Page p; e = e.Parent)
                if (!string.IsNullOrEmpty(p.Title)) return p.Title;
            return page.GetType().Name;
        }

        void Line(StringBuilder text, string indent, Item item)
        {
            items.Add(item);
            text.Append(indent).Append(item.Text).Append('\n');
        }

        /// <summary>Prints an element and what it holds; hidden views and what they hold are left out.</summary>
        void Walk(Element element, string indent, StringBuilder text)
        {
            if (element is VisualElement visual && !visual.IsVisible) return;
            var tap = element is View v && v.GestureRecognizers.OfType<TapGestureRecognizer>().Any() ? (Action)(() => TapView(v)) : null;
            switch (element)
            {
                case Label label:
                    var words = label.FormattedText?.ToString() ?? label.Text;
                    if (!string.IsNullOrWhiteSpace(words)) Line(text, indent, new Item { Text = words.Replace("\n", " "), Key = words, Element = label, Tap = tap ?? TapAbove(label) });
                    return;
                case Button button:
                    Line(text, indent, new Item { Text = "[button " + button.Text + "]", Key = button.Text ?? "", Element = button, Tap = () => { if (button.IsEnabled) button.SendClicked(); } });
                    return;
                case Entry entry:
                    Field(text, indent, entry, entry.Placeholder, entry.IsPassword ? new string('*', (entry.Text ?? "").Length) : entry.Text,
                        value => { entry.Text = value; entry.SendCompleted(); });
                    return;
                case Editor editor:
                    Field(text, indent, editor, editor.Placeholder, editor.Text, value => { editor.Text = value; editor.SendCompleted(); });
                    return;
                case Image image:
                    var source = image.Source is FileImageSource file ? file.File : image.Source is UriImageSource uri ? uri.Uri?.ToString() : image.Source != null ? "(image)" : null;
                    if (source != null) Line(text, indent, new Item { Text = "[image " + source + "]", Key = source, Element = image, Tap = tap ?? TapAbove(image) });
                    return;
                case Picker picker:
                    Line(text, indent, new Item { Text = "[picker " + picker.Title + ": " + picker.SelectedItem + "] " + string.Join(" | ", picker.Items), Key = picker.Title ?? "", Element = picker });
                    for (var i = 0; i < picker.Items.Count; i++)
                    {
                        var at = i;
                        items.Add(new Item { Text = picker.Items[i], Key = picker.Items[i], Element = picker, Pick = () => picker.SelectedIndex = at });
                    }
                    return;
                case DatePicker date:
                    Field(text, indent, date, "date", date.Date.ToString(date.Format ?? "d"), value => date.Date = DateTime.Parse(value));
                    return;
                case TimePicker time:
                    Field(text, indent, time, "time", time.Time.ToString(), value => time.Time = TimeSpan.Parse(value));
                    return;
                case Switch toggle:
                    Line(text, indent, new Item { Text = (toggle.IsToggled ? "[on]" : "[off]"), Key = "switch", Element = toggle, Tap = () => toggle.IsToggled = !toggle.IsToggled });
                    return;
                case ActivityIndicator busy:
                    if (busy.IsRunning) text.Append(indent).Append("(loading)\n");
                    return;
                case WebView web:
                    Line(text, indent, new Item { Text = "[web " + (web.Source as UrlWebViewSource)?.Url + "]", Key = "web", Element = web });
                    return;
                case ListView list:
                    Rows(list, indent, text);
                    return;
            }
            if (Check(element, indent, text) || Pins(element, indent, text) || Flip(element, indent, text) || Video(element, indent, text)) return;
            if (tap != null && element is View tapped)
                items.Add(new Item { Text = "", Key = "", Element = tapped, Tap = tap });
            foreach (var child in ((IElementController)element).LogicalChildren)
                Walk(child, indent, text);
        }

        void Field(StringBuilder text, string indent, View view, string name, string value, Action<string> type)
        {
            if (string.IsNullOrEmpty(name)) name = NameOf(view);
            Line(text, indent, new Item { Text = "[" + (name ?? "") + ": " + value + "]", Key = name ?? "", Element = view, Type = value2 => { if (view.IsEnabled) type(value2); } });
        }

        /// <summary>The x:Name of a field without a placeholder: the page's field that holds it.</summary>
        string NameOf(View view)
        {
            foreach (var page in shown)
                foreach (var field in page.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                    if (field.FieldType.IsInstanceOfType(view) && field.GetValue(page) == view) return field.Name;
            return null;
        }

        static Action TapAbove(Element element)
        {
            return Touchable(element)?.Tap;
        }

        static void TapView(View view)
        {
            foreach (var recognizer in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                recognizer.SendTapped(view);
        }

        /// <summary>List rows, made from the list's item template with each item as binding context, as the list's adapter does.</summary>
        void Rows(ListView list, string indent, StringBuilder text)
        {
            if (list.Header is Element header) Walk(header, indent, text);
            var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            for (var i = 0; i < cells.Count; i++)
            {
                var cell = cells[i];
                var row = new StringBuilder();
                if (cell is ViewCell viewCell) Walk(viewCell.View, "", row);
                else if (cell is TextCell textCell) row.Append(textCell.Text).Append(' ').Append(textCell.Detail);
                var at = i;
                var words = string.Join(" | ", row.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()));
                Line(text, indent, new Item { Text = "row " + i + ": " + words, Key = "row " + i, Element = cell, Pick = () => list.NotifyRowTapped(at, cell) });
            }
            if (list.Footer is Element footer) Walk(footer, indent, text);
        }

        /// <summary>The check box of AsNum.XFControls (and Forms'): [x] or [ ] and its text; a tap toggles it.</summary>
        bool Check(Element element, string indent, StringBuilder text)
        {
            if (element.GetType().Name != "CheckBox") return false;
            var state = element.GetType().GetProperty("Checked") ?? element.GetType().GetProperty("IsChecked");
            if (state == null) return false;
            var words = element.GetType().GetProperty("Text")?.GetValue(element) as string ?? "";
            var on = (bool)state.GetValue(element);
            var view = (View)element;
            Action toggle = () => state.SetValue(element, !(bool)state.GetValue(element));
            if (view.GestureRecognizers.OfType<TapGestureRecognizer>().Any()) toggle = () => TapView(view);
            Line(text, indent, new Item { Text = (on ? "[x] " : "[ ] ") + words, Key = words, Element = element, Tap = toggle });
            return true;
        }

        /// <summary>The map (Xamarin.Forms.BaiduMaps): its center and zoom, then its pins, one line each; a tap is the pin's click.</summary>
        bool Pins(Element element, string indent, StringBuilder text)
        {
            var property = element.GetType().GetProperty("Pins");
            if (property == null || !(property.GetValue(element) is IEnumerable pins)) return false;
            shownMap = element;
            object Read(object owner, string name) => owner?.GetType().GetProperty(name)?.GetValue(owner);
            var center = Read(element, "Center");
            text.Append(indent).Append(FormattableString.Invariant($"[map] center {Read(center, "Latitude")},{Read(center, "Longitude")} zoom {Read(element, "ZoomLevel")}\n"));
            // the map's renderer: once on screen, the map loads (after this pass) and says so
            if (loadedMaps.Add(element))
                MainThread.Post(() => element.GetType().GetMethod("SendLoaded", Type.EmptyTypes)?.Invoke(element, null));
            foreach (var pin in pins.Cast<object>().ToList())
            {
                var title = pin.GetType().GetProperty("Title")?.GetValue(pin) as string ?? "";
                var click = pin.GetType().GetMethod("SendClicked", Type.EmptyTypes);
                Line(text, indent + "  ", new Item { Text = "[pin " + title + "]", Key = title, Element = element, Tap = click == null ? null : (Action)(() => click.Invoke(pin, null)) });
            }
            return true;
        }

        /// <summary>The picture flip (AsNum.XFControls): its page shown now; a tap is a swipe to the next page (from the last, to the first).</summary>
        bool Flip(Element element, string indent, StringBuilder text)
        {
            var type = element.GetType();
            if (type.Name != "Flip" || !(type.GetProperty("Children")?.GetValue(element) is IList pages)) return false;
            var current = (int)type.GetProperty("Current").GetValue(element);
            if (pages.Count == 0) return true;
            Action swipe = () => type.GetMethod("GoTo").Invoke(element, new object[] { (current + 1) % pages.Count });
            Line(text, indent, new Item { Text = "[flip " + (current + 1) + "/" + pages.Count + "]", Key = "flip", Element = element, Tap = swipe });
            if (pages[current] is Element page) Walk(page, indent + "  ", text);
            return true;
        }

        /// <summary>
        /// A video view (the app's RoundedVideoView, Rox, Octane): its source and play state; no video is drawn. As the
        /// video renderer, a view with no play state of its own is prepared once it shows a source (after this pass), then
        /// plays; its Start and Stop actions are the renderer's.
        /// </summary>
        bool Video(Element element, string indent, StringBuilder text)
        {
            var type = element.GetType();
            var property = type.GetProperty("Source");
            if (!(element is View) || !type.Name.Contains("Video") || property?.PropertyType != typeof(string)) return false;
            var source = (string)property.GetValue(element);
            if (string.IsNullOrEmpty(source)) return true;
            var state = type.GetProperty("IsPlaying");
            if (state == null && (!preparedVideos.TryGetValue(element, out var was) || was != source))
            {
                preparedVideos[element] = source;
                playingVideos.Add(element);
                type.GetField("StartAction")?.SetValue(element, (Action)(() => playingVideos.Add(element)));
                type.GetField("StopAction")?.SetValue(element, (Action)(() => playingVideos.Remove(element)));
                MainThread.Post(() => type.GetMethod("InvokePreparedAction", Type.EmptyTypes)?.Invoke(element, null));
            }
            var playing = state != null ? (bool)state.GetValue(element) : playingVideos.Contains(element);
            Line(text, indent, new Item { Text = "[video " + source + (playing ? " playing]" : " stopped]"), Key = "video", Element = element });
            return true;
        }
    }
}
