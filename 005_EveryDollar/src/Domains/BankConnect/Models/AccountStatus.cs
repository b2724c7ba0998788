/*
 * Fixed catalogue of bank-connection statuses. Each pairs a numeric code held as text with a
 * problem message, a fix message and a FixConnectionState flag. Instances come only from the
 * private constructors, so callers pick one of the static fields or build one through
 * UnexpectedError. The messages carry the literal tokens <REQUIRED_LINK_TAG> and
 * <LEARN_MORE_LINK_TAG>, which this class leaves unreplaced. Equality is not overridden, so
 * comparisons such as account.Status != AccountStatus.Ok in AccountGroup test object identity.
 */
namespace EveryDollar.Domains.BankConnect.Models
{
    public class AccountStatus
    {
        /// <summary>
        /// Builds a fresh instance on every call for a code with no named field. For example, 777
        /// gives ErrorCode "777" with the generic message. Two calls with the same code give
        /// different objects, which never compare equal by identity.
        /// </summary>
        public static AccountStatus UnexpectedError(long errorCode) => new AccountStatus(
            errorCode.ToString(),
            "Oops . . . something happened with the connection to your bank.",
            "You can <LEARN_MORE_LINK_TAG> about how to fix the issue.");

        /// <summary>
        /// Full form. In the shown entries FixConnectionState is true exactly when the fix message
        /// contains &lt;REQUIRED_LINK_TAG&gt;, and every such entry uses this constructor.
        /// </summary>
        private AccountStatus(string errorCode, bool fixConnectionState, string errorMessage, string fixConnectionMessage)
        {
            this.ErrorCode = errorCode;
            this.FixConnectionState = fixConnectionState;
            this.ErrorMessage = errorMessage;
            this.FixConnectionMessage = fixConnectionMessage;
        }

        /// <summary>
        /// Short form that always sets FixConnectionState to false.
        /// </summary>
        private AccountStatus(string errorCode, string errorMessage, string fixConnectionMessage)
        {
            this.ErrorCode = errorCode;
            this.FixConnectionState = false;
            this.ErrorMessage = errorMessage;
            this.FixConnectionMessage = fixConnectionMessage;
        }
        
        /// <summary>
        /// Set only by the constructors; getter-only properties make every status immutable once
        /// built.
        /// </summary>
        public bool FixConnectionState { get; }
        public string ErrorMessage { get; }
        public string FixConnectionMessage { get; }
        /// <summary>
        /// Held as text rather than a number, so Ok's "0" and UnexpectedError's ToString output
        /// compare as strings.
        /// </summary>
        public string ErrorCode { get; }
        
        /// <summary>
        /// The healthy state: code "0" and empty messages. AccountsModelGlue relies on the empty
        /// ErrorMessage to leave Ok groups out of its distress count.
        /// </summary>
        public static readonly AccountStatus Ok = new AccountStatus("0", string.Empty, string.Empty);

        /// <summary>
        /// Field initializers run in textual order when the class is first used; none depends on
        /// another, so their order can change freely.
        /// </summary>
        public static readonly AccountStatus Error102 = new AccountStatus(
            "102", 
            true, 
            "Looks like the bank is under temporary maintenance.", 
            "Wait 24 hours and if there's still an issue, try <REQUIRED_LINK_TAG> again. <LEARN_MORE_LINK_TAG>.");
        
        public static readonly AccountStatus Error103 = new AccountStatus(
            "103", 
            true, 
            "Oops . . . let's try entering that username and password again.",
            "Just <REQUIRED_LINK_TAG> to your bank (manually type your credentials for good measure). Then you'll be all set. <LEARN_MORE_LINK_TAG>.");
        
        /// <summary>
        /// 106 uses the short form, so its FixConnectionState is false, like the other entries
        /// whose fix message has no &lt;REQUIRED_LINK_TAG&gt;.
        /// </summary>
        public static readonly AccountStatus Error106 = new AccountStatus(
            "106", 
            "Hmm . . . something on the bank's side has changed.", 
            "This could be with the bank connection or the bank made an update. <LEARN_MORE_LINK_TAG>.");
        
        public static readonly AccountStatus Error108 = new AccountStatus(
            "108", 
            true, 
            "Hmm . . . it looks like the bank needs you to answer a prompt (like confirming your address or accepting new terms).",
            "This is easy to fix! Just <REQUIRED_LINK_TAG> to your bank's website, answer the prompt, and you'll be all set. <LEARN_MORE_LINK_TAG>.");
        
        public static readonly AccountStatus Error109 = new AccountStatus(
            "109", 
            true, 
            "Hmm . . . it looks like the bank needs you to change or update your password.",
            "This is easy to fix! Just <REQUIRED_LINK_TAG> to your bank's website, change or update your password, and then try reconnecting here. <LEARN_MORE_LINK_TAG>.");
        
        public static readonly AccountStatus Error169 = new AccountStatus(
            "169", 
            true, 
            "Hmm . . . it looks like you might have multiple accounts with the same name.",
            "Just <REQUIRED_LINK_TAG> to your bank's website, make sure none of your accounts have the same name, and then come back and try connecting again. <LEARN_MORE_LINK_TAG>.");
        
