/*
 * Observable list of institutions filled by search: callers set SearchText, then await Search,
 * which asks the register service and replaces the contents with the results. EmptySearchResults
 * tells a no-match search apart from a cleared list.
 */
using EveryDollar.Domains.BankConnect.TempServices;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace EveryDollar.Domains.BankConnect.Models
{
    public class InstitutionsRepository : ObservableCollection<Institution>
    {
        private IRegisterInstitutions institutionsService;
        private string searchText;
        private bool emptySearchResults;

        public InstitutionsRepository(IRegisterInstitutions institutionsService)
        {
            this.institutionsService = institutionsService;
            this.searchText = string.Empty;
        }

        public bool EmptySearchResults
        {
            get => emptySearchResults;
            set
            {
                if(emptySearchResults == value)
                {
                    return;
                }
                emptySearchResults = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(EmptySearchResults)));
            }
        }

        public string SearchText
        {
            get => searchText;
            set
            {
                if (searchText == value)
                {
                    return;
                }
                searchText = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SearchText)));
            }
        }

        public async Task Search()
        {
            // The service is awaited before clearing, so old results stay until new ones arrive.
            // If it throws, the list and the flag are left unchanged.
            var resultsList = (await institutionsService.SearchAsync(SearchText)).ToList();

            this.Clear();
            // Items are added one by one, so each raises its own CollectionChanged event.
            resultsList.ForEach(this.Add);

            EmptySearchResults = resultsList.Count == 0;
            // The setter notifies only on change, so this extra call makes listeners hear the flag
            // every time, and twice when it did change.
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(EmptySearchResults)));
        }

        public void ClearSearch()
        {
            // SearchText is left as it was.
            this.Clear();
            EmptySearchResults = false;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(EmptySearchResults)));
        }
    }
}
