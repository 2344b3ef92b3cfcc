// Stand-in for the SDK's Java class ru.selnelin.core.search.params.Passengers: how many adults, children
// and infants travel.
using Android.StandIn;

namespace SelnelinSdk
{
    [JavaClass("ru/selnelin/core/search/params/Passengers")]
    public class Passengers
    {
        public Passengers(int adults, int children, int infants)
        {
            Adults = adults;
            Children = children;
            Infants = infants;
        }

        internal int Adults { get; }
        internal int Children { get; }
        internal int Infants { get; }
    }
}
