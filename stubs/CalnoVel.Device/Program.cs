// Stand-in for the phone: starts the CalnoVel app headless, gives it the platform's parts and shows its screens as text.
using System.Globalization;
using System.Reflection;
using Acr.UserDialogs;
using DevExpress.Maui.Editors;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Handlers;

namespace CalnoVel.Device;

public class Phone(TextReader input, TextWriter output)
{
    Shell _shell;
    MauiContext _context;
    int _joinAt = -1;

    public static void Main()
    {
        var phone = new Phone(Console.In, Console.Out);
        phone.Start();
        Console.WriteLine(phone.Screen());
        for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";)
        {
            if (line.Trim().Length == 0 || line.TrimStart().StartsWith('#'))
                continue;
            if (Console.IsInputRedirected)
                Console.WriteLine("> " + line.Trim());
            Console.WriteLine(phone.Run(line.Trim()));
        }
    }

    // What a phone does at launch: platform services, the app, its window and the first page.
    public void Start()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo(Environment.GetEnvironmentVariable("CALNOVEL_LOCALE") ?? "es-AR");
        DispatcherProvider.SetCurrent(new InlineDispatcher());
        SynchronizationContext.SetSynchronizationContext(new MainThreadContext());
        var prefs = Environment.GetEnvironmentVariable("CALNOVEL_PREFERENCES")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CalnoVel", "preferences.json");
        var platform = new Platform(prefs, Environment.GetEnvironmentVariable("CALNOVEL_WHATSAPP") != "0", output);
        SetInternal(typeof(Preferences), "SetDefault", platform);
        SetInternal(typeof(Launcher), "SetDefault", platform);
        SetInternal(typeof(Browser), "SetDefault", platform);
        SetInternal(typeof(AppInfo), "SetCurrent", platform);
        UserDialogs.Instance.LoadingChanged += (s, e) => { if (UserDialogs.Instance.LoadingTitle is { } t) output.WriteLine($"(loading: {t})"); };

