/*
 * Reports network state from Android's ConnectivityManager, which is resolved lazily through the
 * MvvmCross application context and then cached. IsConnected checks the transports of the active
 * network, and NetworkType builds on it to tell Wi-Fi apart from every other transport.
 */
using Android.Net;
using MvvmCross;
using MvvmCross.Exceptions;
using MvvmCross.Platforms.Android;
using MvvmCrossLib.Net.Network;
using System;

namespace MvvmCrossLib.Droid.Net.Network
{
    public class ExtNetwork : INetwork
    {
        ConnectivityManager _connectivityManager;

        /// <summary>
        /// The null-coalescing assignment resolves the service on first use and reuses it
        /// afterwards; "connectivity" is the service name Android uses for ConnectivityManager.
        /// </summary>
        protected ConnectivityManager ConnectivityManager => _connectivityManager = _connectivityManager
               ?? (ConnectivityManager)Mvx.IoCProvider.Resolve<IMvxAndroidGlobals>().ApplicationContext.GetSystemService("connectivity");

        /// <summary>
        /// Возвращает статус подключения к сети
        /// </summary>
        /// <returns>Результат проверки</returns>
        public bool IsConnected
        {
            get
            {
                try
                {
                    var activeConnection = ConnectivityManager.ActiveNetwork;
                    var networkCapabilities = ConnectivityManager.GetNetworkCapabilities(activeConnection);
                    // Only cellular, Wi-Fi and Ethernet count as connected; an active network with
                    // any other transport gives false.
                    if (networkCapabilities.HasTransport(TransportType.Cellular))
                    {
                        return true;
                    }
                    else if (networkCapabilities.HasTransport(TransportType.Wifi))
                    {
                        return true;
                    }
                    else if (networkCapabilities.HasTransport(TransportType.Ethernet))
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception exception)
                {
                    // Any failure, including missing capabilities for the active network, is
                    // written to the console and read as not connected.
                    Console.WriteLine(
                        "Unable to get connected state - do you have ACCESS_NETWORK_STATE permission - error: {0}",
                        exception.ToLongString());
                    return false;
                }
            }

        }

        /// <summary>
        /// Возвращает подключенную сеть
        /// </summary>
        public NetworkType NetworkType
        {
            get
            {
                NetworkType networkType = NetworkType.None;
                if (IsConnected)
                {
                    Android.Net.Network n = ConnectivityManager.ActiveNetwork;
                    // ActiveNetwork is read again here and may have changed since IsConnected ran,
                    // hence the null check.
                    if (n != null)
                    {
                        var networkCapabilities = ConnectivityManager.GetNetworkCapabilities(n);
                        if (networkCapabilities.HasTransport(TransportType.Wifi))
                        {
                            networkType = NetworkType.Wifi;
                        }
                        else
                        {
                            // Any connected transport other than Wi-Fi, Ethernet included, is
                            // reported as Mobile.
                            networkType = NetworkType.Mobile;
                        }
                    }
                }
                return networkType;
            }

        }

       
    }


}
