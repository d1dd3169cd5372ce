// Stands in for the Android head's Forms renderer: lays pages out on the phone screen, realises
// CarouselView/CollectionView/ListView items, "draws" the screen as text and delivers touches.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Lottie.Forms;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;

namespace PhoneHost;

public static partial class Phone
{
    // An items view's realised item views, kept per item while the item is in its source.
    sealed class Realised { public Dictionary<object, View> Views = new(ReferenceEqualityComparer.Instance); public List<object> Items = new(); }

    static readonly ConditionalWeakTable<ItemsView, Realised> realised = new();
    static readonly List<(string Text, Action Touch)> targets = new();

    /// <summary>Settles, lays out the screen and returns it as text; touchable things are numbered for Tap.</summary>
    public static string Screen()
    {
        string last = null;
        for (int i = 0; i < 4; i++)
        {
            Settle();
            var text = Run(() => { Frame(); return Draw(); });
            if (text == last) break;
            last = text;
        }
        return last;
    }

    /// <summary>Touches thing n of the screen (numbered as Screen() would now) as the renderer would, then settles.</summary>
    public static void Tap(int n)
    {
        Run(() =>
        {
            Frame();
            Draw();
            if (n >= 1 && n <= targets.Count) targets[n - 1].Touch();
            else Missing($"nothing numbered {n} on the screen");
        });
        Settle();
    }

    /// <summary>Touches the first numbered thing whose text contains <paramref name="text"/>.</summary>
    public static void Tap(string text)
    {
        int n = Run(() => { Frame(); Draw(); return targets.FindIndex(t => t.Text.Contains(text, StringComparison.OrdinalIgnoreCase)) + 1; });
        if (n == 0) throw new InvalidOperationException($"nothing to tap shows \"{text}\"");
        Tap(n);
    }

    // ---- a frame: layout, on the UI thread ----

    static void Frame()
    {
        var main = Application.Current?.MainPage;
        if (main == null) return;
        Enable(main);
        if (main.Bounds.Size != ScreenSize) main.Layout(new Rectangle(Point.Zero, ScreenSize));
        var page = CurrentPage();
        if (page != null)
        {
            double bar = main is Shell && Shell.GetNavBarIsVisible(page) ? 56 : 0;
            Place(page, new Rectangle(0, 0, ScreenSize.Width, ScreenSize.Height - bar));
            if (Shell.GetTitleView(page) is View title) Place(title, new Rectangle(56, 0, ScreenSize.Width - 56, bar));
        }
        if (Popup.Current?.Content is View content)
        {
            var size = Popup.Current.Size;
            if (size.Width <= 0 || size.Height <= 0) size = new Size(ScreenSize.Width * 0.9, ScreenSize.Height * 0.8);
            Place(content, new Rectangle((ScreenSize - size).Width / 2, (ScreenSize - size).Height / 2, size.Width, size.Height));
        }
    }

    static void Place(VisualElement view, Rectangle rect)
    {
        EnableTree(view);
        if (view.Bounds != rect) view.Layout(rect);
        LayoutItems(view);
    }

    static void EnableTree(Element e)
    {
        Enable(e);
        foreach (var c in Children(e)) EnableTree(c);
    }

    static void LayoutItems(Element e)
    {
        if (e is VisualElement v && !v.IsVisible) return;
        double w = (e as VisualElement)?.Width > 0 ? ((VisualElement)e).Width : ScreenSize.Width;
        double h = (e as VisualElement)?.Height > 0 ? ((VisualElement)e).Height : ScreenSize.Height;
        if (e is CarouselView carousel)
        {
            if (RealiseCurrent(carousel) is View view) Place(view, new Rectangle(0, 0, w, h));
            return;
        }
        if (e is ItemsView items)
        {
            int span = (items as StructuredItemsView)?.ItemsLayout is GridItemsLayout g ? Math.Max(1, g.Span) : 1;
            double y = 0, rowH = 0, iw = w / span;
            var r = Realise(items);
            for (int i = 0; i < r.Items.Count; i++)
            {
                var view = r.Views[r.Items[i]];
                if (items is SelectableItemsView sv) VisualStateManager.GoToState(view, IsSelected(sv, r.Items[i]) ? "Selected" : "Normal");
                if (i % span == 0) { y += rowH; rowH = 0; }
                double ih = Height(view, iw);
                Place(view, new Rectangle(i % span * iw, y, iw, ih));
                rowH = Math.Max(rowH, ih);
            }
            return;
        }
        if (e is ListView list)
        {
            double y = 0;
            foreach (var view in Children(list).OfType<View>())
            {
                double ih = list.HasUnevenRows || list.RowHeight <= 0 ? Height(view, w) : list.RowHeight;
                Place(view, new Rectangle(0, y, w, ih));
                y += ih;
            }
            return;
        }
        foreach (var c in Children(e)) LayoutItems(c);
    }

