using JalvaVan.Models.BaseSearchObject;

namespace JalvaVan.Models.Flight.RepeatedSearch
{
    public class FlightRepeatedQuerySettings : BaseTravelAssistantQuerySettings
    {
        public FlightRepeatedQuerySettings()
        {
        }

        public FlightRepeatedQuerySettings(BaseTravelAssistantQuerySettings settings) : base(settings)
        {
        }
    }
}
