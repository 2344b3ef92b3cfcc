using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Core;
using MvvmCrossLib.Droid;
using MvvmCrossLib.Droid.Net.Socket;
using MvvmCrossLib.Droid.UI;
using MvvmCrossLib.Net.Socket;
using MvvmCrossLib.Service;
using MvvmCrossLib.UI;

namespace Oximeters
{
    /// <summary>
    /// Joins the library as a caller does: its BasePlugin loads by its [MvxPlugin] attribute; the alerts, the
    /// socket transport and the Bluetooth plugin with its service are the app's to add.
    /// </summary>
    public class Setup : MvxAndroidSetup<App>
    {
        protected override void InitializeFirstChance(IMvxIoCProvider iocProvider)
        {
            base.InitializeFirstChance(iocProvider);
            iocProvider.RegisterSingleton<IActionSheetDialog>(new ActionSheetDialog());
            iocProvider.RegisterType<ITransportResource, TransportResource>();
        }

        protected override void InitializeLastChance(IMvxIoCProvider iocProvider)
        {
            base.InitializeLastChance(iocProvider);
            new BluetoothPlugin().Load();
            iocProvider.RegisterSingleton(() => new BluetoothService());
        }
    }
}
