/*
 * Navigation flags that every base view model exposes for presentation.
 */
namespace JalvaVan.ViewModels
{
    public interface IBaseViewModel
    {
        bool NeedLeftBarButton { get; set; }
        bool IsNavigationBarHidden { get; set; }
        bool IsFirstViewModel { get; set; }
    }
}
