// Part of the Android stand-in (Bluetooth, no Android counterpart): the device's own two pulse oximeters in
// range of its radio. Each measures a reading that changes over time (SpO2 %, pulse a minute, perfusion
// index: a new one every 5 s of the device clock) and sends a frame of it once a second of the device clock:
// the Contec one over its RFCOMM serial link once the command 7D 81 A1 (start) comes, as 8 bytes each with
// bit 7 set (header, status, counter, pulse intensity, pulse, SpO2, reserved, end); the Jumper one as the
// notifications of its GATT characteristic, 81 pulse SpO2 PI×10. A reader waiting for the next frame counts
// as idle; the links die with the app (Device.Reset).
using System;
using System.Collections.Generic;
using System.IO;
using Android.OS;
using Android.StandIn;
using Java.Util;

namespace Android.Bluetooth
{
    internal abstract class Oximeter
    {
        internal static readonly Oximeter[] InRange = { new ContecOximeter(), new JumperOximeter() };

        readonly int seed;

        protected Oximeter(string name, string address, int seed)
        {
            (Name, this.seed) = (name, seed);
            Device = new BluetoothDevice(address, this);
        }

        internal static Oximeter Find(string address) => Array.Find(InRange, o => o.Device.Address == address);

        public string Name { get; }
        public BluetoothDevice Device { get; }
        public virtual ParcelUuid[] Uuids => null;

        /// <summary>The serial link of the service under <paramref name="uuid"/>, or null when there is none.</summary>
        public virtual Stream OpenSerial(UUID uuid) => null;

        public virtual void AddServices(IList<BluetoothGattService> services) { }

        /// <summary>The reading now: SpO2, pulse and perfusion index in tenths.</summary>
        protected (int Spo2, int Pulse, int Pi) Measure()
        {
            long slot = SystemClock.ElapsedRealtime() / 5000 + seed;
            return (94 + (int)(slot * 5 % 6), 62 + (int)(slot * 7 % 31), 8 + (int)(slot * 11 % 40));
        }

        /// <summary>A sender of one frame a second: waits until its next frame is due (forever once the app's
        /// links died).</summary>
        protected sealed class Clock
        {
            readonly int generation = Android.StandIn.Device.Generation;
            long next;

            public void Tick()
            {
                next = Math.Max(next + 1000, SystemClock.ElapsedRealtime());
                Android.StandIn.Device.SleepUntil(next, generation);
            }
        }
    }

    internal sealed class ContecOximeter : Oximeter
    {
        static readonly UUID SerialPort = UUID.FromString("00001101-0000-1000-8000-00805F9B34FB");

        public ContecOximeter() : base("Contec oximeter", "8C:DE:52:40:11:07", 0) { }

        public override ParcelUuid[] Uuids => new[] { new ParcelUuid(SerialPort) };

        public override Stream OpenSerial(UUID uuid) => SerialPort.Equals(uuid) ? new Link(this) : null;

        /// <summary>The serial link: takes 9-byte commands, sends frames once started.</summary>
        sealed class Link : Stream
        {
            readonly ContecOximeter oximeter;
            readonly Clock clock = new Clock();
            readonly List<byte> command = new List<byte>();
            volatile bool started;
            byte[] frame = Array.Empty<byte>();
            int at, counter;

            public Link(ContecOximeter oximeter) => this.oximeter = oximeter;

            public override void Write(byte[] buffer, int offset, int count)
            {
                for (int i = offset; i < offset + count; i++)
                {
                    command.Add(buffer[i]);
                    if (command.Count < 9)
                        continue;
                    if (command[0] == 0x7D && command[1] == 0x81 && (command[2] == 0xA1 || command[2] == 0xA2))
                        started = command[2] == 0xA1;
                    command.Clear();
                }
            }

            public override int Read(byte[] buffer, int offset, int count)
            {
                if (at == frame.Length)
                {
                    do
                        clock.Tick();
                    while (!started);
                    var (spo2, pulse, pi) = oximeter.Measure();
                    frame = Array.ConvertAll(new[] { 1, 0, counter++ & 0x7F, Math.Min(pi / 4, 15), pulse, spo2, 0, 0 }, b => (byte)(0x80 | b));
                    at = 0;
                }
                int n = Math.Min(count, frame.Length - at);
                Array.Copy(frame, at, buffer, offset, n);
                at += n;
                return n;
            }

            public override bool CanRead => true;
            public override bool CanWrite => true;
            public override bool CanSeek => false;
            public override long Length => throw new NotSupportedException();
            public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
            public override void Flush() { }
            public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
            public override void SetLength(long value) => throw new NotSupportedException();
        }
    }

    internal sealed class JumperOximeter : Oximeter
    {
        static readonly UUID Measurement = UUID.FromString("cdeacb81-5235-4c07-8846-93a37ee6b86d");

        public JumperOximeter() : base("Jumper oximeter", "D1:6A:3F:02:5C:19", 3) { }

        public override void AddServices(IList<BluetoothGattService> services)
        {
            var clock = new Clock();
            var measurement = new BluetoothGattCharacteristic(Measurement, GattProperty.Notify, GattPermission.Read);
            measurement.Descriptors.Add(new BluetoothGattDescriptor());
            measurement.Notification = () =>
            {
                clock.Tick();
                var (spo2, pulse, pi) = Measure();
                return new[] { (byte)0x81, (byte)pulse, (byte)spo2, (byte)pi };
            };
            var service = new BluetoothGattService();
            service.Characteristics.Add(measurement);
            services.Add(service);
        }
    }
}
