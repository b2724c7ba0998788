// The start path's jobs, driven through the phone host as a person drives it: typed commands and
// answers on its stdin, the screen read back from its stdout. Each start is its own host process (the
// app's libraries configure process-wide state once), against a server stand-in run here, which
// outlives the app's restarts as the remote hosts do.
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Server.Areas.IdentityProvider;
using Server.Areas.MobileStatus;
using Server.Areas.Segment;

namespace Host.Tests;

/// <summary>
/// xUnit creates a new instance per test and runs InitializeAsync before it and DisposeAsync after
/// it, so every test gets its own server and its own data folder.
/// </summary>
public sealed class StartPathTests : IAsyncLifetime
{
    /// <summary>
    /// A new temporary folder per test instance, passed to every host process the test starts, so a
    /// restarted host finds what the earlier one stored.
    /// </summary>
    readonly string data = Directory.CreateTempSubdirectory("phone").FullName;
    WebApplication server;

    /// <summary>
    /// The running WebApplication: its Urls give the address handed to each host, and its Services
    /// reach the stores the tests read and set.
    /// </summary>
    public async Task InitializeAsync() => server = await Server.Program.StartAsync();
    public async Task DisposeAsync() => await server.DisposeAsync();

    [Fact]
    public async Task SignUp_ThenEmailCode_ReachesTheTabs_ThenSignsOutAndBackIn()
    {
        using var phone = new PhoneProcess(data, server);
        await SignUp(phone, "pat@example.com");
        await VerifyEmail(phone, "pat@example.com");
        // Until returns the screen holding the words, Handle finds the bracketed handle on the
        // line with "Continue", and "tap" sends it back.
        phone.Send("tap " + Handle(await phone.Until("== OnboardingStartPage"), "Continue"));
        // A "tab Budget" line means the tab bar is showing after onboarding.
        await phone.Until("tab Budget");

        phone.Send("go profile");
        phone.Send("tap " + Handle(await phone.Until("== ProfilePage"), "Sign Out"));
        phone.Send("tap " + Handle(await phone.Until("== StartPage"), "Sign in."));
        // The sign-in page prompts twice, for email and then password. Until consumes the output
        // it returns, so the second wait needs a fresh prompt before the password is sent.
        foreach (var answer in new[] { "pat@example.com", "secret" })
        {
            await phone.Until("[sign-in page]");
            phone.Send(answer);
        }
        await phone.Until("tab Budget");
        // Analytics reach the server asynchronously, so SegmentStore is polled until an event
        // carries the tapped label.
        await Eventually(() => server.Services.GetRequiredService<SegmentStore>().Events().ToJsonString().Contains("\"label\":\"Sign in.\""));
    }

    [Fact]
    public async Task Offline_LoadShowsConnectionFailed_ThenADeepLinkLandsOnItsTab()
    {
        using var phone = new PhoneProcess(data, server);
        await SignUp(phone, "sam@example.com");
        await VerifyEmail(phone, "sam@example.com");
        var screen = await phone.Until("== OnboardingStartPage");
        // With no host named, all connectivity is cut before the tap, and the load that follows is
        // expected to raise the connection alert.
        phone.Send("network off");
        phone.Send("tap " + Handle(screen, "Continue"));
        await phone.Until("[alert] Connection Failed");
        // Answers with the first button; a second alert follows, and its first button leads on to
        // the dashboard.
        phone.Send("1");
        await phone.Until("[alert] We're having trouble");
        phone.Send("1");
        await phone.Until("== DashboardPage");

        phone.Send("network on");
        phone.Send("link com.everydollar.app://transactions");
        // The trailing "*" on a tab line marks the selected tab; the deep link must select
        // Transactions.
        Assert.Contains("tab Transactions *", await phone.Until("== TransactionsPage"));
    }

    [Fact]
    public async Task UnreachableServer_ShowsTheNetworkErrorPage_ThenRetryLoadsTheApp()
    {
        using var phone = new PhoneProcess(data, server);
        await SignUp(phone, "lee@example.com");
        await VerifyEmail(phone, "lee@example.com");
        var screen = await phone.Until("== OnboardingStartPage");
        // Only this one host is cut off; the test expects that to give the NetworkErrorPage rather
        // than the alerts seen when everything is offline.
        phone.Send("network off mobile.budgetapp.example");
        phone.Send("tap " + Handle(screen, "Continue"));
        screen = await phone.Until("== NetworkErrorPage");
        phone.Send("network on");
        phone.Send("tap " + Handle(screen, "Retry"));
        // After Retry, the app must load with Today selected.
        await phone.Until("tab Today *");
    }

