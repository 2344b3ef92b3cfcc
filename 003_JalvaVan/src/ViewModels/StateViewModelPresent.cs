/*
 * How a view model is presented: as a sidebar or as a page.
 */
namespace JalvaVan.ViewModels
{
    public enum StateViewModelPresent
    {
        SIDEBAR_PRESENTATION,
        PAGE_PRESENTATION
    }
}
