/*
 * Holds sign-in form state and the choice of how often the user is signed out, given as a text
 * period. SignInCommand and SignUpCommand are created once on first read and run virtual handlers
 * that subclasses fill in. GetPeriod turns the selected text into a day count and GetPeriodText
 * turns a day count back into text, so both must use the same strings as SignOutPeriodList.
 */
using System.Collections.Generic;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Microsoft.Extensions.Logging;

namespace MvvmCrossLib.ViewModel
{
    public  class BaseSignInViewModel : BaseViewModel
    {
        private IMvxCommand _signInCommand;
        private IMvxCommand _signUpCommand;
        /// <summary>
        /// Unlike the period properties below, these raise no property-change notification.
        /// </summary>
        public string UserName { get;  set; }
        public string Password { get;  set; }       
        public bool RememberCredentials { get; set; }
        public bool SignInAutomatically { get; set; }        
        public bool SignOutEvery { get; set; }
   
        private List<string> _signOutPeriodList = new List<string> { "day", "week", "two week", "month", "year" };
        public List<string> SignOutPeriodList
        {
            get => _signOutPeriodList;
            set
            {
                _signOutPeriodList = value;
                RaisePropertyChanged(() => SignOutPeriodList);
            }
        }

        /// <summary>
        /// Defaults to "year", which matches the fallback of GetPeriod.
        /// </summary>
        private string _selectedPeriodItem = "year";
        public string SelectedPeriodItem
        {
            get => _selectedPeriodItem;
            set
            {
                _selectedPeriodItem = value;
                RaisePropertyChanged(() => SelectedPeriodItem);
            }
        }

        public BaseSignInViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {

        }
          
        public IMvxCommand SignInCommand
        {
            get
            {
                // Created on first read and then reused, so every read returns the same command.
                _signInCommand = _signInCommand ?? new MvxCommand(OnSignIn);
                return _signInCommand;
            }
        }

        public IMvxCommand SignUpCommand
        {
            get
            {
                _signUpCommand = _signUpCommand ?? new MvxCommand(OnSignUp);
                return _signUpCommand;
            }
        }

        protected virtual void OnSignUp()
        {

        }

        protected virtual void OnSignIn()
        {
               
        }

        protected int GetPeriod()
        {
            // For example "two week" gives 14; any text not listed, including null, falls through
            // to 365.
            if (SelectedPeriodItem == "day")
            {
                return 1;
            }
            else if (SelectedPeriodItem == "week")
            {
                return 7;
            }
            else if (SelectedPeriodItem == "two week")
            {
                return 14;
            }
            else if (SelectedPeriodItem == "month")
            {
                return 30;
            }
            else return 365;
        }

        protected string GetPeriodText(int outPeriod)
        {
            string period = "";
            // Inverse of GetPeriod: 14 gives "two week", while any other number, such as 10,
            // leaves the empty string.
            switch (outPeriod)
            {
                case 1: period = "day";
                    break;
                case 7: period = "week";
                    break;
                case 14: period = "two week";
                    break;
                case 30: period = "month";
                    break;
                case 365: period = "year";
                    break;
            }
            return period;
        }

    }
     
}
