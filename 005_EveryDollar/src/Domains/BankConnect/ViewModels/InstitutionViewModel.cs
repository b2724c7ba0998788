using System;
using System.ComponentModel;
using System.Threading.Tasks;
using EveryDollar.Domains.BankConnect.Models;
using EveryDollar.Domains.BankConnect.Sync;

namespace EveryDollar.Domains.BankConnect.ViewModels;

/// <summary>
/// Wraps one search result for the institution list and starts its connection.
/// </summary>
public class InstitutionViewModel : INotifyPropertyChanged
{
    private readonly Institution institution;
    private readonly IInstitutionSync institutionSync;

    public InstitutionViewModel(Institution institution, IInstitutionSync institutionSync)
    {
        this.institution = institution;
        this.institutionSync = institutionSync;
        this.institution.PropertyChanged += (_, args) => this.PropertyChanged?.Invoke(this, args);
    }

    public event PropertyChangedEventHandler PropertyChanged;


    public long Id => this.institution.Id;

    public string Name => this.institution.Name;
    
    public string Status => this.institution.Status;

    public string LoginUrl => this.institution.LoginUrl;

    public bool IsBusy { get; private set; }

    public async Task RegisterInstitution()
    {
        try
        {
            // Connecting is marked before registration and is not cleared here on failure, and
            // only IsBusy is reset. IsBusy raises no change notification, so bindings do not see
            // it change.
            this.institutionSync.IsConnectingAccount = true;
            this.IsBusy = true;
            await this.institutionSync.RegisterInstitutionAsync(this.institution);
        }
        finally
        {
            this.IsBusy = false;
        }
    }
}
