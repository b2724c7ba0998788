// The phone: it starts the server stand-in, installs the device features, runs the app on its main
// thread with a window and its lifecycle, answers the app's alerts with the person's typed answers,
// and takes the person's commands. One phone per process (MAUI keeps its current app in statics).
// The app's Android-only behaviours find the Android activity, its window's root view and the
// keyboard service here; a view the app lays over the root takes the person's next tap.
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Animations;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Controls.Internals;
using System.Collections.Concurrent;
using System.Globalization;
using System.Net.Sockets;
using System.Reflection;

namespace Host;

public sealed class Phone : IAsyncDisposable
{
    public static readonly TimeSpan Quiet = TimeSpan.FromMilliseconds(300), Patience = TimeSpan.FromSeconds(15);

    readonly HostDispatcher main;
    readonly TextWriter log;
    readonly Screen screen = new();
    readonly ConcurrentQueue<(string Text, TaskCompletionSource<string> Answer)> questions = new();
    readonly PhoneActivity activity = new();
    MauiContext context;
    Window window;

    readonly WebApplication ownServer;

    Phone(Uri server, WebApplication ownServer, TextWriter log) =>
        (ServerAddress, this.ownServer, this.log, main) = (server, ownServer, log, new HostDispatcher(log));

    /// <summary>The server stand-in the phone's network reaches, in place of every remote host.</summary>
    public Uri ServerAddress { get; }

    /// <summary>
    /// Starts the app on the phone, and a server stand-in unless the address of a running one is given (it then
    /// outlives the app, as the remote hosts outlive a phone's app); <paramref name="createApp"/> is the app's own
    /// start, given how to make the handler all its HTTP traffic must end in.
    /// </summary>
    public static async Task<Phone> StartAsync(string dataDirectory, Func<Func<HttpMessageHandler>, MauiApp> createApp, TextWriter log, Uri server = null)
    {
        Directory.CreateDirectory(dataDirectory);
        Environment.SetEnvironmentVariable("Logging__LogLevel__Default", "Warning");
        // The phone is set to US English, whatever this machine's locale.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
        var ownServer = server is null ? await global::Server.Program.StartAsync() : null;
        var phone = new Phone(server ?? new Uri(ownServer.Urls.First()), ownServer, log);
        DispatcherProvider.SetCurrent(phone.main);
        DeviceFeatures.Install(dataDirectory, phone.main, log);
        DeviceFeatures.Set(typeof(WebAuthenticator), new WebSignIn(phone.ServerAddress, phone.Ask));
        await phone.main.Run(() =>
        {
            var app = createApp(() => new Traffic(new global::Server.LoopbackHandler(phone.ServerAddress)));
            phone.context = new MauiContext(new WindowServices(app.Services, phone));
            // As on a phone, the application has a handler: views made before they join a page find the animation clock through it.
            var appHandler = new ApplicationHandler();
            appHandler.SetMauiContext(phone.context);
            ((Application)app.Services.GetRequiredService<IApplication>()).Handler = appHandler;
            var window = phone.window = (Window)app.Services.GetRequiredService<IApplication>().CreateWindow(new ActivationState(phone.context));
            ((IWindow)window).Created();
            var handler = new WindowHandler();
            handler.SetMauiContext(phone.context);
            window.Handler = handler;
            window.PropertyChanged += (_, e) => { if (e.PropertyName == nameof(Window.Page)) phone.Attach(window.Page); };
            window.DescendantAdded += (_, e) => phone.Attach(e.Element);
            phone.Attach(window.Page);
            ((IWindow)window).Activated();
            return Task.FromResult(0);
        });
        return phone;
    }

