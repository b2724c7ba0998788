namespace Lorrivik.Subscription.Client.Contracts
{
	/// <summary>
	/// The acceptable status values for offers.
	/// </summary>
	public enum SubscriptionStatus
	{
		/// <summary>
		/// Read from JSON by name through StringEnumConverter.
		/// </summary>
		Inactive,
		Active
	}
}
