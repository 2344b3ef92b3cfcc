/*
 * Shows the user's contact list and keeps it merged with the Facebook friend list. Each time the
 * view is shown, the friends are saved into ContactStore and the full list is reloaded from it.
 * AllContacts holds the unfiltered list. Contacts is the bound list, rebuilt from AllContacts by a
 * name search whenever SearchText is set. Commands open the call screen or the contact editor for
 * the chosen contact, or start a Facebook invite.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using JalvaVan.Models.Call;
using JalvaVan.Resources.Language;
using JalvaVan.Services.DataStore.Call;
using JalvaVan.Services.Facebook;
using JalvaVan.Services.Sinch;

namespace JalvaVan.ViewModels.Call
{
    public class ContactsListViewModel : BaseViewModel<object>
    {
        /// <summary>
        /// Resolved on every read, so it always reflects the service's current number.
        /// </summary>
        public string MyPhoneNumber
        {
            get
            {
                return Mvx.IoCProvider.Resolve<ISinchService>().PhoneNumber;
            }
        }

        public List<Contact> _allContacts = new List<Contact>();
        /// <summary>
        /// Setting this raises no change notification; only Contacts is bound for updates.
        /// </summary>
        public List<Contact> AllContacts
        {
            get { return _allContacts; }
            set { _allContacts = value; }
        }

        public MvxObservableCollection<Contact> _contacts = new MvxObservableCollection<Contact>();
        public MvxObservableCollection<Contact> Contacts {
            get { return _contacts; }
            set
            {
                _contacts = value;
                RaisePropertyChanged(() => Contacts);
            }
        }

        string _searchText;
        public string SearchText
        {
            get { return _searchText; }
            // Every assignment filters at once. SearchText itself raises no change notification.
            set
            {
                _searchText = value;
                FilterContacts(_searchText);
            }
        }

        public string TextSearch
        {
            get
            {
                return AppResource.SearchText;
            }
        }

        public IMvxCommand AddContactCommand
        {
            get
            {
                return new MvxCommand(AddContactExecuted);
            }
        }

        ICommand _callContactCommand;
        public ICommand CallContactCommand
        {
            get
            {
                // These parameterised commands are created once and cached, unlike
                // AddContactCommand, which is new on each read.
                return _callContactCommand ?? (_callContactCommand =
                    new MvxCommand<Contact>((param) => CallContactExecuted(param)));
            }
        }

        ICommand _editContactCommand;
        public ICommand EditContactCommand
        {
            get
            {
                return _editContactCommand ?? (_editContactCommand =
                    new MvxCommand<Contact>((param) => EditContactExecuted(param)));
            }
        }

        ContactStore _contactStore = new ContactStore();

        public ContactsListViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
        }

        public override void OnShowView()
        {
            base.OnShowView();

            ReloadData();
        }

        /// <summary>
        /// Runs on every showing of the view: friends not yet in the contact table are added to it,
        /// and contacts saved by hand stay.
        /// </summary>
        private void ReloadData()
        {
            // The lists change only inside this callback, so Contacts keeps its old content until
            // the friend list arrives.
            Mvx.IoCProvider.Resolve<IFacebookService>().GetFriendList((List<Contact> frieds) =>
            {
                _contactStore.SaveFacebookUsers(frieds);

                // Both lists are rebuilt from the store, and any current search text is not
                // reapplied, so Contacts shows every contact again.
                AllContacts = _contactStore.GetContacts();
                Contacts = new MvxObservableCollection<Contact>(AllContacts);
            });
        }

        private void AddContactExecuted()
        {
            Mvx.IoCProvider.Resolve<IFacebookService>().InviteFriendsToApp();
        }

        private void CallContactExecuted(Contact contact)
        {
            CallQuery callQuery = new CallQuery
            {
                Contact = contact,
                IsIncomingCall = false
            };

            ShowViewModel<CallViewModel, CallQuery>(callQuery);
        }

        private void EditContactExecuted(Contact contact)
        {
            ShowViewModel<NewContactViewModel, Contact>(contact);
        }

        /// <summary>
        /// The row indexes the filtered Contacts, not AllContacts. An out-of-range row gives null.
        /// </summary>
        public Contact GetContact(int row)
        {
            if (row < 0 || row >= Contacts.Count)
            {
                return null;
            }

            return Contacts[row];
        }

        /// <summary>
        /// Matching is a lower-cased substring test on Name. For example, "an" matches "Anna", and
        /// an empty search text matches every contact.
        /// </summary>
        private void FilterContacts(string searchText)
        {
            var filteredContacts = AllContacts
                .Where(contact => contact.Name.ToLower().Contains(searchText.ToLower()))
                .ToList();

            Contacts = new MvxObservableCollection<Contact>(filteredContacts);
        }
    }
}
