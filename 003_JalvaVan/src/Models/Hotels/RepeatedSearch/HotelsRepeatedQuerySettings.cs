using JalvaVan.Models.BaseSearchObject;

namespace JalvaVan.Models.Hotels.RepeatedSearch
{
    public class HotelsRepeatedQuerySettings : BaseTravelAssistantQuerySettings
    {
    }
}
