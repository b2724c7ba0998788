/*
 * Account copy that also carries its institution group's Id, Name and fix link, each raising
 * change notifications like the base properties.
 */
using EveryDollar.Domains.BankConnect.TempServices;

namespace EveryDollar.Domains.BankConnect.Models
{
    //Flattened because is contains both account & group information
    public class FlattenedAccount : Account
    {
        private string groupId;
        private string groupName;
        private string fixUrl;
        /// <summary>
        /// Copies every Account value through the base copy constructor. The three group fields
        /// start null, unlike the base strings, which start empty.
        /// </summary>
        public FlattenedAccount(Account account) : base(account)
        {
        }

        internal FlattenedAccount(IToggleAccountSync toggleAccountSync) : base(toggleAccountSync)
        {
        }
        
        public string GroupId
        {
            get => this.groupId;
            set => this.SetProperty(ref this.groupId, value);
        }
        public string GroupName
        {
            get => this.groupName;
            set => this.SetProperty(ref this.groupName, value);
        }

        public string FixUrl
        {
            get => this.fixUrl;
            set => this.SetProperty(ref this.fixUrl, value);
        }
    }
}
