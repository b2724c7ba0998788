namespace Lorrivik.Subscription.Client.Contracts
{
	/// <summary>
	/// An enumeration of possible values for Purchase Eligibility statuses.
	/// </summary>
	public enum PurchaseEligibilityStatus
	{
		/// <summary>
		/// The purchase eligibility status of may purchase.
		/// </summary>
		MayPurchase,

		/// <summary>
		/// The purchase eligibility status of may stack.
		/// </summary>
		MayStack,

		/// <summary>
		/// The purchase eligibility status of already owned.
		/// </summary>
		AlreadyOwned,

		/// <summary>
		/// The purchase eligibility status of not for sale.
		/// </summary>
		NotForSale
	}
}
