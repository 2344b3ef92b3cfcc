using System.Collections.Generic;
using System.Linq;
using JalvaVan.Models.Call;
using JalvaVan.Services.DataStore.Call;
using JalvaVan.Services.Facebook;
using JalvaVan.ViewModels.Call;
using Microsoft.Extensions.Logging.Abstractions;
using MvvmCross;
using Xunit;

namespace JalvaVan.Tests.Core
{
    /// <summary>
    /// The contacts list: friends come from the social network into the contact table, and a
    /// contact edited by hand keeps its edit when the list is shown again.
    /// </summary>
    public class ContactsTests
    {
        /// <summary>
        /// xUnit makes a new instance of the class for every test, so this runs before each test.
        /// </summary>
        public ContactsTests() => CoreTestApp.EnsureStarted();

        [Fact]
        public void AFriendEditedByHandKeepsTheEditWhenTheListIsShownAgain()
        {
            // The table is emptied first so that Single below finds exactly one contact even if an
            // earlier test left rows behind.
            new ContactStore().ClearTable();
            Mvx.IoCProvider.RegisterSingleton<IFacebookService>(new OneFriend());
            var list = new ContactsListViewModel(NullLoggerFactory.Instance, new RecordingNavigation());
            list.OnShowView();
            var edit = new NewContactViewModel(NullLoggerFactory.Instance, new RecordingNavigation());
            edit.Prepare(list.Contacts.Single());
            edit.PhoneNumber = "+1 555 0100";
            edit.SaveContact();

            list.OnShowView();

            var contact = list.Contacts.Single();
            Assert.Equal(("Ann", "fb-1", "+1 555 0100"), (contact.Name, contact.InnerNumber, contact.PhoneNumber));
        }

        /// <summary>A signed-in account with one friend.</summary>
        private class OneFriend : IFacebookService
        {
            public List<Contact> GetFriendList(UpdateFriendListDelegate action)
            {
                var friends = new List<Contact> { new Contact { Name = "Ann", InnerNumber = "fb-1" } };
                // The delegate gets the same list that is returned, so both ways of receiving the
                // friends see the one contact.
                action(friends);
                return friends;
            }

            public bool isLogin() => true;
            public void Logout() { }
            public string GetUserFacebookId() => "me";
            public string GetUserName() => "Me";
            public string GetFacebookToken() => "token";
            public void InviteFriendsToApp() { }
            public void SaveAccessToken() { }
        }
    }
}
