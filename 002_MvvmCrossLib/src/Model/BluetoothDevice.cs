/*
 * Represents one Bluetooth device for binding. It keeps its name, address, signal strength,
 * connection state, the platform's own device object and a processing service. Most properties are
 * plain auto-properties that raise no change events, so Update must be called to refresh the
 * bindings for IsConnected and Rssi.
 */
using System;
using MvvmCross.ViewModels;
using MvvmCrossLib.Model.Interface;
using MvvmCrossLib.Service.Interface;

namespace MvvmCrossLib.Model
{
    public class BluetoothDevice : MvxNotifyPropertyChanged, IBluetoothDevice
    {
        /// <summary>
        /// Shown until a non-empty name is assigned.
        /// </summary>
        private const string DEFAULT_NAME = "Unknown Device";

        public string Service_UUID;
        public string Character_UUID;
        
        public int InnerDeviceId { get; set; }
        public bool IsSelectedDevice { get; set; }
        public Guid Id { get; set; }
        public int Rssi { get; set; }

        private string _name = DEFAULT_NAME;
        public string Name
        {
            get => _name;
            // Null or empty assignments are ignored, so a device keeps its last real name, or the
            // default, once a scan reports no name.
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    _name = value;
                }
            }
        }
        public string Address { get; set; }
        public bool IsConnected { get; set; }
        public object NativeDevice { get; set; }
       
        /// <summary>
        /// IsConnected and Rssi raise no events when set, so callers invoke this after changing
        /// them.
        /// </summary>
        public void Update()
        {
            RaisePropertyChanged("IsConnected");
            RaisePropertyChanged("Rssi");
        }

        public IDeviceProcessing DeviceProcessing { get; set; }
    }
}
