// Stand-in for Android's android.bluetooth (Mono.Android): the machine has no Bluetooth radio, so the
// adapter is off, scans find nothing and connections fail (a GATT connect reports Disconnected).
using System;
using System.Collections.Generic;
using System.IO;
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

        public bool IsEnabled => false;
        public bool IsDiscovering => false;
        public LE.BluetoothLeScanner BluetoothLeScanner { get; } = new LE.BluetoothLeScanner();
        public BluetoothDevice GetRemoteDevice(string address) => new BluetoothDevice(address);
    }

    public enum BluetoothTransports { Auto = 0, Bredr = 1, Le = 2 }

    public class BluetoothDevice : Java.Lang.Object, IParcelable
    {
        public const string ActionFound = "android.bluetooth.device.action.FOUND";
        public const string ExtraDevice = "android.bluetooth.device.extra.DEVICE";

        internal BluetoothDevice(string address) => Address = address;

        public string Address { get; }
        public string Name => null;
        public ParcelUuid[] GetUuids() => null;

        public BluetoothGatt ConnectGatt(Context context, bool autoConnect, BluetoothGattCallback callback) => ConnectGatt(context, autoConnect, callback, BluetoothTransports.Auto);

        /// <summary>No device answers: the callback hears Disconnected.</summary>
        public BluetoothGatt ConnectGatt(Context context, bool autoConnect, BluetoothGattCallback callback, BluetoothTransports transport)
        {
            var gatt = new BluetoothGatt(this);
            Looper.MainLooper.Post(() => callback.OnConnectionStateChange(gatt, GattStatus.Failure, ProfileState.Disconnected));
            return gatt;
        }

        public BluetoothSocket CreateRfcommSocketToServiceRecord(UUID uuid) => new BluetoothSocket();
    }

    public class BluetoothSocket : Java.Lang.Object
    {
        public Stream InputStream => null;
        public Stream OutputStream => null;
        public void Connect() => throw new Java.IO.IOException("read failed, socket might closed or timeout");
        public void Close() { }
    }

    public enum GattStatus { Success = 0, Failure = 257 }

    public enum ProfileState { Disconnected = 0, Connecting = 1, Connected = 2, Disconnecting = 3 }

    [Flags]
    public enum GattProperty { Read = 2, Write = 8, Notify = 16, Indicate = 32 }

    public class BluetoothGatt : Java.Lang.Object
    {
        internal BluetoothGatt(BluetoothDevice device) => Device = device;

        public BluetoothDevice Device { get; }
        public IList<BluetoothGattService> Services { get; } = new List<BluetoothGattService>();
        public bool DiscoverServices() => false;
        public bool SetCharacteristicNotification(BluetoothGattCharacteristic characteristic, bool enable) => false;
        public bool WriteDescriptor(BluetoothGattDescriptor descriptor) => false;
        public void Disconnect() { }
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
        public BluetoothGattCharacteristic(UUID uuid, GattProperty properties, GattPermission permissions) => Properties = properties;
        public GattProperty Properties { get; }
        public IList<BluetoothGattDescriptor> Descriptors { get; } = new List<BluetoothGattDescriptor>();
        public byte[] GetValue() => value;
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
        /// <summary>Nothing is in range: no result ever arrives.</summary>
        public void StartScan(IList<ScanFilter> filters, ScanSettings settings, ScanCallback callback) { }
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
