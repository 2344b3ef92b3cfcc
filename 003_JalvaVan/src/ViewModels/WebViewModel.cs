/*
 * Holds a web address: Prepare copies the navigation parameter into Url for the view to bind to.
 */
namespace JalvaVan.ViewModels
{
    using MvvmCross.ViewModels;
    using Microsoft.Extensions.Logging;
    using MvvmCross.Navigation;

    public class WebViewModel : BaseViewModel<string>
    {
        public string Url { get; set; }

        public override void Prepare(string parameter)
        {
            this.Url = parameter;
        }

        public WebViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) :
            base(logger, navigationService)
        {
        }
    }
}
