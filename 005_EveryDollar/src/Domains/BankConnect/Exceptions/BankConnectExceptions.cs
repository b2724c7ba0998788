/*
 * Exception types for bank-connection operations, each carrying only the message passed to the
 * Exception base. The search, register and reconnect ones are internal to this assembly; the rest
 * are public.
 */
using System;

namespace EveryDollar.Domains.BankConnect.Exceptions
{
    public class RegistrationsLoadException : Exception
	{
		public RegistrationsLoadException(string message) : base(message) { }
    }

	public class InstitutionDeregisterException : Exception
    {
		public InstitutionDeregisterException(string message) : base (message) { }
	}

	internal class InstitutionRegisterException : Exception
    {
        public InstitutionRegisterException(string message) : base(message) { }
    }

    internal class InstitutionReconnectException : Exception
    {
		public InstitutionReconnectException(string message) : base(message) { }
    }

    internal class InstitutionSearchException : Exception
    {
		public InstitutionSearchException(string message) : base(message) { }
	}

	public class DisableHarvestingException : Exception
	{
		public DisableHarvestingException(string message) : base(message) { }
    }

	public class EnableHarvestingException : Exception
	{
		public EnableHarvestingException(string message) : base(message) { }
    }

	public class CustomerRefreshException : Exception
	{
		/// <summary>
		/// The text is always prefixed, so the default empty argument gives the message "Could not
		/// refresh customer: " with nothing after the colon.
		/// </summary>
		public CustomerRefreshException(string errorMessage = "") : base($"Could not refresh customer: {errorMessage}") { }
	}
}
