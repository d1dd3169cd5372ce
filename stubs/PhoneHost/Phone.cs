// Stands in for the phone and the Android head (PerfectTest.Droid) with its Forms platform:
// platform services, a phone screen, one UI thread, dialogs, start-up, the back key and the flyout.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PhoneHost;

public static partial class Phone
{
    public static readonly Size ScreenSize = new(411, 823);
    /// <summary>Scripted dialog answers, used first: "yes"/"no", a button's text or 1-based number;
    /// a prompt's text ("" or null cancels it).</summary>
    public static Queue<string> Answers { get; } = new Queue<string>();
    /// <summary>Each dialog shown, as "Title: Message".</summary>
    public static List<string> Shown { get; } = new List<string>();
    /// <summary>Exceptions the app let escape on the UI thread (a phone would crash).</summary>
    public static List<Exception> Errors { get; } = new List<Exception>();
    /// <summary>Console host: an unanswered dialog waits for the next input line (else it is cancelled).</summary>
    public static bool Interactive { get; set; }

    static readonly object gate = new();
    static UiLoop ui;
    static readonly List<(string Text, Action<string> Answer)> open = new();

    /// <summary>Platform set-up, as the Android head's Forms.Init does; safe to call again.</summary>
    public static void Init()
    {
        lock (gate)
        {
            if (ui != null) return;
            ui = new UiLoop();
            Device.PlatformServices = new Services();
            Device.Info = new PhoneInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            MessagingCenter.Subscribe<Page, AlertArguments>(ui, Page.AlertSignalName, (p, a) =>
                Dialog($"{a.Title}: {a.Message}", a.Accept == null ? $"[{a.Cancel}]" : $"[1: {a.Accept}] [2: {a.Cancel}]",
                    s => a.SetResult(a.Accept != null && s != null && (new[] { "yes", "y", "1", "ok" }.Contains(s.Trim().ToLowerInvariant())
                        || string.Equals(s.Trim(), a.Accept, StringComparison.OrdinalIgnoreCase)))));
            MessagingCenter.Subscribe<Page, PromptArguments>(ui, Page.PromptSignalName, (p, a) =>
                Dialog($"{a.Title}: {a.Message}", $"(type it; empty line = {a.Cancel}, \"\" = {a.Accept} with nothing typed)",
                    s => a.SetResult(string.IsNullOrEmpty(s) ? null : s == "\"\"" ? "" : s)));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(ui, Page.ActionSheetSignalName, (p, a) =>
                Dialog(a.Title, $"[{string.Join("] [", a.Buttons)}] (type one)", s => a.SetResult(a.Buttons.Contains(s) ? s : a.Cancel)));
        }
    }

    static void Dialog(string text, string buttons, Action<string> answer)
    {
        lock (Shown) Shown.Add(text);
        Console.WriteLine($"[dialog] {text} {buttons}");
        string scripted = null; bool have;
        lock (Answers) if (have = Answers.Count > 0) scripted = Answers.Dequeue();
        if (have) { Console.WriteLine($"[answer] {scripted}"); answer(scripted); }
        else if (Interactive) lock (open) open.Add((text, answer));
        else { Console.WriteLine("[answer] (none: cancel)"); answer(null); }
    }

    /// <summary>True while a dialog waits for an input line.</summary>
    public static bool DialogOpen { get { lock (open) return open.Count > 0; } }

    /// <summary>Answers the oldest open dialog, or queues the answer for the next one.</summary>
    public static void Answer(string text)
    {
        Action<string> answer = null;
        lock (open) if (open.Count > 0) { answer = open[0].Answer; open.RemoveAt(0); }
        if (answer == null) lock (Answers) Answers.Enqueue(text);
        else { Run(() => answer(text)); Settle(); }
    }

