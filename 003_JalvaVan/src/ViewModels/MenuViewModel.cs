/*
 * Drives the side menu. MenuList builds a dictionary from localized labels to commands, based on
 * the current settings, and each command either opens a screen or runs a menu action. The flight,
 * hotel and rental car entries also store the chosen search kind in
 * Helpers.Settings.DefaultPluginType, which StartViewModel reads to pick the first screen on the
 * next start. Facebook login state decides what the calls entry opens and whether the share and
 * logout entries appear. Logging out raises "refreshMenu" so the menu can be rebuilt, and ShowMenu
 * rebuilds the labels only when the stored language differs from the one last applied.
 */
namespace JalvaVan.ViewModels
{
    using System;
    using System.Collections.Generic;
    using MvvmCross;
    using JalvaVan.Resources.Language;
    using Microsoft.Extensions.Logging;
    using MvvmCross.Commands;
    using MvvmCross.Navigation;
    using MvvmCrossLib.EventFirer;
    using MvvmCrossLib.Model.UI;
    using JalvaVan.Helpers;
    using PluginType = JalvaVan.Enums.PluginTypes;
    using JalvaVan.Interfaces;
    using JalvaVan.Models.Call;
    using JalvaVan.Models.Flight.RepeatedSearch;
    using JalvaVan.Services.DataStore.Call;
    using JalvaVan.Services.Facebook;
    using JalvaVan.Services.RepeatedService;
    using JalvaVan.Services.Sinch;
    using JalvaVan.ViewModels.Call;
    using JalvaVan.ViewModels.Hotels;
    using JalvaVan.ViewModels.RentalCar;
    using JalvaVan.ViewModels.Settings;

    public class MenuViewModel : BaseViewModel<object>
    {
        public Action SendAllNotifications;

        public string TextFlightSearch => AppResource.FlightSearch;

        public string TextHotelSearch => AppResource.HotelsSearch;

        public string TextRentalCarSearch => AppResource.RentalCarMenu;

        public string TextAssistantTasks => AppResource.AssistantsTasks;

        public string TextSettings => AppResource.Settings;

        public string TextTitleMenu => AppResource.Menu;

        public string TextWizard => AppResource.MenuTextWizard;

        public MenuViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) :
            base(logger, navigationService)
        {
        }

        /// <summary>
        /// Each read of this or any other command property creates a new MvxCommand, so a binding
        /// keeps whichever instance it read.
        /// </summary>
        public IMvxCommand ShowSettingsCommand
        {
            get { return new MvxCommand(ShowSettingsExecuted); }
        }

        public IMvxCommand ShowFlightSearchCommand
        {
            get { return new MvxCommand(ShowFlightSearchExecuted); }
        }

        public IMvxCommand ShowAssistantLastQueryCommand => new MvxCommand(ShowAssistantLastQueryExecuted);

        public IMvxCommand ShowWizardCommand => new MvxCommand(ShowWizardCommandExecuted);

        public IMvxCommand SendAllPushesCommand => new MvxCommand(SendAllPushesCommandExecuted);

        public IMvxCommand ShowHotelsQueryCommand => new MvxCommand(ShowHotelsQueryCommandExecuted);

        public IMvxCommand ShowCallViewCommand => new MvxCommand(ShowCallViewCommandExecuted);

        public IMvxCommand ShareAppToFacebookCommand => new MvxCommand(ShareAppToFacebookCommandExecuted);

        public IMvxCommand LogoutFacebookCommand => new MvxCommand(LogoutFacebookCommandExecuted);

        public IMvxCommand ShowCallToUsaCommand => new MvxCommand(ShowCallToUsaCommandExecuted);

        public IMvxCommand ShowRentalCarQueryCommand => new MvxCommand(ShowRentalCarQueryCommandExecuted);

        private void ShowSettingsExecuted()
        {
            ShowViewModel<SettingsViewModel>();
        }

        /// <summary>
        /// Saving FLIGHT as the default plugin type makes StartViewModel open flight search first
        /// on later starts. The hotel and rental car handlers do the same for their types.
        /// </summary>
        private void ShowFlightSearchExecuted()
        {
            Helpers.Settings.DefaultPluginType = (int)PluginType.FLIGHT;
            ShowViewModel<FlightQueryViewModel>();
        }

