namespace JalvaVan.Models
{
    /// <summary>
    /// Two navigation values; the receiving view model reads them as "queryId" and "isDelete".
    /// </summary>
    public class PairParameter<T1, T2>
    {
        public T1 queryId { get; set; }
        public T2 isDelete { get; set; }

        public PairParameter(T1 first, T2 second)
        {
            queryId = first;
            isDelete = second;
        }
    }
}