    /// <summary>Creates the app as the Android head does, shows its main page and settles.</summary>
    public static PerfectTest.App Start()
    {
        Init();
        // A phone has its app data and documents folders before any app runs.
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
        Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments, Environment.SpecialFolderOption.Create);
        lock (Shown) Shown.Clear();
        lock (Errors) Errors.Clear();
        lock (open) open.Clear();
        var app = Run(() =>
        {
            Popup.Current?.Dismiss(null);
            var a = new PerfectTest.App();
            a.DescendantAdded += (s, e) => Enable(e.Element);
            Enable(a.MainPage);
            a.MainPage.Layout(new Rectangle(Point.Zero, ScreenSize));
            a.SendStart();
            a.MainPage.SendAppearing();
            Frame();
            return a;
        });
        Settle();
        return app;
    }

    /// <summary>The page on the screen: the Shell's current page, or the top modal page.</summary>
    public static Page Current => Run(CurrentPage);

    /// <summary>Runs code on the UI thread and waits for it; its exception is rethrown here.</summary>
    public static void Run(Action action) => Run<object>(() => { action(); return null; });

    public static T Run<T>(Func<T> func)
    {
        Init();
        if (ui.IsCurrent) return func();
        T result = default; ExceptionDispatchInfo error = null;
        using (var done = new ManualResetEventSlim())
        {
            ui.Post(_ =>
            {
                try { result = func(); }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                finally { done.Set(); }
            }, null);
            done.Wait();
        }
        error?.Throw();
        return result;
    }

    /// <summary>Starts async code on the UI thread; the task completes there (await or Wait it).</summary>
    public static Task RunAsync(Func<Task> func) => Run(func);

    /// <summary>Waits until the UI thread has had nothing to do for <paramref name="quiet"/> (100 ms by
    /// default; pass more than the app's Task.Delay steps to let those finish), at most 30 s more.</summary>
    public static void Settle(TimeSpan? quiet = null)
    {
        Init();
        if (ui.IsCurrent) throw new InvalidOperationException("Settle can't wait on the UI thread itself");
        var q = quiet ?? TimeSpan.FromMilliseconds(100);
        var end = DateTime.UtcNow + q + TimeSpan.FromSeconds(30);
        while (!ui.IdleFor(q) && DateTime.UtcNow < end) Thread.Sleep(10);
    }

    /// <summary>Android's back key: closes the popup, else the page handles it (the Shell pops).</summary>
    public static void Back()
    {
        Run(() =>
        {
            if (Popup.Current != null) Popup.Current.Dismiss(null);
            else if (Application.Current?.MainPage?.SendBackButtonPressed() != true)
                Console.WriteLine("[phone] back at the first page: Android would close the app");
        });
        Settle();
    }

    /// <summary>The Shell's flyout entries, numbered for <see cref="Go"/>.</summary>
    public static string Menu() => Run(() => string.Join(Environment.NewLine,
        FlyoutEntries().Select((e, i) => $"[{i + 1}] {(e is BaseShellItem b ? b.Title : (e as MenuItem)?.Text)}")));

    /// <summary>Taps flyout entry n (1-based) as the flyout renderer does, then settles.</summary>
    public static void Go(int n)
    {
        Run(() =>
        {
            var entries = FlyoutEntries();
            if (n >= 1 && n <= entries.Count) ((IShellController)Shell.Current).OnFlyoutItemSelected(entries[n - 1]);
            else Missing($"no menu entry {n}");
        });
        Settle();
    }

    static List<Element> FlyoutEntries() => Shell.Current == null ? new List<Element>()
        : ((IShellController)Shell.Current).GenerateFlyoutGrouping().SelectMany(g => g).ToList();

    static void Missing(string what)
    {
        if (!Interactive) throw new ArgumentOutOfRangeException(what);
        Console.WriteLine("[phone] " + what);
    }

    static Page CurrentPage()
    {
        var main = Application.Current?.MainPage;
        if (main?.Navigation.ModalStack.Count > 0) return main.Navigation.ModalStack.Last();
        if (!(main is Shell shell)) return main;
        var section = shell.CurrentItem?.CurrentItem;
        if (section == null) return shell;
        return ((IShellSectionController)section).PresentedPage
            ?? (section.CurrentItem as IShellContentController)?.GetOrCreateContent() ?? shell;
    }

    // A renderer exists for it: Forms then measures it and sends its dialogs.
    static void Enable(Element e)
    {
        if (e is VisualElement v && !v.IsPlatformEnabled) v.IsPlatformEnabled = true;
    }

    static void Report(Exception e)
    {
        lock (Errors) Errors.Add(e);
        Console.WriteLine("[phone] unhandled exception on the UI thread (the app would crash): " + e);
    }

    // The UI thread: runs posted work in order and lays out a frame after each burst.
    sealed class UiLoop : SynchronizationContext
    {
        readonly BlockingCollection<(SendOrPostCallback, object)> queue = new();
        readonly Thread thread;
        readonly Stopwatch clock = Stopwatch.StartNew();
        int busy;
        long lastActive;

        public UiLoop()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "UI thread" };
            thread.Start();
        }

        public bool IsCurrent => Thread.CurrentThread == thread;

        public bool IdleFor(TimeSpan quiet) =>
            Volatile.Read(ref busy) == 0 && clock.ElapsedMilliseconds - Interlocked.Read(ref lastActive) >= quiet.TotalMilliseconds;

        public override void Post(SendOrPostCallback d, object state)
        {
            Interlocked.Increment(ref busy);
            queue.Add((d, state));
        }

        public override void Send(SendOrPostCallback d, object state) => Run(() => d(state));

        public override SynchronizationContext CreateCopy() => this;

        void Loop()
        {
            SetSynchronizationContext(this);
            foreach (var (d, state) in queue.GetConsumingEnumerable())
            {
                try { d(state); } catch (Exception e) { Report(e); }
                if (queue.Count == 0)
                    try { Frame(); } catch (Exception e) { Report(e); }
                Interlocked.Exchange(ref lastActive, clock.ElapsedMilliseconds);
                Interlocked.Decrement(ref busy);
            }
        }
    }

    sealed class UiTicker : Ticker
    {
        Timer timer;
        int pending;
        protected override void EnableTimer() => timer = new Timer(_ =>
        {
            if (Interlocked.Exchange(ref pending, 1) == 0) ui.Post(__ => { pending = 0; SendSignals(-1); }, null);
        }, null, 16, 16);
        protected override void DisableTimer() { timer?.Dispose(); timer = null; }
    }

    sealed class PhoneInfo : DeviceInfo
    {
        public PhoneInfo() => CurrentOrientation = DeviceOrientation.Portrait;
        public override Size PixelScreenSize => new Size(ScreenSize.Width * ScalingFactor, ScreenSize.Height * ScalingFactor);
        public override Size ScaledScreenSize => ScreenSize;
        public override double ScalingFactor => 2.625;
    }

    sealed class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            var d = new ResourceDictionary();
            foreach (var key in new[] { Device.Styles.TitleStyleKey, Device.Styles.SubtitleStyleKey, Device.Styles.BodyStyleKey,
                Device.Styles.CaptionStyleKey, Device.Styles.ListItemTextStyleKey, Device.Styles.ListItemDetailTextStyleKey })
                d[key] = new Style(typeof(Label));
            return d;
        }
    }

    sealed class Services : IPlatformServices
    {
        static readonly HashSet<Timer> timers = new();
        public bool IsInvokeRequired => !ui.IsCurrent;
        public string RuntimePlatform => Device.Android;
        public OSAppTheme RequestedTheme => OSAppTheme.Light;
        public void BeginInvokeOnMainThread(Action action) => ui.Post(_ => action(), null);
        public Ticker CreateTicker() => new UiTicker();
        public System.Reflection.Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public string GetHash(string input) => GetMD5Hash(input);
        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();
        public Color GetNamedColor(string name) => Color.Default;
        public Task<System.IO.Stream> GetStreamAsync(Uri uri, CancellationToken token) => throw new NotSupportedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void OpenUriAction(Uri uri) => Console.WriteLine($"[phone] opens {uri}");
        public void QuitApplication() => Console.WriteLine("[phone] the app asked to quit");
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => Measure(view, widthConstraint, heightConstraint);

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10, NamedSize.Medium => 17, NamedSize.Large => 22, NamedSize.Body => 16, NamedSize.Caption => 12,
            NamedSize.Header => 96, NamedSize.Title => 24, NamedSize.Subtitle => 16, _ => 14,
        };

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => ui.Post(__ =>
            {
                bool again = false;
                try { again = callback(); }
                finally
                {
                    if (again) timer.Change(interval, Timeout.InfiniteTimeSpan);
                    else lock (timers) { timers.Remove(timer); timer.Dispose(); }
                }
            }, null));
            lock (timers) timers.Add(timer);
            timer.Change(interval, Timeout.InfiniteTimeSpan);
        }
    }
}
