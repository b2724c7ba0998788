using Server.Areas.TransactionService;

namespace Server.Areas.BankConnectService;

/// <summary>A bank in the directory (InstitutionContract); its accounts are the ones a connection to it brings.</summary>
public sealed class Institution
{
    public long Id { get; set; }
    public string Name { get; set; } = "";
    public string? Key { get; set; }
    public bool Recommended { get; set; }
    public long ProviderId { get; set; } = 1;
    public string Status { get; set; } = "ACTIVE";

    public List<Account> Accounts = [];
}

/// <summary>One bank connection of a user (RegistrationContract), id "fn" + number.</summary>
public sealed class Registration
{
    public string Id { get; set; } = "";
    public string Name { get; set; } = "";
    public string Status { get; set; } = "ACTIVE";
    public bool InFixConnectionState { get; set; }
    public bool Deletable { get; set; } = true;
    public List<Account> Accounts { get; set; } = [];

    public string User = "";
    public long Number;

    public Registration Copy()
    {
        var copy = (Registration)MemberwiseClone();
        copy.Accounts = Accounts.Select(a => a.Copy()).ToList();
        return copy;
    }
}

/// <summary>A bank account (AccountContract); balance in cents.</summary>
public sealed class Account
{
    public string? Id { get; set; }
    public string? Name { get; set; }
    public string? Last4 { get; set; }
    public long? Balance { get; set; }
    public string? VendorId { get; set; }
    public bool Deletable { get; set; } = true;
    public bool SyncEnabled { get; set; } = true;
    public bool Sync { get; set; } = true;
    public DateTime? LastAttemptAt { get; set; }
    public DateTime? LastSuccessAt { get; set; }

    public Account Copy() => (Account)MemberwiseClone();
}

/// <summary>
/// The bank directory and each user's connections. A connect (or fix) link is a pending login
/// at a bank; the bank login itself runs in the connection SDK, after which the app pulls the
/// accounts: a pull completes the user's pending logins, so the bank's accounts join the user's.
/// A refresh brings the transactions the bank holds for the user's syncing accounts into the
/// user's transactions, untracked.
/// </summary>
public sealed class BankConnectStore(TransactionStore transactions)
{
    private readonly List<Institution> institutions = [];
    private readonly List<Registration> registrations = [];
    private readonly Dictionary<string, (string User, long InstitutionId, Registration? Fixing)> pendingLogins = [];
    private readonly Dictionary<string, List<Transaction>> bankTransactions = [];
    private long nextNumber;

    public Institution AddInstitution(Institution institution)
    {
        lock (registrations)
        {
            institution.Id = ++nextNumber;
            institutions.Add(institution);
            return institution;
        }
    }

    /// <summary>Banks whose name holds the term; degraded ones only when asked for.</summary>
    public List<Institution> Search(string? name, bool includeDegraded)
    {
        lock (registrations)
        {
            return institutions
                .Where(i => (includeDegraded || i.Status == "ACTIVE") && i.Name.Contains(name?.Trim() ?? "", StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(i => i.Recommended).ThenBy(i => i.Name)
                .ToList();
        }
    }

    /// <summary>A login token for a bank (connect) or for the user's connection number (fix); null if neither exists.</summary>
    public string? StartLogin(string user, long id, bool fix)
    {
        lock (registrations)
        {
            var fixing = fix ? registrations.FirstOrDefault(r => r.User == user && r.Number == id) : null;
            if (fix ? fixing is null : institutions.All(i => i.Id != id))
            {
                return null;
            }

            foreach (var stale in pendingLogins.Where(p => p.Value.User == user).Select(p => p.Key).ToList())
            {
                pendingLogins.Remove(stale);
            }

            var token = Guid.NewGuid().ToString("N");
            pendingLogins[token] = (user, id, fixing);
            return token;
        }
    }

    public void CompleteLogins(string user)
    {
        lock (registrations)
        {
            foreach (var (token, login) in pendingLogins.Where(p => p.Value.User == user).ToList())
            {
                pendingLogins.Remove(token);
                if (login.Fixing is { } fixing)
                {
                    fixing.InFixConnectionState = false;
                    continue;
                }

                var institution = institutions.First(i => i.Id == login.InstitutionId);
                registrations.Add(new Registration
                {
                    User = user, Number = ++nextNumber, Id = $"fn{nextNumber}", Name = institution.Name,
                    Accounts = institution.Accounts.Select(a =>
                    {
                        var account = a.Copy();
                        account.Id = $"fn{++nextNumber}";
                        account.VendorId = $"{institution.Key ?? institution.Name}-{nextNumber}";
                        account.LastAttemptAt = account.LastSuccessAt = DateTime.UtcNow;
                        return account;
                    }).ToList(),
                });
            }
        }
    }

    public List<Registration> Registrations(string user)
    {
        lock (registrations) return registrations.Where(r => r.User == user).Select(r => r.Copy()).ToList();
    }

    /// <summary>Turns an account's syncing on or off; the id may come with or without its "fn".</summary>
    public Account? SetSync(string user, string accountId, bool sync)
    {
        lock (registrations)
        {
            var account = registrations.Where(r => r.User == user).SelectMany(r => r.Accounts)
                .FirstOrDefault(a => a.Id == accountId || a.Id == "fn" + accountId);
            if (account is not null)
            {
                account.Sync = sync;
            }

            return account?.Copy();
        }
    }

    /// <summary>Syncs the accounts that sync now.</summary>
    public bool Refresh(string user)
    {
        lock (registrations)
        {
            foreach (var account in registrations.Where(r => r.User == user).SelectMany(r => r.Accounts).Where(a => a.Sync))
            {
                account.LastAttemptAt = account.LastSuccessAt = DateTime.UtcNow;
                if (bankTransactions.Remove(account.Id!, out var arrived))
                {
                    arrived.ForEach(t => transactions.Add(user, t, new Dictionary<long, (string BudgetId, string? Label)>()));
                }
            }

            return true;
        }
    }

    /// <summary>Transactions at the bank for a connected account, not yet brought in; false if no such account.</summary>
    public bool AddBankTransactions(string accountId, List<Transaction> given)
    {
        lock (registrations)
        {
            if (registrations.SelectMany(r => r.Accounts).FirstOrDefault(a => a.Id == accountId) is not { } account)
            {
                return false;
            }

            given.ForEach(t => (t.BankAccountId, t.FinancialAccountId, t.Allocations) = (account.Id, account.VendorId, []));
            bankTransactions[accountId] = [.. bankTransactions.GetValueOrDefault(accountId) ?? [], .. given];
            return true;
        }
    }

    public bool Remove(string user, long number)
    {
        lock (registrations) return registrations.RemoveAll(r => r.User == user && r.Number == number) > 0;
    }
}
