namespace Lorrivik.Subscription.Client.Contracts
{
	/// <summary>
	/// Payment Sources
	/// </summary>
	public enum Provider
	{
		/// <summary>
		/// Values travel as names in query strings and JSON, so renaming a member changes the wire
		/// format.
		/// </summary>
		Unknown = 0,
		Lorrivik,
		Apple,
		Google,
		Stripe
	}
}
