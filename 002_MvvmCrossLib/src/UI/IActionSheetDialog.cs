using MvvmCrossLib.Model.UI;

namespace MvvmCrossLib.UI
{
    /// <summary>
    /// Platform alert that shows the options in Item.
    /// </summary>
    public interface IActionSheetDialog
    {
        AlertOptionItem Item { get; set; }
        void Show();
    }
}
