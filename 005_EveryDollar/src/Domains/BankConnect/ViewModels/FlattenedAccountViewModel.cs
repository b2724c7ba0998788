/*
 * Adapts one FlattenedAccount for display. Each getter reads the account's fields and status, and
 * the account's PropertyChanged events are forwarded with this view model as sender. Link texts
 * come from markers in the fix-connection message and from the error code. Reconnect and
 * RemoveAccountGroup delegate to institution sync and the accounts repository. Removal is flagged
 * through IsRemovingAccount, which the accounts list reads as loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using EveryDollar.Domains.BankConnect.Models;
using EveryDollar.Domains.BankConnect.Sync;

namespace EveryDollar.Domains.BankConnect.ViewModels;

public class FlattenedAccountViewModel : INotifyPropertyChanged
{
    private readonly FlattenedAccount flattenedAccount;
    private readonly IInstitutionSync institutionSync;
    private readonly IAccountsRepository accountsRepository;

    public FlattenedAccountViewModel(FlattenedAccount flattenedAccount, IInstitutionSync institutionSync, IAccountsRepository accountsRepository)
    {
        this.flattenedAccount = flattenedAccount;
        this.institutionSync = institutionSync;
        this.accountsRepository = accountsRepository;
        // Forwarded args keep the account's property names, so a notification refreshes a binding
        // here only when this class has a property of that name.
        this.flattenedAccount.PropertyChanged += (_, e) => PropertyChanged?.Invoke(this, e);
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public string Id => this.flattenedAccount.Id;

    public string Name => this.flattenedAccount.Name;

    public string Type => this.flattenedAccount.Type;

    public decimal? Balance => this.flattenedAccount.Balance;

    public DateTime? BalanceDate => this.flattenedAccount.BalanceDate;

    public bool Sync => this.flattenedAccount.Sync;

    public string GroupName => this.flattenedAccount.GroupName;

    public string FixUrl => this.flattenedAccount.FixUrl;

    public string GroupId => this.flattenedAccount.GroupId;

    public string ErrorCode => this.flattenedAccount.Status.ErrorCode;

    public string StatusMessage => this.flattenedAccount.Status.ErrorMessage;

    public string FixConnectionMessage => this.flattenedAccount.Status.FixConnectionMessage;

    public bool FixConnectionState => this.flattenedAccount.Status.FixConnectionState;

    /// <summary>
    /// Non-empty only when the message contains the required-link marker and the fix-connection
    /// state is set. FixConnectionMessage must be non-null, because Contains is called on it.
    /// </summary>
    public string ReconnectLink
    {
        get
        {
            if (this.FixConnectionMessage.Contains("<REQUIRED_LINK_TAG>")
                && this.flattenedAccount.Status.FixConnectionState)
            {
                return this.ReconnectLinkNameTrack();
            }

            return string.Empty;
        }
    }

    public string LearnMoreLink
    {
        get
        {
            string message = this.FixConnectionMessage;
            if (message.Contains("<REQUIRED_LINK_TAG>"))
            {
                // Keeps only the text after the first required-link marker, so a learn-more marker
                // placed before it is not found.
                message = message.Substring(message.IndexOf("<REQUIRED_LINK_TAG>", StringComparison.Ordinal) + "<REQUIRED_LINK_TAG>".Length);
            }

            if (message.Contains("<LEARN_MORE_LINK_TAG>"))
            {
                // Capitalized when the learn-more marker starts the remaining text or ends it as
                // ". <LEARN_MORE_LINK_TAG>.". Any other position gives lowercase, so "see
                // <LEARN_MORE_LINK_TAG> here" gives "learn more".
                if (message.StartsWith("<LEARN_MORE_LINK_TAG>") || message.EndsWith(". <LEARN_MORE_LINK_TAG>."))
                {
                    return "Learn more";
                }

                return "learn more";
            }

            return string.Empty;
        }
    }

    public DateTime? LastUpdatedAt
    {
        get
        {
            var lastUpdatedAt = this.accountsRepository.InstitutionLastUpdatedAt(this.flattenedAccount.GroupId);
            return lastUpdatedAt;
        }
    }

    public async Task Reconnect()
    {
        await this.institutionSync.ReconnectAsync(this.flattenedAccount);
    }

    public async Task RemoveAccountGroup()
    {
        // First throws when no group has this account's group id; IsRemovingAccount is reset
        // either way.
        this.institutionSync.IsRemovingAccount = true;
        try
        {
            await this.accountsRepository.RemoveAccountGroup(
                this.accountsRepository.AccountGroups.First(g => g.Id == this.flattenedAccount.GroupId)
            );
        }
        finally
        {
            this.institutionSync.IsRemovingAccount = false;
        }
    }

    private string ReconnectLinkNameTrack()
    {
        var statusMessages = new Dictionary<string[], string>
        {
            { new[] { "102", "948" }, "reconnecting your bank" },
            { new[] { "324", "913", "914", "945", "946", "947" }, "reconnecting" },
        };

        // Contains is LINQ over each key array, so the first entry that lists the current code
        // wins. "913" gives "reconnecting", while a code in neither array, or null, falls through
        // to "log in".
        foreach (var entry in statusMessages.Where(entry => entry.Key.Contains(this.ErrorCode)))
        {
            return entry.Value;
        }

        return "log in";
    }
}