        public static readonly AccountStatus Error185 = new AccountStatus(
            "185", 
            true, 
            "Hmm . . . it looks like the bank needs you to reconnect.", 
            "This is easy to fix! Just <REQUIRED_LINK_TAG> to your bank again, and you'll be all set. <LEARN_MORE_LINK_TAG>.");
        
        public static readonly AccountStatus Error187 = new AccountStatus(
            "187", 
            true, 
            "Oops . . . let's try again with that security question.", 
            "This is easy to fix! Just <REQUIRED_LINK_TAG> to your bank, answer the security question again, and you'll be all set. <LEARN_MORE_LINK_TAG>.");
        
        public static readonly AccountStatus Error324 = new AccountStatus(
            "324", 
            true, 
            "It looks like either the name was changed on your account or the account was closed.", 
            "Try <REQUIRED_LINK_TAG> first, but if that doesn't work, then try deleting and re-adding your institution. <LEARN_MORE_LINK_TAG>.");      
        
        /// <summary>
        /// 325, 900, 901 and 903 share both messages with UnexpectedError and differ only in
        /// ErrorCode.
        /// </summary>
        public static readonly AccountStatus Error325 = new AccountStatus(
            "325", 
            "Oops . . . something happened when trying to connect your bank.", 
            "You can <LEARN_MORE_LINK_TAG> about how to fix the issue.");
        
        /// <summary>
        /// 404, 924 and 940 also use the short form, with FixConnectionState false.
        /// </summary>
        public static readonly AccountStatus Error404 = new AccountStatus(
            "404", 
            "Looks like this institution has been removed as a reliable connection at this time.", 
            "You can <LEARN_MORE_LINK_TAG> about this error.");
        
        public static readonly AccountStatus Error900 = new AccountStatus(
            "900", 
            "Oops . . . something happened when trying to connect your bank.", 
            "You can <LEARN_MORE_LINK_TAG> about how to fix the issue.");
        
        public static readonly AccountStatus Error901 = new AccountStatus(
            "901", 
            "Oops . . . something happened when trying to connect your bank.", 
            "You can <LEARN_MORE_LINK_TAG> about how to fix the issue.");
        
        public static readonly AccountStatus Error903 = new AccountStatus(
            "903", 
            "Oops . . . something happened when trying to connect your bank.", 
            "You can <LEARN_MORE_LINK_TAG> about how to fix the issue.");
        
        /// <summary>
        /// This fix message is shared word for word with 324, 914, 945, 946 and 947.
        /// </summary>
        public static readonly AccountStatus Error913 = new AccountStatus(
            "913", 
            true, 
            "Hmm . . . it looks like this account was closed.", 
            "Try <REQUIRED_LINK_TAG> first, but if that doesn't work, then try deleting and re-adding your institution. <LEARN_MORE_LINK_TAG>.");
        
        public static readonly AccountStatus Error914 = new AccountStatus(
            "914", 
            true, 
            "Hmm . . . looks like there's an issue locating one of your accounts.", 
            "Try <REQUIRED_LINK_TAG> first, but if that doesn't work, then try deleting and re-adding your institution. <LEARN_MORE_LINK_TAG>.");
        
        public static readonly AccountStatus Error924 = new AccountStatus(
            "924", 
            "Hmm . . . it looks like the bank updated their security process to one that isn't supported right now.", 
            "You can <LEARN_MORE_LINK_TAG> about how to fix the issue.");
        
        public static readonly AccountStatus Error940 = new AccountStatus(
            "940", 
            "It looks like this isn't a supported bank.", 
            "This bank can't be supported due to a recent update on their end. <LEARN_MORE_LINK_TAG>.");

        public static readonly AccountStatus Error945 = new AccountStatus(
            "945",
            true,
            "There's an issue connecting to at least one of your accounts.",
            "Try <REQUIRED_LINK_TAG> first, but if that doesn't work, then try deleting and re-adding your institution. <LEARN_MORE_LINK_TAG>.");
        
        public static readonly AccountStatus Error946 = new AccountStatus(
            "946",
            true,
            "It looks like permission was removed from one of your accounts.",
            "Try <REQUIRED_LINK_TAG> first, but if that doesn't work, then try deleting and re-adding your institution. <LEARN_MORE_LINK_TAG>.");
        
        /// <summary>
        /// 947 matches 946 in every field except ErrorCode, so the two can only be told apart by
        /// code or identity.
        /// </summary>
        public static readonly AccountStatus Error947 = new AccountStatus(
            "947",
            true,
            "It looks like permission was removed from one of your accounts.",
            "Try <REQUIRED_LINK_TAG> first, but if that doesn't work, then try deleting and re-adding your institution. <LEARN_MORE_LINK_TAG>.");
        
        public static readonly AccountStatus Error948 = new AccountStatus(
            "948",
            true,
            "This bank has updated to a more reliable connection.",
            "This is easy to fix! Just <REQUIRED_LINK_TAG> again, and you'll be all set. <LEARN_MORE_LINK_TAG>.");
    }
}
