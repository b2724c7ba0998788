/*
 * Operations the client exposes to the service. Every method is asynchronous, takes a
 * CorrelationVector and a CancellationToken, and returns a BffServiceResult. The generic result
 * carries a deserialized body, and the non-generic result has none. The groups cover
 * recommendations, SmartMoney enrollment, modules, units and prompts, institutions and connected
 * accounts, account and permissions-cache calls, the profile, analytics, user data, the dashboard
 * and personalized content.
 */
using Microsoft.CorrelationVector;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.Analytics;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.Dashboard;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.EveryDollarUserProfile;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.Recommendation;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.User;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Lorrivik.SelsaRa.MobileBff.Client;

public interface IBffClient
{
    // Recommendation
    Task<BffServiceResult<List<RecommendationContract>>> GetRecommendationsAsync(
        CorrelationVector cv, CancellationToken cancellationToken);

    /// <summary>
    /// Takes the recommendation id as a string, the same type as RecommendationContract.Id, and
    /// returns a single RecommendationContract rather than a list.
    /// </summary>
    Task<BffServiceResult<RecommendationContract>> UpdateRecommendationStatusAsync(
        string recommendationId, UpdateRecommendationContract contract, CorrelationVector cv,
        CancellationToken cancellationToken);

    // Prompts
    Task<BffServiceResult<SmartMoneyEnrollmentContract>> GetSmartMoneyEnrollmentStatusAsync(
        CorrelationVector cv, CancellationToken cancellationToken);

    /// <summary>
    /// Opt-in and opt-out send only the correlation vector and return the same
    /// SmartMoneyEnrollmentContract shape as the status query.
    /// </summary>
    Task<BffServiceResult<SmartMoneyEnrollmentContract>> OptInToSmartMoneyAsync(
        CorrelationVector cv, CancellationToken cancellationToken);

    Task<BffServiceResult<SmartMoneyEnrollmentContract>> OptOutOfSmartMoneyAsync(
        CorrelationVector cv, CancellationToken cancellationToken);
    Task<BffServiceResult<List<ModuleContract>>> GetAvailableModulesAsync(CorrelationVector cv, CancellationToken cancellationToken);
    Task<BffServiceResult<ModuleContract>> GetModuleAsync(string moduleSlug, CorrelationVector cv, CancellationToken cancellationToken);
    /// <summary>
    /// Units are addressed by moduleSlug and unitSlug, and UnitContract carries both values as
    /// ModuleSlug and Slug.
    /// </summary>
    Task<BffServiceResult<UnitContract>> GetUnitAsync(string moduleSlug, string unitSlug, CorrelationVector cv, CancellationToken cancellationToken);
    /// <summary>
    /// This overload accepts a Uri such as RecommendationContract.ConvinceUnitUri or
    /// DeclineUnitUri.
    /// </summary>
    Task<BffServiceResult<UnitContract>> GetUnitAsync(Uri unitUri, CorrelationVector cv, CancellationToken cancellationToken);
    Task<BffServiceResult<PromptContract>> StartUnitAsync(string moduleSlug, string unitSlug, CorrelationVector cv, CancellationToken cancellationToken);
    /// <summary>
    /// promptResponseContract may be a plain PromptResponseContract or a
    /// QuestionPromptPromptResponseContract holding question answers. Both carry
    /// UnitTakingExternalId, which MetadataContract also exposes.
    /// </summary>
    Task<BffServiceResult<PromptContract>> SubmitPromptAsync(string moduleSlug, string unitSlug, string promptId, IPromptResponseContract promptResponseContract, CorrelationVector cv, CancellationToken cancellationToken);

    // Institution
    Task<BffServiceResult<List<InstitutionContract>>> SearchInstitutionsAsync(string searchTerm,
        CorrelationVector cv,
        CancellationToken cancellationToken);

    /// <summary>
    /// Connect and reconnect take the institution id as a long, wider than InstitutionContract.Id's
    /// int, plus a redirectUrl, and return the Link to open.
    /// </summary>
    Task<BffServiceResult<InstitutionLinkContract>> GetInstitutionConnectUrlAsync(long institutionId,
        string redirectUrl, CorrelationVector cv, CancellationToken cancellationToken);

    Task<BffServiceResult<InstitutionLinkContract>> GetInstitutionReConnectUrlAsync(long institutionId,
        string redirectUrl, CorrelationVector cv, CancellationToken cancellationToken);

    Task<BffServiceResult<List<RegistrationContract>>> GetConnectedAccountsAsync(CorrelationVector cv,
        CancellationToken cancellationToken);

    /// <summary>
    /// Deregistration, the cache calls and profile deletion return the non-generic result, which
    /// holds no body.
    /// </summary>
    Task<BffServiceResult> DeregisterInstitutionAsync(long institutionId, CorrelationVector cv,
        CancellationToken cancellationToken);

    // FDS
    Task<BffServiceResult<AccountContract>> PatchAccountAsync(AccountContract accountContract,
        CorrelationVector cv,
        CancellationToken cancellationToken);

    Task<BffServiceResult> RefreshUserAccountsAsync(CorrelationVector cv, CancellationToken cancellationToken);

    Task<BffServiceResult> CheckPermissionsCacheAsync(CorrelationVector cv, CancellationToken cancellationToken);

    Task<BffServiceResult> ClearPermissionsCacheAsync(CorrelationVector cv, CancellationToken cancellationToken);
    
    // EveryDollarUserProfile
    Task<BffServiceResult<EveryDollarUserProfileContract>> GetProfileAsync(CorrelationVector cv, CancellationToken cancellationToken);
    Task<BffServiceResult> DeleteProfileAsync(CorrelationVector cv, CancellationToken cancellationToken);
    
    // Analytics
    Task<BffServiceResult> SendTrackEventAsync(TrackMessageContract trackMessageContract, CorrelationVector correlationVector, CancellationToken cancellationToken);

    // User
    Task<BffServiceResult<UserContract>> GetUserDataAsync(CorrelationVector cv, CancellationToken cancellationToken);

    // Dashboard
    Task<BffServiceResult<DashboardContract>> GetDashboardAsync(CorrelationVector cv, CancellationToken cancellationToken);

    // Personalized content
    Task<BffServiceResult<ModuleContract>> GetPersonalizedModuleAsync(CorrelationVector cv, CancellationToken cancellationToken);
    /// <summary>
    /// Personalized and unified-playlist units come back in the same UnitContract shape used inside
    /// a module.
    /// </summary>
    Task<BffServiceResult<List<UnitContract>>> GetPersonalizedUnitsAsync(CorrelationVector cv, CancellationToken cancellationToken);
    Task<BffServiceResult<List<UnitContract>>> GetUnifiedPlaylistUnitsAsync(CorrelationVector cv, CancellationToken cancellationToken);
}