    static double Height(View view, double width)
    {
        double h = view.Measure(width, double.PositiveInfinity, MeasureFlags.IncludeMargins).Request.Height;
        return double.IsNaN(h) || double.IsInfinity(h) || h <= 0 ? 44 : h;
    }

    static List<object> ItemsOf(ItemsView items) => (items.ItemsSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();

    // As the renderer's view holders do: the template's view per item, BindingContext, logical child.
    static Realised Realise(ItemsView items, object only = null)
    {
        // Unlike the RecyclerView-based Android renderer, which creates views only for items on
        // screen and recycles them, a CollectionView here gives every item of its source its own
        // view and keeps it while the item stays in the source.
        var r = realised.GetOrCreateValue(items);
        r.Items = ItemsOf(items);
        foreach (var gone in r.Views.Keys.Except(r.Items, ReferenceEqualityComparer.Instance).ToList())
        {
            items.RemoveLogicalChild(r.Views[gone]);
            r.Views.Remove(gone);
        }
        foreach (var item in r.Items.Where(i => !r.Views.ContainsKey(i) && (only == null || ReferenceEquals(i, only))))
        {
            var template = items.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, items) : items.ItemTemplate;
            var view = template?.CreateContent() as View ?? new Label { Text = item?.ToString() };
            view.BindingContext = item;
            items.AddLogicalChild(view);
            r.Views[item] = view;
        }
        return r;
    }

    // The carousel's current item's view; Position and CurrentItem kept in step, ScrollTo obeyed.
    static View RealiseCurrent(CarouselView carousel)
    {
        if (!realised.TryGetValue(carousel, out _))
        {
            carousel.PropertyChanged += (s, e) =>
            {
                var list = ItemsOf(carousel);
                if (e.PropertyName == nameof(CarouselView.Position) && carousel.Position >= 0 && carousel.Position < list.Count
                    && !ReferenceEquals(carousel.CurrentItem, list[carousel.Position]))
                    carousel.SetValueFromRenderer(CarouselView.CurrentItemProperty, list[carousel.Position]);
                else if (e.PropertyName == nameof(CarouselView.CurrentItem) && list.IndexOf(carousel.CurrentItem) is int i && i >= 0 && i != carousel.Position)
                    carousel.SetValueFromRenderer(CarouselView.PositionProperty, i);
            };
            carousel.ScrollToRequested += (s, e) =>
            {
                int i = e.Mode == ScrollToMode.Position ? e.Index : ItemsOf(carousel).IndexOf(e.Item);
                if (i >= 0 && i < ItemsOf(carousel).Count) carousel.SetValueFromRenderer(CarouselView.PositionProperty, i);
            };
        }
        var items = ItemsOf(carousel);
        int index = items.IndexOf(carousel.CurrentItem);
        if (items.Count > 0 && index < 0)
            carousel.SetValueFromRenderer(CarouselView.CurrentItemProperty, items[index = Math.Clamp(carousel.Position, 0, items.Count - 1)]);
        else if (index >= 0 && index != carousel.Position) carousel.SetValueFromRenderer(CarouselView.PositionProperty, index);
        var r = Realise(carousel, items.Count > 0 ? items[index] : new object());
        return items.Count > 0 ? r.Views[items[index]] : null;
    }

