/*
 * Adds five controls to the library's Bluetooth list layout and binds them to OximetersViewModel:
 * four text lines and the upload button. InitControls creates the controls first, then
 * BindControls wires them to the view model and applies the theme.
 */
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCrossLib.Droid.Theme;
using MvvmCrossLib.Droid.Views.Fragments;
using Oximeters.ViewModels;
using Resource = MvvmCrossLib.Droid.Resource;

namespace Oximeters.Views
{
    /// <summary>The library's Bluetooth list (its bluetoothListLayout) with the example's lines under it: the
    /// account and link, the network, the readings and the upload, styled by the theme.</summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame)]
    public class OximetersView : BluetoothListLayout<OximetersViewModel>
    {
        public TextView Account { get; private set; }
        public TextView Network { get; private set; }
        public TextView Readings { get; private set; }
        public Button UploadButton { get; private set; }
        public TextView Upload { get; private set; }

        protected override void InitControls(View view)
        {
            // The root view must be a ViewGroup or the cast throws; each new control is appended
            // after its existing children.
            var layout = (ViewGroup)view;
            layout.AddView(Account = new TextView(Activity));
            layout.AddView(Network = new TextView(Activity));
            layout.AddView(Readings = new TextView(Activity));
            layout.AddView(UploadButton = new Button(Activity) { Text = "Upload readings" });
            layout.AddView(Upload = new TextView(Activity));
        }

        protected override void BindControls()
        {
            // The text lines follow the view model's properties, and the button runs
            // UploadCommand.
            var set = this.CreateBindingSet<OximetersView, OximetersViewModel>();
            set.Bind(Account).To(vm => vm.Account);
            set.Bind(Network).To(vm => vm.Network);
            set.Bind(Readings).To(vm => vm.Readings);
            set.Bind(UploadButton).To(vm => vm.UploadCommand);
            set.Bind(Upload).To(vm => vm.Upload);
            set.Apply();
            // Called last, once every control has been created and bound.
            ThemeManagerPlatform.SetThemeControls(this);
        }
    }
}