        private void ShowAssistantLastQueryExecuted()
        {
            ShowViewModel<HistoryRepeatedSearchViewModel>();
        }

        private void ShowWizardCommandExecuted()
        {
            ShowViewModel<WizardViewModel>();
        }
        
        private void ShowHotelsQueryCommandExecuted()
        {
            Helpers.Settings.DefaultPluginType = (int)PluginType.HOTELS;
            ShowViewModel<HotelsQueryViewModel>();
        }

        /// <summary>
        /// Contacts open only for a user logged in to Facebook; otherwise the Facebook login screen
        /// opens instead.
        /// </summary>
        private void ShowCallViewCommandExecuted()
        {
            var facebookService = Mvx.IoCProvider.Resolve<IFacebookService>();
            if (facebookService.isLogin())
            {
                ShowViewModel<ContactsListViewModel>();
            }
            else
            {
                ShowViewModel<FacebookLoginViewModel>();
            }
        }
        
        private void ShowRentalCarQueryCommandExecuted()
        {
            Helpers.Settings.DefaultPluginType = (int)PluginType.RENTAL_CAR;
            ShowViewModel<RentalCarQueryViewModel>();
        }

        /// <summary>
        /// Takes three flight query sets and three task sets from the FakeData methods of
        /// ManagerAllRepeatedSerach. It hands each pair to the matching create method, for the
        /// twice, daily and weekly reminder kinds in that order.
        /// </summary>
        private void SendAllPushesCommandExecuted()
        {
            var manager = new ManagerAllRepeatedSerach();
            var flightRepeatedQueryRemindTwice = manager.FakeDataFlightRepeatedQueryRemindTwice();
            var flightRepeatedQueryRemindDaily = manager.FakeDataFlightRepeatedQueryRemindDaily();
            var flightRepeatedQueryRemindWeekly = manager.FakeDataFlightRepeatedQueryRemindWeekly();

            manager.CreateTaskSendAllNotifications(manager.FakeDataRepeatedTaskTwice(), flightRepeatedQueryRemindTwice);
            
            manager.CreateTaskSendRemindDailyNotifications(manager.FakeDataRepeatedTaskDaily(),flightRepeatedQueryRemindDaily);
           
            manager.CreateTaskSendRemindWeeklyNotifications(manager.FakeDataRepeatedTaskWeekly(),flightRepeatedQueryRemindWeekly);
        }

        private void ShareAppToFacebookCommandExecuted()
        {
            var facebookService = Mvx.IoCProvider.Resolve<IFacebookService>();
            facebookService.InviteFriendsToApp();
        }

        /// <summary>
        /// Clears the stored contacts and signs out of Sinch and Facebook before raising
        /// "refreshMenu". A listener that then rebuilds MenuList sees the logged-out state and no
        /// longer adds the share and logout entries.
        /// </summary>
        private void LogoutFacebookCommandExecuted()
        {
            var contactStore = new ContactStore();
            contactStore.ClearTable();
            var sinchService = Mvx.IoCProvider.Resolve<ISinchService>();
            sinchService.Logout();
            var facebookService = Mvx.IoCProvider.Resolve<IFacebookService>();
            facebookService.Logout();
            ShowAlert("",AppResource.LeftFacebookText);
            SafePartnerEventFirer.Instance.RaiseEvent("refreshMenu");
        }

        /// <summary>
        /// Opens a phone number prompt with an input mask. The accept handler reads TextFieldValue
        /// only when the button is pressed, so it gets what the user typed, and passes it to
        /// CallToUsa.
        /// </summary>
        private void ShowCallToUsaCommandExecuted()
        {
            var alertItem = new AlertOptionItem();
            alertItem.Title = "";
            alertItem.Message = AppResource.InputPhoneNumber;
            alertItem.Mask = DeveloperOptions.MASK_PHONE;
            alertItem.AcceptButtonTitle = AppResource.Call;
            alertItem.IsShowTextField = true;
            alertItem.CancelButtonTitle = AppResource.Cancel;
            var dialog = Mvx.IoCProvider.Resolve<IAlertCallDialog>();
            dialog.Item = alertItem;
            alertItem.OnAcceptClick += sender =>
            {
                CallToUsa(alertItem.TextFieldValue);
            };
            dialog.Show();
        }