    // What the renderer shows inside an element (of a carousel: its current item).
    static IEnumerable<Element> Children(Element e)
    {
        switch (e)
        {
            case CarouselView c:
                var items = ItemsOf(c);
                if (c.Position >= 0 && c.Position < items.Count && realised.TryGetValue(c, out var rc) && rc.Views.TryGetValue(items[c.Position], out var cv))
                    yield return cv;
                yield break;
            case ItemsView iv:
                if (realised.TryGetValue(iv, out var r))
                    foreach (var item in r.Items)
                        if (r.Views.TryGetValue(item, out var v)) yield return v;
                yield break;
            case ListView lv:
                if (lv.Header is View header) yield return header;
                if (lv.ItemsSource != null)
                    foreach (var cell in lv.TemplatedItems)
                        if ((cell as ViewCell)?.View is View view) yield return view;
                yield break;
            case Label _: case WebView _: case Button _:
                yield break;
        }
        var kids = e.LogicalChildren.OfType<VisualElement>();
        if (e is Layout) kids = kids.OrderBy(k => Math.Round(k.Y)).ThenBy(k => k.X);
        foreach (var k in kids) yield return k;
    }

    // ---- text measuring, for IPlatformServices.GetNativeSize ----

    static SizeRequest Measure(VisualElement view, double wc, double hc)
    {
        double fill = double.IsInfinity(wc) ? ScreenSize.Width : wc;
        // Fixed estimates replace the native measuring Android does for GetNativeSize: labels and
        // buttons are sized from character counts and font size, web views from their HTML's plain
        // text, and other views get 40 by 40 whatever their content.
        switch (view)
        {
            case Label l: return new SizeRequest(TextSize(LabelText(l), l.FontSize, wc));
            case Button b:
                var s = TextSize(b.Text, b.FontSize, wc - 32);
                return new SizeRequest(new Size(Math.Max(88, s.Width + 32), Math.Max(48, s.Height + 20)));
            case WebView w: return new SizeRequest(new Size(fill, TextSize(HtmlText(Html(w), null), 16, fill).Height));
            case ItemsView _: case ListView _: return new SizeRequest(new Size(fill, double.IsInfinity(hc) ? ScreenSize.Height : hc), new Size(40, 40));
            default: return new SizeRequest(new Size(40, 40));
        }
    }

    // Half the font size per character, 1.3 font sizes per line, wrapped at the width.
    static Size TextSize(string text, double fontSize, double wc)
    {
        if (fontSize <= 0) fontSize = 14;
        double max = double.IsInfinity(wc) ? double.MaxValue : Math.Max(fontSize, wc), width = 0;
        int lines = 0;
        foreach (var line in (text ?? "").Split('\n'))
        {
            double lw = line.Length * fontSize * 0.5;
            lines += Math.Max(1, (int)Math.Ceiling(lw / max));
            width = Math.Max(width, Math.Min(lw, max));
        }
        return new Size(width, lines * fontSize * 1.3);
    }

    // ---- drawing as text, on the UI thread ----

    static string Draw()
    {
        targets.Clear();
        var lines = new List<string>();
        if (CurrentPage() is Page page)
        {
            lines.Add($"==== {page.Title}{(page.Navigation.NavigationStack.Count > 1 ? "  (back)" : "")} ====");
            if (Popup.Current != null) lines.Add("(under a popup)");
            else
            {
                if (Shell.GetTitleView(page) is View bar && bar.IsVisible) lines.Add("title bar: " + string.Join("  ", Lines(bar).Select(l => l.Trim())));
                lines.AddRange(Lines(page));
            }
        }
        if (Popup.Current is Popup popup) lines.AddRange(new[] { "---- popup ----" }.Concat(Lines(popup.Content).Select(l => "  " + l)));
        lock (open) lines.AddRange(open.Select(d => $"(dialog waiting for an answer: {d.Text})"));
        return string.Join(Environment.NewLine, lines);
    }

    static int Number(string text, Action touch)
    {
        targets.Add((text, touch));
        return targets.Count;
    }

