// Stand-in for Android's android.bluetooth (Mono.Android): the radio is on and the device's own two pulse
// oximeters are in range (Oximeters.cs): a scan finds them, they take GATT connects (the Jumper one has a
// notifying characteristic) and the Contec one an RFCOMM link. Any other address answers nothing: a GATT
// connect reports Disconnected, an RFCOMM connect fails. GATT callbacks come on the main thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Android.OS;
using Java.Util;

namespace Android.Bluetooth
{
    public class BluetoothManager : Java.Lang.Object
    {
        internal static readonly BluetoothManager Instance = new BluetoothManager();
        public BluetoothAdapter Adapter { get; } = new BluetoothAdapter();
    }

    public sealed class BluetoothAdapter : Java.Lang.Object
    {
        internal BluetoothAdapter() { }

        /// <summary>
        /// These are fixed values: the adapter always reports enabled and never discovering, where
        /// Android reports the radio's real state.
        /// </summary>
        public bool IsEnabled => true;
        public bool IsDiscovering => false;
        public LE.BluetoothLeScanner BluetoothLeScanner { get; } = new LE.BluetoothLeScanner();
        /// <summary>
        /// Any string is accepted as an address here; Android throws IllegalArgumentException for a
        /// malformed one.
        /// </summary>
        public BluetoothDevice GetRemoteDevice(string address) => Oximeter.Find(address)?.Device ?? new BluetoothDevice(address, null);
    }

    public enum BluetoothTransports { Auto = 0, Bredr = 1, Le = 2 }

    public class BluetoothDevice : Java.Lang.Object, IParcelable
    {
        public const string ActionFound = "android.bluetooth.device.action.FOUND";
        public const string ExtraDevice = "android.bluetooth.device.extra.DEVICE";

        internal BluetoothDevice(string address, Oximeter oximeter) => (Address, Oximeter) = (address, oximeter);

        /// <summary>The oximeter at this address, or null when nothing is there.</summary>
        internal Oximeter Oximeter { get; }
        public string Address { get; }
        public string Name => Oximeter?.Name;
        public ParcelUuid[] GetUuids() => Oximeter?.Uuids;

        public BluetoothGatt ConnectGatt(Context context, bool autoConnect, BluetoothGattCallback callback) => ConnectGatt(context, autoConnect, callback, BluetoothTransports.Auto);

        /// <summary>An oximeter connects; at any other address the callback hears Disconnected.</summary>
        public BluetoothGatt ConnectGatt(Context context, bool autoConnect, BluetoothGattCallback callback, BluetoothTransports transport)
        {
            // autoConnect and transport are ignored and the state change is always posted at once,
            // whereas Android with autoConnect waits for the device to come into range.
            var gatt = new BluetoothGatt(this, callback);
            bool answers = Oximeter != null;
            Looper.MainLooper.Post(() => callback.OnConnectionStateChange(gatt, answers ? GattStatus.Success : GattStatus.Failure, answers ? ProfileState.Connected : ProfileState.Disconnected));
            return gatt;
        }

        public BluetoothSocket CreateRfcommSocketToServiceRecord(UUID uuid) => new BluetoothSocket(Oximeter, uuid);
    }

    public class BluetoothSocket : Java.Lang.Object
    {
        readonly Oximeter oximeter;
        readonly UUID uuid;

        internal BluetoothSocket(Oximeter oximeter, UUID uuid) => (this.oximeter, this.uuid) = (oximeter, uuid);

        public Stream InputStream { get; private set; }
        public Stream OutputStream { get; private set; }

        /// <summary>Links to the device's serial service when it has one under this UUID.</summary>
        public void Connect() => InputStream = OutputStream = oximeter?.OpenSerial(uuid) ?? throw new Java.IO.IOException("read failed, socket might closed or timeout");
        public void Close() => InputStream?.Dispose();
    }

    public enum GattStatus { Success = 0, Failure = 257 }

    public enum ProfileState { Disconnected = 0, Connecting = 1, Connected = 2, Disconnecting = 3 }

    [Flags]
    public enum GattProperty { Read = 2, Write = 8, Notify = 16, Indicate = 32 }

    public class BluetoothGatt : Java.Lang.Object
    {
        readonly BluetoothGattCallback callback;

        internal BluetoothGatt(BluetoothDevice device, BluetoothGattCallback callback) => (Device, this.callback) = (device, callback);

        public BluetoothDevice Device { get; }
        public IList<BluetoothGattService> Services { get; } = new List<BluetoothGattService>();

        public bool DiscoverServices()
        {
            if (Device.Oximeter == null)
                return false;
            if (Services.Count == 0)
                Device.Oximeter.AddServices(Services);
            Looper.MainLooper.Post(() => callback.OnServicesDiscovered(this, GattStatus.Success));
            return true;
        }

