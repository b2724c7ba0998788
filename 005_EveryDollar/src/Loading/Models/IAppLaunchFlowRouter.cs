namespace EveryDollar.Loading.Models
{
    /// <summary>
    /// Runs the launch strategies in order until a terminal strategy is reached.
    /// </summary>
    public interface IAppLaunchFlowRouter
    {
        /// <summary>
        /// Starts the flow over from the beginning or the first strategy to be executed.
        /// </summary>
        Task StartLaunchFlowAsync();

        /// <summary>
        /// Sets the next strategy to be executed and executes it.
        /// </summary>
        Task GoToNextAsync();
    }
}
