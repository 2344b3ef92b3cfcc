/*
 * Shows a two-button alert built from an AlertOptionItem, using a context that Init stores once in
 * a static property shared by every instance. Show posts the dialog's creation to the
 * application's synchronization context, so it can be called from a background thread.
 */
using Android.App;
using Android.Content;
using MvvmCrossLib.Helper.Logs;
using MvvmCrossLib.Model.UI;
using MvvmCrossLib.UI;
using System.Threading;

namespace MvvmCrossLib.Droid.UI
{
    public class ActionSheetDialog : IActionSheetDialog
    {
        /// <summary>
        /// Without Init, Show returns silently.
        /// </summary>
        public static Context CurrentContext { get; set; }
        public AlertOptionItem Item { get; set; }

        public static void Init(Context context)
        {
            CurrentContext = context;
        }

        public void Show()
        {
            if (CurrentContext == null)
            {
                return;
            }

            // A null Item is logged and Show returns without posting anything.
            if (Item == null)
            {
                Logs.LogInfo("ActionSheetDialog Item is null", false);
                return;
            }

            // Item is read inside the posted callback and the click handlers, not when Show is
            // called, so replacing Item after Show changes what appears and what is reported.
            Application.SynchronizationContext.Post(ignored =>
            {
                var dialog = new AlertDialog.Builder(CurrentContext).Create();
                dialog.SetTitle(Item.Title);
                dialog.SetMessage(Item.Message);

                dialog.SetButton(Item.AcceptButtonTitle, (sender, args) =>
                    {
                        dialog.Hide();
                        Item.OnAcceptClick?.Invoke(Item);
                    });
                dialog.SetButton2(Item.CancelButtonTitle, (sender, args) =>
                    {
                        dialog.Hide();
                        Item.OnCancelClick?.Invoke(Item);
                    });

                // Cancelling by back press or by touching outside reports through the same
                // OnCancelClick as the cancel button.
                dialog.CancelEvent += (sender, args) =>
                {
                    Item.OnCancelClick?.Invoke(Item);
                };

                dialog.Show();

            }, null);
        }

        public void Hide()
        { }
    }
}