        public bool SetCharacteristicNotification(BluetoothGattCharacteristic characteristic, bool enable)
        {
            if (Device.Oximeter == null || !characteristic.Properties.HasFlag(GattProperty.Notify) || !Services.Any(s => s.Characteristics.Contains(characteristic)))
                return false;
            characteristic.Notifying = enable;
            return true;
        }

        public bool WriteDescriptor(BluetoothGattDescriptor descriptor)
        {
            if (Device.Oximeter == null)
                return false;
            Looper.MainLooper.Post(() => callback.OnDescriptorWrite(this, descriptor, GattStatus.Success));
            return true;
        }

        public void Disconnect()
        {
            if (Device.Oximeter != null)
                Looper.MainLooper.Post(() => callback.OnConnectionStateChange(this, GattStatus.Success, ProfileState.Disconnected));
        }

        /// <summary>
        /// This body is empty. On Android, Close unregisters the callback so no more events arrive,
        /// but here callbacks already posted to the main looper still run.
        /// </summary>
        public void Close() { }
    }

    public abstract class BluetoothGattCallback : Java.Lang.Object
    {
        public virtual void OnConnectionStateChange(BluetoothGatt gatt, [Android.Runtime.GeneratedEnum] GattStatus status, [Android.Runtime.GeneratedEnum] ProfileState newState) { }
        public virtual void OnServicesDiscovered(BluetoothGatt gatt, [Android.Runtime.GeneratedEnum] GattStatus status) { }
        public virtual void OnDescriptorWrite(BluetoothGatt gatt, BluetoothGattDescriptor descriptor, [Android.Runtime.GeneratedEnum] GattStatus status) { }
    }

    public class BluetoothGattService : Java.Lang.Object
    {
        public IList<BluetoothGattCharacteristic> Characteristics { get; } = new List<BluetoothGattCharacteristic>();
    }

    [Flags]
    public enum GattPermission { Read = 1, Write = 16 }

    public class BluetoothGattCharacteristic : Java.Lang.Object
    {
        byte[] value;
        /// <summary>
        /// The UUID and permissions are dropped, unlike Android's characteristic, which keeps and
        /// returns them.
        /// </summary>
        public BluetoothGattCharacteristic(UUID uuid, GattProperty properties, GattPermission permissions) => Properties = properties;
        public GattProperty Properties { get; }
        public IList<BluetoothGattDescriptor> Descriptors { get; } = new List<BluetoothGattDescriptor>();
        /// <summary>A device's own characteristic: the value of its next notification (null for others).</summary>
        internal Func<byte[]> Notification;
        internal bool Notifying;
        /// <summary>While notifying, a device's own characteristic is read as its radio notifies: each read waits for
        /// the next notification.</summary>
        public byte[] GetValue() => Notifying && Notification != null ? value = Notification() : value;
        public bool SetValue(byte[] value) => (this.value = value) != null;
    }

    public class BluetoothGattDescriptor : Java.Lang.Object
    {
        public static IList<byte> EnableNotificationValue { get; } = new byte[] { 1, 0 };
        byte[] value;
        public bool SetValue(byte[] value) => (this.value = value) != null;
    }
}

namespace Android.Bluetooth.LE
{
    public class BluetoothLeScanner : Java.Lang.Object
    {
        /// <summary>The oximeters in range are reported in turn, a fifth of a second apart, once a scan starts
        /// (filters are not looked at).</summary>
        public void StartScan(IList<ScanFilter> filters, ScanSettings settings, ScanCallback callback)
        {
            for (int i = 0; i < Oximeter.InRange.Length; i++)
            {
                var device = Oximeter.InRange[i].Device;
                Looper.MainLooper.Post(() => callback.OnScanResult(ScanCallbackType.AllMatches, new ScanResult(device)), 200 * i);
            }
        }
        /// <summary>
        /// This body is empty, so results StartScan has already posted still reach the callback
        /// afterwards, where Android stops reporting to it.
        /// </summary>
        public void StopScan(ScanCallback callback) { }
    }

    public abstract class ScanCallback : Java.Lang.Object
    {
        public virtual void OnScanResult([Android.Runtime.GeneratedEnum] ScanCallbackType callbackType, ScanResult result) { }
        public virtual void OnScanFailed([Android.Runtime.GeneratedEnum] ScanFailure errorCode) { }
    }

    public enum ScanCallbackType { AllMatches = 1, FirstMatch = 2, MatchLost = 4 }
    public enum ScanFailure { AlreadyStarted = 1, ApplicationRegistrationFailed = 2, InternalError = 3, FeatureUnsupported = 4 }
    public enum ScanMode { LowPower = 0, Balanced = 1, LowLatency = 2 }

    public class ScanFilter : Java.Lang.Object { }

    public class ScanResult : Java.Lang.Object
    {
        internal ScanResult(BluetoothDevice device) => Device = device;
        public BluetoothDevice Device { get; }
    }

    public class ScanSettings : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            public Builder SetScanMode(ScanMode scanMode) => this;
            public ScanSettings Build() => new ScanSettings();
        }
    }
}
