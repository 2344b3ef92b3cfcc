// Made by ../shared/make-resource-designer from the files under Resources/; do not edit by hand.
[assembly: global::Android.Runtime.ResourceDesignerAttribute("MvvmCrossLib.Droid.Resource", IsApplication=false)]

namespace MvvmCrossLib.Droid
{
    public partial class Resource
    {
        public partial class Drawable
        {
            public const int roundblackborder = 0x7f020015;
        }

        public partial class Id
        {
            public const int ConnectButton = 0x7f090012;
            public const int DeviceListView = 0x7f090016;
            public const int DeviceName = 0x7f090011;
            public const int Login = 0x7f09015f;
            public const int Password = 0x7f090160;
            public const int RememberCredentialsCheck = 0x7f090161;
            public const int RememberPasswordButton = 0x7f090167;
            public const int SignInAutoCheck = 0x7f090162;
            public const int SignInButton = 0x7f090165;
            public const int SignOutCheck = 0x7f090163;
            public const int SignUpUserButton = 0x7f090166;
            public const int TabBarRootContainer = 0x7f090003;
            public const int appbar = 0x7f090013;
            public const int checkBox = 0x7f09005b;
            public const int content_frame = 0x7f090002;
            public const int custom_alert_dialog_container = 0x7f09005c;
            public const int drawer_layout = 0x7f090000;
            public const int editText = 0x7f09005a;
            public const int fragment_content_frame = 0x7f090004;
            public const int main_content = 0x7f090001;
            public const int messageTextView = 0x7f090058;
            public const int messageTextViewWithLink = 0x7f090059;
            public const int navigation_frame = 0x7f090006;
            public const int periodSpinner = 0x7f090164;
            public const int progress_bar = 0x7f090005;
            public const int refresher = 0x7f090015;
            public const int title = 0x7f090057;
            public const int toolbar = 0x7f090014;
        }

        public partial class Layout
        {
            public const int activity_main = 0x7f040000;
            public const int bluetooth_device_item = 0x7f040005;
            public const int bluetoothlistlayout = 0x7f040006;
            public const int custom_alert_dialog = 0x7f040010;
            public const int signinlayout = 0x7f040030;
        }

        public partial class String
        {
            public const int drawer_close = 0x7f050001;
            public const int drawer_open = 0x7f050000;
        }
    }
}
