using System.Collections;

namespace JalvaVan.Services.DataStore.Base
{
    /// <summary>
    /// Keeps untyped search results keyed by query id, with add, clear, fetch and count operations
    /// plus an event flag.
    /// </summary>
    public interface IResultStore
    {
        bool IsSendEventAddResult { get; set; }
        IEnumerable GetResultsByQueryId(int queryId);
        void ClearResults(int queryId);
        void AddResults(IEnumerable results, int queryId);
        int GetResultCountByQueryId(int queryId);
    }
}
