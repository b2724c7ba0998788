/*
 * Holds observable state for connecting and removing bank institutions, and wraps the
 * institution-registration service so that failures come back with user-facing messages.
 * Registering records the institution's id and name before it awaits a login URL, then writes that
 * URL back onto the institution. Reconnecting parses a numeric institution id from a group id and
 * writes the returned fix URL onto the account group or account. Both paths wrap any failure in a
 * plain Exception whose message is one of the two constants and whose inner exception is the
 * original.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.BankConnect.Models;

namespace EveryDollar.Domains.BankConnect.Sync;

public class InstitutionSync : ObservableObject, IInstitutionSync
{
    private readonly TempServices.IRegisterInstitutions registerInstitutions;

    public InstitutionSync(TempServices.IRegisterInstitutions registerInstitutions)
    {
        this.registerInstitutions = registerInstitutions;
    }

    public const string LoginToInstitutionErrorMessage = "Sorry, we had trouble logging in to your financial institution. Please try again later.";

    public const string ReconnectErrorMessage = "Sorry, we had trouble reconnecting with your financial institution. Please try again later.";
    private long? connectingInstitutionId;

    private string connectingInstitutionName;

    private bool isConnectingAccount;

    private bool isRemovingAccount;

    public bool IsConnectingAccount
    {
        get => this.isConnectingAccount;
        set => SetProperty(ref this.isConnectingAccount, value);
    }

    public bool IsRemovingAccount
    {
        get => this.isRemovingAccount;
        set => SetProperty(ref this.isRemovingAccount, value);
    }

    public long? ConnectingInstitutionId
    {
        get => this.connectingInstitutionId;
        set => SetProperty(ref this.connectingInstitutionId, value);
    }

    public string ConnectingInstitutionName
    {
        get => this.connectingInstitutionName;
        set => SetProperty(ref this.connectingInstitutionName, value);
    }

    public async Task RegisterInstitutionAsync(Institution institution)
    {
        try
        {
            // Id and name are set before the await, so observers see the connecting institution
            // even if registration then fails. The catch does not clear them.
            this.ConnectingInstitutionId = institution.Id;
            this.ConnectingInstitutionName = institution.Name;
            institution.LoginUrl = await this.registerInstitutions.RegisterInstitutionAsync(institution.Id);
        }
        catch (Exception e)
        {
            throw new Exception(LoginToInstitutionErrorMessage, e);
        }
    } 

    public async Task ReconnectAsync(AccountGroup accountGroup)
    {
        // Removes every "fn" occurrence and parses the rest, so "fn42" gives 42. If anything
        // non-numeric remains, long.Parse throws FormatException here, outside the wrapping try in
        // the private overload.
        long institutionId = long.Parse(accountGroup.Id.Replace("fn", string.Empty));
        accountGroup.FixUrl = await this.ReconnectAsync(institutionId);
    }

    public async Task ReconnectAsync(FlattenedAccount account)
    {
        long institutionId = long.Parse(account.GroupId.Replace("fn", string.Empty));
        account.FixUrl = await this.ReconnectAsync(institutionId);
    }

    private async Task<string> ReconnectAsync(long institutionId)
    {
        try
        {
            return await this.registerInstitutions.ReconnectInstitutionAsync(institutionId);
        }
        catch (Exception e)
        {
            throw new Exception(ReconnectErrorMessage, e);
        }
    }
}
