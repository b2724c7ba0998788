/*
 * A DelegatingHandler that copies a token from an async provider into the "Legacy-Authorization"
 * header of each outgoing request, then hands the request on to the inner handler.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Lorrivik.SelsaRa.MobileBff.Client
{
	public class UserTokenHeaderHandler : DelegatingHandler
	{
		private readonly Func<Task<string>> jwtTokenProvider;

		public UserTokenHeaderHandler(Func<Task<string>> jwtTokenProvider)
		{
			this.jwtTokenProvider = jwtTokenProvider;
		}

		protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			// The provider is awaited on every request, so each call sends the current token
			// rather than one captured at construction.
			var token = await this.jwtTokenProvider();
			// A null or empty token leaves the headers untouched and the request is still sent.
			if (!string.IsNullOrEmpty(token))
			{
				// Remove runs before Add because Add appends a second value when the header is
				// already present.
				request.Headers.Remove("Legacy-Authorization");
				request.Headers.Add("Legacy-Authorization", token);
			}

			return await base.SendAsync(request, cancellationToken);
		}
	}
}
