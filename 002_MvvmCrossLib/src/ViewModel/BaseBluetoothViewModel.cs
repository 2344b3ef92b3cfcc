/*
 * Keeps a list of discovered Bluetooth devices and the adapter's on/off state for a view, driven
 * by events from a BluetoothService. The constructor subscribes to the service's events and starts
 * a scan in the background without waiting for it; ReloadCommand rescans on demand. Discovered
 * devices are matched by Address, and connection-lost or disconnect events by Id, so a known
 * device is refreshed through Update rather than added twice. Connection, selection and disconnect
 * hooks are empty virtual methods for subclasses.
 */
using System;
using MvvmCross.Base;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCrossLib.Model;
using MvvmCrossLib.Service;
using MvvmCrossLib.UI;
using MvvmCrossLib.ViewModelResults;
using MvvmCross.Commands;
using Microsoft.Extensions.Logging;
using MvvmCrossLib.Model.UI;

namespace MvvmCrossLib.ViewModel
{
    public class BaseBluetoothViewModel<T> : BaseViewModel<T> where T : class
    {
        private MvxObservableCollection<BluetoothDevice> _devices = new MvxObservableCollection<BluetoothDevice>();
        public MvxObservableCollection<BluetoothDevice> Devices
        {
            get => _devices;
            set
            {
                _devices = value;
                RaisePropertyChanged(() => Devices);
            }
        }

        private bool _isBluetoothOn;
        public bool IsBluetoothOn
        {
            get => _isBluetoothOn;
            set
            {
                _isBluetoothOn = value;
                RaisePropertyChanged(() => IsBluetoothOn);
            }
        }

        /// <summary>
        /// Raises no change notification of its own; OnAdapterScanTimeoutElapsed raises it once the
        /// scan window ends.
        /// </summary>
        public bool IsRefreshing { get; set; }

        /// <summary>
        /// Each read of this property raises a Devices change and builds a new command object.
        /// </summary>
        public ICommand ReloadCommand
        {
            get
            {
                RaisePropertyChanged(() => Devices);
                return new MvxCommand(async () =>
                {
                    IsRefreshing = true;
                    await StartScanDevices();
                    IsRefreshing = false;
                });
            }
        }

        protected readonly BluetoothService _bluetoothService;
        public BaseBluetoothViewModel(BluetoothService service, ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
            _bluetoothService = service;
            // SubscribeEvent is virtual and called from this constructor, so a subclass override
            // runs before the subclass constructor body and cannot rely on fields that body sets.
            SubscribeEvent();
            _ = Task.Run(async () => { await StartScanDevices(); });

        }
 
        private async Task StartScanDevices()
        {
                await Task.Run(async () => { await _bluetoothService.StartScanDevice(); });
        }

        protected virtual void SubscribeEvent()
        {
            _bluetoothService.OnDeviceDiscoveredAction += OnDeviceDiscover;
            _bluetoothService.OnStateChangeAction += OnStateChange;
            _bluetoothService.OnAdapterScanTimeoutElapsed += OnAdapterScanTimeoutElapsed;
            _bluetoothService.OnDeviceConnectionLostAction += OnDeviceConnectionLost;
            _bluetoothService.OnDeviceDisconnectedAction += OnDeviceDisconnected;
            _bluetoothService.OnDeviceConnectionAction += OnDeviceConnection;

        }

        /// <summary>
        /// Removes exactly the handlers SubscribeEvent added; an override of one should be mirrored
        /// in the other so no handler stays attached to the service.
        /// </summary>
        protected virtual void UnSubscribeEvent()
        {
            _bluetoothService.OnDeviceDiscoveredAction -= OnDeviceDiscover;
            _bluetoothService.OnStateChangeAction -= OnStateChange;
            _bluetoothService.OnAdapterScanTimeoutElapsed -= OnAdapterScanTimeoutElapsed;
            _bluetoothService.OnDeviceConnectionLostAction -= OnDeviceConnectionLost;
            _bluetoothService.OnDeviceDisconnectedAction -= OnDeviceDisconnected;
            _bluetoothService.OnDeviceConnectionAction -= OnDeviceConnection;

        }

        protected virtual void OnDeviceConnection(BluetoothDevice device)
        {

        }

        protected virtual void OnDeviceDiscover(BluetoothDevice device)
        {
            // Address is the identity key here; a match refreshes the existing entry and leaves
            // the list size unchanged.
            var existedDevice = Devices.FirstOrDefault(d => d.Address == device.Address);
            if (existedDevice != null)
            {
                existedDevice.Update();
                return;
            }
            Devices.Add(device);
            RaisePropertyChanged(() => Devices);
        }

        private void OnStateChange(bool isOn)
        {
            IsBluetoothOn = isOn;
        }

        private void OnAdapterScanTimeoutElapsed()
        {
            RaisePropertyChanged(() => IsRefreshing);
            // After a scan times out with the adapter off, the user is asked to turn Bluetooth on.
            if (!_bluetoothService.IsOnBloetooth())
            {
                ShowAlert("", "Please activate bluetooth phone!");
            }
        }

        private void OnDeviceConnectionLost(BluetoothDevice device)
        {
            // Unknown devices are ignored here; only an entry already in Devices is refreshed.
            var existedDevice = Devices.FirstOrDefault(d => d.Id == device.Id);
            existedDevice?.Update();

        }

        private void OnDeviceDisconnected(BluetoothDevice device)
        {
            var existedDevice = Devices.FirstOrDefault(d => d.Id == device.Id);
            existedDevice?.Update();
        }

        public virtual void SetConnectedDevice(BluetoothDevice device)
        {
    
        }

        public virtual void DisconnectDevice(BluetoothDevice device)
        {

        }
 
    }

    public class BaseBluetoothViewModel<TParameter, TReturn> : BaseBluetoothViewModel<TParameter>
            , IMvxViewModel<TParameter, TReturn>
            where TParameter : class
            where TReturn : class
    {
        /// <summary>
        /// Required by IMvxViewModel&lt;TParameter, TReturn&gt;; the navigation service sets it to
        /// deliver the result when this view model closes.
        /// </summary>
        public TaskCompletionSource<object> CloseCompletionSource { get; set; }

        public BaseBluetoothViewModel(BluetoothService service, ILoggerFactory logger, IMvxNavigationService navigationService) : base(service, logger, navigationService)
        {

        }
                  
    }
}