    [Fact]
    public async Task Budget_AddItem_ThenATapElsewhereSavesIt()
    {
        using var phone = new PhoneProcess(data, server);
        await SignUp(phone, "max@example.com");
        await VerifyEmail(phone, "max@example.com");
        phone.Send("tap " + Handle(await phone.Until("== OnboardingStartPage"), "Continue"));
        phone.Send("tap " + Handle(await phone.Until("tab Budget"), "tab Budget"));
        // The button text uses the full English month name from InvariantCulture, for example
        // "Create June Budget" when run in June.
        var create = $"Create {DateTime.Now.ToString("MMMM", CultureInfo.InvariantCulture)} Budget";
        phone.Send("tap " + Handle(await phone.Until(create), create));
        phone.Send("tap " + Handle(await phone.Until("Add Income"), "Add Income"));
        await phone.Until("entry (Item Name)");
        phone.Send("type e1 Paycheck");
        // Typed as 300000, the amount shows as $3,000.00, so the field takes the amount in cents.
        phone.Send("type e2 300000");
        // The tap lands on the overlay the edit put over the window: it saves the item, and the tab stays.
        phone.Send("tap " + Handle(await phone.Until("$3,000.00"), "tab Today"));
        // "BudgetItem:" appears on the screen redrawn after the save.
        var screen = await phone.Until("BudgetItem:");
        Assert.Contains("Paycheck", screen);
        // The one income of $3,000 leaves $3,000 to budget, and the Budget tab is still the
        // selected one.
        Assert.Contains("$3,000\n  left to budget", screen);
        Assert.Contains("tab Budget *", screen);
    }

    [Fact]
    public async Task Restart_KeepsTheSignedInSession()
    {
        // The first process is disposed before the second starts: closing its input ends the host,
        // and the restart reads the sign-up stored in the shared folder.
        using (var phone = new PhoneProcess(data, server))
        {
            await SignUp(phone, "kim@example.com");
        }
        using var restarted = new PhoneProcess(data, server);
        var screen = await restarted.Until("== EmailVerificationPage");
        // The restarted host must reopen on email verification for the stored account, not on the
        // start page.
        Assert.Contains("kim@example.com", screen);
    }

    [Fact]
    public async Task LockedOutBuild_ShowsTheUpdateMessage()
    {
        // Set before the host starts, so the status read at launch already holds a minimum build
        // of 2 and the message.
        server.Services.GetRequiredService<MobileStatusStore>().Set(MobileStatusStore.VersionLockout,
            new JsonObject { ["androidMinimumRequiredBuildNumber"] = 2, ["androidUpgradeMessage"] = "Please update." });
        using var phone = new PhoneProcess(data, server);
        var screen = await phone.Until("[alert] New Version Available");
        Assert.Contains("Please update.", screen);
    }

    [Fact]
    public async Task Outage_ShowsTheOutagePage()
    {
        // As with the lockout, the outage document is in place before launch, so the first status
        // read finds it.
        server.Services.GetRequiredService<MobileStatusStore>().Set(MobileStatusStore.Outage,
            new JsonObject { ["shouldShowOutageMessage"] = true, ["serviceResumeTime"] = "3:00 PM" });
        using var phone = new PhoneProcess(data, server);
        Assert.Contains("3:00 PM", await phone.Until("== OutagePage"));
    }

    /// <summary>
    /// Answers each sign-up question only after it appears, in the order the flow asks them, and
    /// returns once the verification page is up.
    /// </summary>
    static async Task SignUp(PhoneProcess phone, string email)
    {
        phone.Send("tap " + Handle(await phone.Until("== StartPage"), "Create Account"));
        foreach (var (question, answer) in new[] { ("First name", "Pat"), ("Last name", "Lee"), ("Email", email), ("Password", "secret") })
        {
            await phone.Until(question);
            phone.Send(answer);
        }
        await phone.Until("== EmailVerificationPage");
    }

