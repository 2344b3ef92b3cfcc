/*
 * Runs one call screen for a CallQuery, either an incoming call to answer or an outgoing call to
 * place. The query comes through Prepare, or from a JSON string under "jsonRes" in a saved bundle,
 * where the contact's name is filled in from ContactStore by inner number. Commands start, accept
 * or cancel the call through the Sinch service and then notify the view through Delegate. The
 * screen closes on cancel, on the close command, or when the Sinch delegate reports that the call
 * ended, once SubscribeEvents has attached the handler.
 */
using System;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCrossLib.Helper.Logs;
using Newtonsoft.Json;
using JalvaVan.Models.Call;
using JalvaVan.Resources.Language;
using JalvaVan.Services.DataStore.Call;
using JalvaVan.Services.Sinch;

namespace JalvaVan.ViewModels.Call
{
    public class CallViewModel : BaseViewModel<CallQuery>
    {
        /// <summary>
        /// Resolved once when the view model is built, so subscribing and unsubscribing use the
        /// same SinchDelegate instance.
        /// </summary>
        ISinchService _sinchService = Mvx.IoCProvider.Resolve<ISinchService>().Instance;

        CallQuery _callQuery;

        public string NumberUser { get; set; }
        /// <summary>
        /// Incoming calls show the name, or else the inner number, followed by the incoming text.
        /// Outgoing calls show the outgoing text followed by the name, then the phone number, then
        /// the inner number. For example, no name and phone "555" gives OutcomingCall + " 555".
        /// There is no change notification of its own.
        /// </summary>
        public string CallDiscription
        {
            get
            {
                if (CallQuery != null)
                {
                    if(CallQuery.IsIncomingCall)
                    {
                        string contactName = CallQuery.Contact.Name;
                        if (string.IsNullOrEmpty(contactName)) contactName = CallQuery.Contact.InnerNumber;

                        return contactName + " " +AppResource.IncomingCall;
                    }
                    else
                    {
                        string contactInfo = CallQuery.Contact.Name;
                        if (string.IsNullOrEmpty(contactInfo)) { contactInfo = CallQuery.Contact.PhoneNumber; }
                        if (string.IsNullOrEmpty(contactInfo)) { contactInfo = CallQuery.Contact.InnerNumber; }

                        return AppResource.OutcomingCall + " " + contactInfo;
                    }
                }
                return "";
            }
        }

        public CallViewDelegate Delegate { get; set; }

        public CallQuery CallQuery
        {
            get => _callQuery;
            set
            {
                _callQuery = value;
                RaisePropertyChanged(() => CallQuery);
            }
        }

        public CallViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
        }

        /// <summary>
        /// The name from the store always replaces any name in the JSON, even when the store
        /// returns nothing for that inner number.
        /// </summary>
        protected override void InitFromBundle(IMvxBundle parameters)
        {
            if (parameters.Data.ContainsKey("jsonRes"))
            {
                CallQuery query = JsonConvert.DeserializeObject<CallQuery>(parameters.Data["jsonRes"]);

                ContactStore _contactStore = new ContactStore();
                string name = _contactStore.GetNameByInnerNumber(query.Contact.InnerNumber);
                query.Contact.Name = name;
                Prepare(query);
            }
        }
        

        /// <summary>
        /// Each call creates a new Delegate, so handlers the view attached earlier are lost.
        /// NumberUser is set only when the query asks to show the user's number. Exceptions, such
        /// as from a null parameter, are only logged.
        /// </summary>
        public override void Prepare(CallQuery parameter)
        {
            try
            {
                CallQuery = parameter;
                Delegate = new CallViewDelegate();
                if (CallQuery.IsShowMyPhoneNumber)
                {
                    NumberUser = Mvx.IoCProvider.Resolve<ISinchService>().PhoneNumber;
                }
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "CallViewModel Init is failed", false);
            }
        }

        protected override void SubscribeEvents()
        {
            _sinchService.SinchDelegate.OnCallEndAction += OnCallEnd;
        }

        protected override void UnSubscribeEvents()
        {
            _sinchService.SinchDelegate.OnCallEndAction -= OnCallEnd;
        }

        /// <summary>
        /// Each read of a command property creates a new MvxCommand.
        /// </summary>
        public IMvxCommand CloseViewCommand
        {
            get
            {
                return new MvxCommand(CloseViewExecuted);
            }
        }

        public IMvxCommand CallCommand
        {
            get
            {
                return new MvxCommand(CallExecuted);
            }
        }

        public IMvxCommand AcceptCallCommand
        {
            get
            {
                return new MvxCommand(AcceptCallExecuted);
            }
        }

        public IMvxCommand CancelCallCommand
        {
            get
            {
                return new MvxCommand(CancelCallExecuted);
            }
        }

        private void CloseViewExecuted()
        {
            Close(this);
        }

        /// <summary>
        /// The inner number is used before the phone number. With neither, an alert is shown and
        /// OnCall is not raised. With no query or contact, nothing happens.
        /// </summary>
        private void CallExecuted()
        {
            if (CallQuery != null && CallQuery.Contact != null)
            {
                Contact contact = CallQuery.Contact;
                if (!string.IsNullOrEmpty(contact.InnerNumber))
                {
                    _sinchService.CallInnerNumber(contact.InnerNumber);
                }
                else if (!string.IsNullOrEmpty(contact.PhoneNumber))
                {
                    _sinchService.CallPhone(contact.PhoneNumber);
                }
                else
                {
                    ShowAlert("Error", "Phone number is empty");
                    return;
                }

                Delegate?.OnCall?.Invoke();
            }
        }

        /// <summary>
        /// Accepting leaves the screen open; it only closes later through OnCallEnd or a close or
        /// cancel command.
        /// </summary>
        private void AcceptCallExecuted()
        {
            _sinchService.OnAcceptCall();
            Delegate?.OnAccept?.Invoke();
        }

        /// <summary>
        /// The service is told first, then the view, and then the screen closes.
        /// </summary>
        private void CancelCallExecuted()
        {
            _sinchService.OnCancelCall();
            Delegate?.OnCancel?.Invoke();
            Close(this);
        }

        /// <summary>
        /// Runs when the Sinch delegate reports the end of the call, while SubscribeEvents is in
        /// effect.
        /// </summary>
        private void OnCallEnd()
        {
            Close(this);
        }
    }
}
