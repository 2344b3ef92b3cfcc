/*
 * Lists the oximeters found by the Bluetooth scan, connects one on request and collects its
 * readings. Each connected device gets a processing chosen from its name, and OnReading keeps the
 * newest reading per device plus a history of all distinct ones, both guarded by the _last lock.
 * UploadReadings writes that history to a cache file and posts it with the signed-in user, while
 * the IHttpHelperListener callbacks record the upload's steps. The LinkService handed over in
 * Prepare supplies the user, and its answers count reconnects.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCrossLib.Droid.Net.Network;
using MvvmCrossLib.IO;
using MvvmCrossLib.Model;
using MvvmCrossLib.Model.Socket;
using MvvmCrossLib.Net.HttpClient;
using MvvmCrossLib.Net.Network;
using MvvmCrossLib.Service;
using MvvmCrossLib.Service.Interface;
using MvvmCrossLib.Service.Interface.DeviceInterface;
using MvvmCrossLib.Types;
using MvvmCrossLib.ViewModel;
using Newtonsoft.Json.Linq;
using Oximeters.Services;

namespace Oximeters.ViewModels
{
    /// <summary>
    /// The oximeters found by the scan; Connect on one shows its readings, decoded by the library's processing of
    /// its kind (Contec or Jumper), a reading a device. The readings go up to uploads.example with the upload's
    /// progress shown; the signed-in link (connects counted again when a dropped link comes back) and the
    /// network are shown too.
    /// </summary>
    public class OximetersViewModel : BaseBluetoothViewModel<object>, IHttpHelperListener
    {
        private const string UploadUrl = "https://uploads.example/readings";

        /// <summary>
        /// Newest reading per device name, used to drop repeats; its lock also guards _readings.
        /// </summary>
        private readonly Dictionary<string, OximeterData> _last = new Dictionary<string, OximeterData>();
        /// <summary>
        /// Every accepted reading as name, space, reading, in arrival order; an upload sends this
        /// list.
        /// </summary>
        private readonly List<string> _readings = new List<string>();
        /// <summary>
        /// Steps of the current upload, with a lock of its own because ShowUpload is called both
        /// from the HTTP helper's callbacks and from UploadReadings.
        /// </summary>
        private readonly List<string> _upload = new List<string>();
        private LinkService _link;
        /// <summary>
        /// Starts at 1 because the sign-in's first connect came before this view model subscribed;
        /// a dropped link that comes back once makes it 2.
        /// </summary>
        private int _connects = 1;

        public OximetersViewModel(BluetoothService service, ILoggerFactory logger, IMvxNavigationService navigationService) : base(service, logger, navigationService)
        {
            IsCheckNetworkConnection = true;
        }

        public string Account => $"{_link?.SignedInAs}; link connected {_connects} time(s)";

        public string Network { get; private set; }

        public string Readings
        {
            // Pairs joined as "name reading; name reading", built under the lock because OnReading
            // writes from the reading task.
            get { lock (_last) return string.Join("; ", _last.Select(p => p.Key + " " + p.Value)); }
        }

        public string Upload
        {
            get { lock (_upload) return string.Join(", ", _upload); }
        }

        public IMvxCommand UploadCommand => new MvxCommand(UploadReadings);

        public override void Prepare(object parameter)
        {
            // The parameter must be the LinkService from sign-in, or the cast throws; subscribing
            // here catches its answers from the start.
            _link = (LinkService)parameter;
            _link.Answered += OnLinkAnswered;
        }

        public override void OnShowView()
        {
            base.OnShowView();
            var network = Mvx.IoCProvider.Resolve<INetwork>();
            // A connected network that is not an ExtNetwork gives a null type, so this shows just
            // "Network: ".
            Network = "Network: " + (network.IsConnected ? (network as ExtNetwork)?.NetworkType.ToString() : "none");
            RaisePropertyChanged(() => Network);
        }

        private void OnLinkAnswered(SocketProtocol<JObject> answer)
        {
            // Failed connects and every other action leave the count unchanged.
            if (answer.Action == BaseActionTypeSocket.CONNECT && answer.Error == null)
            {
                _connects++;
                InvokeOnMainThread(() => RaisePropertyChanged(() => Account));
            }
        }

        /// <summary>Numbers each device as it is found (the service finds connected ones by this number).</summary>
        protected override void OnDeviceDiscover(BluetoothDevice device) => InvokeOnMainThread(() =>
        {
            // Taken from Devices.Count before the base call, so with three devices listed the next
            // one found gets 4.
            device.InnerDeviceId = Devices.Count + 1;
            base.OnDeviceDiscover(device);
        });

        public override async void SetConnectedDevice(BluetoothDevice device)
        {
            // The lower-cased name is searched for the JUMPER constant; any other name gets the
            // Contec processing.
            IDeviceProcessing processing = device.Name.ToLowerInvariant().Contains(ProcessingTypeName.JUMPER)
                ? Mvx.IoCProvider.Resolve<IJumperProcessing>()
                : Mvx.IoCProvider.Resolve<IContecProcessing>();
            processing.CurrentDevice = device;
            await _bluetoothService.SetConnectDevice(device, processing);
        }

        /// <summary>Once connected, the readings are read on a thread of their own (the Contec reading blocks).</summary>
        protected override void OnDeviceConnection(BluetoothDevice device)
        {
            // Readings for the device's number go to OnReading, which locks and posts its change
            // to the main thread, so it can run on any thread.
            Task.Run(() => _bluetoothService.SubscribeValueChange(device.InnerDeviceId, data => OnReading(device, data)));
        }

        private void OnReading(BluetoothDevice device, OximeterData data)
        {
            lock (_last)
            {
                // Null readings and readings IsSame judges equal to the device's last one are
                // dropped; for a device's first reading IsSame gets null.
                if (data == null || data.IsSame(_last.GetValueOrDefault(device.Name)))
                    return;
                _last[device.Name] = data;
                _readings.Add(device.Name + " " + data);
            }
            InvokeOnMainThread(() => RaisePropertyChanged(() => Readings));
        }

        private async void UploadReadings()
        {
            if (!Mvx.IoCProvider.Resolve<INetwork>().IsConnected)
            {
                ShowAlert("Upload", "No network");
                return;
            }
            var path = Mvx.IoCProvider.Resolve<IFileManager>().GetCacheFilePath("readings.txt");
            // Held so no reading is added mid-write; the file is rewritten with the whole history
            // on each upload.
            lock (_last)
                File.WriteAllLines(path, _readings);
            // A form field with the user plus the file part; passing this makes the helper report
            // through OnStart, OnProgress and OnFinish.
            var response = await Mvx.IoCProvider.Resolve<IHttpHelper>().UploadFile(UploadUrl, new List<HttpContent>
            {
                new HttpContent("user", _link.SignedInAs),
                new HttpContent("readings", "readings.txt", path, ContentFileType.TXT),
            }, this);
            ShowUpload("answer " + response.Response);
        }

        public void OnStart()
        {
            // Cleared so Upload shows only the steps of the latest upload.
            lock (_upload)
                _upload.Clear();
            ShowUpload("started");
        }

        /// <summary>
        /// For example progress 4096 and total 10240 add the step "4096 of 10240 bytes".
        /// </summary>
        public void OnProgress(long total, long progress) => ShowUpload($"{progress} of {total} bytes");

        public void OnFinish(HttpStatusCode status) => ShowUpload("finished " + status);

        private void ShowUpload(string step)
        {
            lock (_upload)
                _upload.Add(step);
            InvokeOnMainThread(() => RaisePropertyChanged(() => Upload));
        }
    }
}
