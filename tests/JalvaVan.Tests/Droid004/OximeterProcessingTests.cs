/*
 * Drives the Bluetooth adapter's reading loop for two oximeter processors without real devices.
 * For Contec, reflection replaces the processor's private socket streams with memory streams, so
 * the test can check the bytes the processor writes and the frames it parses. For Jumper, the test
 * builds real Android GATT objects by hand, passes the platform a callback that does nothing, and
 * calls the adapter's GattCallback itself: service discovery first, then the descriptor write. In
 * both tests the id given to StartUpdateValue is the InnerDeviceId of the device added to
 * ConnectedDevicesList.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.Bluetooth;
using Java.Util;
using MvvmCrossLib.Droid.Service.Bluetooth;
using MvvmCrossLib.Droid.Service.Bluetooth.DeviceProcessing;
using MvvmCrossLib.Model;
using Xunit;
using BluetoothAdapter = MvvmCrossLib.Droid.Service.Bluetooth.BluetoothAdapter;
using BluetoothDevice = MvvmCrossLib.Model.BluetoothDevice;

namespace JalvaVan.Tests.Droid004
{
    /// <summary>
    /// Oximeters connected through the adapter report readings; the tests play the oximeter's
    /// side: the Contec socket's bytes and the Jumper GATT table and callbacks.
    /// </summary>
    public class OximeterProcessingTests
    {
        /// <summary>
        /// Both characteristics share this UUID, so only their properties tell them apart.
        /// </summary>
        private static readonly UUID Uuid = UUID.FromString("0000fff1-0000-1000-8000-00805f9b34fb");

        [Fact]
        public void ContecStartsTheStreamAndReadsPulseAndSpo2FromEachFrame()
        {
            var contec = new ContecProcessing();
            var adapter = new BluetoothAdapter();
            adapter.ConnectedDevicesList.Add(new BluetoothDevice { InnerDeviceId = 3, DeviceProcessing = contec });
            var sent = new MemoryStream();
            // Every byte of a frame has bit 7 set; a stray byte before it is skipped.
            var frames = new MemoryStream(new byte[]
            {
                0x05, 0x80, 0x80, 0x80, 0x80, 0x80 | 72, 0x80 | 98, 0x80, 0x80,
                0x80, 0x80, 0x80, 0x80, 0x80 | 65, 0x80 | 95, 0x80, 0x80,
            });
            // The device has no radio, so the socket's streams are handed in directly.
            typeof(ContecProcessing).GetField("_inputStream", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(contec, frames);
            // The field names are matched as strings; if either field is renamed, GetField returns
            // null and this line throws.
            typeof(ContecProcessing).GetField("_outputStream", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(contec, sent);
            var readings = new List<OximeterData>();
            using var stop = new CancellationTokenSource(TimeSpan.FromSeconds(10));

            // The assertions read sent and readings straight after this call, so the test expects
            // it to have sent the start bytes and handled both frames before returning; the
            // callback cancels at the second reading, and the 10-second timeout ends a run that
            // never gets that far.
            adapter.StartUpdateValue(3, data =>
            {
                readings.Add(data);
                if (readings.Count == 2)
                    stop.Cancel();
            }, stop.Token);

            Assert.Equal(new byte[] { 0x7D, 0x81, 0xA1, 0x80, 0x80, 0x80, 0x80, 0x80, 0x80 }, sent.ToArray());
            // The expected values are the low seven bits of their frame bytes: 0x80 | 72 is 0xC8
            // and must come out as "72".
            Assert.Equal(new[] { ("72", "98"), ("65", "95") }, readings.ConvertAll(r => (r.BpmValue, r.SpoValue)));
        }

        [Theory]
        [InlineData(new byte[] { 0x81, 72, 98, 25 }, "2.5")]
        [InlineData(new byte[] { 0xFE, 0x0A, 0x55, 0x00, 72, 98, 0x00, 0x00, 0x00, 0x00 }, "0")]
        public async Task JumperReadsTheNotifyCharacteristicAfterItsDescriptorIsWritten(byte[] frame, string pi)
        {
            // Made under a comma-decimal culture, the processing still writes PI with a dot.
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            var jumper = new JumperProcessing();
            // Restoring the culture at once means only the processor's construction runs under
            // de-DE, and the rest of the test and the expected "2.5" use the original culture.
            CultureInfo.CurrentCulture = culture;
            var adapter = new BluetoothAdapter();
            var bluetooth = (BluetoothManager)Android.App.Application.Context.GetSystemService(Android.Content.Context.BluetoothService);
            var radio = bluetooth.Adapter.GetRemoteDevice("C4:7C:8D:6A:2B:01");
            jumper.CurrentDevice = new BluetoothDevice { InnerDeviceId = 7, Address = radio.Address, NativeDevice = radio, DeviceProcessing = jumper };
            adapter.ConnectedDevicesList.Add(jumper.CurrentDevice);
            // Unheard swallows the platform's GATT events; the test feeds the adapter's
            // GattCallback by hand below.
            var gatt = radio.ConnectGatt(Android.App.Application.Context, false, new Unheard());
            adapter.ConnectedGattList.Add(gatt);
            var service = new BluetoothGattService();
            // Only a characteristic whose sole property is Notify is read.
            var readable = new BluetoothGattCharacteristic(Uuid, GattProperty.Notify | GattProperty.Read, GattPermission.Read);
            // This value also starts with 0x81, so a reading taken from the wrong characteristic
            // would not give 72 and 98.
            readable.SetValue(new byte[] { 0x81, 1, 2, 3 });
            var notify = new BluetoothGattCharacteristic(Uuid, GattProperty.Notify, GattPermission.Read);
            notify.SetValue(frame);
            service.Characteristics.Add(readable);
            service.Characteristics.Add(notify);
            gatt.Services.Add(service);
            // TrySetResult keeps a second reading from throwing, since the test awaits only the
            // first.
            var reading = new TaskCompletionSource<OximeterData>();
            using var stop = new CancellationTokenSource(TimeSpan.FromSeconds(10));

            adapter.StartUpdateValue(7, data => reading.TrySetResult(data), stop.Token);
            var callback = new GattCallback(adapter);
            // Discovery comes first, then the descriptor write; the reading is expected only after
            // the write.
            callback.OnServicesDiscovered(gatt, GattStatus.Success);
            callback.OnDescriptorWrite(gatt, new BluetoothGattDescriptor(), GattStatus.Success);
            var data = await reading.Task.WaitAsync(TimeSpan.FromSeconds(10));
            stop.Cancel();

            // The id 7 comes from the device entry, since the frame carries no id.
            Assert.Equal(("72", "98", pi, 7), (data.BpmValue, data.SpoValue, data.PiValue, data.InnerDeviceId));
        }

        private class Unheard : BluetoothGattCallback
        {
        }
    }
}
