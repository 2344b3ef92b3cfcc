/*
 * Edits one Contact for the contact list. The bound name and number properties read and write
 * straight through User. SaveContact checks that there is a name and at least one number, then
 * saves User to ContactStore and closes, or shows the collected errors.
 */
using System;
using System.Text;
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using MvvmCrossLib.Helper.Logs;
using JalvaVan.Models.Call;
using JalvaVan.Resources.Language;
using JalvaVan.Services.DataStore.Call;

namespace JalvaVan.ViewModels.Call
{
    public class NewContactViewModel : BaseViewModel<Contact>
    {

        public string Done { get { return AppResource.Done; } }
        

        public string FirstName { get { return User.Name; } set { User.Name = value; } }

        public string InnerPhoneNumber { get { return User.InnerNumber; } set { User.InnerNumber = value; } }
        public string PhoneNumber { get { return User.PhoneNumber; } set { User.PhoneNumber = value; } }

        /// <summary>
        /// True only when User has a positive Id.
        /// </summary>
        public bool IsShowCall { get { return (User.Id > 0); } } 

        public Contact User { get; set; } = new Contact();
        ContactStore _contactStore = new ContactStore();

        public NewContactViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {

        }

        /// <summary>
        /// The passed contact is kept by reference, so edits change the caller's object even before
        /// the contact is saved.
        /// </summary>
        public override void Prepare(Contact parameter)
        {
            try
            {
                Contact user = parameter;
                User = user;
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "NewContactViewModel Prepare is failed", false);
            } 
        }

        public void SaveContact()
        {
            string error = CheckError();
            if (string.IsNullOrEmpty(error))
            {
                _contactStore.Save(User);
                Close(this);
            }
            else
            {
                ShowAlert("", error);
            }

        }

        /// <summary>
        /// Adds one line per problem; an empty result means the contact is valid. For example, a
        /// name with no inner or phone number yields only the EmptyPhone message.
        /// </summary>
        private string CheckError()
        {
            StringBuilder sb = new StringBuilder();

            if (string.IsNullOrEmpty(User.Name))
            {
                sb.AppendLine(AppResource.EmptyName);
            }

            if (string.IsNullOrEmpty(User.InnerNumber) && string.IsNullOrEmpty(User.PhoneNumber))
            {
                sb.AppendLine(AppResource.EmptyPhone);
            }

            return sb.ToString();
        }
    }
}
