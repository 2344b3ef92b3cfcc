/*
 * Wraps an IBluetoothAdapter resolved from the MvvmCross container. It relays the adapter's found,
 * connected and disconnected events to public delegates and keeps an observable list of connected
 * devices matched by InnerDeviceId. Scanning and per-device value updates share one
 * CancellationTokenSource. StartScanDevice and SubscribeValueChange create it on demand,
 * CleanupCancellationToken releases it, and later starts make a fresh one. Connecting lists a
 * device before asking the adapter to connect, and any disconnect, whether requested or raised by
 * the adapter, removes it from the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCrossLib.IO;
using MvvmCrossLib.Model;
using MvvmCrossLib.Service.Interface;
using MvvmCrossLib.Helper.Logs;

namespace MvvmCrossLib.Service
{
    /// <summary>
    /// Работа с оксиметром
    /// </summary>
    public class BluetoothService : MvxNotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Callback signatures for the public notification fields below; the ones raised in this
        /// class are invoked with ?.Invoke, so an unset field is simply skipped.
        /// </summary>
        public delegate void DeviceDiscoveredDelegate(BluetoothDevice device);

        public delegate void DeviceDisconnectedDelegate(BluetoothDevice device);

        public delegate void DeviceConnectionDelegate(BluetoothDevice device);

        public delegate void DeviceConnectionLostDelegate(BluetoothDevice device);

        public delegate void ValueChangeDelegate(OximeterData data);

        public delegate void StateChangeDelegate(bool isOn);

        private IBluetoothAdapter _extAdapter;

        private string _logFileName = "LogBluetoothDevice.txt";

        public DeviceDiscoveredDelegate? OnDeviceDiscoveredAction;

        public StateChangeDelegate? OnStateChangeAction;
        public Action? OnAdapterScanTimeoutElapsed;

        public DeviceConnectionDelegate? OnDeviceConnectionAction;

        public DeviceDisconnectedDelegate? OnDeviceDisconnectedAction;

        public DeviceConnectionLostDelegate? OnDeviceConnectionLostAction;

        public ValueChangeDelegate? OnValueChangeAction;

        /// <summary>
        ///     Идет поиск устройств
        /// </summary>
        public bool IsRefreshing => _extAdapter.IsScanning;

        /// <summary>
        ///     Список подключенных устройств
        /// </summary>
        public MvxObservableCollection<BluetoothDevice> ConnectedDevicesList
        {
            get => _connectedDevicesList!;
            private set
            {
                _connectedDevicesList = value;
                RaisePropertyChanged(() => ConnectedDevicesList!);
            }
        }

        private CancellationTokenSource? _cancellationTokenSource = new CancellationTokenSource();

        private MvxObservableCollection<BluetoothDevice>? _connectedDevicesList =
            new MvxObservableCollection<BluetoothDevice>();

        public BluetoothDevice? GetConnectedDeviceByExtraData(int innerDeviceId)
        {
            // Returns the first listed device with that InnerDeviceId, or null when none matches.
            return ConnectedDevicesList!.FirstOrDefault(d => d.InnerDeviceId == innerDeviceId);
        }

        /// <summary>
        ///     Подключить оксиметр
        /// </summary>
        /// <param name="device"></param>
        /// <param name="deviceProcessing">Дополнительные данные</param>
        /// <returns></returns>
        public async Task SetConnectDevice(BluetoothDevice? device, IDeviceProcessing? deviceProcessing)
        {
            // The processing object is attached before connecting, so it is already in place when
            // the connection starts.
            device.DeviceProcessing = deviceProcessing;
            await SetConnectDevice(device);
        }

        /// <summary>
        ///     Подключить оксиметр
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public async Task SetConnectDevice(BluetoothDevice? device)
        {
            CreateLog(device);
            // A device already listed under the same InnerDeviceId is not added again, but the
            // connect call still runs for it.
            if (!IsContainsConnectedDevicesList(device)) ConnectedDevicesList!.Add(device!);

            // подключаемся к оксиметру
            await ConnectDevice(device);
        }

        private bool IsContainsConnectedDevicesList(BluetoothDevice? device)
        {
            // Devices are matched by InnerDeviceId, not by reference, so a different instance with
            // the same ID counts as already present.
            return ConnectedDevicesList.FirstOrDefault(d => d.InnerDeviceId == device!.InnerDeviceId) != null;
        }


        private void CreateLog(BluetoothDevice? device)
        {
            var sb = new StringBuilder();
            try
            {
            }
            finally
            {
                Mvx.IoCProvider?.Resolve<IFileManager>()
                    .AppendTextToFile(_logFileName, sb
                        .ToString());
            }
        }

        /// <summary>
        ///     Подключить оксиметр для Сатурации
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        private async Task ConnectDevice(BluetoothDevice? device)
        {
            // A null device skips the adapter call.
            if (device != null) await _extAdapter.ConnectedDevice(device);
        }


        /// <summary>
        ///     Прекращение поиска
        /// </summary>
        public MvxCommand StopScanCommand =>
            new MvxCommand(() =>
                {
                    // The canExecute below is true only while a token source exists;
                    // CleanupCancellationToken raises StopScanCommand so bound controls re-query
                    // it.
                    _cancellationTokenSource!.Cancel();
                    CleanupCancellationToken();
                    RaisePropertyChanged(() => IsRefreshing);
                },
                () => _cancellationTokenSource != null);

        public BluetoothService()
        {
            try
            {
                _extAdapter = Mvx.IoCProvider.Resolve<IBluetoothAdapter>();

                // Adapter events are subscribed once here and detached again in Dispose.
                SubscribeEvent();
            }
            catch (Exception e)
            {
                Logs.LogEx(e, "BluetoothService constructor is failed");
            }
        }

        private void SubscribeEvent()
        {
            _extAdapter.OnDeviceFound += OnDeviceFound;
            _extAdapter.DeviceConnected += OnDeviceConnected;
            _extAdapter.DeviceDisconnected += OnDeviceDisconnected;
        }

        private void UnSubscribeEvent()
        {
            _extAdapter.OnDeviceFound -= OnDeviceFound;
            _extAdapter.DeviceConnected -= OnDeviceConnected;
            _extAdapter.DeviceDisconnected -= OnDeviceDisconnected;
        }

        private void OnDeviceFound(BluetoothDevice device)
        {
            OnDeviceDiscoveredAction?.Invoke(device);
        }

        private void OnDeviceConnected(BluetoothDevice device)
        {
            OnDeviceConnectionAction?.Invoke(device);
        }

        private void OnDeviceDisconnected(BluetoothDevice device)
        {
            // The device is removed from the list and the adapter told to disconnect before
            // listeners are notified, so handlers already see it gone from ConnectedDevicesList.
            DisconnectDevice(device.InnerDeviceId);
            OnDeviceDisconnectedAction?.Invoke(device);
        }

        /// <summary>
        ///     Начать поиск Bluetooth устройств
        /// </summary>
        public async Task StartScanDevice()
        {
            // A source cleared by an earlier stop or cleanup is replaced, so the scan always
            // receives a live token.
            if (_cancellationTokenSource == null) _cancellationTokenSource = new CancellationTokenSource();

            await _extAdapter.StartScanningForDevicesAsync(_cancellationTokenSource.Token);
        }

        /// <summary>
        ///     Остановить поиск Bluetooth устройств
        /// </summary>
        public void StopScanDevice()
        {
            _extAdapter.StopScanningForDevices();
        }

        private void Adapter_ScanTimeoutElapsed(object? sender, EventArgs e)
        {
            RaisePropertyChanged(() => IsRefreshing);
            OnAdapterScanTimeoutElapsed?.Invoke();
            CleanupCancellationToken();
        }

        private void CleanupCancellationToken()
        {
            if (_cancellationTokenSource != null)
            {
                // Cancelling signals every value update started with this token as well, which is
                // why UnSubscribeValueChange checks for remaining users before calling here.
                _cancellationTokenSource.Cancel();
                _cancellationTokenSource.Dispose();
                _cancellationTokenSource = null;
            }

            // Raised even when the source was already null, so the stop command's enabled state is
            // always re-evaluated.
            RaisePropertyChanged(() => StopScanCommand);
        }

        /// <summary>
        /// Отключить устройство по идентификатору
        /// </summary>
        /// <param name="innerDeviceId"></param>
        public void DisconnectDevice(int innerDeviceId)
        {
            var device = ConnectedDevicesList.FirstOrDefault(d => d.InnerDeviceId == innerDeviceId);
            // An ID missing from the list does nothing, so the adapter is never asked to
            // disconnect a device that is not listed.
            if (device != null)
            {
                DisconnectDevice(device);
            }
        }

        /// <summary>
        /// Признак, что устройство подключено
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool IsConnectedDevice(BluetoothDevice? device)
        {
            // A null device counts as not connected; otherwise the device's own IsConnected flag
            // decides.
            bool isConnected = true;
            if (device == null)
                isConnected = false;
            else
                isConnected = device.IsConnected;
            return isConnected;
        }

        /// <summary>
        /// Включен ли Bluetooth
        /// </summary>
        /// <returns></returns>
        public bool IsOnBloetooth()
        {
            return _extAdapter.IsOnBluetooth;
        }

        /// <summary>
        /// Подписка на сигнал от Оксиметра
        /// </summary>
        /// <param name="innerDeviceId"></param>
        /// <param name="valueChangeDelegate"></param>
        public void SubscribeValueChange(int innerDeviceId, ValueChangeDelegate valueChangeDelegate)
        {
            // если нет подключения, то выходим без подключения
            if (!IsOnBloetooth()) return;
            // Three guards return silently, so the delegate is not registered: Bluetooth is off,
            // the ID is not in the connected list, or the device is not marked connected.
            var device = ConnectedDevicesList.FirstOrDefault(d => d.InnerDeviceId == innerDeviceId);
            if (device == null)
                return;

            if (!device.IsConnected)
                return;

            // The delegate joins the multicast OnValueChangeAction, which UnSubscribeValueChange
            // inspects to decide whether the token source is still needed.
            OnValueChangeAction += valueChangeDelegate;

            if (_cancellationTokenSource == null) _cancellationTokenSource = new CancellationTokenSource();

            // The adapter receives the caller's delegate directly along with the shared token, so
            // cancelling that source signals every update stream at once.
            _extAdapter.StartUpdateValue(innerDeviceId, valueChangeDelegate, _cancellationTokenSource!.Token);
        }

        /// <summary>
        /// Отписка от сигнала от Оксиметра
        /// </summary>
        /// <param name="innerDeviceId"></param>
        /// <param name="valueChangeDelegate"></param>
        public void UnSubscribeValueChange(int innerDeviceId, ValueChangeDelegate? valueChangeDelegate)
        {
            if (valueChangeDelegate != null)
                OnValueChangeAction -= valueChangeDelegate;

            // The shared token source is cancelled and dropped only when no other update stream
            // or running scan still uses it.
            if (OnValueChangeAction == null && !IsRefreshing)
                CleanupCancellationToken();
            // The adapter is told to stop even when valueChangeDelegate is null.
            _extAdapter.StopUpdateValue(innerDeviceId, valueChangeDelegate);
        }


        /// <summary>
        /// Подключить устройство для Bluetooth
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public async Task<BluetoothDevice?> ConnectDeviceFromGuid(string guid)
        {
            await _extAdapter.ConnectToDevice(guid);

            // The device is looked up after the connect completes and is not added to
            // ConnectedDevicesList.
            return _extAdapter.GetDeviceFromGuid(guid);
        }

        /// <summary>
        /// Отключиться от устройства Bluetooth и удалить устройство из списка подключенных
        /// </summary>
        /// <param name="device"></param>
        public void DisconnectDevice(BluetoothDevice device)
        {
            // The flag is cleared and the list entry removed before the adapter call, so
            // IsConnectedDevice and list lookups report the device gone at once.
            device.IsConnected = false;
            ConnectedDevicesList!.Remove(device);
            _extAdapter.DisonnectDevice(device);
        }


        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            UnSubscribeEvent();
            // Connected devices are not disconnected here; only the adapter events and the token
            // source are released.
            CleanupCancellationToken();
        }
    }
}
