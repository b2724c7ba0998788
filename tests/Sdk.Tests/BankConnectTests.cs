/*
 * Drives the bank-connect flow as the app registers it: each test starts a connect, then ends the
 * current session itself in the bank widget's place. It then checks the result that the pending
 * launch task yields.
 */
using Com.Nortavex.Openbanking.Connect;
using Microsoft.Extensions.DependencyInjection;
using NortaVex.Connect.Sdk;

namespace Sdk.Tests;

/// <summary>
/// The bank-connect flow of 010 as the app registers it (UseNortaVexConnect), with the test acting
/// in the bank widget's place.
/// </summary>
public class BankConnectTests
{
    private static INortaVexConnect CreateConnect() =>
        MauiApp.CreateBuilder().UseNortaVexConnect().Build().Services.GetRequiredService<INortaVexConnect>();

    [Fact]
    public async Task FlowTheUserCompletesSucceeds()
    {
        var pending = CreateConnect().LaunchConnectAsync("https://bank.example/login");
        // The launch waits on the session, so it must not complete before Done or Error is called.
        Assert.False(pending.IsCompleted);

        Connect.Current.Done();

        Assert.True((await pending).IsSuccess);
    }

    [Fact]
    public async Task WidgetErrorCarriesItsCodeAndMessage()
    {
        var pending = CreateConnect().LaunchConnectAsync("https://bank.example/login");

        // An error ends the session with status Error and passes the 401 code and message through
        // unchanged.
        Connect.Current.Error(401, "Invalid credentials");

        var result = await pending;
        Assert.Equal(ConnectionStatus.Error, result.Status);
        Assert.Equal(401, result.ErrorCode);
        Assert.Equal("Invalid credentials", result.Message);
    }
}
