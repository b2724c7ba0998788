/*
 * Settings for ApiClient.ConfigureClient; a null BaseUri sets no base address.
 */
using System;

namespace Lorrivik.Common.ApiClient.Core
{
    public class ApiClientConfig
    {
        public Uri BaseUri { get; set; }

        public TimeSpan DefaultRequestTimeout { get; set; }
    }
}
