/*
 * Holds the host, port and default request timeout from which DebtSnowballClient builds its base
 * URI.
 */
using System;

namespace Elsavan.FinancialWellness.DebtSnowball.Client
{
    public class DebtSnowballClientConfig
    {
        public string HostName { get; set; }

        public int Port { get; set; }

        public TimeSpan DefaultTimeout { get; set; }
    }
}
