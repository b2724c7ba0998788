namespace EveryDollar.Common
{
    /// <summary>
    /// Represents a set of feature flags used to control experimental or debug-only features in the application.
    /// </summary>
    public class DebugFeatureFlags
    {
        #region Properties
        /// <summary>
        /// Gets or sets a value indicating whether the SmartMoney Preview feature is enabled.
        /// </summary>
        public bool IsSmartMoneyPreviewEnabled { get; set; }
        #endregion
    }
}
