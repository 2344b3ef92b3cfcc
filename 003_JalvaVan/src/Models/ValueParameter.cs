namespace JalvaVan.Models
{
    /// <summary>
    /// One navigation value; the receiving view model reads it from the bundle as "jsonRes".
    /// </summary>
    public class ValueParameter<T>
    {
        public T jsonRes { get; set; }

        public ValueParameter(T value)
        {
            jsonRes = value;
        }
    }
}