    /// <summary>
    /// Takes one typed line: the answer to the question on screen if there is one, else a command.
    /// Gives back what the screen shows once the app has settled (or the next question), or null after quit.
    /// </summary>
    public async Task<string> SendAsync(string line)
    {
        line = line?.Trim() ?? "quit";
        if (line == "quit")
        {
            await DisposeAsync();
            return null;
        }
        if (questions.TryDequeue(out var question))
        {
            question.Answer.SetResult(line);
            return await ShowAsync();
        }

        var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        Func<Task> command = words.FirstOrDefault() switch
        {
            null or "look" => null,
            "tap" when words.Length > 1 => () => Use(words[1], null),
            "type" when words.Length > 1 => () => Use(words[1], words.Length > 2 ? words[2] : ""),
            "drag" when words.Length > 2 => () => Drag(words[1], words[2]),
            "back" => Back,
            "go" when words.Length > 1 => () => Shell.Current.GoToAsync(words[1]),
            "link" when words.Length > 1 => () => OpenLink(words[1]),
            "network" when words.Length > 1 => () => { Traffic.Switch(words[1] == "on", words.ElementAtOrDefault(2)); return Task.CompletedTask; },
            _ => () => { log.WriteLine("[host] commands: tap <handle>, type <handle> <text>, drag <handle> <handle>, back, go <route>, link <url>, network off [<host>]|on, look, quit"); return Task.CompletedTask; },
        };
        if (command is not null)
        {
            main.Dispatch(async () =>
            {
                try { await command(); }
                catch (Exception e) { log.WriteLine($"[error] {e}"); }
            });
        }
        return await ShowAsync();
    }

    /// <summary>Waits until the app is quiet (main thread idle, no request in flight) or asks something, then shows that.</summary>
    public async Task<string> ShowAsync()
    {
        var deadline = DateTime.UtcNow + Patience;
        while (true)
        {
            if (questions.TryPeek(out var question)) return question.Text + "\n";
            var quietSince = main.LastBusy > Traffic.LastBusy ? main.LastBusy : Traffic.LastBusy;
            if (main.IsIdle && Traffic.Idle && DateTime.UtcNow - quietSince > Quiet || DateTime.UtcNow > deadline)
            {
                return await main.Run(() => Task.FromResult(screen.Render(window)));
            }
            await Task.Delay(50);
        }
    }

    /// <summary>Puts a question to the person; the next typed line is its answer.</summary>
    public Task<string> Ask(string text)
    {
        var answer = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
        questions.Enqueue((text, answer));
        return answer.Task;
    }

    Task Use(string handle, string input)
    {
        // A view over the window's root takes a tap wherever it lands: a quick touch down and up.
        if (input is null && activity.Root.ChildCount > 0)
        {
            activity.Root.DispatchTouchEvent(new Android.Views.MotionEvent { Action = Android.Views.MotionEventActions.Down });
            activity.Root.DispatchTouchEvent(new Android.Views.MotionEvent { Action = Android.Views.MotionEventActions.Up });
        }
        else if (!screen.Use(handle, input)) log.WriteLine($"[host] no {handle} on this screen");
        return Task.CompletedTask;
    }

    /// <summary>
    /// The person presses one element, drags it over another and lets go there. The calls are the ones the phone's
    /// platform layer makes into MAUI's drag and drop recognizers; the host plays that part, so it reaches the
    /// internal ones (SendDragStarting, SendDrop) as that layer does.
    /// </summary>
    async Task Drag(string from, string to)
    {
        var drag = (screen.ElementOf(from) as View)?.GestureRecognizers.OfType<DragGestureRecognizer>().FirstOrDefault();
        var drop = (screen.ElementOf(to) as View)?.GestureRecognizers.OfType<DropGestureRecognizer>().FirstOrDefault();
        if (drag is null || drop is null)
        {
            log.WriteLine($"[host] {from} can't be dragged onto {to} on this screen");
            return;
        }
        const BindingFlags inside = BindingFlags.Instance | BindingFlags.NonPublic;
        var start = typeof(DragGestureRecognizer).GetMethod("SendDragStarting", inside)!;
        var started = (DragStartingEventArgs)start.Invoke(drag, [screen.ElementOf(from), .. new object[start.GetParameters().Length - 1]]);
        if (started.Cancel) return;
        drop.SendDragOver(new DragEventArgs(started.Data));
        await (Task)typeof(DropGestureRecognizer).GetMethod("SendDrop", inside)!.Invoke(drop, [new DropEventArgs(started.Data.View)]);
    }

