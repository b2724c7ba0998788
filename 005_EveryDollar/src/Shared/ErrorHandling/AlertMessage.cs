/*
 * Defines a record that holds an alert's title and detail text, plus a fixed catalogue of shared
 * instances that other code shows instead of building strings itself. ErrorHandler picks one of
 * these instances from the exception type or HTTP status it receives and shows its text, falling
 * back to SmallError. Because AlertMessage is a record, two instances are equal whenever both
 * Title and Detail match. Entries that share a title, such as the several using "It's not you . .
 * . It's us.", stay distinct through their Detail text.
 */
namespace EveryDollar.Shared.ErrorHandling;

/// <summary>
/// Displayable error message. 
/// Title and Detail should be 'EveryDollar Voice Guided' compliant. 
/// Requires title and detail.
/// None should be null.
/// </summary>
public record AlertMessage(string Title, string Detail)
{
    /// <summary>
    /// Starting value in ErrorHandler's mapping, so users see it for any exception that no branch
    /// matches. That includes a KeyNotFoundException, which is logged under a wrapper but keeps
    /// this message.
    /// </summary>
    public static readonly AlertMessage SmallError = new(
        Title: "Small Error",
        Detail: "Sorry about that! Looks like something didn't go quite right. We’ve let our developers know what happened so they can look into it right away.");
    
    public static readonly AlertMessage SomethingWentWrongDontWorry = new(
        Title: "Sorry, something went wrong!",
        Detail: "Don't worry, we'll get that back up and running ASAP. Please check back later.");

    public static readonly AlertMessage SomethingWentWrong = new(
        Title: "Something went wrong",
        Detail: "Please try again later");

    /// <summary>
    /// Chosen when an EveryDollarHttpException carries a status code of zero, which matches no
    /// named HttpStatusCode member.
    /// </summary>
    public static readonly AlertMessage ConnectionFailed = new(
        Title: "Connection Failed",
        Detail: "Uh-oh, looks like your phone can’t connect to EveryDollar. Please check your internet connection and try again.");

    public static readonly AlertMessage UnableToConnect = new(
        Title: "Unable to Connect to Servers",
        Detail: "Looks like we couldn't load your data. Check your internet connection, or try opening the app again later.");

    /// <summary>
    /// Shown for HTTP 402, 501 and 502, and for every status the switch does not list. For example,
    /// 409 Conflict falls through to the default arm and lands here.
    /// </summary>
    public static readonly AlertMessage ServerError = new(
        Title: "Server Error",
        Detail: "There was a problem connecting to our servers.");
    
    /// <summary>
    /// Reached two ways: from HTTP 500 or 503, and from an InsightsUnavailableException, which is
    /// also logged.
    /// </summary>
    public static readonly AlertMessage ServiceUnavailable = new(
        Title: "Service Unavailable",
        Detail: "Whoops, our bad. Our servers are acting up. Please try again in a few minutes.");

    /// <summary>
    /// Used for BudgetCreateException and BudgetCloneException; the handler shows it without
    /// logging the exception.
    /// </summary>
    public static readonly AlertMessage RomanticServerError = new(
        Title: "It's not you . . . It's us.",
        Detail: "Our servers are acting up. Please try again in a few minutes.");

    /// <summary>
    /// Shared by OperationCanceledException and its subclass TaskCanceledException, and by
    /// TransactionsRefreshException.
    /// </summary>
    public static readonly AlertMessage RomanticNetworkError = new(
        Title: "It's not you . . . It's us.",
        Detail: "Try pulling to refresh your budget and see if it fixes the issue.");

    /// <summary>
    /// Mapped from HTTP 504 Gateway Timeout.
    /// </summary>
    public static readonly AlertMessage StillWaiting = new(
        Title: ". . . Still Waiting?",
        Detail: "This is taking a lot longer than we want it to. Check your internet connection and try it again.");

    /// <summary>
    /// Mapped from HTTP 400. Its title matches the Romantic entries, so only the Detail sets it
    /// apart, both on screen and in equality checks.
    /// </summary>
    public static readonly AlertMessage BadRequest = new(
        Title: "It's not you . . . It's us.",
        Detail: "Well, this is awkward. We’re not really sure what happened here. If it happens again, send us some feedback and we’ll get right on it."); 
    
