namespace Lorrivik.Subscription.Client.Contracts
{
	/// <summary>
	/// While subscriptions in the Expired, Canceled, or Pending state require
	/// the user to take immediate action to become entitled to the product,
	/// there are consequences to the user and both the client application and
	/// the CMR API need to understand these states.
	/// Of the three states, the Expired state provides the most serious
	/// consequences. A user in the Expired state cannot take advantage of
	/// the membership, such as App Features, Presentation Repositories, or
	/// CD Webpage Extensions. Further, attempting to read or change the user's
	/// entitlement assets will result in an error response from PRS belonging
	/// to the 3XX class.
	/// Users in the Canceled and Pending states will continue to benefit from
	/// the products granted by their subscription until the subscription's
	/// end-date has passed.A user in the Pending state may become either
	/// Active or Canceled before this duration has ended, while a user in the
	/// Canceled state will remain so until the duration is complete.
	/// Because the Pending and Canceled subscriptions will eventually become
	/// either Active or Expired, they are secondary states, whereas the Active
	/// and Expired states are the primary or final states. Note that while the
	/// Pending and Canceled states remain in effect until the subscription's
	/// end-date time, their secondary importance means that APIs that query
	/// for User Subscription Status will only expose the primary state of the
	/// subscription.
	/// The Unknown state should only be encountered before an initial status
	/// request, and should not persist afterward.
	/// </summary>
	public enum UserSubscriptionState
	{
		/// <summary>
		/// The unknown
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// The active
		/// </summary>
		Active,

		/// <summary>
		/// The expired
		/// </summary>
		Expired,

		/// <summary>
		/// The canceled
		/// </summary>
		Canceled,

		/// <summary>
		/// The pending
		/// </summary>
		Pending,
	}
}
