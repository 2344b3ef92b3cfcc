/*
 * Wraps the Android Bluetooth adapter for BLE scanning and GATT connections. Scan results from
 * BluetoothScanCallback, or from ExtBroadcastReceiver during classic discovery, go into OnLeScan,
 * which raises OnDeviceFound. ConnectedDevice adds the model device to ConnectedDevicesList and
 * then calls ConnectGatt. GattCallback routes connection changes back to OnDeviceConnected and
 * OnDeviceDisconnected, which find the model device by address in that list. The list entry
 * therefore has to exist before the callback fires. Value streaming is handed to each device's
 * DeviceProcessing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Plugin;

namespace MvvmCrossLib.Droid.Service.Bluetooth {

	public class BluetoothAdapter : MvvmCrossLib.Service.Interface.IBluetoothAdapter {
		/// <summary>
		/// The native adapter can be null on hardware without Bluetooth, and the two status
		/// properties below return false in that case.
		/// </summary>
		Android.Bluetooth.BluetoothAdapter _bluetoothAdapter;
		/// <summary>
		/// One callback is shared by every connection; the BluetoothGatt argument of each event
		/// tells the devices apart.
		/// </summary>
		readonly GattCallback _gattCallback;
		/// <summary>
		/// These plain Action hooks fire for every device with no arguments, so a subscriber cannot
		/// tell which GATT raised them.
		/// </summary>
		public Action OnSevicesDiscoveredComplete;
		public Action OnDescriptorWriteComplete;


		/// <summary>
		/// Holds the model devices that connections were started for. Entries are added in
		/// ConnectedDevice and removed on disconnect, and lookups match by Address or
		/// InnerDeviceId.
		/// </summary>
		System.Collections.Generic.List<MvvmCrossLib.Model.BluetoothDevice> _connectedDevicesList;

		public System.Collections.Generic.List<MvvmCrossLib.Model.BluetoothDevice> ConnectedDevicesList {
			get { return _connectedDevicesList; }
			set { _connectedDevicesList = value; }
		}

		/// <summary>
		/// Holds the open GATT handles, at most one per device address, which OnDeviceConnected
		/// checks before adding.
		/// </summary>
		List<Android.Bluetooth.BluetoothGatt> _connectedGattList;
		public System.Collections.Generic.List<Android.Bluetooth.BluetoothGatt> ConnectedGattList {
			get { return _connectedGattList; }
			set { _connectedGattList = value; }
		}

		public event MvvmCrossLib.Service.Interface.EventDeviceDelegate OnDeviceFound;

		public event MvvmCrossLib.Service.Interface.EventDeviceDelegate DeviceDisconnected;

		public event MvvmCrossLib.Service.Interface.EventDeviceDelegate DeviceConnected;

        /// <summary>
        /// True while the LE scan flag is set or classic discovery is running.
        /// </summary>
        public bool IsScanning
        {
            get
            {
				if (_bluetoothAdapter == null)
					return false;
				return _isLeScanning || _bluetoothAdapter.IsDiscovering;
            }
        }

		public bool IsOnBluetooth
		{
			get
			{
				if (_bluetoothAdapter == null)
					return false;
				return _bluetoothAdapter.IsEnabled;
			}
		}

		private BluetoothScanCallback _scanCallback;
		/// <summary>
		/// Volatile because it is written on thread-pool threads and read from any thread through
		/// IsScanning.
		/// </summary>
		private volatile bool _isLeScanning;
		/// <summary>
		/// A fixed delay in milliseconds that ConnectedDevice waits before each connection attempt.
		/// </summary>
		int BTM_BLE_CONN_INT_MIN_LIMIT = 200;
		public BluetoothAdapter()
		{
			// Needs the application context to be available when the adapter is constructed.
			var bluetoothManager = (Android.Bluetooth.BluetoothManager)Android.App.Application.Context.GetSystemService(Android.App.Application.BluetoothService);
			_bluetoothAdapter = bluetoothManager.Adapter;
			_scanCallback = new BluetoothScanCallback(this);

			_connectedDevicesList = new System.Collections.Generic.List<MvvmCrossLib.Model.BluetoothDevice>();
			_connectedGattList = new System.Collections.Generic.List<Android.Bluetooth.BluetoothGatt>();
			_gattCallback = new GattCallback(this);
		}

		/// <summary>
		/// Runs on the thread pool and logs errors instead of throwing them. The token only stops
		/// the task from starting; once started, the scan keeps running until
		/// StopScanningForDevices is called.
		/// </summary>
		public async System.Threading.Tasks.Task StartScanningForDevicesAsync(System.Threading.CancellationToken token) {
			await System.Threading.Tasks.Task.Run(() => {
				try {
					MvvmCrossLib.Helper.Logs.Logs.LogInfo("Start scanning bluetooth device", true);
					// A running scan on the same callback is stopped first so that the scan can
					// restart with the new settings.
					if (IsScanning) {
						_bluetoothAdapter.BluetoothLeScanner.StopScan(_scanCallback);
					}

					var settingsBuilder = new Android.Bluetooth.LE.ScanSettings.Builder();
					settingsBuilder.SetScanMode(Android.Bluetooth.LE.ScanMode.LowLatency);
					var scanSettings = settingsBuilder.Build();
					// A null filter list reports every advertisement; LowLatency scans
					// continuously at the highest rate.
					_bluetoothAdapter.BluetoothLeScanner.StartScan(null, scanSettings, _scanCallback);
					_isLeScanning = true;
				} catch (Exception ex) {
					MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, "BluetoothAdapter StartScanningForDevicesAsync is failed", true);
				}
			}, token);
		}

		public void StopScanningForDevices() {
			try {
				// If the scanner is null, for example when Bluetooth is off, the flag is still
				// cleared. If StopScan throws, the flag stays set.
				_bluetoothAdapter.BluetoothLeScanner?.StopScan(_scanCallback);
				_isLeScanning = false;
			} catch (Java.Lang.IllegalArgumentException ex) {
				ex.PrintStackTrace();
			}
		}

		/// <summary>
		/// Wraps the native device in the shared model and raises OnDeviceFound. The rssi and
		/// scanRecord arguments are not used.
		/// </summary>
		public void OnLeScan(Android.Bluetooth.BluetoothDevice device, int rssi, byte []scanRecord) {
			var adapterDevice = new 
			MvvmCrossLib.Model.BluetoothDevice() {
				Name = device.Name,				
				Address = device.Address,
				NativeDevice = device,
			};

			OnDeviceFound?.Invoke(adapterDevice);

		}

		private void OnDeviceDiscovered(MvvmCrossLib.Model.BluetoothDevice device) {				
			OnDeviceFound?.Invoke(device);	
		}

		/// <summary>
		/// Called from GattCallback on the callback's thread. It stores the GATT if no handle for
		/// that address is present, marks the model device connected and tells its
		/// DeviceProcessing. It then raises DeviceConnected.
		/// </summary>
		public void OnDeviceConnected(Android.Bluetooth.BluetoothGatt gatt) {
			string strAddress = gatt.Device.Address;
			var connected = ConnectedGattList.FirstOrDefault(g => g.Device.Address.Equals(strAddress));
			if (connected == null) {
				MvvmCrossLib.Helper.Logs.Logs.LogInfo("OnDeviceConnected ConnectedGattList Add gatt device.Name:" + gatt.Device.Name + " device.Address:" + gatt.Device.Address, true);
				ConnectedGattList.Add(gatt);
			}

			var device = ConnectedDevicesList.FirstOrDefault(d => d.Address.Equals(strAddress));
			device.IsConnected = true;
			device.DeviceProcessing.OnConnectedDevice();
			MvvmCrossLib.Helper.Logs.Logs.LogInfo("OnDeviceConnected device.Name:" + device.Name + " device.Address:" + device.Address, true);
			DeviceConnected?.Invoke(device);			
		}

		/// <summary>
		/// Releases the GATT handle in both branches: the stored handle if there is one, otherwise
		/// the handle passed in. The model device is then removed from the list, so a reconnect
		/// must go through ConnectedDevice again.
		/// </summary>
		public void OnDeviceDisconnected(Android.Bluetooth.BluetoothGatt gatt) {
			string strAddress = gatt.Device.Address;
			var connectedGatt = ConnectedGattList.FirstOrDefault(g => g.Device.Address.Equals(strAddress));
			if (connectedGatt != null) {
				MvvmCrossLib.Helper.Logs.Logs.LogInfo("OnDeviceDisconnected ConnectedGattList Remove gatt device.Name:" + gatt.Device.Name + " device.Address:" + gatt.Device.Address, true);
				ConnectedGattList.Remove(connectedGatt);
				connectedGatt.Close();
				connectedGatt = null;
			} else {
				gatt.Close();
			}
			var device = ConnectedDevicesList.FirstOrDefault(d => d.Address.Equals(strAddress));
			device.IsConnected = false;
			device.DeviceProcessing.OnDisconnectedDevice();
			ConnectedDevicesList.Remove(device);
			MvvmCrossLib.Helper.Logs.Logs.LogInfo("OnDeviceDisconnected device.Name:" + device.Name + " device.Address:" + device.Address, true);
			DeviceDisconnected?.Invoke(device);
		}

		/// <summary>
		/// Returns null when no open GATT exists for the device's address.
		/// </summary>
		public Android.Bluetooth.BluetoothGatt GetGattByDevice(MvvmCrossLib.Model.BluetoothDevice currentDevice) {
			string strAddress = currentDevice.Address;
			var result = ConnectedGattList.FirstOrDefault(g => g.Device.Address.Equals(strAddress));
			return result;
		}

		/// <summary>
		/// Blocks the calling thread for the delay before anything else happens. The returned Task
		/// wraps a bool result, false for a null device or a missing native device, but callers see
		/// only a Task. Each call appends to ConnectedDevicesList, and lookups by address take the
		/// first match.
		/// </summary>
		public System.Threading.Tasks.Task ConnectedDevice(MvvmCrossLib.Model.BluetoothDevice device) {
			System.Threading.Tasks.Task.Delay(System.TimeSpan.FromMilliseconds(BTM_BLE_CONN_INT_MIN_LIMIT)).Wait();

			if (device == null) {
				MvvmCrossLib.Helper.Logs.Logs.LogInfo("BluetoothAdapter ConnectedDevice device is null", true);
				return System.Threading.Tasks.Task.FromResult<bool>(false);
			}
			var androidDevice = device.NativeDevice as Android.Bluetooth.BluetoothDevice;
			if (androidDevice == null) {
				MvvmCrossLib.Helper.Logs.Logs.LogInfo("BluetoothAdapter ConnectedDevice androidDevice is null", true);
				return System.Threading.Tasks.Task.FromResult<bool>(false);
			}
			ConnectedDevicesList.Add(device);
			MvvmCrossLib.Helper.Logs.Logs.LogInfo("BluetoothAdapter Start ConnectedDevice devece.Name:" + device.Name + " device.Address:" + device.Address, true);

			// Every branch passes autoConnect true, so Android waits for the device and reconnects
			// without a new call.
			if ((int)Android.OS.Build.VERSION.SdkInt < 21)
            {
                androidDevice.ConnectGatt(Android.App.Application.Context, true, _gattCallback);
				MvvmCrossLib.Helper.Logs.Logs.LogInfo("BluetoothAdapter ConnectedDevice devece.Name:" + device.Name + " device.Address:" + device.Address + " androidDevice.ConnectGatt(context, false, _gattCallback)", true);
			}
			else if ((int)Android.OS.Build.VERSION.SdkInt < 23)
            {
				//BluetoothDevice.connectGatt (Context context, boolean autoConnect, BluetoothGattCallback callback, int transport)
				Java.Lang.Reflect.Method m = androidDevice.Class.GetDeclaredMethod("connectGatt", new Java.Lang.Class[] {
																							Java.Lang.Class.FromType(typeof(Android.Content.Context)),
																								Java.Lang.Boolean.Type,
																								Java.Lang.Class.FromType(typeof(Android.Bluetooth.BluetoothGattCallback)),
																								Java.Lang.Integer.Type
																							});
				int transport = (int)androidDevice.Class.GetDeclaredField("TRANSPORT_LE").GetInt(null);

				m.Invoke(androidDevice, new Java.Lang.Object[] { Android.App.Application.Context, (Java.Lang.Object)true, _gattCallback, transport });
				MvvmCrossLib.Helper.Logs.Logs.LogInfo("BluetoothAdapter ConnectedDevice devece.Name:" + device.Name + " device.Address:" + device.Address + " m.Invoke(context, false, _gattCallback, transport)", true);
			}
			else
            {
				// From API level 23, the public overload forces the LE transport directly.
				androidDevice.ConnectGatt(Android.App.Application.Context, true, _gattCallback, Android.Bluetooth.BluetoothTransports.Le);
				MvvmCrossLib.Helper.Logs.Logs.LogInfo("BluetoothAdapter ConnectedDevice devece.Name:" + device.Name + " device.Address:" + device.Address + " androidDevice.ConnectGatt(context, false, _gattCallback, transport, BluetoothTransports.Le)", true);
			}
			return System.Threading.Tasks.Task.FromResult<bool>(true);
		}
				
		/// <summary>
		/// Builds a fresh model device from the address and connects it. Addresses that cannot be
		/// resolved are ignored.
		/// </summary>
		public async System.Threading.Tasks.Task ConnectToDevice(string address) {		
			var device = GetDeviceByAddress(address);
			if (device != null) {
				await ConnectedDevice(device);
			}
		}

		/// <summary>
		/// Matches the argument against Address among the connected model devices.
		/// </summary>
		public MvvmCrossLib.Model.BluetoothDevice GetDeviceFromGuid(string guid) {
			var device = ConnectedDevicesList.FirstOrDefault(d => d.Address.Equals(guid));
			return device;
		}

		private MvvmCrossLib.Model.BluetoothDevice GetDeviceByAddress(string address) {
			MvvmCrossLib.Model.BluetoothDevice result = null;
			try {
				// GetRemoteDevice throws for a malformed address; the catch logs the error and
				// null is returned.
				Android.Bluetooth.BluetoothDevice mDevice = _bluetoothAdapter.GetRemoteDevice(address);
				if (mDevice != null) {
					result = new MvvmCrossLib.Model.BluetoothDevice();
					result.Name = mDevice.Name;
					result.Address = mDevice.Address;
					result.NativeDevice = mDevice;
				}
			} catch (Exception ex) {
				MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, "Android BluetoothAdapter GetDeviceByAddress is failed", true);
			}

			return result;
		}

		/// <summary>
		/// Only asks the GATT to disconnect. The list cleanup and the DeviceDisconnected event
		/// happen later, when GattCallback reports the Disconnected state.
		/// </summary>
		public void DisonnectDevice(MvvmCrossLib.Model.BluetoothDevice device) {
			MvvmCrossLib.Helper.Logs.Logs.LogInfo("BluetoothAdapter DisonnectDevice devece.Name:" + device.Name + " device.Address:" + device.Address, true);
			Android.Bluetooth.BluetoothGatt gatt = GetGattByDevice(device);
			if (gatt != null) {
				gatt.Disconnect();
			}						
		}


        /// <summary>
        /// Binds the device's processor to this adapter, subscribes the delegate and starts the
        /// updates. Each call adds the delegate again, so two calls deliver every value twice.
        /// </summary>
        public void StartUpdateValue(int innerDeviceId, MvvmCrossLib.Service.BluetoothService.ValueChangeDelegate valueChangeDelegate, System.Threading.CancellationToken token)
		{
			var device = ConnectedDevicesList.FirstOrDefault(d => d.InnerDeviceId == innerDeviceId);
			device.DeviceProcessing.Adapter = this;
			device.DeviceProcessing.ValueUpdate += valueChangeDelegate;
			device.DeviceProcessing.StartUpdate(token);			
        }

        /// <summary>
        /// Unsubscribes only; it does nothing when the device or its processor is missing.
        /// </summary>
        public void StopUpdateValue(int innerDeviceId, MvvmCrossLib.Service.BluetoothService.ValueChangeDelegate valueChangeDelegate)
        {
			var device = ConnectedDevicesList.FirstOrDefault(d => d.InnerDeviceId == innerDeviceId);
			if (device != null && device.DeviceProcessing != null)
				device.DeviceProcessing.ValueUpdate -= valueChangeDelegate;
        }

        public void OnSevicesDiscovered(Android.Bluetooth.BluetoothGatt gatt) {
			OnSevicesDiscoveredComplete?.Invoke();
		}

		public void OnDescriptorWrite(Android.Bluetooth.BluetoothGatt gatt) {
			OnDescriptorWriteComplete?.Invoke();
		}
	}

    /// <summary>
    /// Handles classic discovery broadcasts. ActionFound is forwarded as a scan result with rssi 0,
    /// and any other action is only written to the console.
    /// </summary>
    public class ExtBroadcastReceiver : Android.Content.BroadcastReceiver {
		BluetoothAdapter _adapter;
		public ExtBroadcastReceiver(BluetoothAdapter adapter) {
			_adapter = adapter;
		}

		public override void OnReceive(Android.Content.Context context, Android.Content.Intent intent) {
			string action = intent.Action;
			
			Android.Bluetooth.BluetoothDevice androidDevice = (Android.Bluetooth.BluetoothDevice)intent.GetParcelableExtra(Android.Bluetooth.BluetoothDevice.ExtraDevice);
			if (action == Android.Bluetooth.BluetoothDevice.ActionFound) {
				MvvmCrossLib.Helper.Logs.Logs.LogInfo("ExtBroadcastReceiver found device with name " + androidDevice.Name + " adress " + androidDevice.Address, false);
				_adapter.OnLeScan(androidDevice, 0, null);
			} else {
				Console.WriteLine("Android.Bluetooth.BluetoothDevice.Action = " + action + " name " + androidDevice.Name + " adress " + androidDevice.Address);
			}
		}
	}
	/// <summary>
	/// Relays GATT events to the adapter after the base handler runs.
	/// </summary>
	public class GattCallback : Android.Bluetooth.BluetoothGattCallback {
		BluetoothAdapter _adapter;
		public GattCallback(BluetoothAdapter adapter) {
			_adapter = adapter;
		}

		public override void OnConnectionStateChange(Android.Bluetooth.BluetoothGatt gatt, Android.Bluetooth.GattStatus status, Android.Bluetooth.ProfileState newState) {
			base.OnConnectionStateChange(gatt, status, newState);
			MvvmCrossLib.Helper.Logs.Logs.LogInfo("GattCallback OnConnectionStateChange status:" + status.ToString() + " newState:" + newState.ToString(), true);
			// Intermediate states such as Connecting and Disconnecting are only logged.
			if (newState == Android.Bluetooth.ProfileState.Connected) {
				_adapter.OnDeviceConnected(gatt);
			} else if (newState == Android.Bluetooth.ProfileState.Disconnected) {
				_adapter.OnDeviceDisconnected(gatt);
			}
		}
		public override void OnServicesDiscovered(Android.Bluetooth.BluetoothGatt gatt, Android.Bluetooth.GattStatus status) {			
			MvvmCrossLib.Helper.Logs.Logs.LogInfo("GattCallback OnServicesDiscovered  Gatt Device Name/Address:" + gatt.Device.Name + ";" + gatt.Device.Address + " Status:" + status.ToString(), true);
			base.OnServicesDiscovered(gatt, status);
			_adapter.OnSevicesDiscovered(gatt);
		}

		public override void OnDescriptorWrite(Android.Bluetooth.BluetoothGatt gatt, Android.Bluetooth.BluetoothGattDescriptor descriptor, Android.Bluetooth.GattStatus status) {
			MvvmCrossLib.Helper.Logs.Logs.LogInfo("GattCallback OnDescriptorWrite  Gatt Device Name/Address:" + gatt.Device.Name + ";" + gatt.Device.Address + " Status:" + status.ToString(), true);
			base.OnDescriptorWrite(gatt, descriptor, status);
			_adapter.OnDescriptorWrite(gatt);			
		}
	}

	public class BluetoothScanCallback : Android.Bluetooth.LE.ScanCallback {
		BluetoothAdapter _adapter;

		public BluetoothScanCallback(BluetoothAdapter adapter) {
			_adapter = adapter;
		}

		/// <summary>
		/// A failed scan is only logged and the scanning flag stays set, so IsScanning keeps
		/// returning true.
		/// </summary>
		public override void OnScanFailed([Android.Runtime.GeneratedEnum] Android.Bluetooth.LE.ScanFailure errorCode) {
			base.OnScanFailed(errorCode);
			MvvmCrossLib.Helper.Logs.Logs.LogInfo("BluetoothScanCallback failed with code: " + errorCode.ToString(), true);
		}

		/// <summary>
		/// Each result is handled on the thread pool, so OnDeviceFound subscribers run off the scan
		/// callback thread. A device that keeps advertising is reported many times, and no
		/// duplicates are filtered here.
		/// </summary>
		public override void OnScanResult([Android.Runtime.GeneratedEnum] Android.Bluetooth.LE.ScanCallbackType callbackType, Android.Bluetooth.LE.ScanResult result) {
			base.OnScanResult(callbackType, result);
			System.Threading.Tasks.Task.Run(() => {
				Android.Bluetooth.BluetoothDevice androidDevice = result.Device;
				MvvmCrossLib.Helper.Logs.Logs.LogInfo("BluetoothScanCallback found device with name " + androidDevice.Name + " adress " + androidDevice.Address, false);
				_adapter.OnLeScan(androidDevice, 0, null);
			});
		}
	}
}
