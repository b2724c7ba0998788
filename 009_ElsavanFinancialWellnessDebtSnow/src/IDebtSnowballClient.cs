using Elsavan.FinancialWellness.DebtSnowball.Client.Contracts;
using Microsoft.CorrelationVector;
using System.Threading;
using System.Threading.Tasks;

namespace Elsavan.FinancialWellness.DebtSnowball.Client
{
    /// <summary>
    /// Defines an interface for working with the Debt Snowball API
    /// </summary>
    public interface IDebtSnowballClient
    {
        /// <summary>
        ///     Retrieves a <see cref="Snowball" /> for the calling consumer
        /// </summary>
        /// <remarks>
        /// <para>This method encapsulates a double-call to the Debt Snowball Web API</para>
        /// <para>
        /// The first call is to the <c>GET api/snowball/current</c> endpoint, which gets the
        /// <i>current</i> snowball for the calling consumer. In the event that the <i>current</i>
        /// snowball for the calling consumer does not exist (ie, the calling consumer has no
        /// snowballs), this method then calls the 
        /// <c>POST api/snowball</c> endpoint which then creates a blank snowball for the calling
        /// consumer
        /// </para>
        /// <para>
        /// In either case (the current snowball for the calling consumer was already there, or
        /// a snowball was created for the calling consumer) this method then returns the created
        /// or retrieved <see cref="Snowball" />
        /// </para>
        /// <para>
        /// Note that this method should be the first place you would normally begin when accessing
        /// the Debt Snowball API, especially when the calling consumer has little or no existing
        /// debt in the system
        /// </para>
        /// </remarks>
        /// <param name="cV">An optional correlation vector to track consumer requests</param>
        /// <param name="cancellationToken">A cancellation token to stop the operation</param>
        /// <returns>A populated <see cref="Snowball" /> result object when successful</returns>
        Task<DebtSnowballResult<Snowball>> GetOrCreateSnowballAsync(CorrelationVector cV = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        ///     Retrieves the snowball for the calling consumer matching the given <c>snowballId</c>
        /// </summary>
        /// <remarks>
        ///     This method always makes a call to the Debt Snowball API regardless of whether or not
        ///     the calling consumer is actually authorized
        ///     to fetch the indicated snowball; if the calling consumer is <b>not</b> authorized to
        ///     fetch the indicated snowball, then
        ///     the corresponding result data will return a failure indicating that the snowball will
        ///     <b>not</b> be returned. The calling consumer
        ///     is <b>only</b> permitted to fetch snowballs which have an associated user-identifier
        ///     that match that of the calling consumer.
        /// </remarks>
        /// <param name="snowballId">The snowball to get</param>
        /// <param name="cV">An optional correlation vector to track consumer requests</param>
        /// <param name="cancellationToken">A cancellation token to stop the operation</param>
        /// <returns>A populated <see cref="Snowball" /> result object when successful</returns>
        Task<DebtSnowballResult<Snowball>> GetSnowballAsync(string snowballId, CorrelationVector cV = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Sets the debt-payoff budget for the snowball with the given <c>snowballId</c>
        /// </summary>
        /// <remarks>
        /// This method always makes a call to the Debt Snowball API regardless of whether or not
        /// the calling consumer is actually authorized
        /// to update the indicated snowball; if the calling consumer is <b>not</b> authorized
        /// to update the indicated snowball, then the corresponding result data will return a
        /// failure indicating that the snowball will <b>not</b> be updated.  The calling
        /// consumer is <b>only</b> permitted to update snowballs which have an associated
        /// user-identifier that matches that of the calling consumer.
        /// </remarks>
        /// <param name="snowballId">Identifier of the snowball being updated</param>
        /// <param name="debtPayoffBudget">The new debt-payoff budget for the given snowball</param>
        /// <param name="cV">An optional correlation vector to track consumer requests</param>
        /// <param name="cancellationToken">A cancellation token to stop the operation</param>
        /// <returns>A populated <see cref="Snowball"/> result object when successful</returns>
        Task<DebtSnowballResult<Snowball>> SetDebtPayoffBudgetAsync(string snowballId, decimal debtPayoffBudget, CorrelationVector cV = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        ///      Creates a new <see cref="Debt"/> within the given snowball identifier
        /// </summary>
        /// <remarks>
        ///     This method always makes a call to the Debt Snowball API regardless of whether or not
        ///     the calling consumer is actually authorized
        ///     to add a debt to the given snowball; if the calling consumer is <b>not</b> authorized
        ///     to add a debt to the given snowball, then
        ///     the corresponding result data will return a failure indicating that the debt will
        ///     <b>not</b> be added. The calling consumer
        ///     is <b>only</b> permitted to add debts against snowballs which have an associated
        ///     user-identifier that match that of the calling consumer.
        /// </remarks>
        /// <param name="snowballId">The identifier of the snowball to add the debt to</param>
        /// <param name="debt">The debt to be added</param>
        /// <param name="cV">An optional correlation vector to track consumer requests</param>
        /// <param name="cancellationToken">A cancellation token to stop the operation</param>
        /// <returns>A populated <see cref="Debt"/> result object when successful</returns>
        Task<DebtSnowballResult<Debt>> CreateDebtAsync(string snowballId, Debt debt, CorrelationVector cV = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        ///     Gets the debt with the given identifier <c>debtId</c> belonging to the snowball with
        ///     the given identifier <c>snowballId</c>
        /// </summary>
        /// <remarks>
        ///     This method always makes a call to the Debt Snowball API regardless of whether or not
        ///     the calling consumer is actually authorized
        ///     to fetch the indicated debt; if the calling consumer is <b>not</b> authorized to
        ///     fetch the indicated debt, then
        ///     the corresponding result data will return a failure indicating that the debt will
        ///     <b>not</b> be returned. The calling
        ///     consumer is <b>only</b> permitted to fetch debts for snowballs which have an
        ///     associated user-identifier
        ///     that match that of the calling consumer.
        /// </remarks>
        /// <param name="snowballId">Identifier of the snowball containing the debt</param>
        /// <param name="debtId">Identifier of the debt</param>
        /// <param name="cV">An optional correlation vector to track consumer requests</param>
        /// <param name="cancellationToken">A cancellation token to stop the operation</param>
        /// <returns>A populated <see cref="Debt"/> result object when successful</returns>
        Task<DebtSnowballResult<Debt>> GetDebtAsync(string snowballId, string debtId, CorrelationVector cV = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        ///     Updates the indicated <see cref="Debt" />
        /// </summary>
        /// <remarks>
        ///     This method always makes a call to the Debt Snowball API regardless of whether or not
        ///     the calling consumer is actually authorized
        ///     to update the indicated debt; if the calling consumer is <b>not</b> authorized to
        ///     update the indicated debt, then
        ///     the corresponding result data will return a failure indicating that the debt will
        ///     <b>not</b> be updated. The calling
        ///     consumer is <b>only</b> permitted to update debts which have an associated
        ///     user-identifier
        ///     that match that of the calling consumer.
        /// </remarks>
        /// <param name="debt">The debt to update</param>
        /// <param name="cV">An optional correlation vector to track consumer requests</param>
        /// <param name="cancellationToken">A cancellation token to stop the operation</param>
        /// <returns>A populated <see cref="Debt"/> result object when successful</returns>
        Task<DebtSnowballResult<Debt>> UpdateDebtAsync(Debt debt, CorrelationVector cV = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        ///     Deletes the indicated debt within the snowball
        /// </summary>
        /// <remarks>
        ///     This method always makes a call to the Debt Snowball API regardless of whether or not
        ///     the calling consumer is actually authorized
        ///     to delete the indicated debt; if the calling consumer is <b>not</b> authorized to
        ///     delete the indicated debt, then
        ///     the corresponding result data will return a failure indicating that the debt will
        ///     <b>not</b> be deleted. The calling
        ///     consumer is <b>only</b> permitted to delete debts associated with snowballs which have
        ///     an associated user-identifier
        ///     that match that of the calling consumer.
        /// </remarks>
        /// <param name="debt">The debt to delete</param>
        /// <param name="cV">An optional correlation vector to track consumer requests</param>
        /// <param name="cancellationToken">A cancellation token to stop the operation</param>
        /// <returns>A populated <see cref="DebtSnowballResult" /> result object when successful</returns>
        Task<DebtSnowballResult> DeleteDebtAsync(Debt debt, CorrelationVector cV = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        ///     Deletes the indicated debt within the snowball
        /// </summary>
        /// <remarks>
        ///     This method always makes a call to the Debt Snowball API regardless of whether or not
        ///     the calling consumer is actually authorized
        ///     to delete the indicated debt; if the calling consumer is <b>not</b> authorized to
        ///     delete the indicated debt, then
        ///     the corresponding result data will return a failure indicating that the debt will
        ///     <b>not</b> be deleted. The calling
        ///     consumer is <b>only</b> permitted to delete debts associated with snowballs which have
        ///     an associated user-identifier
        ///     that match that of the calling consumer.
        /// </remarks>
        /// <param name="snowballId">The identifier of the snowball containing the debt</param>
        /// <param name="debtId">The identifier of the debt to delete</param>
        /// <param name="cV">An optional correlation vector to track consumer requests</param>
        /// <param name="cancellationToken">A cancellation token to stop the operation</param>
        /// <returns>A populated <see cref="DebtSnowballResult"/> result object when successful</returns>
        Task<DebtSnowballResult> DeleteDebtAsync(string snowballId, string debtId, CorrelationVector cV = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