    async Task Back()
    {
        var root = window.Page;
        if (root.Navigation.ModalStack.LastOrDefault() is { } modal)
        {
            if (!modal.SendBackButtonPressed()) await root.Navigation.PopModalAsync();
        }
        else if (!root.SendBackButtonPressed())
        {
            log.WriteLine("[host] nothing to go back to");
        }
    }

    /// <summary>Hands the app a link as the phone does when the person opens one.</summary>
    Task OpenLink(string url)
    {
        Application.Current.SendOnAppLinkRequestReceived(new Uri(url));
        return Task.CompletedTask;
    }

    async Task<string> Choose(string question, params string[] options)
    {
        options = options.Where(o => o is not null).ToArray();
        var text = question + "\n  " + string.Join("  ", options.Select((o, i) => $"[{i + 1}] {o}"));
        while (true)
        {
            var answer = await Ask(text);
            if (int.TryParse(answer, out var n) && n >= 1 && n <= options.Length) return options[n - 1];
            if (options.FirstOrDefault(o => string.Equals(o, answer, StringComparison.OrdinalIgnoreCase)) is { } named) return named;
        }
    }

    async Task<bool> Alert(Page page, AlertArguments alert) =>
        await Choose($"[alert] {alert.Title}\n  {alert.Message}", alert.Accept, alert.Cancel) == alert.Accept;

    Task<string> ActionSheet(Page page, ActionSheetArguments sheet) =>
        Choose($"[action sheet] {sheet.Title}", [.. sheet.Buttons ?? [], sheet.Destruction, sheet.Cancel]);

    async Task<string> Prompt(Page page, PromptArguments prompt) =>
        await Ask($"[prompt] {prompt.Title}\n  {prompt.Message} (type the answer; an empty line is {prompt.Cancel})") is { Length: > 0 } answer ? answer : null;

    /// <summary>
    /// Pages get a (platform-less) handler, as on a phone, so that their alerts reach the window; a layout
    /// with one of the app's Android behaviours gets its Android view group, which holds its entries' edit texts.
    /// </summary>
    void Attach(Element element)
    {
        IViewHandler handler = element switch
        {
            Page { Handler: null } => new PageHandler(),
            Layout { Handler: null } layout when layout.Behaviors.Any(b => b.GetType().BaseType is { IsGenericType: true } type
                && type.GetGenericTypeDefinition() == typeof(EveryDollar.Domains.Budget.Behaviors.BudgetListFocusBehaviorBase<>)) => new LayoutHandler(activity),
            _ => null,
        };
        if (handler is null) return;
        handler.SetMauiContext(context);
        ((VisualElement)element).Handler = handler;
    }

    /// <summary>Closes the app as the person swiping it away does, and the phone with it.</summary>
    public async ValueTask DisposeAsync()
    {
        if (window is null) return;
        await main.Run(() =>
        {
            ((IWindow)window).Deactivated();
            ((IWindow)window).Stopped();
            ((IWindow)window).Destroying();
            return Task.FromResult(0);
        });
        window = null;
        main.Stop();
        if (ownServer is not null) await ownServer.DisposeAsync();
    }

    /// <summary>The services the window's handler gives MAUI: the app's, plus the phone's alert screens and animation clock.</summary>
    sealed class WindowServices(IServiceProvider app, Phone phone) : IKeyedServiceProvider
    {
        readonly IAnimationManager animations = new AnimationManager(new MainThreadTicker(phone.main));

        public object GetService(Type serviceType) =>
            serviceType == typeof(IAnimationManager) ? animations : app.GetService(serviceType);

        public object GetKeyedService(Type serviceType, object serviceKey) => serviceKey switch
        {
            "Microsoft.Maui.Controls.DisplayAlert" => (Func<Page, AlertArguments, Task<bool>>)phone.Alert,
            "Microsoft.Maui.Controls.DisplayActionSheet" => (Func<Page, ActionSheetArguments, Task<string>>)phone.ActionSheet,
            "Microsoft.Maui.Controls.DisplayPrompt" => (Func<Page, PromptArguments, Task<string>>)phone.Prompt,
            _ => (app as IKeyedServiceProvider)?.GetKeyedService(serviceType, serviceKey),
        };

