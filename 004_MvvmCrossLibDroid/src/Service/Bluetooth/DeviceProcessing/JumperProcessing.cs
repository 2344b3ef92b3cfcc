/*
 * Reads oximeter values from a Bluetooth LE device through GATT notifications, driven by events
 * from the program's BluetoothAdapter. StartUpdate fetches the device's GATT connection and
 * requests service discovery on the main thread. The discovery callback picks a notify
 * characteristic and writes its first descriptor to turn notifications on. The descriptor-write
 * callback then starts a background loop that decodes the characteristic's value into OximeterData
 * for ValueUpdate until the token is cancelled. The token, characteristic and GATT fields carry
 * state between these steps, so StartUpdate must run before either callback.
 */
using System.Threading;
using System.Threading.Tasks;
using Android.Bluetooth;
using Android.App;
using Java.Util;
using Android.OS;
using System.Linq;
using static MvvmCrossLib.Service.BluetoothService;
using System.Collections.Generic;
using MvvmCrossLib.Helper.Logs;
using MvvmCrossLib.Service.Interface;
using MvvmCrossLib.Model;
using System.Globalization;

namespace MvvmCrossLib.Droid.Service.Bluetooth.DeviceProcessing
{
    public class JumperProcessing : IJumperProcessing
    {
        private CancellationToken _token;
        private BluetoothGattCharacteristic _currCharacteristic;
        private BluetoothGatt _gatt;
        /// <summary>
        /// Copy of the current culture with '.' as the decimal separator and no group separator, so
        /// a PI value formats as "2.5" whatever the device locale is.
        /// </summary>
        private CultureInfo _culture;

        public MvvmCrossLib.Model.BluetoothDevice CurrentDevice { get; set; }
        public IBluetoothAdapter Adapter { get; set; }
        public string Name => "jumper";
        public ValueChangeDelegate ValueUpdate { get; set; }

        public JumperProcessing()
        {
            string name = CultureInfo.CurrentCulture.Name;
            _culture = new CultureInfo(name);
            _culture.NumberFormat.CurrencyDecimalSeparator = ".";
            _culture.NumberFormat.CurrencyGroupSeparator = "";
            _culture.NumberFormat.NumberDecimalSeparator = ".";
            _culture.NumberFormat.NumberGroupSeparator = "";
        }

        /// <summary>
        /// StartUpdate replaces this value with the connection it looks up from the adapter.
        /// </summary>
        public void SetGatt(BluetoothGatt gatt)
        {
            _gatt = gatt;
        }

        public void StartUpdate(CancellationToken token)
        {
            _token = token;
            var bluetoothAdapter = Adapter as BluetoothAdapter;
            // StartUpdate needs the adapter's concrete type for the GATT lookup and its events;
            // any other adapter type stops here.
            if (bluetoothAdapter == null)
            {
                Logs.LogInfo("JumperProcessing StartUpdate CurrentDevice:" + CurrentDevice.Name + ";" + CurrentDevice.Address + " adapter == null ", true);
                return;
            }

            _gatt = bluetoothAdapter.GetGattByDevice(CurrentDevice);
            // Without a GATT connection, the adapter is asked to connect and the method returns
            // without waiting for it, so StartUpdate has to be called again afterwards.
            if (_gatt == null)
            {
                bluetoothAdapter.ConnectedDevice(CurrentDevice);
                Logs.LogInfo("JumperProcessing StartUpdate CurrentDevice:" + CurrentDevice.Name + ";" + CurrentDevice.Address + " _gatt == null ", true);
                return;
            }

            // Removing before adding keeps exactly one subscription per handler when StartUpdate
            // runs more than once.
            bluetoothAdapter.OnSevicesDiscoveredComplete -= OnSevicesDiscoveredComplete;
            bluetoothAdapter.OnSevicesDiscoveredComplete += OnSevicesDiscoveredComplete;

            bluetoothAdapter.OnDescriptorWriteComplete -= OnDescriptorWriteComplete;
            bluetoothAdapter.OnDescriptorWriteComplete += OnDescriptorWriteComplete;

            Logs.LogInfo("JumperProcessing StartUpdate CurrentDevice:" + CurrentDevice.Name + ";" + CurrentDevice.Address + " Gatt:" + _gatt.Device.Name + ";" + _gatt.Device.Address + " ", true);
            // DiscoverServices is posted to the application's main-thread synchronization context
            // rather than called on the caller's thread.
            Android.App.Application.SynchronizationContext.Post(ignored =>
            {
                _gatt.DiscoverServices();
            }, null);

        }

        private void OnSevicesDiscoveredComplete()
        {
            Logs.LogInfo("JumperProcessing OnSevicesDiscoveredComplete CurrentDevice:" + CurrentDevice.Name + ";" + CurrentDevice.Address + " Gatt:" + _gatt.Device.Name + ";" + _gatt.Device.Address + " ", true);
            BluetoothGattCharacteristic currCharacteristic = FindCharacteristicNotify(_gatt.Services);
            if (currCharacteristic == null)
            {
                Logs.LogInfo("JumperProcessing OnSevicesDiscoveredComplete CurrentDevice:" + CurrentDevice.Name + ";" + CurrentDevice.Address + " Gatt:" + _gatt.Device.Name + ";" + _gatt.Device.Address + " currCharacteristic == null", true);
                return;
            }
            _currCharacteristic = currCharacteristic;
            // The chosen characteristic is kept in a field because the descriptor callback's data
            // loop reads it.
            SetCharacteristicNotification(_currCharacteristic);
        }

