/*
 * Plain holder for a repeated task's delay, its existence and repeat flags, its best result text
 * and its request id.
 */
using Newtonsoft.Json;

namespace JalvaVan.Models.RepeatedTask
{
    public class ItemRepeatedTask
    {
        public int Delay { get; set; }
        public bool IsExistTask { get; set; }
        public bool IsRepeat { get; set; }
        public string BestResult { get; set; }
        public string RequestID { get; set; }
    }
}
