/*
 * Platform hook that opens a given URL in a browser.
 */
namespace JalvaVan.Controls
{
    public interface IBrowser
    {
        void OpenUrl(string url);
    }
}
