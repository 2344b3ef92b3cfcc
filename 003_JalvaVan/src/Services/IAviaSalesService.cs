using JalvaVan.Services.DataStore.Base;

namespace JalvaVan.Services
{
    /// <summary>
    /// The Aviasales flight search, which the platform provides through its SDK.
    /// </summary>
    public interface IAviaSalesService : ISearchService
    {
    }
}
