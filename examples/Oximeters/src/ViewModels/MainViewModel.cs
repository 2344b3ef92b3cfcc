using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using MvvmCrossLib.ViewModel;

namespace Oximeters.ViewModels
{
    /// <summary>The main screen (004's MainActivity, with its drawer) that holds the oximeters.</summary>
    public class MainViewModel : BaseViewModel
    {
        public MainViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
        }
    }
}