        /// <summary>
        /// Returns the first characteristic, in service order, whose Properties equal exactly
        /// Notify. A characteristic that also has other flags, such as read, is passed over.
        /// Returns null when nothing matches.
        /// </summary>
        private BluetoothGattCharacteristic FindCharacteristicNotify(IList<BluetoothGattService> services)
        {
            Logs.LogInfo("JumperProcessing FindCharacteristicNotify CurrentDevice:" + CurrentDevice.Name + ";" + CurrentDevice.Address + " Gatt:" + _gatt.Device.Name + ";" + _gatt.Device.Address + " ", true);
            BluetoothGattCharacteristic result = null;
            foreach (BluetoothGattService serv in services)
            {
                IList<BluetoothGattCharacteristic> lstCharByServices = serv.Characteristics;
                foreach (BluetoothGattCharacteristic item in lstCharByServices)
                {
                    if (item.Properties == GattProperty.Notify)
                    {
                        result = item;
                        break;
                    }
                }
                if (result != null)
                    break;
            }

            return result;
        }

        private void SetCharacteristicNotification(BluetoothGattCharacteristic characteristic)
        {
            const bool enabled = true;

            // If the local notification switch fails, no descriptor is written, so
            // OnDescriptorWriteComplete is not raised and no data loop starts.
            if (!_gatt.SetCharacteristicNotification(characteristic, enabled))
            {
                Logs.LogInfo("SetCharacteristicNotification _gatt.SetCharacteristicNotification false", false);
                return;
            }

            var descriptors = characteristic.Descriptors;

            if(descriptors.Count == 0)
            {
                Logs.LogInfo("SetCharacteristicNotification descriptors.Count == 0", false);
                return;
            }

            // Writing EnableNotificationValue to the first descriptor is the step whose completion
            // raises OnDescriptorWriteComplete.
            BluetoothGattDescriptor descriptor = descriptors[0];
            descriptor.SetValue(BluetoothGattDescriptor.EnableNotificationValue.ToArray());
            _gatt.WriteDescriptor(descriptor);
        }

        private void OnDescriptorWriteComplete()
        {
            Logs.LogInfo("JumperProcessing OnDescriptorWriteComplete", true);
            // The loop re-reads the characteristic's stored value on every pass and skips passes
            // that decode to null. Because _token is passed to Task.Run, an already cancelled
            // token keeps the loop from starting. When the loop ends, notifications are switched
            // off on the GATT object.
            Task.Run(() =>
            {
                while (!_token.IsCancellationRequested)
                {
                    OximeterData newDescriptorData = GetData(_currCharacteristic);
                    if (newDescriptorData != null)
                    {
                        ValueUpdate?.Invoke(newDescriptorData);
                    }
                }

                _gatt.SetCharacteristicNotification(_currCharacteristic, false);
                Logs.LogInfo("Android Jumper StartUpdate finish get data");
            }, _token);
        }

        private OximeterData GetData(BluetoothGattCharacteristic characteristic)
        {
            OximeterData newDescriptorData = null;


            // The format is chosen by the first byte. 0x81 carries pulse, SpO2 and PI in bytes 1
            // to 3, 0xFE goes to ParseWellueData, and any other value gives null.
            byte[] value = characteristic.GetValue();

            if (value == null)
            {
                newDescriptorData = null;
            }
            else if (value[0] == (byte)0x81)//wellue
            {
                // Masking with 0xFF reads each byte as a value from 0 to 255.
                int pulseValue = value[1] & 0xFF;
                int spoValue = value[2] & 0xFF;
                int piValue = value[3] & 0xFF;

                newDescriptorData = new OximeterData();
                newDescriptorData.BpmValue = pulseValue.ToString(_culture);
                newDescriptorData.SpoValue = spoValue.ToString(_culture);
                // PI is multiplied by ten and divided by a hundred, so a raw 25 becomes 2.5 and is
                // stored as "2.5".
                newDescriptorData.PiValue = ((piValue * 10.0) / 100.0).ToString(_culture);
                newDescriptorData.InnerDeviceId = CurrentDevice.InnerDeviceId;
            }
            else if (value[0] == (byte)0xfe)//wellue real time data
            {
                newDescriptorData = ParseWellueData(value);
            }

            return newDescriptorData;
        }

        private OximeterData ParseWellueData(byte[] data)
        {
            OximeterData newDescriptorData = null;
            // Only a frame of exactly ten bytes is decoded, with pulse in byte 4 and SpO2 in byte
            // 5, and PI fixed at "0". Any other length yields null.
            if (data[0] == (byte)0xfe && data.Length == 10)
            {
                byte pulseValue = data[4];
                byte spOvalue = data[5];
                string piValue = "0";

                newDescriptorData = new OximeterData();
                // These two values are formatted with the current culture rather than _culture.
                newDescriptorData.BpmValue = ((int)pulseValue).ToString();
                newDescriptorData.SpoValue = ((int)spOvalue).ToString();
                newDescriptorData.PiValue = piValue;
                newDescriptorData.InnerDeviceId = CurrentDevice.InnerDeviceId;
            }
            return newDescriptorData;
        }

        public void OnConnectedDevice()
        {
        }

        /// <summary>
        /// Stops reporting by clearing ValueUpdate and unhooking both adapter events. The GATT
        /// object and any running data loop are left alone; the loop ends only when its token is
        /// cancelled.
        /// </summary>
        public void OnDisconnectedDevice()
        {
            var bluetoothAdapter = Adapter as BluetoothAdapter;
            if (bluetoothAdapter == null)
                return;

            ValueUpdate = null;
            bluetoothAdapter.OnSevicesDiscoveredComplete -= OnSevicesDiscoveredComplete;
            bluetoothAdapter.OnDescriptorWriteComplete -= OnDescriptorWriteComplete;
        }
    }


}
