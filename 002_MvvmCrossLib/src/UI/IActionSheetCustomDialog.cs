using MvvmCrossLib.Model.UI;

namespace MvvmCrossLib.UI
{
    /// <summary>
    /// Platform alert with the app's own layout that shows the options in Item.
    /// </summary>
    public interface IActionSheetCustomDialog
    {
        AlertOptionItem Item { get; set; }
        void Show();
    }
}