    async Task VerifyEmail(PhoneProcess phone, string email)
    {
        // The code is read from the server's AccountStore and typed one character per field, e1 to
        // e6; a code shorter than six characters throws here.
        var code = server.Services.GetRequiredService<AccountStore>().Find(email).VerificationCode;
        for (var i = 0; i < 6; i++) phone.Send($"type e{i + 1} {code[i]}");
        phone.Send("tap " + Handle(await phone.Until("Verify now"), "Verify now"));
    }

    static async Task Eventually(Func<bool> condition)
    {
        // Checks the condition, fails once 60 seconds pass without it holding, and otherwise waits
        // 500 ms before checking again.
        for (var deadline = DateTime.UtcNow.AddSeconds(60); !condition(); await Task.Delay(500))
        {
            Assert.True(DateTime.UtcNow < deadline, "Not before the deadline.");
        }
    }

    /// <summary>The handle on the screen's line that holds <paramref name="words"/>.</summary>
    static string Handle(string screen, string words) =>
        Regex.Matches(screen, $@"\[(\w+)\][^\n]*{Regex.Escape(words)}").LastOrDefault()?.Groups[1].Value
            ?? throw new Xunit.Sdk.XunitException($"No '{words}' on the screen:\n{screen}");

    /// <summary>The host program, run as a person runs it, with its data folder and the server's address.</summary>
    sealed class PhoneProcess : IDisposable
    {
        readonly Process process;
        /// <summary>
        /// All host stdout and stderr lines collect here; the event handlers and the readers lock
        /// on it because the events arrive on other threads.
        /// </summary>
        readonly StringBuilder output = new();
        /// <summary>
        /// Offset into output of the text already returned; later searches start past it, so one
        /// screen is never matched twice.
        /// </summary>
        int read;

        public PhoneProcess(string data, WebApplication server)
        {
            var host = typeof(Host.Program).Assembly.Location;
            // Runs the host assembly through dotnet with two arguments: the data folder and the
            // server's first URL.
            process = Process.Start(new ProcessStartInfo("dotnet", [host, data, server.Urls.First()])
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            })!;
            process.OutputDataReceived += (_, e) => { lock (output) output.AppendLine(e.Data); };
            // Stderr goes into the same buffer, so error output shows up in Until's failure
            // message.
            process.ErrorDataReceived += (_, e) => { lock (output) output.AppendLine(e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
        }

        /// <summary>
        /// Writes one command line to the host's stdin; nothing waits for the host to act on it.
        /// </summary>
        public void Send(string line) => process.StandardInput.WriteLine(line);

        /// <summary>What the host printed since the last call, once it holds <paramref name="words"/>.</summary>
        public async Task<string> Until(string words)
        {
            var deadline = DateTime.UtcNow.AddSeconds(60);
            // The first pass always only waits because seen starts false. A match is returned only
            // on a pass after Seen has already found the words.
            for (var seen = false; DateTime.UtcNow < deadline; seen = Seen(words))
            {
                // Once the words are there, the rest of their screen is let in before it is read.
                await Task.Delay(seen ? 500 : 100);
                lock (output)
                {
                    var text = output.ToString(read, output.Length - read);
                    var at = text.IndexOf(words, StringComparison.Ordinal);
                    if (seen && at >= 0)
                    {
                        // The screen that holds the words is read to its end before it is given back.
                        var end = text.IndexOf("\n== ", at, StringComparison.Ordinal) is var next and >= 0 ? next + 1 : text.Length;
                        // The cut ends at the next "\n== " screen header, keeping its newline, or
                        // at the end of the text. For example, with the words at 10 and the header
                        // at 40, 41 characters are returned and read moves forward by 41.
                        read += end;
                        return text[..end];
                    }
                }
            }
            // On timeout the message shows everything printed since the last screen returned.
            lock (output) throw new Xunit.Sdk.XunitException($"No '{words}' from the host:\n{output.ToString(read, output.Length - read)}");
        }

        bool Seen(string words)
        {
            lock (output) return output.ToString(read, output.Length - read).Contains(words, StringComparison.Ordinal);
        }

        /// <summary>Ends the input, as a script does; the host then closes the app.</summary>
        public void Dispose()
        {
            process.StandardInput.Close();
            // Waits up to 15 seconds for the host to exit on closed input, then kills it and its
            // child processes.
            if (!process.WaitForExit(15000)) process.Kill(true);
        }
    }
}
