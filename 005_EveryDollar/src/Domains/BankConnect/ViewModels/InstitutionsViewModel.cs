/*
 * Drives institution search. Search text is stored on InstitutionsRepository, and keystrokes are
 * debounced by one second before Search runs. The repository's collection changes are mirrored
 * into InstitutionViewModels, and its search-text and empty-result notifications are re-raised
 * here. The view can also set or clear the connecting institution id on the shared institution
 * sync.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.BankConnect.Models;
using EveryDollar.Domains.BankConnect.Sync;

namespace EveryDollar.Domains.BankConnect.ViewModels;

public class InstitutionsViewModel : ObservableObject
{
    private readonly InstitutionsRepository institutionsRepository;
    private readonly IInstitutionSync institutionSync;
    /// <summary>
    /// Each keystroke swaps in a new source and cancels the previous one, so only the latest
    /// pending delay can complete.
    /// </summary>
    private CancellationTokenSource throttleCts = new CancellationTokenSource();

    public ObservableCollection<InstitutionViewModel> InstitutionViewModels { get; } = new();
    public InstitutionsViewModel(InstitutionsRepository institutionsRepository, IInstitutionSync institutionSync)
    {
        this.institutionsRepository = institutionsRepository;
        this.institutionSync = institutionSync;
        this.institutionsRepository.CollectionChanged += CollectionPropertyChanged;
        ((INotifyPropertyChanged)this.institutionsRepository).PropertyChanged += this.OnInstitutionsRepositoryPropertyChanged;
    }

    public bool IsEmpty => this.InstitutionViewModels.Count == 0;

    public string SearchText
    {
        get => this.institutionsRepository.SearchText;
        set => this.institutionsRepository.SearchText = value;
    }
    
    public bool SearchReturnedEmpty => this.institutionsRepository.EmptySearchResults;

    public string EmptySearchTitle => "No results for \"" + this.SearchText + "\".";

    public void SetConnectingInstitutionId(long? connectingInstitutionId)
    {
        this.institutionSync.ConnectingInstitutionId = connectingInstitutionId;
        // Clearing the id also ends connecting. Setting an id leaves IsConnectingAccount
        // unchanged.
        if (connectingInstitutionId == null)
        {
            this.institutionSync.IsConnectingAccount = false;
        }
    }

    public async Task OnKeystroke()
    {
        try
        {
            CancellationTokenSource previousTokenSource = Interlocked.Exchange(ref this.throttleCts, new CancellationTokenSource());
            previousTokenSource.Cancel();
            // When a newer keystroke cancels this delay, the OnlyOnRanToCompletion continuation is
            // skipped, and the resulting TaskCanceledException is swallowed below.
            // FromCurrentSynchronizationContext requires a synchronization context, such as the UI
            // thread's. Only the outer task of the async continuation is awaited, so this method
            // can return before Search finishes.
            await Task.Delay(TimeSpan.FromMilliseconds(1000), this.throttleCts.Token)
                .ContinueWith(
                    async _ => { await this.Search(); },
                    CancellationToken.None,
                    TaskContinuationOptions.OnlyOnRanToCompletion,
                    TaskScheduler.FromCurrentSynchronizationContext())
                .ConfigureAwait(false);
        }
        catch (TaskCanceledException)
        {
        }
    }

    public async Task Search()
    {
        // Text of one or more characters runs a search, and empty text clears results, so a
        // non-null text takes exactly one branch.
        if (this.SearchText.Length >= 1)
        {
            await this.institutionsRepository.Search();
        }

        if (this.SearchText == string.Empty)
        {
            this.institutionsRepository.ClearSearch();
        }
    }

    private void OnInstitutionsRepositoryPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(InstitutionsRepository.SearchText))
        {
            this.OnPropertyChanged(e);
        }
        else if (e.PropertyName == nameof(InstitutionsRepository.EmptySearchResults))
        {
            this.OnPropertyChanged(nameof(this.SearchReturnedEmpty));
            this.OnPropertyChanged(nameof(this.EmptySearchTitle));
        }
    }

    private void CollectionPropertyChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // Any change without new items, such as Reset or Remove, clears every view model. Add and
        // Replace append their new items at the end.
        var uiThingsToAdd = e.NewItems?.Cast<Institution>().ToList();
        if (uiThingsToAdd == null)
        {
            this.InstitutionViewModels.Clear();
            this.OnPropertyChanged(nameof(this.IsEmpty));
            return;
        }

        uiThingsToAdd.ForEach(newItem =>
        {
            this.InstitutionViewModels.Add(new InstitutionViewModel(newItem, this.institutionSync));
        });
        this.OnPropertyChanged(nameof(this.IsEmpty));
    }
}