        /// <summary>
        /// Wraps the number in a Contact and opens CallViewModel with an outgoing call query that
        /// hides the user's own number. The number is passed on exactly as entered.
        /// </summary>
        private void CallToUsa(string number)
        {
            var contact = new Contact
            {
                PhoneNumber = number
            };
            var callQuery = new CallQuery
            {
                Contact = contact,
                IsIncomingCall = false,
                IsShowMyPhoneNumber = false
            };
            ShowViewModel<CallViewModel, CallQuery>(callQuery);
        }

        /// <summary>
        /// Built anew on every read, with localized labels as keys, so a language change yields new
        /// keys once UpdateLocalazed raises a change for this property.
        /// </summary>
        public Dictionary<string, IMvxCommand> MenuList
        {
            get
            {
                // An empty-string key mapped to a null command marks the separator between the
                // main entries and the optional developer and call entries. Because keys are
                // labels, two labels with the same text would leave only the later command.
                var commands = new Dictionary<string, IMvxCommand>();
                try
                {
                    commands[AppResource.FlightSearch] = ShowFlightSearchCommand;
                    commands[AppResource.HotelsSearch] = ShowHotelsQueryCommand;

                    // The rental car entry depends on a developer option, while flight, hotel,
                    // assistant tasks and settings are always added.
                    if (DeveloperOptions.isShowRentalCarPlugin)
                    {
                        commands[AppResource.RentalCarMenu] = ShowRentalCarQueryCommand;
                    }

                    commands[AppResource.AssistantsTasks] = ShowAssistantLastQueryCommand;
                    commands[AppResource.Settings] = ShowSettingsCommand;

                    // The flag lets the first enabled optional group add the separator; the later
                    // groups skip it.
                    var isSeparatorAdded = false;
                    if (IsDeveloperMode)
                    {
                        commands[""] = null;
                        isSeparatorAdded = true;
                        commands[AppResource.MenuTextWizard] = ShowWizardCommand;
                        commands[AppResource.MenuTextSendPush] = SendAllPushesCommand;
                    }

                    if (Helpers.Settings.IsShowInnerCallService)
                    {
                        if (!isSeparatorAdded)
                        {
                            commands[""] = null;
                            isSeparatorAdded = true;
                        }
                        commands[AppResource.CallTravelers] = ShowCallViewCommand;
                        var facebookService = Mvx.IoCProvider.Resolve<IFacebookService>();
                        // Share and logout are offered only while a Facebook session exists.
                        if (facebookService.isLogin())
                        {
                            commands[AppResource.ShareToFacebook] = ShareAppToFacebookCommand;
                            commands[AppResource.FacebookLogout] = LogoutFacebookCommand;
                        }
                    }
                    if (Helpers.Settings.IsShowFreeCallService)
                    {
                        if (!isSeparatorAdded)
                        {
                            commands[""] = null;
                            isSeparatorAdded = true;
                        }
                        commands[AppResource.CallToUsa] = ShowCallToUsaCommand;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is written to the console, and the entries added so far are
                    // still returned.
                    Console.WriteLine(ex.Message ?? "");
                }

                return commands;
            }
        }

        protected override void UpdateLocalazed()
        {
            base.UpdateLocalazed();
            // Raising a change for MenuList makes bound views read the property again, so they get
            // labels in the new language.
            RaisePropertyChanged(() => MenuList);
        }

        public override void ShowMenu()
        {
            base.ShowMenu();
            // LocalizateModel holds the language last applied, so opening the menu re-localizes
            // only after Settings.Language has changed since the last update.
            if(LocalizateModel != Helpers.Settings.Language)
            {
                LocalizateModel = Helpers.Settings.Language;
                UpdateLocalazed();
            }
        }
    }
}