        var mauiApp = MauiProgram.CreateMauiApp();
        _context = new MauiContext(new PlatformServices(mauiApp.Services, Alert, ActionSheet));
        var app = (Application)mauiApp.Services.GetRequiredService<IApplication>();
        platform.App = app.GetType().Assembly;
        var window = (Window)((IApplication)app).CreateWindow(new ActivationState(_context));
        window.DescendantAdded += (s, e) => { if (e.Element is Page p) Attach(p); };
        window.Handler = Attach(new WindowHandler());
        ((IWindow)window).Created();
        ((IWindow)window).Activated();
        _shell = (Shell)window.Page;
        Attach(_shell);
        CurrentPage();
    }

    static void SetInternal(Type type, string method, object value) =>
        type.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(null, [value]);

    T Attach<T>(T handler) where T : IElementHandler
    {
        handler.SetMauiContext(_context);
        return handler;
    }

    void Attach(Page page) => page.Handler ??= Attach(new PageHandler());

    /// <summary>
    /// Answers at once without waiting for a choice: true whenever the alert has an accept button,
    /// whereas a real alert completes only after the user taps one.
    /// </summary>
    Task<bool> Alert(Page page, AlertArguments a)
    {
        output.WriteLine($"[alert] {a.Title}: {a.Message} [{a.Accept ?? a.Cancel}]");
        return Task.FromResult(a.Accept != null);
    }

    Task<string> ActionSheet(Page page, ActionSheetArguments a)
    {
        var buttons = a.Buttons.Concat([a.Destruction, a.Cancel]).Where(b => b != null).ToList();
        output.WriteLine($"[action sheet] {a.Title}: {string.Join(" | ", buttons)}  (answer on the next line)");
        var answer = input.ReadLine()?.Trim();
        if (Console.IsInputRedirected)
            output.WriteLine("> " + answer);
        return Task.FromResult(buttons.FirstOrDefault(b => string.Equals(b, answer, StringComparison.OrdinalIgnoreCase)) ?? a.Cancel);
    }

    // The page on screen: the top of the current tab's stack, or its root content.
    public Page CurrentPage()
    {
        var section = _shell.CurrentItem.CurrentItem;
        var page = section.Stack.Count > 1 ? section.Stack[^1] : (Page)((IShellContentController)section.CurrentItem).GetOrCreateContent();
        Attach(page);
        return page;
    }

    public string Run(string command)
    {
        var parts = command.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (parts[0])
            {
                case "show": break;
                case "type": Type(Find(parts[1]), parts.Length > 2 ? parts[2] : ""); break;
                case "tap": Tap(parts[1], parts.Length > 2 ? int.Parse(parts[2]) : 0); break;
                case "item":
                    var list = (ListView)Find(parts[1]);
                    int n = int.Parse(parts[2]);
                    if (list.IsEnabled) list.NotifyRowTapped(n - 1, Rows(list)[n - 1]);
                    break;
                case "tab":
                    var tab = !Shell.GetTabBarIsVisible(CurrentPage()) ? null : _shell.CurrentItem.Items.FirstOrDefault(t => string.Equals(t.Title, command[3..].Trim(), StringComparison.OrdinalIgnoreCase));
                    ((IShellItemController)_shell.CurrentItem).ProposeSection(tab ?? throw new ArgumentException("no such tab here"));
                    break;
                default:
                    return "commands: show | type NAME TEXT | tap NAME [ROW] | item LIST N | tab TITLE | quit";
            }
        }
        catch (Exception ex) when (ex is ArgumentException or FormatException or IndexOutOfRangeException or InvalidCastException or KeyNotFoundException)
        {
            output.WriteLine("(" + ex.Message + ")");
        }
        return Screen();
    }

    // Elements of the current page by x:Name; ROW picks the element inside row ROW of a list.
    IEnumerable<Element> All(Element e)
    {
        yield return e;
        var children = e is ListView l ? Rows(l) : ((IVisualTreeElement)e).GetVisualChildren().OfType<Element>();
        if (e is View v)
            children = v.GestureRecognizers.OfType<Element>().Concat(children);
        foreach (var c in children.ToList())
            foreach (var d in All(c))
                yield return d;
    }

    Element Find(string name, int row = 0)
    {
        var page = CurrentPage();
        var found = row == 0 ? All(page) : All(page).OfType<ListView>().SelectMany(l => Rows(l).Skip(row - 1).Take(1)).SelectMany(All);
        return found.FirstOrDefault(e => e.StyleId == name && (e is not VisualElement v || v.IsVisible)) ?? throw new KeyNotFoundException($"nothing named {name} on this screen");
    }

    static IList<Cell> Rows(ListView list) => ((ITemplatedItemsView<Cell>)list).TemplatedItems.ToList();

    static void Type(Element e, string text)
    {
        if (e is VisualElement { IsEnabled: false })
            throw new ArgumentException("that field is read-only");
        switch (e)
        {
            case DateEdit d: d.Date = text == "" ? null : DateTime.ParseExact(text, "dd/MM/yyyy", null); break;
            case NumericEdit n: n.Value = text == "" ? null : decimal.Parse(text, CultureInfo.InvariantCulture); break;
            case TextEditBase t: t.Text = text; break;
            default: throw new ArgumentException("not a field");
        }
    }

    void Tap(string name, int row)
    {
        var e = Find(name, row);
        var tap = e as TapGestureRecognizer ?? (e as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
        var view = (VisualElement)(e is TapGestureRecognizer ? e.Parent : e);
        if (!view.IsEnabled)
            return;
        if (view is IButtonController button)
            button.SendClicked();
        else
            typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(tap ?? throw new ArgumentException($"{name} cannot be tapped"), [view, null]);
    }

    // The screen as text: labels, fields, buttons, lists (a row per item), tabs.
    public string Screen()
    {
        var page = CurrentPage();
        var lines = new List<string> { $"== {page.GetType().Name} ==" };
        if (UserDialogs.Instance.LoadingTitle != null)
            lines.Add($"(loading: {UserDialogs.Instance.LoadingTitle})");
        Print(page, "", lines, false);
        if (_shell.CurrentItem is TabBar bar && Shell.GetTabBarIsVisible(page))
            lines.Add("tabs: " + string.Join(" | ", bar.Items.Select(t => t == bar.CurrentItem ? $"[{t.Title}]" : t.Title)));
        return string.Join(Environment.NewLine, lines);
    }

    void Print(Element e, string indent, List<string> lines, bool inRow)
    {
        if (e is VisualElement { IsVisible: false })
            return;
        var name = string.IsNullOrEmpty(e.StyleId) ? "" : " " + e.StyleId;
        void Add(string text) => lines.Add(indent + text);
        void Join(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return;
            if (_joinAt == lines.Count - 1) lines[^1] += " " + text.Trim();
            else { lines.Add(indent + text.Trim()); _joinAt = lines.Count - 1; }
        }
        switch (e)
        {
            case Label l when inRow && name == "":
                Join(l.Text);
                return;
            case Label l:
                if (name != "" || !string.IsNullOrWhiteSpace(l.Text)) Add($"label{name}: {l.Text}");
                return;
            case Button b when inRow:
                Join($"[button{name}{(string.IsNullOrEmpty(b.Text) ? "" : ": " + b.Text)}]");
                return;
            case Button b:
                Add($"button{name}: {b.Text}");
                return;
            case ImageButton ib:
                Add($"button{name}: ({(ib.Source as FileImageSource)?.File})");
                return;
            case WebView w:
                Add($"web page{name}: {(w.Source as UrlWebViewSource)?.Url}");
                return;
            case ListView list:
                Add($"list{name}:");
                var rows = Rows(list);
                for (int i = 0; i < rows.Count; i++)
                {
                    lines.Add($"{indent}  {i + 1}.");
                    _joinAt = lines.Count - 1;
                    Print(rows[i], indent + "     ", lines, true);
                }
                return;
        }
        if (e is EditBase edit)
        {
            var value = e switch { DateEdit d => d.Date?.ToString("dd/MM/yyyy"), NumericEdit n => n.Value?.ToString(),
                PasswordEdit p => new string('*', p.Text?.Length ?? 0), _ => ((TextEditBase)e).Text };
            Add($"field{name} \"{edit.LabelText}\": {value}" + (edit.IsEnabled ? "" : " (read-only)")
                + (string.IsNullOrEmpty(edit.HelpText) ? "" : $"  -- {edit.HelpText}") + (edit.HasError ? $"  -- error: {edit.ErrorText}" : ""));
            return;
        }
        if (e is View v && v.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is { } tap)
        {
            Add($"tap {tap.StyleId}{name}:");
            indent += "  ";
            _joinAt = -1;
        }
        foreach (var child in ((IVisualTreeElement)e).GetVisualChildren().OfType<Element>())
            Print(child, indent, lines, inRow);
    }

    /// <summary>
    /// Creates a bare object as the platform view, where MAUI's page handler creates a native view.
    /// </summary>
    class PageHandler() : ViewHandler<IView, object>(ViewMapper)
    {
        protected override object CreatePlatformView() => new object();
    }

    /// <summary>
    /// A bare object likewise stands in for the native window.
    /// </summary>
    class WindowHandler() : ElementHandler<IWindow, object>(ElementMapper)
    {
        protected override object CreatePlatformElement() => new object();
    }

    class InlineDispatcher : IDispatcher, IDispatcherProvider
    {
        /// <summary>
        /// Always false, so callers run their work directly; MAUI's dispatcher reports true when
        /// called off the UI thread.
        /// </summary>
        public bool IsDispatchRequired => false;
        /// <summary>
        /// Runs the action synchronously on the caller's thread instead of queuing it to the UI
        /// thread.
        /// </summary>
        public bool Dispatch(Action action) { action(); return true; }
        /// <summary>
        /// Runs the action at once and ignores the delay, where MAUI waits for the delay before
        /// running it.
        /// </summary>
        public bool DispatchDelayed(TimeSpan delay, Action action) { action(); return true; }
        /// <summary>
        /// Throws, where MAUI's dispatcher returns a timer, so code that starts dispatcher timers
        /// fails here.
        /// </summary>
        public IDispatcherTimer CreateTimer() => throw new NotSupportedException();
        public IDispatcher GetForCurrentThread() => this;
    }

    // The main thread: posted work runs at once. A page that leaves the screen asks the platform to
    // act once its view is unloaded (OnUnloaded, unimplemented on plain net10.0); with no views,
    // that request is dropped.
    class MainThreadContext : SynchronizationContext
    {
        /// <summary>
        /// Runs the callback on the caller's thread, where the base SynchronizationContext queues
        /// it to the thread pool; only a NotImplementedException raised from OnUnloaded is
        /// swallowed.
        /// </summary>
        public override void Post(SendOrPostCallback d, object state)
        {
            try { d(state); }
            catch (NotImplementedException e) when (e.TargetSite?.Name == "OnUnloaded") { }
        }
    }

    // The app's services, plus the alert and action sheet of the screen.
    class PlatformServices(IServiceProvider app, Func<Page, AlertArguments, Task<bool>> alert,
        Func<Page, ActionSheetArguments, Task<string>> sheet) : IKeyedServiceProvider
    {
        public object GetService(Type type) => app.GetService(type);
        public object GetKeyedService(Type type, object key) => key switch
        {
            "Microsoft.Maui.Controls.DisplayAlert" => alert,
            "Microsoft.Maui.Controls.DisplayActionSheet" => sheet,
            _ => (app as IKeyedServiceProvider)?.GetKeyedService(type, key)
        };
        public object GetRequiredKeyedService(Type type, object key) =>
            GetKeyedService(type, key) ?? throw new InvalidOperationException($"no service {key}");
    }
}
