/*
 * Talks to a pulse oximeter over an RFCOMM socket. OnConnectedDevice opens the socket and its two
 * streams. StartUpdate sends a start command and then reads fixed-layout frames in a loop, passing
 * each decoded reading to ValueUpdate. OnDisconnectedDevice closes everything. The socket and
 * stream fields are the shared state, and WriteCommand and GetData only log a warning while they
 * are null, so OnConnectedDevice must succeed before StartUpdate. StartUpdate blocks its caller
 * until the token is cancelled or the stream ends.
 */
using Android.Bluetooth;
using Android.OS;
using MvvmCrossLib.Droid.Service.Bluetooth.DeviceProcessing.Contect;
using MvvmCrossLib.Helper.Logs;
using MvvmCrossLib.Model;
using static MvvmCrossLib.Service.BluetoothService;
using MvvmCrossLib.Service.Interface;
using Java.Util;
using System;
using System.IO;
using System.Threading;

namespace MvvmCrossLib.Droid.Service.Bluetooth.DeviceProcessing
{
    public class ContecProcessing : IContecProcessing
    {
        /// <summary>
        /// Default service UUID. GetUuid overwrites it with the device's first advertised UUID when
        /// the device reports any, and the socket is created from this field.
        /// </summary>
        UUID _bluetoothServiceUUID = UUID.FromString("00001101-0000-1000-8000-00805F9B34FB");
        BluetoothSocket _bluetoothsocket;
        Stream _inputStream;
        Stream _outputStream;
        const int COMMAND_WRITE = 0x81;
        const int BIT_7 = 0x80;
        public MvvmCrossLib.Model.BluetoothDevice CurrentDevice { get; set; }
        public IBluetoothAdapter Adapter { get; set; }

        public string Name => "contect";

        public ValueChangeDelegate ValueUpdate { get; set; }

        public void OnConnectedDevice()
        {
            if (CurrentDevice == null)
                return;

            Android.Bluetooth.BluetoothDevice bluetoothDevice = CurrentDevice.NativeDevice as Android.Bluetooth.BluetoothDevice;

            // Called for its side effect on _bluetoothServiceUUID, which the socket creation below
            // reads.
            UUID uuid = GetUuid(bluetoothDevice);

            try
            {
                _bluetoothsocket = bluetoothDevice.CreateRfcommSocketToServiceRecord(_bluetoothServiceUUID);
                _bluetoothsocket.Connect();
                _inputStream = _bluetoothsocket.InputStream;
                _outputStream = _bluetoothsocket.OutputStream;
            }
            catch (Exception e)
            {
                // A failed connect is logged and torn down, which leaves the stream fields null.
                Logs.LogEx(e, "ContecProcessing StartUpdate is failed");
                OnDisconnectedDevice();
            }
        }

        
        UUID GetUuid(Android.Bluetooth.BluetoothDevice androidDevice)
        {
            var uuids = androidDevice.GetUuids();
            if (uuids != null)
            {
                // Only index 0 is taken; later UUIDs are ignored.
                for (int i = 0; i < uuids.Length; i++)
                {
                    if (i == 0)
                    {
                        _bluetoothServiceUUID = uuids[i].Uuid;
                    }
                }
            }
            return _bluetoothServiceUUID;
        }

        public void StartUpdate(CancellationToken token)
        {
            WriteCommand(ContectCommand.START_DATA);
            // Each pass blocks in GetData until a whole frame arrives. Cancellation is checked
            // only between frames, and an EndOfStreamException from a closed stream leaves the
            // loop by propagating to the caller.
            while (!token.IsCancellationRequested)
            {
                OximeterData newDescriptorData = GetData();

                ValueUpdate?.Invoke(newDescriptorData);
            }
        }

