/*
 * Wraps one Institution for display, forwarding its PropertyChanged events and exposing a busy
 * flag around registration. RegisterInstitution marks the shared institution sync as connecting
 * and delegates to it, and the sync stores the login URL on the wrapped institution.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using EveryDollar.Domains.BankConnect.Models;
using EveryDollar.Domains.BankConnect.Sync;

namespace EveryDollar.Domains.BankConnect.ViewModels;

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

    private bool isBusy;

    /// <summary>
    /// The private setter has no equality check, so it raises a notification on every assignment,
    /// even when the value is unchanged.
    /// </summary>
    public bool IsBusy
    {
        get => this.isBusy;
        private set
        {
            this.isBusy = value;
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.IsBusy)));
        }
    }

    public async Task RegisterInstitution()
    {
        try
        {
            // Connecting is marked before registration and is not cleared here on failure, and
            // only IsBusy is reset. IsBusy raises a change notification, so bindings see it
            // change.
            this.institutionSync.IsConnectingAccount = true;
            this.IsBusy = true;
            await this.institutionSync.RegisterInstitutionAsync(this.institution);
        }
        finally
        {
            // Cleared on success and on failure alike. A registration exception still reaches the
            // caller after this line runs.
            this.IsBusy = false;
        }
    }
}
