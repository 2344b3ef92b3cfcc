using MvvmCrossLib.Model.UI;

namespace JalvaVan.Interfaces
{
    /// <summary>
    /// Platform alert that asks for a phone number to call.
    /// </summary>
    public interface IAlertCallDialog
    {
        AlertOptionItem Item { get; set; }
        void Show();
    }
}
