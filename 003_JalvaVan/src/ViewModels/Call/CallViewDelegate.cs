/*
 * Holds three parameterless callback slots for call, accept and cancel; each stays null until
 * assigned, so invoke them only after checking.
 */
using System.Timers;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using JalvaVan.Helpers;
using JalvaVan.Resources.Language;
using JalvaVan.Models;

namespace JalvaVan.ViewModels.Call
{
    public class CallViewDelegate
    {
        public delegate void CallDelegate();
        public CallDelegate OnCall;
        public CallDelegate OnAccept;
        public CallDelegate OnCancel;
    }
}