        public object GetRequiredKeyedService(Type serviceType, object serviceKey) =>
            GetKeyedService(serviceType, serviceKey) ?? throw new InvalidOperationException($"No {serviceType} keyed {serviceKey}.");
    }

    /// <summary>Animation frames run on the main thread, as a phone's display clock runs them.</summary>
    sealed class MainThreadTicker : Ticker
    {
        readonly IDispatcherTimer timer;

        public MainThreadTicker(IDispatcher main)
        {
            timer = main.CreateTimer();
            timer.Tick += (_, _) => Fire?.Invoke();
        }

        public override bool IsRunning => timer.IsRunning;
        public override void Start()
        {
            timer.Interval = TimeSpan.FromSeconds(1.0 / MaxFps);
            timer.Start();
        }
        public override void Stop() => timer.Stop();
    }

    sealed class ApplicationHandler() : ElementHandler<IApplication, object>(new PropertyMapper<IApplication, ApplicationHandler>())
    {
        protected override object CreatePlatformElement() => new();
    }

    sealed class WindowHandler() : ElementHandler<IWindow, object>(new PropertyMapper<IWindow, WindowHandler>())
    {
        protected override object CreatePlatformElement() => new();
    }

    sealed class PageHandler() : ViewHandler<IView, object>(new PropertyMapper<IView, PageHandler>())
    {
        protected override object CreatePlatformView() => new();
    }

    sealed class LayoutHandler(Android.App.Activity activity) : ViewHandler<IView, Microsoft.Maui.Platform.LayoutViewGroup>(new PropertyMapper<IView, LayoutHandler>())
    {
        protected override Microsoft.Maui.Platform.LayoutViewGroup CreatePlatformView()
        {
            var group = new Microsoft.Maui.Platform.LayoutViewGroup(activity);
            foreach (var _ in ((Element)VirtualView).GetVisualTreeDescendants().OfType<Entry>())
            {
                group.AddView(new Android.Widget.EditText(activity));
            }
            return group;
        }
    }

    /// <summary>The app's activity: its window's root view group, and the keyboard service.</summary>
    sealed class PhoneActivity : Android.App.Activity
    {
        readonly Android.Views.InputMethods.InputMethodManager keyboard = new();

        public PhoneActivity() => Window = new PhoneWindow(Root = new Android.Views.ViewGroup(this));

        public Android.Views.ViewGroup Root { get; }

        public override Java.Lang.Object GetSystemService(string name) => name == InputMethodService ? keyboard : null;

        sealed class PhoneWindow(Android.Views.View root) : Android.Views.Window
        {
            public override Android.Views.View DecorView => root;
        }
    }
}

/// <summary>The phone's network: it carries the app's requests to the server stand-in, counts those in flight (so the
/// phone knows when the app has settled), and carries none while the person has switched the network off, nor any to
/// a host the person has made unreachable (its server is down), failing them as a phone's network does.</summary>
sealed class Traffic(HttpMessageHandler inner) : DelegatingHandler(inner)
{
    static int requests;
    static readonly ConcurrentDictionary<string, bool> down = new(StringComparer.OrdinalIgnoreCase);
    public static bool Off { get; private set; }
    public static bool Idle => requests == 0;
    public static DateTime LastBusy { get; private set; }

    /// <summary>On: the network and every host are back. Off: the network is off, or with a host, only that host is unreachable.</summary>
    public static void Switch(bool on, string host)
    {
        if (on) { Off = false; down.Clear(); }
        else if (host is null) Off = true;
        else down[host] = true;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        var at = $"{request.RequestUri.Host}:{request.RequestUri.Port}";
        if (Off) throw new HttpRequestException(HttpRequestError.NameResolutionError, $"Name or service not known ({at})", new SocketException((int)SocketError.HostNotFound));
        if (down.ContainsKey(request.RequestUri.Host)) throw new HttpRequestException(HttpRequestError.ConnectionError, $"Connection refused ({at})", new SocketException((int)SocketError.ConnectionRefused));
        Interlocked.Increment(ref requests);
        try { return await base.SendAsync(request, cancellationToken); }
        finally { Interlocked.Decrement(ref requests); LastBusy = DateTime.UtcNow; }
    }
}
