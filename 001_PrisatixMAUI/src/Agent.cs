/*
 * Provides the Android agent as a lazily created singleton and starts the native monitoring
 * library, either from a configuration the caller passes or, when the native configuration is set
 * to auto-start, by taking that configuration over. Start returns without effect when the base
 * StartupCheck fails.
 */
using System;
using Android.App;
using Prisatix.MAUI.Android;
using Prisatix.MAUI.Binding.Android.Conf;
using Prisatix.MAUI.Native;

namespace Prisatix.MAUI
{
    public sealed class Agent : AgentBase, IPrisatix
    {

        /// <summary>
        /// The lazy factory hands the binding and the base class the same logger instance, so a log
        /// level change made through either one applies to both.
        /// </summary>
        private static readonly Lazy<Agent> lazy = new(() => {
            ILogger logger = new AndroidLogger();
            return new Agent(new AgentBinding(logger), logger);
        });

        /// <summary>
        /// A singleton instance.
        /// </summary>
        public static Agent Instance { get => lazy.Value; }

        internal Agent() : base(new AgentBinding(new AndroidLogger()), new AndroidLogger())
        {

        }

        internal Agent(IAgentBinding agentBinding, ILogger logger) : base(agentBinding, logger)
        {
        }

        public void Start(Binding.Android.Conf.Configuration configuration)
        {
            if (!StartupCheck())
            {
                return;
            }

            // When auto-start is configured, the passed configuration is ignored, even if it is
            // null.
            if (!agentBinding.IsAutoStartConfigured())
            {
                if (configuration != null)
                {
                    Binding.Android.Prisatix.Startup(Application.Context, configuration);
                    if (configuration.DebugLogLevel)
                    {
                        logger.SetLogLevel(LogLevel.Debug);
                    }
                    isAgentStarted = true;
                    logger.Release($"{this} Start: Prisatix Xamarin Package started!");
                    logger.Debug($"{this} Start({configuration}");
                }
                else
                {
                    // A null configuration only throws here, when auto-start is not configured.
                    throw new NotSupportedException("Prisatix OneAgent can't start because of null configuration!");
                }
            }
            else
            {
                isAgentStarted = true;
                agentBinding.TakeOverNativeConfiguration();
            }
        }
    }
}
