/*
 * Lists the products a subscription can belong to. The contract classes read and write it by
 * member name through StringEnumConverter, and the client sends its ToString() text as a request
 * parameter.
 */
namespace Lorrivik.Subscription.Client.Contracts
{
	/// <summary>
	/// Product offerings
	/// </summary>
	public enum Product
	{
		/// <summary>
		/// Unknown is the zero value, so an unset Product field holds it.
		/// </summary>
		Unknown = 0,
		EntreAllAccess,
		EntreEliteAdvisoryGroup,
		EntreEliteExecCoaching,
		EntreEliteSelfGuided,
		EntreWeeklyReport,
		EveryDollar,
		FpuCoordinator,
		Fpu,
		LorrivikPlus,
		LorrivikCoach,
		LorrivikPreferredCoach,
		LorrivikTrusted,
		SmartDollar,
		BorrowedFuture,
		LorrivikVault,
		LorrivikEducation,
		LorrivikEducationHomeschool,
		LorrivikPreferredCoachLeads,
		//Teacher Curriculum Packages
		LorrivikEducationFIPFHS4EdHomeschool,
		LorrivikEducationFICDHomeschool,
		LorrivikEducationFIPF4EdHomeschoolPrint,
		LorrivikEducationFIPF4EdHomeschoolDigital,
		LorrivikEducationFICDHomeschoolDigital,
		LorrivikEducationFIPF4EdSelfStudy1,
		LorrivikEducationFIPF4EdSelfStudy2,
		LorrivikEducationFIPF4EdSelfStudy3,
		LorrivikEducationFIEHomeschoolDigital
	}
}
