/*
 * Two string constants naming device processing kinds, for use wherever those kinds are compared
 * or stored as text.
 */
using MvvmCrossLib.Model;
using MvvmCrossLib.Net.HttpClient;
using Newtonsoft.Json;

namespace MvvmCrossLib.Service.Interface.DeviceInterface
{
    public class ProcessingTypeName
    {
        public const string CONTECT = "contect";

        public const string JUMPER = "jumper";
    }
}
