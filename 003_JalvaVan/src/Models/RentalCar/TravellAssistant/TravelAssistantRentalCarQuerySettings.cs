/*
 * Rental-car settings that add nothing to the base; the copying constructor is what
 * CreateChildQuery uses to give a child query its own settings.
 */
using JalvaVan.Models.BaseSearchObject;

namespace JalvaVan.Models.RentalCar.TravellAssistant
{
    public class TravelAssistantRentalCarQuerySettings : BaseTravelAssistantQuerySettings
    {
        public TravelAssistantRentalCarQuerySettings()
        {
        }

        public TravelAssistantRentalCarQuerySettings(BaseTravelAssistantQuerySettings settings) : base(settings)
        {
        }
    }
}
