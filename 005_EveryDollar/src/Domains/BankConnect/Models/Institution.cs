/*
 * Observable institution record whose four properties each raise change notifications through
 * SetProperty; the strings start empty rather than null, and Id starts at 0.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace EveryDollar.Domains.BankConnect.Models
{
    public class Institution : ObservableObject
    {
        private long id;
        public long Id
        {
            get => id;
            set => SetProperty(ref id, value); 
        }

        private string name = string.Empty;
        public string Name
        {
            get => name;
            set => SetProperty(ref name, value);
        }

        private string status = string.Empty;
        /// <summary>
        /// Kept as free text, unlike the AccountStatus catalogue used for accounts.
        /// </summary>
        public string Status
        {
            get => status;
            set => SetProperty(ref status, value);
        }

        private string loginUrl = string.Empty;
        public string LoginUrl
        {
            get => loginUrl;
            set => SetProperty(ref loginUrl, value);
        }
    }
}
