/*
 * Backs a debug screen that lists the Test, QA and Production API environments, starting on the
 * currently configured one, and on request logs the user out before passing the chosen environment
 * and the service provider to Startup to switch.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EveryDollar.Common;
using EveryDollar.Configuration;

namespace EveryDollar.DebugMenu;

public class ApiEnvironmentSwitcherViewModel
{
    private readonly IAuthService _authService;
    private readonly IServiceProvider _serviceProvider;

    public ApiEnvironmentSwitcherViewModel(EnvironmentSettings environmentSettings, IAuthService authService, IServiceProvider serviceProvider)
    {
        _authService = authService;
        _serviceProvider = serviceProvider;

        Environments = new List<ApiEnvironment>
        {
            ApiEnvironment.Test,
            ApiEnvironment.QA,
            ApiEnvironment.Production
        };

        // Preselects the configured environment so the picker opens on the current one.
        SelectedEnvironment = environmentSettings.ApiEnvironment;
    }

    public IEnumerable<ApiEnvironment> Environments { get; set; }

    public ApiEnvironment SelectedEnvironment { get; set; }

    public async Task SwitchApiEnvironments()
    {
        // Logout is awaited first, so it finishes before the environment switch begins.
        await _authService.LogoutAsync();
        Startup.SwitchApiEnvironment(SelectedEnvironment, _serviceProvider);
    }
}