    static List<TapGestureRecognizer> Taps(Element e) =>
        (e as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().ToList() ?? new List<TapGestureRecognizer>();

    static bool SpanTaps(Element e) => (e as Label)?.FormattedText?.Spans.Any(s => s.GestureRecognizers.OfType<TapGestureRecognizer>().Any()) == true;

    static bool TapsInside(Element e) => Children(e).Any(c => c is VisualElement v && v.IsVisible && (Taps(c).Count > 0 || SpanTaps(c) || TapsInside(c)));

    // As the renderer's tap handler: single-tap recognizers, the view as sender.
    static void SendTap(IEnumerable<TapGestureRecognizer> taps, View sender)
    {
        // Recognizers that need two or more taps never fire in this stub, whereas the Android
        // renderer also detects double taps.
        foreach (var t in taps.Where(t => t.NumberOfTapsRequired <= 1).ToList()) t.SendTapped(sender);
    }

    static List<string> Lines(Element e)
    {
        var lines = new List<string>();
        if (e == null || e is VisualElement ve && !ve.IsVisible) return lines;
        switch (e)
        {
            case Label l when SpanTaps(l):
                lines.Add(string.Concat(l.FormattedText.Spans.Select(span =>
                {
                    var taps = span.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
                    return taps.Count == 0 ? span.Text : $"[{Number(span.Text, () => SendTap(taps, l))}: {span.Text}]";
                })));
                break;
            case Label l:
                if (!string.IsNullOrWhiteSpace(LabelText(l))) lines.Add(LabelText(l).Trim());
                break;
            case Button b:
                lines.Add($"[{Number(Describe(b), () => { if (b.IsEnabled) b.SendClicked(); else Console.WriteLine("[phone] that button is disabled"); })}] <{Describe(b)}>{(b.IsEnabled ? "" : " (disabled)")}");
                break;
            case WebView w:
                var links = new List<(string Text, string Href)>();
                lines.AddRange(HtmlText(Html(w), links).Split('\n'));
                foreach (var (linkText, href) in links) lines.Add($"  [{Number(linkText + " " + href, () => Navigate(w, href))}] link: {linkText} -> {href}");
                break;
            case AnimationView a when a.Command != null || typeof(AnimationView).GetField("Clicked", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(a) != null:
                lines.Add($"[{Number(Describe(a), a.SendClicked)}] <{Describe(a)}>");
                break;
            case AnimationView a:
                lines.Add($"({Describe(a)})");
                break;
            case CarouselView c:
                lines.Add($"(carousel: item {c.Position + 1} of {ItemsOf(c).Count})");
                foreach (var k in Children(c)) lines.AddRange(Lines(k).Select(s => "  " + s));
                break;
            case ListView lv:
                var header = lv.Header as View;
                lines.AddRange(Lines(header));
                int row = 0;
                foreach (var k in Children(lv).Where(k => k != header).ToList())
                {
                    int index = row++;
                    var rowText = string.Join(" | ", Lines(k));
                    lines.Add($"[{Number(rowText, () => lv.NotifyRowTapped(index, (Cell)k.Parent))}] {rowText}");
                }
                break;
            case ItemsView iv:
                var sv = iv as SelectableItemsView;
                foreach (var k in Children(iv))
                {
                    var inner = Lines(k);
                    bool selected = sv != null && IsSelected(sv, k.BindingContext);
                    if (inner.Count > 0 && Tint(k) is string tint) inner[0] += $"  {{{tint}}}";
                    if (sv == null || sv.SelectionMode == SelectionMode.None || TapsInside(k) || Taps(k).Count > 0)
                    {
                        if (selected && inner.Count > 0) inner[0] += "  (selected)";
                        lines.AddRange(inner);
                        continue;
                    }
                    var itemText = string.Join(" | ", inner.Select(l => l.Trim()));
                    var item = k.BindingContext;
                    lines.Add($"[{Number(itemText, () => Select(sv, item))}] {itemText}{(selected ? "  (selected)" : "")}");
                }
                break;
            default:
                foreach (var k in Children(e)) lines.AddRange(Lines(k));
                break;
        }
        // A view with a tap recognizer and none inside it: one number for the whole area.
        if (e is View view && Taps(view).Count > 0 && !TapsInside(view) && !SpanTaps(view))
        {
            var joined = lines.Count > 0 ? string.Join(" | ", lines.Select(s => s.Trim())) : $"<{Describe(view)}>";
            lines = new List<string> { $"[{Number(joined, () => SendTap(Taps(view), view))}] {joined}" };
        }
        return lines;
    }

    static bool IsSelected(SelectableItemsView sv, object item) => sv.SelectionMode == SelectionMode.Single ? Equals(sv.SelectedItem, item)
        : sv.SelectionMode == SelectionMode.Multiple && sv.SelectedItems?.Contains(item) == true;

    static void Select(SelectableItemsView sv, object item)
    {
        if (sv.SelectionMode == SelectionMode.Single) sv.SetValueFromRenderer(SelectableItemsView.SelectedItemProperty, item);
        else if (!sv.SelectedItems.Remove(item)) sv.SelectedItems.Add(item);
    }

    // A card's colour: the background of the item's outermost Frame, unless plain white.
    static string Tint(Element item)
    {
        for (var level = new List<Element> { item }; level.Count > 0; level = level.SelectMany(Children).ToList())
        {
            if (!(level.OfType<Frame>().FirstOrDefault() is Frame f)) continue;
            var c = f.BackgroundColor;
            if (c.IsDefault || c.A == 0 || c == Color.White) return null;
            return c == Color.Green ? "green" : c == Color.Red ? "red" : $"#{(int)(c.R * 255):X2}{(int)(c.G * 255):X2}{(int)(c.B * 255):X2}";
        }
        return null;
    }

    static void Navigate(WebView w, string href)
    {
        // Only Navigating is raised: unlike a real WebView, no page loads and Navigated never
        // follows, even when the app does not cancel.
        var args = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, w.Source, href);
        w.SendNavigating(args);
        Console.WriteLine(args.Cancel ? $"[phone] the app handled the link {href}" : $"[phone] the web view navigates to {href}");
    }

    static string Describe(VisualElement v)
    {
        var id = v.AutomationId ?? v.StyleId;
        string text = v is AnimationView a ? $"animation {a.Animation}" + (id != null ? $" ({id})" : "")
            : !(v is Button b) ? null : !string.IsNullOrWhiteSpace(b.Text) ? b.Text
            : b.ImageSource is FontImageSource f ? "icon " + string.Concat((f.Glyph ?? "").Select(ch => $"U+{(int)ch:X4}"))
            : (b.ImageSource as FileImageSource)?.File;
        return string.IsNullOrWhiteSpace(text) ? id ?? v.GetType().Name : text;
    }

    static string LabelText(Label l)
    {
        var text = l.FormattedText != null ? string.Concat(l.FormattedText.Spans.Select(s => s.Text)) : l.Text;
        return l.TextType == TextType.Html ? HtmlText(text, null) : text ?? "";
    }

    static string Html(WebView w) => (w.Source as HtmlWebViewSource)?.Html ?? "";

    // Plain text of HTML as a reader sees it; the links are collected when asked.
    static string HtmlText(string html, List<(string, string)> links)
    {
        var o = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        // Script, style and head sections are dropped, so unlike a real WebView no JavaScript runs
        // and no CSS applies; the page is reduced to text and collected links.
        html = Regex.Replace(html ?? "", @"<(script|style|head)\b.*?</\1\s*>", "", o);
        html = Regex.Replace(html, @"<a\b[^>]*?href\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))[^>]*>(.*?)</a\s*>", m =>
        {
            var inner = Regex.Replace(m.Groups[4].Value, "<[^>]*>", "");
            links?.Add((WebUtility.HtmlDecode(inner).Trim(), WebUtility.HtmlDecode(m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value)));
            return inner;
        }, o);
        html = Regex.Replace(html, @"<img\b[^>]*>", "(image) ", o);
        html = Regex.Replace(html, @"<li\b[^>]*>", "\n- ", o);
        html = Regex.Replace(html, @"<(br|/?p|/?div|/?h\d|/li|/?ul|/?ol|/tr|hr)\b[^>]*>", "\n", o);
        html = WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", ""));
        return string.Join("\n", html.Split('\n').Select(s => Regex.Replace(s, @"[ \t\r\u00a0]+", " ").Trim()).Where(s => s.Length > 0));
    }
}
