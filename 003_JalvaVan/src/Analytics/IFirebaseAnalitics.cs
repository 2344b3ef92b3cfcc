/*
 * Contract for sending one named analytics event with keyed parameter values.
 */
using System.Collections.Generic;

namespace JalvaVan.Analytics
{
    public interface IFirebaseAnalitics
    {
        void Send(string name, Dictionary<string, object> parameters);
    }
}