    public static readonly AlertMessage NotFound = new(
        Title: "Item Not Found",
        Detail: "Looks like you recently deleted this item. Try refreshing your budget to update the view.");

    /// <summary>
    /// Both 401 and 403 land here, so the user gets the same sign-out-and-in advice for either
    /// status.
    /// </summary>
    public static readonly AlertMessage AccessDenied = new(
        Title: "Access (Almost) Granted",
        Detail: "Something got interrupted, and we need to make sure it’s really you. Try signing out and back in again so we can get you back to budgeting.");

    public static readonly AlertMessage CannotCreateAccount = new(
        Title: "Something went wrong",
        Detail: "We were unable to create your account. Please try again.");

    public static readonly AlertMessage CannotSignIn = new(
        Title: "Something went wrong",
        Detail: "We were unable to sign you in. Please try again.");

    public static readonly AlertMessage RefreshTokenExpired = new(
        Title: "Please Sign In Again",
        Detail: "We just need to make sure it's you, so we can get you back to budgeting!");
    
    public static readonly AlertMessage SignedOut = new(
        Title: "You have been signed out",
        Detail: "We couldn't renew your session. Please sign in again.");

    public static readonly AlertMessage RomanticDebtDetailsLoadingError = new(
        Title: "It's not you . . . It's us.",
        Detail: "Something went wrong while trying to load your debt details. Give it another try, and let us know if it still doesn't work.");

    public static readonly AlertMessage DebtAlreadyDeleted = new(
        Title: "Can't Delete Debt",
        Detail: "This debt is deleted, but it will continue to display on past budgets.");

    public static readonly AlertMessage SnowballDebtNotDeletable = new(
        Title: "Can't Delete Debt",
        Detail: "Please go to the current month's budget to delete this debt.");

    public static readonly AlertMessage CantDeleteDebt = new(
        Title: "Can't Delete Debt",
        Detail: "This item cannot be deleted.");

    public static readonly AlertMessage PurchaseError = new(
        Title: "Purchase Error",
        Detail: "The store is currently unavailable. Please try again later.");

    public static readonly AlertMessage UpgradeError = new(
        Title: "Upgrade Unsuccessful",
        Detail: "There was an error trying to upgrade to the premium version of EveryDollar. Please try again later.");

    public static readonly AlertMessage RomanticLinkError = new(
        Title: "It's not you . . . It's us.",
        Detail: "Well, this is awkward. Looks like the link might be broken. We’ve logged this issue to get it fixed right away.");

    public static readonly AlertMessage AccountInfoUnavailable = new(
        Title: "Account Information Not Available",
        Detail: "We’re having a server problem on our end with your connected accounts. Check back again in a few minutes.");

    public static readonly AlertMessage BudgetBeforeTransactions = new(
        Title: "Oops!",
        Detail: "A budget needs to be created before transactions can be tracked.");

    public static readonly AlertMessage PlannedAmountNotSet = new(
        Title: "Set Your Planned Amount",        
        Detail: "Please set a planned amount for this budget item.");

    public static readonly AlertMessage SmsNotSupported = new(
        Title: "We're sorry",
        Detail: "SMS is not supported on this device.");
    
    public static readonly AlertMessage MarkTaskAsDone = new(
        Title: "Are you sure?",
        Detail: "Once you mark a task as done you will not be able to review it again.");

    /// <summary>
    /// Shown for both SmartMoneyUnitException and SmartMoneyGetUnitException; ErrorHandler logs
    /// only the first of the two.
    /// </summary>
    public static readonly AlertMessage SmartMoneyUnitError = new(
        Title: "We're having trouble",
        Detail: "There is a problem playing this guide. We will get this fixed for you. Please try again later.");

    /// <summary>
    /// Selected by ErrorHandler for BudgetItemUpdateException.
    /// </summary>
    public static AlertMessage BudgetItemUpdateError = new(
        Title: "Couldn't Make That Change",
        Detail: "We were unable to make the requested change. Please check your entry and try again.");
}
