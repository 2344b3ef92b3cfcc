/*
 * Builds a custom alert from an inflated layout and an AlertOptionItem. The title, message, text
 * field, link text and check box are each shown or set to Gone depending on the item, accept and
 * cancel buttons are added, and any entries in Item.Buttons are appended as blue text rows. The
 * created dialog and its edit text are kept in fields, so Hide, the link handler and the accept
 * handler can reach them after Show returns. Item must be set before Show, because every Update
 * method and button title reads it without a null check.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using MvvmCrossLib.Droid.Views.Activities;
using MvvmCrossLib.Model.UI;
using MvvmCrossLib.UI;

namespace MvvmCrossLib.Droid.UI.Alert
{
    public class CustomAlertDialog : IActionSheetCustomDialog, IActionSheetDialog
    {
        public AlertOptionItem Item { get; set; }

        private AlertDialog _dialog;
        private EditText _editText;
        /// <summary>
        /// Drawable resource set on the dialog window's root view after it is shown; the
        /// parameterless constructor uses roundBlackBorder.
        /// </summary>
        private readonly int _backgroundResourceId;

        /// <summary>
        /// Static, so one activity is shared by every instance; when it is null, Show falls back to
        /// ManagerActivity.CurrentActivity.
        /// </summary>
        public static Activity CurrentActivity { get; set; }

        public CustomAlertDialog()
        {
            _backgroundResourceId = Resource.Drawable.roundBlackBorder;
        }

        public CustomAlertDialog(int backgroundResourceId)
        {
            this._backgroundResourceId = backgroundResourceId;
        }

        public static void SetCurrentActivity(Activity activity)
        {
            CurrentActivity = activity;
        }

        public void Hide()
        {
            // Does nothing before Show, since _dialog is null until then.
            _dialog?.Dismiss();
        }

        public void Show()
        {
            Activity activity = CurrentActivity ?? ManagerActivity.CurrentActivity;
            AlertDialog.Builder builder = new AlertDialog.Builder(activity);
            LayoutInflater inflater = activity.LayoutInflater;
            
            // A fresh view is inflated on each Show, so the handlers attached by the Update
            // methods never pile up on the same widgets.
            View dialogView = inflater.Inflate(Resource.Layout.custom_alert_dialog, null);
            builder.SetView(dialogView);

            UpdateTitle(dialogView);
            UpdateMessage(dialogView);
            UpdateEditText(dialogView);
            UpdateMessageTextViewLink(dialogView);
            UpdateCheckView(dialogView);

            builder.SetPositiveButton(Item.AcceptButtonTitle, OnAcceptButtonClick);
            builder.SetNegativeButton(Item.CancelButtonTitle, OnCancelButtonClick);

            if (Item.Buttons != null)
            {
                View container = dialogView.FindViewById(Resource.Id.custom_alert_dialog_container);

                // Extra buttons are added only when the layout's container is a LinearLayout.
                if (container is LinearLayout containerLl)
                {
                    // Each entry's key becomes the row text and its value the action; a click runs
                    // the action, which may be null, and then dismisses the dialog.
                    foreach (var (key, value) in Item.Buttons)
                    {
                        TextView textView = new TextView(activity) { Text = key };
                        textView.SetTextSize(ComplexUnitType.Sp, 20f);
                        textView.SetTextColor(Color.Blue);

                        textView.Click += (sender, args) =>
                        {
                            value?.Invoke();
                            Hide();
                        };

                        // BottomMargin is in pixels, not density-independent units, so the spacing
                        // looks smaller on denser screens.
                        ViewGroup.MarginLayoutParams layoutParams = new Android.Widget.LinearLayout.LayoutParams(
                            ViewGroup.LayoutParams.MatchParent,
                            ViewGroup.LayoutParams.WrapContent)
                        {
                            BottomMargin = 20
                        };

                        textView.LayoutParameters = layoutParams;
                        containerLl.AddView(textView);
                    }
                }
            }

            _dialog = builder.Create();
            _dialog.Show();

            // The background is set on the window's root view once the dialog exists and has been
            // shown.
            View toolBar = _dialog.Window.DecorView;
            toolBar.SetBackgroundResource(_backgroundResourceId);
        }

        private void UpdateTitle(View dialogView)
        {
            TextView textView = dialogView.FindViewById<TextView>(Resource.Id.title);
            if (!string.IsNullOrEmpty(Item.Title))
            {
                textView.Visibility = ViewStates.Visible;
                textView.Text = Item.Title;
            }
            else
            {
                textView.Visibility = ViewStates.Gone;
            }
        }

        private void UpdateMessage(View dialogView)
        {
            TextView messageTextView = dialogView.FindViewById<TextView>(Resource.Id.messageTextView);
            if (!string.IsNullOrEmpty(Item.Message))
            {
                messageTextView.Visibility = ViewStates.Visible;
                messageTextView.Text = Item.Message;
            }
            else
            {
                messageTextView.Visibility = ViewStates.Gone;
            }
        }

        private void UpdateEditText(View dialogView)
        {
            _editText = dialogView.FindViewById<EditText>(Resource.Id.editText);

            // The password input type is applied only for Password; other types keep the layout's
            // input type, and IsShowTextField decides visibility separately.
            if (Item.TextFieldType == TextFieldType.Password)
            {
                _editText.InputType = Android.Text.InputTypes.TextVariationPassword | Android.Text.InputTypes.ClassText;
            }
            if (Item.IsShowTextField)
            {
                _editText.Visibility = ViewStates.Visible;
            }
            else
            {
                _editText.Visibility = ViewStates.Gone;
            }
        }
        
        private void UpdateMessageTextViewLink(View dialogView)
        {
            TextViewWithLink textViewWithLink = dialogView.FindViewById<TextViewWithLink>(Resource.Id.messageTextViewWithLink);
            if (!string.IsNullOrEmpty(Item.MessageWithLink))
            {
                textViewWithLink.Visibility = ViewStates.Visible;
                textViewWithLink.Text = Item.MessageWithLink;
                textViewWithLink.OnClickLinkAction += OnClickLink;
            }
            else
            {
                textViewWithLink.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Reports the string passed by TextViewWithLink, then dismisses; _dialog is already set,
        /// because the link text is only clickable once the dialog is shown.
        /// </summary>
        private void OnClickLink(string link)
        {
            Item.OnLinkClick?.Invoke(link);
            _dialog.Dismiss();
        }

        private void UpdateCheckView(View dialogView)
        {
            CheckBox checkBoxView = dialogView.FindViewById<CheckBox>(Resource.Id.checkBox);
            if (!string.IsNullOrEmpty(Item.MessageForCheck))
            {
                checkBoxView.Visibility = ViewStates.Visible;
                checkBoxView.Text = Item.MessageForCheck;
                checkBoxView.CheckedChange += OnCheckClick;
            }
            else
            {
                checkBoxView.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Reports the new checked state on every change.
        /// </summary>
        private void OnCheckClick(object sender, CompoundButton.CheckedChangeEventArgs evt) => Item.OnCheckClick?.Invoke(evt.IsChecked);
        private void OnAcceptButtonClick(object sender, DialogClickEventArgs e)
        {
            // The typed text is copied only when the field was shown; otherwise TextFieldValue is
            // left unchanged.
            if (Item.IsShowTextField)
            {
                Item.TextFieldValue = _editText.Text;
            }
            Item.OnAcceptClick?.Invoke(this.Item);
        }
        private void OnCancelButtonClick(object sender, DialogClickEventArgs e) => Item.OnCancelClick?.Invoke(Item);
    }
}
