/*
 * Drives the app's launch sequence. StartLaunchFlowAsync resets the strategy model and takes the
 * first step. Each later GoToNextAsync call asks the model to choose the next strategy and runs it
 * if one is active. The model holds the state of where the flow stands.
 */
using EveryDollar.Loading.Models;

namespace EveryDollar.AppLaunchFlow
{
    public class AppLaunchFlowRouter : IAppLaunchFlowRouter
    {
        private readonly IAppLaunchFlowStrategyModel appLaunchFlowStrategyModel;

        public AppLaunchFlowRouter(IAppLaunchFlowStrategyModel appLaunchFlowStrategyModel)
        {
            this.appLaunchFlowStrategyModel = appLaunchFlowStrategyModel;
        }

        public async Task StartLaunchFlowAsync()
        {
            this.appLaunchFlowStrategyModel.Reset();
            await this.GoToNextAsync();
        }

        public async Task GoToNextAsync()
        {
            // The whole step runs on the main thread because strategies navigate with Shell.
            await MainThread.InvokeOnMainThreadAsync(async () =>
            {
                this.appLaunchFlowStrategyModel.DetermineNextStrategy();
                
                if (this.appLaunchFlowStrategyModel.ActiveStrategy != null)
                {
                    await this.appLaunchFlowStrategyModel.ActiveStrategy.ExecuteAsync();
                }
            });        
        }
    }
}