        /// <summary>
        /// Sends a nine-byte frame: 0x7D, then COMMAND_WRITE, then the command code cast to a byte,
        /// then six BIT_7 bytes, all flushed together.
        /// </summary>
        void WriteCommand(ContectCommand command)
        {
            if (_outputStream != null)
            {
                _outputStream.WriteByte((byte)0x7D);
                _outputStream.WriteByte((byte)COMMAND_WRITE);
                _outputStream.WriteByte((byte)command);
                _outputStream.WriteByte((byte)BIT_7);
                _outputStream.WriteByte((byte)BIT_7);
                _outputStream.WriteByte((byte)BIT_7);
                _outputStream.WriteByte((byte)BIT_7);
                _outputStream.WriteByte((byte)BIT_7);
                _outputStream.WriteByte((byte)BIT_7);
                _outputStream.Flush();
            }
            else
            {
                Logs.LogWarning("ContecProcessing OutputStream is null");
            }
        }

        OximeterData GetData()
        {
            OximeterData newDescriptorData = new OximeterData();

            if (_inputStream == null)
            {
                Logs.LogWarning("ContecProcessing InputStream is null");
                // StartUpdate passes this null on to ValueUpdate unchanged.
                return null;
            }

            byte start;
            byte headerValue;
            byte statusValue;
            byte counter;
            byte pulseValue;
            byte spo2rValue;
            byte responseValue;
            byte reservedValue;
            byte endPackageValue;
            // Bytes are skipped until one has bit 7 set; that byte is taken as the frame header.
            // ReadByte returns -1 at end of stream, and WaitForNextByte then throws
            // EndOfStreamException.
            do
            {
                start = WaitForNextByte();
            }
            while ((start & BIT_7) != BIT_7);
            // After the header, eight bytes follow in fixed order: status, counter, response,
            // pulse, SpO2, reserved and end marker. Of these, only counter, response, pulse and
            // SpO2 are used.
            headerValue = start;
            statusValue = WaitForNextByte();
            counter = WaitForNextByte();
            responseValue = WaitForNextByte();
            pulseValue = WaitForNextByte();
            spo2rValue = WaitForNextByte();
            reservedValue = WaitForNextByte();
            endPackageValue = WaitForNextByte();


            // Data bytes hold the value in their low seven bits, so bit 7 is masked off. For
            // example, a pulse byte of 0xC8 becomes 0x48 and is stored as "72".
            newDescriptorData.BpmValue = ((int)(pulseValue & 0x7f)).ToString();
            newDescriptorData.SpoValue = ((int)(spo2rValue & 0x7f)).ToString();

            Logs.LogInfo("Pulse Wave Form = " + newDescriptorData.BpmValue);
            Logs.LogInfo(String.Format("Pulse Wave Form = {0}", (int)(counter & 0x7f)));
            // Only the low four bits of the response byte are logged.
            Logs.LogInfo(String.Format("Pulse Intensity = {0}", (int)(responseValue & 15)));
            Logs.LogInfo("Spo2 Percentage = " + newDescriptorData.SpoValue);
            return newDescriptorData;
        }

        byte WaitForNextByte()
        {
            // Blocks until a byte arrives. A result of -1 means the stream has ended.
            int value = _inputStream.ReadByte();
            if (value < 0)
                throw new EndOfStreamException("ContecProcessing InputStream reached end of stream");
            return (byte)value;
        }

        /// <summary>
        /// Closes the input stream, then the output stream, then the socket. If any close fails, it
        /// is logged and the remaining closes in the try block are skipped. The fields are cleared
        /// either way, so later reads and writes just log warnings until OnConnectedDevice runs
        /// again.
        /// </summary>
        public void OnDisconnectedDevice()
        {
            try
            {
                _inputStream?.Close();
                _outputStream?.Close();
                _bluetoothsocket?.Close();
            }
            catch (Exception e)
            {
                Logs.LogEx(e, "ContecProcessing OnDisconnectedDevice is failed");
            }
            _inputStream = null;
            _outputStream = null;
            _bluetoothsocket = null;
        }
    }
}
